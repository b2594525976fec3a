/*
 * Pairs a Revit point with a flag; the class stores only the two values handed to its constructor
 * and has no behaviour.
 */
namespace TeltaLix.Revit.FramingExtensions4D.Classes.Framing.Update {
	public class InersectionResult {
		public Autodesk.Revit.DB.XYZ Point;
		public bool DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes;

		public InersectionResult( Autodesk.Revit.DB.XYZ point, bool doNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes ) {
			Point = point;
			DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes = doNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes;
		}
	}
}
