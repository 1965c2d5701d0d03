using System;
using Autodesk.Revit.DB.Structure;
using GarroRio.Revit.FramingExtensions4D;

namespace Tests.FramingExtensions4D;

/// <summary>
/// Sets the tool's global state for one test and puts the defaults back afterwards; tests that use
/// it share the "GlobalState" collection so that they don't run at the same time.
/// </summary>
public class GlobalStateScope : IDisposable
{
    public GlobalStateScope(FRAME_TYPE host = FRAME_TYPE.WALL_FRAME,
        StructuralMaterialType material = StructuralMaterialType.Wood, bool openAllTree = false)
    {
        GLOBAL_STATE.FRAME_HOST_TYPE = host;
        GLOBAL_STATE.TOOL_MATERIAL = material;
        GLOBAL_SETTINGS.OPEN_ALL_TREE = openAllTree;
    }

    public void Dispose()
    {
        GLOBAL_STATE.FRAME_HOST_TYPE = FRAME_TYPE.WALL_FRAME;
        GLOBAL_STATE.TOOL_MATERIAL = StructuralMaterialType.Wood;
        GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
    }
}
