/*
 * Provides a rich edit control that shows a preview linked to a table style form controller. Its
 * constructor turns off the popup menu. Its overrides of drag, mouse, stylus, touch, keyboard and
 * access-key handlers have empty bodies that never call the base, so the base control's handling
 * of those events does not run.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Controls;
using DevExpress.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using System.Windows.Controls.Primitives;
#pragma warning disable 1591
namespace DevExpress.Xpf.RichEdit.UI {
    /// <summary>
    /// The attribute keeps this control out of the designer toolbox.
    /// </summary>
    [DXToolboxItem(false)]
    public class PreviewRichEditControl : RichEditControl, IPreviewRichEditControl {
        /// <summary>
        /// Plain registration with no change callback, so setting Controller does not by itself
        /// refresh anything in this control.
        /// </summary>
        public static readonly DependencyProperty ControllerProperty = DependencyProperty.Register("Controller", typeof(XtraRichEdit.Forms.TableStyleFormControllerBase), typeof(PreviewRichEditControl));
        public PreviewRichEditControl() {
            Options.Behavior.ShowPopupMenu = XtraRichEdit.DocumentCapability.Disabled;
        }
        public XtraRichEdit.Forms.TableStyleFormControllerBase Controller {
            get { return (XtraRichEdit.Forms.TableStyleFormControllerBase)GetValue(ControllerProperty); }
            set { SetValue(ControllerProperty, value); }
        }
        /// <summary>
        /// Reads through Controller on every call and caches nothing here, so Controller must be
        /// set before this property is used.
        /// </summary>
        public XtraRichEdit.Model.ITableBorders CurrentBorders { get { return Controller.CurrentBorders; } }
        /// <summary>
        /// Empty override with no base call; the other drag handlers below do the same, so no stage
        /// of a drag and drop reaches the base handling.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e) {
        }
        protected override void OnDragLeave(DragEventArgs e) {
        }
        protected override void OnDrop(DragEventArgs e) {
        }
        protected override void OnDragOver(DragEventArgs e) {
        }
        protected override void OnStylusEnter(StylusEventArgs e) {
        }
        protected override void OnTouchEnter(TouchEventArgs e) {
        }
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
        }
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e) {
        }
        protected override void OnMouseRightButtonDown(MouseButtonEventArgs e) {
        }
        protected override void OnMouseRightButtonUp(MouseButtonEventArgs e) {
        }
        protected override void OnMouseLeave(MouseEventArgs e) {
        }
        protected override void OnMouseMove(MouseEventArgs e) {
        }
        /// <summary>
        /// Both wheel overloads are emptied, the control's extended wheel event as well as the
        /// framework one, so neither wheel path reaches the base handling.
        /// </summary>
        protected internal override void OnMouseWheel(XtraRichEdit.Mouse.MouseWheelEventArgsEx e) {
        }
        protected override void OnMouseWheel(MouseWheelEventArgs e) {
        }
        protected override void OnStylusInAirMove(StylusEventArgs e) {
        }
        protected override void OnStylusMove(StylusEventArgs e) {
        }
        protected override void OnTouchMove(TouchEventArgs e) {
        }
        protected override void OnMouseDown(MouseButtonEventArgs e) {
        }
        protected override void OnMouseUp(MouseButtonEventArgs e) {
        }
        protected override void OnMouseEnter(MouseEventArgs e) {
        }
        protected override void OnMouseDoubleClick(MouseButtonEventArgs e) {
        }
        /// <summary>
        /// The preview key handlers are emptied along with the normal ones, so keys skip the base
        /// logic at both the tunneling and the bubbling stage.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e) {
        }
        protected override void OnKeyDown(KeyEventArgs e) {
        }
        protected override void OnPreviewKeyUp(KeyEventArgs e) {
        }
        protected override void OnKeyUp(KeyEventArgs e) {
        }
        /// <summary>
        /// Access keys are swallowed too, so the base never processes mnemonics for this control.
        /// </summary>
        protected override void OnAccessKey(AccessKeyEventArgs e) {
        }
    }
}
#pragma warning restore 1591
