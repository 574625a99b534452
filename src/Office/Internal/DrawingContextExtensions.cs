/*
 * Draws formatted text rotated by an angle and places it at a point according to horizontal and
 * vertical alignment. Three transforms are built: one moves the text so its centre sits on the
 * rotation pivot, one rotates it, and one moves it to the origin. They are pushed with the origin
 * move first, and all three are popped even if drawing throws.
 */
using System.Windows.Media;
using System.Windows;

namespace DevExpress.Office.Internal {
	public static class DrawingContextExtensions {
		public static void DrawRotatedString(this DrawingContext drawing_context, FormattedText formatted_text, Point origin, double angle, VerticalAlignment valign, TextAlignment halign) {
			double width = formatted_text.Width - formatted_text.OverhangLeading;
			double height = formatted_text.Height;

			TranslateTransform text_center_transform = new TranslateTransform();
			text_center_transform.Y = -height / 2.0;
			if (formatted_text.TextAlignment == TextAlignment.Left || formatted_text.TextAlignment == TextAlignment.Justify)
				text_center_transform.X = -width / 2.0;
			else if (formatted_text.TextAlignment == TextAlignment.Right)
				text_center_transform.X = width / 2.0;
			else
				text_center_transform.X = 0;

			RotateTransform rotate_transform = new RotateTransform(angle);

			Rect unrotated_bounds = new Rect(0, 0, width, height);
			if (formatted_text.TextAlignment == TextAlignment.Center)
				unrotated_bounds.X -= width / 2.0;
			else if (formatted_text.TextAlignment == TextAlignment.Right)
				unrotated_bounds.X -= width;

			// The axis-aligned box around the rotated text decides how far the origin shifts for
			// each alignment; for example, a 100x20 box rotated 90 degrees gives 20x100 bounds.
			Rect rotated_bounds = rotate_transform.TransformBounds(unrotated_bounds);


			TranslateTransform translate_to_origin = new TranslateTransform(origin.X, origin.Y);
			if (halign == TextAlignment.Left)
				translate_to_origin.X += rotated_bounds.Width / 2.0;
			else if (halign == TextAlignment.Right)
				translate_to_origin.X -= rotated_bounds.Width / 2.0;

			if (valign == VerticalAlignment.Top)
				translate_to_origin.Y += rotated_bounds.Height / 2.0;
			else if (valign == VerticalAlignment.Bottom)
				translate_to_origin.Y -= rotated_bounds.Height / 2.0 - height;
			else if (valign == VerticalAlignment.Center)
				translate_to_origin.Y += height / 2.0;
			
			// The last pushed transform applies to the text first, so the text is centred, then
			// rotated, then moved to the origin.
			drawing_context.PushTransform(translate_to_origin);
			drawing_context.PushTransform(rotate_transform);
			drawing_context.PushTransform(text_center_transform);
			try {
				drawing_context.DrawText(formatted_text, new Point());
			}
			finally {
				// One Pop for each PushTransform leaves the caller's transform stack as it was.
				drawing_context.Pop();
				drawing_context.Pop();
				drawing_context.Pop();
			}
		}
	}
}
