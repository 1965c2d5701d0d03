/*
 * Sets up the L connection tab for an outer corner with outer sheathing, using the
 * LConnectionTree_Tab3 images from its own L subfolder. Its TAG is shared with the other corner
 * tabs. The default images are loaded last.
 */
using Ac.Mui;

namespace GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public bool IsModification { get; set; }

        public LOuterCornerOuterTabProvider()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");
            BaseImagePath = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab3";
            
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
