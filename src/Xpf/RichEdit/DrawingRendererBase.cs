/*
 * Turns a drawing's geometry, brush and pen into a WPF visual tree, with effect layers added when
 * asked. Subclasses call InitializeCore from their constructors and implement CreateVisualCore to
 * draw the drawing itself. CreateVisual gets the brush from GetFinalBrush, then either draws the
 * plain drawing or takes the effects path. On that path the effects are sorted and visited by a
 * visitor that is created lazily, and the main visual is stacked over any shadow, which in turn
 * sits over any reflection.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Office.Drawing;
namespace DevExpress.Xpf.RichEdit {
	public abstract class DrawingRendererBase {
		/// <summary>
		/// Built from size alone, so the origin is (0,0) and all drawing happens in local
		/// coordinates.
		/// </summary>
		readonly Rect bounds;
		IShapeGeometryInfo geometryInfo;
		Brush brush;
		Pen pen;
		/// <summary>
		/// Created on first access to EffectVisitor. CreateReflectionVisual and
		/// CreateMainEffectsVisual read this field directly, so they depend on that access having
		/// happened first, as it does on the effects path of CreateVisual.
		/// </summary>
		WPFShapeEffectRenderVisitor visitor;
		/// <summary>
		/// Set only by CreateVisualWithEffects, so it stays null after a plain render.
		/// </summary>
		ContainerVisual mainVisual;
		protected abstract ShapeProperties ShapeProperties { get; }
		float rotationAngle;
		float containerRotationAngle;
		protected abstract DrawingVisual CreateVisualCore(Rect bounds, Brush brush, Pen pen, IShapeGeometryInfo geometryInfo, bool parentIsRendered);
		protected DrawingRendererBase(Size size, float rotationAngle, float containerRotationAngle) {
			this.bounds = new Rect(size);
			this.rotationAngle = rotationAngle;
			this.containerRotationAngle = containerRotationAngle;
		}
		protected Rect Bounds { get { return this.bounds; } }
		protected internal WPFShapeEffectRenderVisitor EffectVisitor {
			get {
				if (this.visitor == null)
					this.visitor = CreateEffectsVisitor();
				return this.visitor;
			}
		}
		protected internal ContainerVisual MainVisual { get { return mainVisual; } }
		protected internal Brush Brush {
			get { return brush; }
			set { brush = value; }
		}
		/// <summary>
		/// False for connectors and for a null fill; otherwise true only when the fill type is
		/// Group.
		/// </summary>
		protected internal virtual bool ApplyGroupFill {
			get {
				if (IsConnectorShape)
					return false;
				IDrawingFill fill = ShapeProperties.Fill;
				return fill != null && fill.FillType == DrawingFillType.Group;
			}
		}
		protected virtual bool IsConnectorShape { get { return false; } }
		protected float RotationAngle { get { return this.rotationAngle; } }
		/// <summary>
		/// Must run before CreateVisual or the first EffectVisitor access, because the visitor
		/// captures geometryInfo and pen at the moment it is created.
		/// </summary>
		protected void InitializeCore(IShapeGeometryInfo geometryInfo, Brush brush, Pen pen) {
			this.geometryInfo = geometryInfo;
			this.brush = brush;
			this.pen = pen;
		}
		public ContainerVisual CreateVisual(bool renderEffects) {
			// Both paths use the same brush. The plain path passes parentIsRendered as false, so
			// the geometry is always drawn there.
			Brush finalBrush = GetFinalBrush(bounds);
			if(renderEffects)
				return CreateVisualWithEffects(finalBrush, EffectVisitor);
			else
				return CreateVisualCore(bounds, finalBrush, pen, geometryInfo, false);
		}
		protected virtual Brush GetFinalBrush(Rect bounds) { return brush; }
		WPFShapeEffectRenderVisitor CreateEffectsVisitor() {
			Transform2D transform2D = ShapeProperties.Transform2D;
			// Adds the drawing's own angle to the container's angle. For example, 300 + 90 = 390,
			// and 390 % 360 = 30 degrees.
			float effectsAngle = (rotationAngle + containerRotationAngle) % 360;
			Matrix matrix = DrawingTransformHelper.GetTransformMatrix(bounds, effectsAngle, transform2D.FlipH, transform2D.FlipV);
			WPFShapeEffectRenderVisitor result = new WPFShapeEffectRenderVisitor(transform2D.DocumentModel, geometryInfo, pen, matrix);
			result.IsConnectorShape = IsConnectorShape;
			return result;
		}
		internal void PopulateEffects(WPFShapeEffectRenderVisitor effectVisitor, List<IDrawingEffect> effects) {
			// Sorts the list it is given in place, so the visitor sees the effects in the
			// comparer's order and not in their stored order.
			effects.Sort(new ShapeEffectComparer());
			foreach (IDrawingEffect effect in effects)
				effect.Visit(effectVisitor);
		}
		ContainerVisual CreateVisualWithEffects(Brush brush, WPFShapeEffectRenderVisitor visitor) {
			// Set before any effect is visited, so the visits can use the fill brush.
			visitor.ParentFillBrush = brush;
			List<IDrawingEffect> effects = ShapeProperties.EffectStyle.ContainerEffect.Effects.InnerList;
			PopulateEffects(visitor, effects);
			// Has to follow PopulateEffects, because CreateMainVisual reads the visitor's Effects
			// and ParentIsRendered, and those values are only complete after every effect has been
			// visited.
			this.mainVisual = CreateMainVisual(brush);
			ContainerVisual shadowContainer = new ContainerVisual();
			// The shadow is computed from the finished main visual and added first, so it lies
			// beneath that visual.
			Visual shadow = visitor.CalculateShadow(mainVisual);
			if (shadow != null)
				shadowContainer.Children.Add(shadow);
			shadowContainer.Children.Add(mainVisual);
			return CreateReflectionVisual(shadowContainer);
		}
		protected virtual ContainerVisual CreateReflectionVisual(ContainerVisual shadowContainer) {
			ContainerVisual result = new ContainerVisual();
			// The reflection is taken from the shadow container, so it includes the shadow, and it
			// is added first so it lies beneath.
			Visual reflection = visitor.CalculateReflection(shadowContainer);
			if (reflection != null)
				result.Children.Add(reflection);
			result.Children.Add(shadowContainer);
			return result;
		}
		ContainerVisual CreateMainVisual(Brush brush) {
			ContainerVisual result = new ContainerVisual();
			ContainerVisual mainEffectsVisual = CreateMainEffectsVisual();
			if (mainEffectsVisual != null)
				result.Children.Add(mainEffectsVisual);
			// When the visitor reports that the parent is rendered, subclasses skip drawing the
			// geometry.
			result.Children.Add(CreateVisualCore(bounds, brush, pen, geometryInfo, visitor.ParentIsRendered));
			return result;
		}
		/// <summary>
		/// Returns null when there are no effect visuals, so CreateMainVisual adds no empty layer.
		/// </summary>
		protected internal ContainerVisual CreateMainEffectsVisual() {
			if (visitor.Effects.Count == 0)
				return null;
			ContainerVisual mainEffectsVisual = new ContainerVisual();
			foreach (Visual effect in visitor.Effects)
				mainEffectsVisual.Children.Add(effect);
			return mainEffectsVisual;
		}
	}
}
