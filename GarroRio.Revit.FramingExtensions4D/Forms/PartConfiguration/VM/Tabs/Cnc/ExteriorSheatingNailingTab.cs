/*
 * Sets up the exterior sheathing nailing tab from caller-supplied localization codes and fallback
 * texts, one pair for the tab caption and one for the group box. It uses the CNC_Nailing_Tab1
 * images and loads the defaults once the path and name are set.
 */
using GarroRio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using GarroRio.Revit.FramingExtensions4D.Classes.Utils;

namespace GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Each code is looked up through FramingLocalizationUtils.GetString, with the paired
        /// default passed as the fallback text.
        /// </summary>
        public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "ExteriorSheatingNailingTab";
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
