/*
 * Sizer selection control that fits itself over one rectangle; Type always reports Sizer, and
 * among the interface members only AddRect does work.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Xpf.RichEdit.Controls.Internal;
using DevExpress.XtraRichEdit.Drawing;
using Matrix = System.Drawing.Drawing2D.Matrix;

namespace DevExpress.Xpf.RichEdit.Controls.Internal {
	public class XpfRichEditSizerSelection : Control, IXpfRichEditSelection {
		public XpfRichEditSizerSelection() {
			this.DefaultStyleKey = typeof(XpfRichEditSizerSelection);
		}
		#region IXpfRichEditSelection Members
		public SelectionType Type {
			get { return SelectionType.Sizer; }
		}
		public void AddEllipse(Rect rect, Matrix transform) {
		}
		/// <summary>
		/// Clones transform so the caller's matrix stays unchanged, then prepends the rect offset;
		/// with no transform it just translates. Each call replaces position and size, e.g. rect
		/// (10,20,50,30) without a transform gives X=10, Y=20 and a 50 by 30 control.
		/// </summary>
		public void AddRect(Rect rect, Matrix transform) {
			if (transform != null) {
				transform = transform.Clone();
				transform.Translate((float)rect.Left, (float)rect.Top);
				this.RenderTransform = XpfPainter.CreateMatrixTransform(transform);
			}
			else {
				this.RenderTransform = new TranslateTransform() { X = rect.Left, Y = rect.Top };
			}
			this.Width = rect.Width;
			this.Height = rect.Height;
		}
		public void Recalculate() {
		}
		public void AddFloatingObjectRect(Rect rect, Matrix transform) {
		}
		public void AddAnchor(Rect rect, Matrix transform) {
		}
		#endregion
	}
}
