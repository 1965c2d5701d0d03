using GarroRio.Revit.FramingExtensions4D.Forms.RP;

namespace GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// The tab of one nogging block; Index counts the blocks from 0.
    /// </summary>
    public class NoggingBlockVm : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; } = StudType.NoggingStud;
        public string DisplayName { get; set; }
        public int Index { get; set; }

        /// <summary>
        /// "" for the first block, then " 2", " 3", … for the next ones.
        /// </summary>
        public string GetIndexString()
        {
            return Index <= 0 ? "" : " " + (Index + 1);
        }
    }
}
