// Stand-in for the CAD host's API (Autodesk.Revit.UI / ApplicationServices): the application object
// that the host hands to an add-in at start-up, with the host's table of library paths. The host
// is a Windows-only native program that can't run here.
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        public ControlledApplication ControlledApplication { get; } = new ControlledApplication();
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    public class ControlledApplication
    {
        private Dictionary<string, string> _libraryPaths = new Dictionary<string, string>();

        /// <summary>
        /// A copy of the host's name to path table; edits reach the host only through SetLibraryPaths.
        /// </summary>
        public IDictionary<string, string> GetLibraryPaths()
        {
            return new Dictionary<string, string>(_libraryPaths);
        }

        public void SetLibraryPaths(IDictionary<string, string> libraryPaths)
        {
            _libraryPaths = new Dictionary<string, string>(libraryPaths);
        }
    }
}
