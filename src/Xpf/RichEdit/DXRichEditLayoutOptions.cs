/*
 * Groups three per-view layout option objects, each its own Freezable wrapper, under one Freezable
 * whose Source is RichEditLayoutOptions. The constructor gives every instance its own three
 * children. Each child's change handler invalidates the replaced child and attaches the new one to
 * the matching part of Source: DraftView, PrintLayoutView or SimpleView. For the draft and simple
 * views, the handler also relays the child's SpecialPropertyChanged as this object's own. Source
 * changes and invalidation are forwarded to all three children, so this class has no values of its
 * own to copy in either direction.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using DevExpress.Office;
using DevExpress.Office.Utils;

using DevExpress.XtraRichEdit;
using System.ComponentModel;
namespace DevExpress.Xpf.RichEdit {
    public class DXRichEditLayoutOptions : DXRichEditOptionsBase<DevExpress.XtraRichEdit.RichEditLayoutOptions> {
        /// <summary>
        /// All three metadata defaults are null, so each instance creates its own children here
        /// rather than sharing one default object. SetCurrentValue fires the change handlers below,
        /// which subscribe to each new child and attach it to Source when Source is already
        /// non-null.
        /// </summary>
        public DXRichEditLayoutOptions() {
            SetCurrentValue(DraftViewOptionsProperty, new DXRichEditDraftViewLayoutOptions());
            SetCurrentValue(PrintLayoutViewOptionsProperty, new DXRichEditPrintLayoutViewLayoutOptions());
            SetCurrentValue(SimpleViewOptionsProperty, new DXRichEditSimpleViewLayoutOptions());
        }
        #region DraftViewOptions  
        /// <summary>
        /// Detaches the outgoing child before attaching the new one: Invalidate, then unsubscribe
        /// if it is not frozen. Afterwards, a replaced child no longer raises
        /// SpecialPropertyChanged through this object. Subscribing and unsubscribing both skip
        /// frozen instances, which keeps the two sides symmetric.
        /// </summary>
        void OnDraftViewOptionsChanged(DXRichEditDraftViewLayoutOptions oldValue, DXRichEditDraftViewLayoutOptions newValue) {
            if(oldValue != null) {
                oldValue.Invalidate();
                if(!oldValue.IsFrozen)
                    oldValue.SpecialPropertyChanged -= this.onSpecialPropertyChanged;
            }
            if(newValue != null) {
                if (!newValue.IsFrozen)
                    newValue.SpecialPropertyChanged += this.onSpecialPropertyChanged;
                // While Source is still null, the new child stays unattached until OnSourceChanged
                // hands it Source.DraftView.
                if(Source != null) {
                    DevExpress.XtraRichEdit.DraftViewLayoutOptions newSource = Source.DraftView;
                    if(newSource != null)
                        newValue.SetSource(newSource);
                }
            }

        }
        /// <summary>
        /// Returns the value untouched. Unlike the scalar option classes, nothing is written to
        /// Source here; the child is attached to Source in the change handler instead.
        /// </summary>
        object OnDraftViewOptionsCoerceValue(DXRichEditDraftViewLayoutOptions value) {
        return value;}
        [Description("Provides access to the DraftView layout options. This is a dependency property.")]
        public DXRichEditDraftViewLayoutOptions DraftViewOptions {
            get { return (DXRichEditDraftViewLayoutOptions)GetValue(DraftViewOptionsProperty); }
            set { SetValue(DraftViewOptionsProperty, value); }
        }
        #endregion

        #region PrintLayoutViewOptions  
        /// <summary>
        /// Follows the draft-view pattern of Invalidate on the old child and SetSource on the new
        /// one. No SpecialPropertyChanged handler is added to or removed from this child.
        /// </summary>
        void OnPrintLayoutViewOptionsChanged(DXRichEditPrintLayoutViewLayoutOptions oldValue, DXRichEditPrintLayoutViewLayoutOptions newValue) {
            if(oldValue != null)
                oldValue.Invalidate();
            if(newValue != null && Source != null) {
                DevExpress.XtraRichEdit.PrintLayoutViewLayoutOptions newSource = Source.PrintLayoutView;
                if(newSource != null)
                    newValue.SetSource(newSource);
            }

        }
        object OnPrintLayoutViewOptionsCoerceValue(DXRichEditPrintLayoutViewLayoutOptions value) {
            
        return value;}
        [Description("Provides access to the PrintLayoutView layout options. This is a dependency property.")]
        public DXRichEditPrintLayoutViewLayoutOptions PrintLayoutViewOptions {
            get { return (DXRichEditPrintLayoutViewLayoutOptions)GetValue(PrintLayoutViewOptionsProperty); }
            set { SetValue(PrintLayoutViewOptionsProperty, value); }
        }
        #endregion

        #region SimpleViewOptions  
        /// <summary>
        /// Same steps as the draft-view handler, with Source.SimpleView as the attachment point.
        /// </summary>
        void OnSimpleViewOptionsChanged(DXRichEditSimpleViewLayoutOptions oldValue, DXRichEditSimpleViewLayoutOptions newValue) {
            if(oldValue != null) {
                oldValue.Invalidate();
                if(!oldValue.IsFrozen)
                    oldValue.SpecialPropertyChanged -= this.onSpecialPropertyChanged;
            }
            if(newValue != null) {
                if (!newValue.IsFrozen)
                    newValue.SpecialPropertyChanged += this.onSpecialPropertyChanged;
                if(Source != null) {
                    DevExpress.XtraRichEdit.SimpleViewLayoutOptions newSource = Source.SimpleView;
                    if(newSource != null)
                        newValue.SetSource(newSource);
                }
            }

        }
        object OnSimpleViewOptionsCoerceValue(DXRichEditSimpleViewLayoutOptions value) {
            
        return value;}
        [Description("Provides access to the SimpleView layout options. This is a dependency property.")]
        public DXRichEditSimpleViewLayoutOptions SimpleViewOptions {
            get { return (DXRichEditSimpleViewLayoutOptions)GetValue(SimpleViewOptionsProperty); }
            set { SetValue(SimpleViewOptionsProperty, value); }
        }
        #endregion

        /// <summary>
        /// Both sync methods are empty because the only properties here are the three child
        /// objects, and each child reaches Source through its own SetSource link.
        /// </summary>
        protected override void UpdateSourceProperties() {
        }

        protected override void UpdateOwnProperties() {
        }

        /// <summary>
        /// Runs the base handler first, then points each child at the matching part of the new
        /// Source. All three children are dereferenced without a null check, so a child property
        /// set to null leads to a NullReferenceException here.
        /// </summary>
        protected override void OnSourceChanged() {
            base.OnSourceChanged();
            DraftViewOptions.SetSource(Source.DraftView);
            PrintLayoutViewOptions.SetSource(Source.PrintLayoutView);
            SimpleViewOptions.SetSource(Source.SimpleView);
        }
        /// <summary>
        /// Propagates Invalidate to all three children after the base call. It has the same
        /// non-null requirement on the children as OnSourceChanged.
        /// </summary>
        protected internal override void Invalidate() {
            base.Invalidate();
            DraftViewOptions.Invalidate();
            PrintLayoutViewOptions.Invalidate();
            SimpleViewOptions.Invalidate();
        }

        /// <summary>
        /// Re-raises a child's SpecialPropertyChanged through RaiseSpecialPropertyChanged.
        /// Listeners on the layout options then hear about changes in the draft and simple view
        /// children without subscribing to those children directly.
        /// </summary>
        void onSpecialPropertyChanged(object sender, EventArgs e) {
            RaiseSpecialPropertyChanged();
        }

        /// <summary>
        /// Creates the blank instance that Freezable uses for copies; its constructor builds a new
        /// set of three children.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DXRichEditLayoutOptions();
        }
        /// <summary>
        /// All three child properties default to null in metadata, and the constructor replaces
        /// each with a new object for every instance.
        /// </summary>
        public static readonly DependencyProperty DraftViewOptionsProperty =
            DependencyProperty.Register("DraftViewOptions", typeof(DXRichEditDraftViewLayoutOptions), typeof(DXRichEditLayoutOptions),
            new FrameworkPropertyMetadata(null,
                (d, e) => ((DXRichEditLayoutOptions)d).OnDraftViewOptionsChanged((DXRichEditDraftViewLayoutOptions)e.OldValue, (DXRichEditDraftViewLayoutOptions)e.NewValue),
                (d, v) => ((DXRichEditLayoutOptions)d).OnDraftViewOptionsCoerceValue((DXRichEditDraftViewLayoutOptions)v)));
            
        public static readonly DependencyProperty PrintLayoutViewOptionsProperty =
            DependencyProperty.Register("PrintLayoutViewOptions", typeof(DXRichEditPrintLayoutViewLayoutOptions), typeof(DXRichEditLayoutOptions),
            new FrameworkPropertyMetadata(null,
                (d, e) => ((DXRichEditLayoutOptions)d).OnPrintLayoutViewOptionsChanged((DXRichEditPrintLayoutViewLayoutOptions)e.OldValue, (DXRichEditPrintLayoutViewLayoutOptions)e.NewValue),
                (d, v) => ((DXRichEditLayoutOptions)d).OnPrintLayoutViewOptionsCoerceValue((DXRichEditPrintLayoutViewLayoutOptions)v)));
            
        public static readonly DependencyProperty SimpleViewOptionsProperty =
            DependencyProperty.Register("SimpleViewOptions", typeof(DXRichEditSimpleViewLayoutOptions), typeof(DXRichEditLayoutOptions),
            new FrameworkPropertyMetadata(null,
                (d, e) => ((DXRichEditLayoutOptions)d).OnSimpleViewOptionsChanged((DXRichEditSimpleViewLayoutOptions)e.OldValue, (DXRichEditSimpleViewLayoutOptions)e.NewValue),
                (d, v) => ((DXRichEditLayoutOptions)d).OnSimpleViewOptionsCoerceValue((DXRichEditSimpleViewLayoutOptions)v)));
            }
}
