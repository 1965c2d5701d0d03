/*
 * Holds one Revit element's id, insertion point and host, plus optional facing orientation, hand
 * orientation and rotation, in a mutable object with no logic of its own. Values come in through
 * either constructor and can be read or replaced through the properties at any time.
 */
using Autodesk.Revit.DB;

namespace GarroRio.Revit.Extentions.Forms {
    public class SelectedElementsInfo {
        private ElementId _id;
        private XYZ _insertionPoint;
        private Element _host;
        private XYZ _facingOrientation;
        private XYZ _handOrientation;
        /// <summary>
        /// Stays 0 unless the six-argument constructor or the Rotation setter assigns it.
        /// </summary>
        private double _rotation;
        public XYZ HandOrientation {
            get {
                return _handOrientation;
            }
            set {
                _handOrientation = value;
            }
        }
        public XYZ FacingOrientation {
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
        public Element Host {
            get {
                return _host;
            }
            set {
                _host = value;
            }
        }
        /// <summary>
        /// Leaves FacingOrientation and HandOrientation null and Rotation 0, so readers of those
        /// properties must handle these defaults.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host) {
            _id=id;
            _insertionPoint=insertionPoint;
            _host=host;
        }
        /// <summary>
        /// Facing and handOrientation are both XYZ and sit apart in the argument list, so swapping
        /// them still compiles.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation) {
            _id=id;
            _insertionPoint=insertionPoint;
            _host=host;
            _facingOrientation=facing;
            _rotation=rotation;
            _handOrientation=handOrientation;
        }
        public XYZ InsertionPoint {
            get {
                return _insertionPoint;
            }
            set {
                _insertionPoint=value;
            }
        }
        public ElementId Id {
            get {
                return _id;
            }
            set {
                _id=value;
            }
        }
    }
}
