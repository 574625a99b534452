using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using DevExpress.Office.Drawing;
using DevExpress.Office.Internal;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Xpf.RichEdit {
	/// <summary>
	/// Turns a shape's effects into visuals: a glow or a soft edge joins the main visual's effects
	/// (a soft edge paints the shape itself), a shadow and a reflection are made from the finished
	/// visual. Distances are in model units, turned into layout units by the document model.
	/// </summary>
	public class WPFShapeEffectRenderVisitor : IDrawingEffectVisitor {
		readonly DocumentModel documentModel;
		readonly IShapeGeometryInfo geometryInfo;
		readonly Pen pen;
		readonly Matrix matrix;
		readonly List<Visual> effects = new List<Visual>();
		OuterShadowEffect shadow;
		ReflectionEffect reflection;
		public WPFShapeEffectRenderVisitor(DocumentModel documentModel, IShapeGeometryInfo geometryInfo, Pen pen, Matrix matrix) {
			this.documentModel = documentModel;
			this.geometryInfo = geometryInfo;
			this.pen = pen;
			this.matrix = matrix;
		}
		public List<Visual> Effects { get { return effects; } }
		public bool ParentIsRendered { get; private set; }
		public Brush ParentFillBrush { get; set; }
		public bool IsConnectorShape { get; set; }
		double ToLayoutUnits(int value) {
			return documentModel.ToDocumentLayoutUnitConverter.ToLayoutUnits(value);
		}
		public void Visit(OuterShadowEffect effect) {
			shadow = effect;
		}
		public void Visit(ReflectionEffect effect) {
			reflection = effect;
		}
		public void Visit(GlowEffect effect) {
			DrawingVisual glow = new DrawingVisual();
			Pen glowPen = new Pen(new SolidColorBrush(XpfTypeConverter.ToPlatformColor(effect.Color)), ToLayoutUnits(effect.Radius) * 2);
			using (DrawingContext dc = glow.RenderOpen())
				dc.DrawGeometry(null, glowPen, geometryInfo.Geometry);
			glow.Effect = new BlurEffect() { Radius = ToLayoutUnits(effect.Radius) };
			effects.Add(glow);
		}
		/// <summary>
		/// The shape is painted here with blurred edges, so the main visual leaves it out.
		/// </summary>
		public void Visit(SoftEdgeEffect effect) {
			DrawingVisual softEdge = new DrawingVisual();
			using (DrawingContext dc = softEdge.RenderOpen())
				geometryInfo.Draw(dc, pen, ParentFillBrush);
			softEdge.Effect = new BlurEffect() { Radius = ToLayoutUnits(effect.Radius) };
			effects.Add(softEdge);
			ParentIsRendered = true;
		}
		/// <summary>
		/// The visual's silhouette in the shadow colour, moved by the distance in the direction
		/// as the page sees it; null without a shadow effect.
		/// </summary>
		public Visual CalculateShadow(Visual mainVisual) {
			if (shadow == null)
				return null;
			double distance = ToLayoutUnits(shadow.Distance);
			double angle = shadow.Direction * Math.PI / 180;
			Matrix inverse = matrix;
			if (inverse.HasInverse)
				inverse.Invert();
			Vector offset = inverse.Transform(new Vector(distance * Math.Cos(angle), distance * Math.Sin(angle)));
			DrawingVisual result = new DrawingVisual();
			using (DrawingContext dc = result.RenderOpen()) {
				dc.PushTransform(new TranslateTransform(offset.X, offset.Y));
				dc.DrawGeometry(new SolidColorBrush(XpfTypeConverter.ToPlatformColor(shadow.Color)), IsConnectorShape ? null : pen, geometryInfo.Geometry);
				dc.Pop();
			}
			return result;
		}
		/// <summary>
		/// The visual mirrored below itself, fading from the start opacity; null without a
		/// reflection effect.
		/// </summary>
		public Visual CalculateReflection(ContainerVisual visual) {
			if (reflection == null)
				return null;
			Rect bounds = visual.DescendantBounds;
			if (bounds.IsEmpty)
				return null;
			DrawingVisual result = new DrawingVisual();
			using (DrawingContext dc = result.RenderOpen()) {
				dc.PushTransform(new ScaleTransform(1, -1, 0, bounds.Bottom));
				dc.PushOpacity(reflection.StartOpacity);
				dc.DrawRectangle(new VisualBrush(visual) { Stretch = Stretch.None, Viewbox = bounds, ViewboxUnits = BrushMappingMode.Absolute }, null, bounds);
				dc.Pop();
				dc.Pop();
			}
			return result;
		}
	}
	/// <summary>
	/// Orders effects as they stack: soft edge, glow, shadow, reflection.
	/// </summary>
	public class ShapeEffectComparer : IComparer<IDrawingEffect> {
		static int GetRank(IDrawingEffect effect) {
			if (effect is SoftEdgeEffect)
				return 0;
			if (effect is GlowEffect)
				return 1;
			if (effect is OuterShadowEffect)
				return 2;
			return 3;
		}
		public int Compare(IDrawingEffect x, IDrawingEffect y) {
			return GetRank(x).CompareTo(GetRank(y));
		}
	}
}
