/*
 * Sets up the free end connection tab for sheathing, with the EndConnectionTree_Tab4 images from
 * the Free-End-Outer folder. Its TAG is the same as the two start-end tabs beside it. The default
 * images are loaded last.
 */
using Ac.Mui;

namespace GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
    {
        public FreeEndEndTabProvider()
        {
            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");
            BaseImagePath = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-Outer\\";
            BaseImageName = "EndConnectionTree_Tab4";
            
            SetDefaultImages();
        }

        /// <summary>
        /// The body is empty, so calling this keeps the current images.
        /// </summary>
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
