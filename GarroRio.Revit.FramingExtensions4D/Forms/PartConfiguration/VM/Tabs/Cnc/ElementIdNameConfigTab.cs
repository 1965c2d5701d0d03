/*
 * Sets up the element identification tab with a localized caption and the CNC_Mark_Tab images from
 * the CNC folder. It then loads the default images, which stay in place until the mouse enters a
 * caption.
 */
using GarroRio.Revit.FramingExtensions4D.Classes.Utils;

namespace GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementIdNameConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
            BaseImagePath = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            
            SetDefaultImages();
        }

        /// <summary>
        /// The body is empty, so calling this keeps the images that SetDefaultImages or the mouse
        /// commands last set.
        /// </summary>
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
