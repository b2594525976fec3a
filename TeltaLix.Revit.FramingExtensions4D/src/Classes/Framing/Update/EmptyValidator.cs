/*
 * Implements the opening-curve validator by accepting every curve without inspecting it.
 */
using Autodesk.Revit.DB;
using System.Runtime.CompilerServices;

namespace TeltaLix.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator : IOpeningCurveValidator
    {
        /// <summary>
        /// The curve is never read, so any input, null included, yields true.
        /// </summary>
        public bool IsCurveValidForFrame(Curve c) => true;
    }
}
