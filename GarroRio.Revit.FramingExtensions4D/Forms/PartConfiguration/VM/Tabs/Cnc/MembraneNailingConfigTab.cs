/*
 * Sets up the membrane nailing tab with a localized caption that falls back to Membrane Nailing,
 * and with the MembraneNailing_Tab images from the CNC folder. The default images are loaded only
 * after BaseImagePath and BaseImageName are set, because they are built from those two values.
 */
using GarroRio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using GarroRio.Revit.FramingExtensions4D.Classes.Utils;

namespace GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Tab MembraneNailingConfigTab
    /// </summary>
    public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public MembraneNailingConfigTab()
        {
            // TAG identifies the tab, and DisplayName and the two image fields must be set before
            // SetDefaultImages.
            TAG = "MembraneNailingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");
            BaseImagePath = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "MembraneNailing_Tab";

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
