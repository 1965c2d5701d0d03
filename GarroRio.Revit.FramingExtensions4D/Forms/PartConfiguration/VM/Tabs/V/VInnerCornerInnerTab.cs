/*
 * Sets up the V connection tab for an inner corner with inner sheathing. It reuses the
 * LConnectionTree_Tab2 image name but reads it from the V Inner-Corner-Inner-Sheating folder, and
 * it loads the default images last.
 */
using Ac.Mui;

namespace GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerInnerTab : MouseMoveChangeImageTabBase
    {
        public bool IsModification { get; set; }

        public VInnerCornerInnerTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
            BaseImagePath = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab2";
            
            SetDefaultImages();


        }
    }
}
