/*
 * Sets up the L connection tab for an inner corner with inner sheathing, using the
 * LConnectionTree_Tab2 images from its own L subfolder. Its TAG is shared with the other corner
 * tabs. The default images are loaded last.
 */
using Ac.Mui;

namespace GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public  class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public bool IsModification { get; set; }

        public LInnerCornerInnerTabProvider()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
            BaseImagePath = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab2";         
            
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
