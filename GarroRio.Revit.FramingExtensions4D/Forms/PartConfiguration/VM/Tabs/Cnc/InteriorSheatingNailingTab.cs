/*
 * Sets up the interior sheathing nailing tab from caller-supplied localization codes and fallback
 * texts for the tab caption and the group box. It shares the CNC_Nailing_Tab1 images with the
 * exterior tab but carries its own TAG. The default images are loaded last.
 */
using GarroRio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using GarroRio.Revit.FramingExtensions4D.Classes.Utils;

namespace GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Each code is looked up through FramingLocalizationUtils.GetString, with the paired
        /// default passed as the fallback text.
        /// </summary>
        public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "InteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
            BaseImagePath = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";

            SetDefaultImages();
        }

        /// <summary>
        /// The body is empty, so calling this keeps the images that are currently set.
        /// </summary>
        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
