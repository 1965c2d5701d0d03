/*
 * Sets up a tab with the same TAG, caption and CNC_Mark_Tab images as ElementIdNameConfigTab. Its
 * RefreshTabImages takes an AdvancedConfigVM instead of a SheathingConfigurationVM. The
 * constructor loads the default images as its last step.
 */
using GarroRio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using GarroRio.Revit.FramingExtensions4D.Classes.Utils;

namespace GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementNamingConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
            BaseImagePath = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";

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
