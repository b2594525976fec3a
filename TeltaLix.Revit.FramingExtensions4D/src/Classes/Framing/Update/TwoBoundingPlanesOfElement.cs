/*
 * Pairs two PlannarFaceData planes as the two bounding sides of one element. The constructor sets
 * both together, and either side can be replaced on its own later.
 */
using Autodesk.Revit.DB;

namespace TeltaLix.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class TwoBoundingPlanesOfElement
    {
        private PlannarFaceData _side1;
        private PlannarFaceData _side2;

        public PlannarFaceData Side1
        {
            get { return _side1; }
            set { _side1 = value; }
        }

        public PlannarFaceData Side2
        {
            get { return _side2; }
            set { _side2 = value; }
        }

        /// <summary>
        /// Assigns through the property setters, so pfd1 becomes Side1 and pfd2 becomes Side2. A
        /// null argument is stored as null.
        /// </summary>
        public TwoBoundingPlanesOfElement(PlannarFaceData pfd1, PlannarFaceData pfd2)
        {
            Side1 = pfd1;
            Side2 = pfd2;
        }
    }
}
