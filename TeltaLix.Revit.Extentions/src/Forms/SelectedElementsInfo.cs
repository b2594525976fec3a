/*
 * Holds one selected Revit element's id, insertion point and host, plus an optional facing
 * direction, hand direction and rotation, each exposed through a get/set property that reads and
 * writes its backing field directly.
 */
using Autodesk.Revit.DB;

namespace TeltaLix.Revit.Extentions.Forms {
    public class SelectedElementsInfo {
        private ElementId _id;
        private XYZ _insertionPoint;
        private Element _host;
        private XYZ _facingOrientation;
        private XYZ _handOrientation;
        private double _rotation;

        public XYZ HandOrientation {
            get => _handOrientation;
            set => _handOrientation = value;
        }

        public XYZ FacingOrientation {
            get => _facingOrientation;
            set => _facingOrientation = value;
        }

        public double Rotation {
            get => _rotation;
            set => _rotation = value;
        }

        public Element Host {
            get => _host;
            set => _host = value;
        }

        /// <summary>
        /// Leaves the facing and hand orientations null and the rotation at 0, so callers must
        /// check these before use when this overload was chosen.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host) {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }

        /// <summary>
        /// Sets all six fields; null arguments are stored as given, with no checks.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation) {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;
        }

        public XYZ InsertionPoint {
            get => _insertionPoint;
            set => _insertionPoint = value;
        }

        public ElementId Id {
            get => _id;
            set => _id = value;
        }
    }
}
