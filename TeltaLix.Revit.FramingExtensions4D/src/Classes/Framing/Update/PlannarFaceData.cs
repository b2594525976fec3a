/*
 * Holds one plane as a Revit XYZ normal and origin point. Both are set at construction and can be
 * replaced later through the properties.
 */
using Autodesk.Revit.DB;

namespace TeltaLix.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class PlannarFaceData
    {
        private Transform _t;
        private XYZ _normal;
        private XYZ _origin;

        public XYZ Normal
        {
            get { return _normal; }
            set { _normal = value; }
        }

        public XYZ Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }

        /// <summary>
        /// Stores both references exactly as given, with no null check and no normalization of the
        /// normal vector.
        /// </summary>
        public PlannarFaceData(XYZ normal, XYZ origin)
        {
            _normal = normal;
            _origin = origin;
        }
    }
}
