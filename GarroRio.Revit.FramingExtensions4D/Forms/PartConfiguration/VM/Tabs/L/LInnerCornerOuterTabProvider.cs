/*
 * Sets up the L connection tab for an inner corner with outer sheathing, using the
 * LConnectionTree_Tab4 images from its own L subfolder. Its TAG is shared with the other corner
 * tabs. The default images are loaded last.
 */
using Ac.Mui;

namespace GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public bool IsModification { get; set; }

        public LInnerCornerOuterTabProvider()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
            BaseImagePath = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab4";
            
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
