using Autodesk.Revit.DB.Structure;
using GarroRio.Revit.FramingExtensions4D.Classes.Utils;

namespace GarroRio.Revit.FramingExtensions4D
{
    public enum FRAME_TYPE
    {
        WALL_FRAME,
        FLOOR_FRAME,
        ROOF_FRAME
    }

    /// <summary>
    /// Which host the running tool frames, and in which material the tool works.
    /// </summary>
    public static class GLOBAL_STATE
    {
        public static FRAME_TYPE FRAME_HOST_TYPE = FRAME_TYPE.WALL_FRAME;

        public static StructuralMaterialType TOOL_MATERIAL = StructuralMaterialType.Wood;

        /// <summary>
        /// The host's caption: Wall, Floor or Roof.
        /// </summary>
        public static string GetFrameHostString()
        {
            switch (FRAME_HOST_TYPE)
            {
                case FRAME_TYPE.FLOOR_FRAME:
                    return FramingLocalizationUtils.GetString("globalCaptionFloor", "Floor");
                case FRAME_TYPE.ROOF_FRAME:
                    return FramingLocalizationUtils.GetString("globalCaptionRoof", "Roof");
                default:
                    return FramingLocalizationUtils.GetString("globalCaptionWall", "Wall");
            }
        }

        public static bool IsRoof() => FRAME_HOST_TYPE == FRAME_TYPE.ROOF_FRAME;

        public static bool IsConcreteTool() => TOOL_MATERIAL == StructuralMaterialType.Concrete;

        public static bool IsSteelTool() => TOOL_MATERIAL == StructuralMaterialType.Steel;
    }

    public static class GLOBAL_SETTINGS
    {
        /// <summary>
        /// Shows every node of the settings trees, whatever the tool and configuration hide.
        /// </summary>
        public static bool OPEN_ALL_TREE = false;
    }
}
