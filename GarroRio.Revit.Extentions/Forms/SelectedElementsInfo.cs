namespace GarroRio.Revit.Extentions.Forms {
    /// <summary>
    /// Mutable snapshot of one selected element: its id, insertion point, host and orientation.
    /// Every field can be replaced through its property after construction, so nothing ties the
    /// stored values to the element's current state in the model.
    /// </summary>
    public class SelectedElementsInfo {
        private Autodesk.Revit.DB.ElementId _id;
        private Autodesk.Revit.DB.XYZ _insertionPoint;
        private Autodesk.Revit.DB.Element _host;
        private Autodesk.Revit.DB.XYZ _facingOrientation;
        private Autodesk.Revit.DB.XYZ _handOrientation;
        private double _rotation;
        public Autodesk.Revit.DB.XYZ HandOrientation {
            get {
                return _handOrientation;
            }
            set {
                _handOrientation = value;
            }
        }
        public Autodesk.Revit.DB.XYZ FacingOrientation {
            get {
                return _facingOrientation;
            }
            set {
                _facingOrientation = value;
            }
        }
        public double Rotation {
            get {
                return _rotation;
            }
            set {
                _rotation = value;
            }
        }
        public Autodesk.Revit.DB.Element Host {
            get {
                return _host;
            }
            set {
                _host = value;
            }
        }
        /// <summary>
        /// Leaves facing, hand orientation and rotation unset: the two XYZ fields stay null and
        /// rotation stays 0, so readers must not treat 0 as a measured angle.
        /// </summary>
        public SelectedElementsInfo(Autodesk.Revit.DB.ElementId id, Autodesk.Revit.DB.XYZ insertionPoint, Autodesk.Revit.DB.Element host) {
            _id=id;
            _insertionPoint=insertionPoint;
            _host=host;
        }
        /// <summary>
        /// Note the argument order: facing, then rotation, then hand orientation last.
        /// </summary>
        public SelectedElementsInfo(Autodesk.Revit.DB.ElementId id, Autodesk.Revit.DB.XYZ insertionPoint, Autodesk.Revit.DB.Element host, Autodesk.Revit.DB.XYZ facing, double rotation, Autodesk.Revit.DB.XYZ handOrientation) {
            _id=id;
            _insertionPoint=insertionPoint;
            _host=host;
            _facingOrientation=facing;
            _rotation=rotation;
            _handOrientation=handOrientation;
        }
        public Autodesk.Revit.DB.XYZ InsertionPoint {
            get {
                return _insertionPoint;
            }
            set {
                _insertionPoint=value;
            }
        }
        public Autodesk.Revit.DB.ElementId Id {
            get {
                return _id;
            }
            set {
                _id=value;
            }
        }
    }
}
