/*
 * Sets up the CNC nailing tab: its tag, one localized caption shared by the tab and its group box,
 * and the CNC image folder and base name. It then loads the default 2D and 3D images through
 * SetDefaultImages.
 */
using GarroRio.Revit.FramingExtensions4D.Classes.Utils;

namespace GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class CncNailingTab : MouseMoveChangeImageTabBase
    {
        public CncNailingTab()
        {
            TAG = "CncNailingTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
            GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
            BaseImagePath = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";

            SetDefaultImages();
        }
    }
}
