/*
 * Sets up the T connection tab for inner sheathing, with a caption from Localization.GetString and
 * the TConnectionTree_Tab1 images from the T folder. It shares its TAG with the L and V corner
 * tabs. The default images are loaded last.
 */
using Ac.Mui;

namespace GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class ConnectionTabProvider : MouseMoveChangeImageTabBase
    {
        public bool IsModification { get; set; }

        public ConnectionTabProvider()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionTConnectionInnerSheating");
            BaseImagePath = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\T\\";
            BaseImageName = "TConnectionTree_Tab1";
            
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
