/*
 * Keeps left and right segment counts and reports whether exactly one segment exists across both
 * sides taken together.
 */
namespace TeltaLix.Revit.FramingExtensions4D.Classes.Framing.Update {
	public class LeftRightManager {
		private int _leftSegmentsCount;
		private int _rightSegmentsCount;

		public LeftRightManager( int leftSegmentsCount, int rightSegmentsCount ) {
			_leftSegmentsCount = leftSegmentsCount;
			_rightSegmentsCount = rightSegmentsCount;
		}

		public bool IsTopOrBottomSegmentSingleOne() {
			try {
				//top/bottom segments can exist only once at each side
				if( _leftSegmentsCount == 1 && _rightSegmentsCount == 0 ) {
					return true;
				}
				if( _leftSegmentsCount == 0 && _rightSegmentsCount == 1 ) {
					return true;
				}
				// Example: counts (1,1) or (2,0) reach here and give false; only (1,0) or (0,1)
				// give true.
				return false;
			} catch {

			}
			return false;
		}
	}
}
