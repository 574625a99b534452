/*
 * Builds matrices that flip a drawing and then rotate it about the centre of its bounds, for use
 * as render transforms. The overloads narrow down step by step: a Transform2D supplies the angle
 * in degrees and the flip flags, and a Rect supplies the centre.
 */
using System.Windows;
using System.Windows.Media;
using DevExpress.Office.Drawing;
namespace DevExpress.Xpf.RichEdit {
	static class DrawingTransformHelper {
		public static void ApplyTransform(UIElement child, Rect bounds, Transform2D transform2D) {
			Matrix matrix = GetTransformMatrix(bounds, transform2D);
			child.RenderTransform = new MatrixTransform(matrix);
		}
		public static Matrix GetTransformMatrix(Rect bounds, Transform2D transform2D) {
			double rotationAngle = transform2D.GetRotationAngleInDegrees();
			return GetTransformMatrix(bounds, rotationAngle, transform2D.FlipH, transform2D.FlipV);
		}
		public static Matrix GetTransformMatrix(Rect bounds, double rotationAngle, bool flipH, bool flipV) {
			// The centre uses only the width and height, so X and Y are ignored. For example,
			// Rect(10,10,100,50) gives a centre of (50,25).
			return GetTransformMatrix(new Point(bounds.Width / 2, bounds.Height / 2), rotationAngle, flipH, flipV);
		}
		public static Matrix GetTransformMatrix(Point center, double rotationAngle, bool flipH, bool flipV) {
			Matrix result = new Matrix();
			// The flip is applied first and the rotation is appended after it. Flipping both ways
			// gives a scale of (-1,-1), which matches a 180 degree turn about the centre.
			result.ScaleAt(flipH ? -1 : 1, flipV ? -1 : 1, center.X, center.Y);
			result.RotateAt(rotationAngle, center.X, center.Y);
			return result;
		}
	}
}
