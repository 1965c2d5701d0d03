/*
 * Sets up the position marking tab with a localized caption that falls back to Position Marking,
 * and with the NailersMarking_Tab images from the CNC folder. The default images are loaded only
 * after BaseImagePath and BaseImageName are set, because they are built from those two values.
 */
using GarroRio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using GarroRio.Revit.FramingExtensions4D.Classes.Utils;

namespace GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Tab NailersMarkingConfigTab
    /// </summary>
    public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public NailersMarkingConfigTabProvider()
        {
            // The TAG string differs from the class name, since the name ends in Provider and the
            // TAG does not.
            TAG = "NailersMarkingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
            BaseImagePath = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "NailersMarking_Tab";

            SetDefaultImages();
        }

        /// <summary>
        /// RefreshTabImages
        /// </summary>
        /// <param name="settings"></param>
        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
