/*
 * Exposes rich-edit behavior settings as WPF dependency properties and keeps them in step with an
 * options object reached through Source. Every settable option except KeepStreamInDocumentSource
 * and ShowPageNumberToolTip has a coerce callback. That callback writes the incoming value to
 * Source through UpdateSourceProperty and, when that reports true, stores whatever Source reads
 * back. For each DocumentCapability option, a changed callback then recomputes a read-only Boolean
 * Allowed companion, which is true only for Default or Enabled. UpdateSourceProperties pushes the
 * synchronized values to Source inside one BeginUpdate/EndUpdate block, UpdateOwnProperties copies
 * them back in the same order, and CreateInstanceCore supports Freezable cloning.
 */
using System;
using System.Linq;
using System.Windows;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Export;
using System.ComponentModel;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.Xpf.Core;
using DevExpress.XtraRichEdit.Import;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Utils;

namespace DevExpress.Xpf.RichEdit {
	#region DXRichEditBehaviorOptions
	/// <summary>
	/// The base is closed over RichEditBehaviorOptions. Each Source member assigned below has the
	/// same name as a dependency property declared here, and the two bulk overrides near the end
	/// copy those values one to one in each direction.
	/// </summary>
	public class DXRichEditBehaviorOptions : DXRichEditOptionsBase<RichEditBehaviorOptions> {
		/// <summary>
		/// Registered without changed or coerce callbacks, so setting it never calls
		/// UpdateSourceProperty. Neither bulk copy method lists it, so in this class the value is
		/// held only on this object. The default is false.
		/// </summary>
		public new static readonly DependencyProperty KeepStreamInDocumentSourceProperty = DependencyPropertyManager.Register("KeepStreamInDocumentSource", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(false));
		/// <summary>
		/// Follows the same plain pattern as KeepStreamInDocumentSource, with a default of true. It
		/// is not forwarded to Source by any method of this class.
		/// </summary>
		public new static readonly DependencyProperty ShowPageNumberToolTipProperty = DependencyPropertyManager.Register("ShowPageNumberToolTip", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(true));
		/// <summary>
		/// Reads the default registered for MinZoomFactorProperty through GetDefaultValue, the same
		/// helper the Allowed keys use for their defaults, rather than the instance value through
		/// GetValue. The getter runs only when called, so it can refer to MinZoomFactorProperty
		/// even though that field is declared further down and static initializers run in textual
		/// order.
		/// </summary>
		[
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public float DefaultMinZoomFactor { get { return GetDefaultValue<float>(DXRichEditBehaviorOptions.MinZoomFactorProperty); } }
		/// <summary>
		/// Counterpart for MaxZoomFactorProperty. With the registration below, the default it
		/// reports is float.PositiveInfinity.
		/// </summary>
		[
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public float DefaultMaxZoomFactor { get { return GetDefaultValue<float>(DXRichEditBehaviorOptions.MaxZoomFactorProperty); } }
		#region KeepStreamInDocumentSource
		/// <summary>
		/// Gets or sets a value indicating whether to retain the reference to the stream from which the document is loaded as the RichEditControl.DocumentSource property value. This is a dependency property.
		/// </summary>
		[Description("Specifies whether to retain the reference to the stream from which the document is loaded as the RichEditControl.DocumentSource property value. This is a dependency property.")]
		public new bool KeepStreamInDocumentSource {
			get { return (bool)GetValue(DXRichEditBehaviorOptions.KeepStreamInDocumentSourceProperty); }
			set { SetValue(DXRichEditBehaviorOptions.KeepStreamInDocumentSourceProperty, value); }
		}
		#endregion
		#region ShowPageNumberToolTip
		/// <summary>
		/// Gets or sets a value indicating whether to display the Page Number popup window that appears while scrolling a document in the RichEditControl. This is a dependency property.
		/// </summary>
		[Description("Gets or sets a value indicating whether to display the Page Number popup window that appears while scrolling a document in the RichEditControl. This is a dependency property.")]
		public new bool ShowPageNumberToolTip {
			get { return (bool)GetValue(DXRichEditBehaviorOptions.ShowPageNumberToolTipProperty); }
			set { SetValue(DXRichEditBehaviorOptions.ShowPageNumberToolTipProperty, value); }
		}
		#endregion
		/// <summary>
		/// The base restores its part first. The two properties that have no Source counterpart in
		/// this class are then cleared explicitly through ResetProperty, because nothing else in
		/// this class touches them.
		/// </summary>
		public override void Reset() {
			base.Reset();
			ResetProperty(DXRichEditBehaviorOptions.KeepStreamInDocumentSourceProperty);
			ResetProperty(DXRichEditBehaviorOptions.ShowPageNumberToolTipProperty);
		}
		/// <summary>
		/// Maps a capability to the Boolean exposed by the read-only Allowed properties: Default
		/// and Enabled give true, and any other value gives false. For example, Drag = Default
		/// gives DragAllowed = true, so every Allowed key created from IsAllowed(Default) starts
		/// out true. The method is static so that static field initializers can call it.
		/// </summary>
		static bool IsAllowed(DocumentCapability option) {
			return option == DocumentCapability.Default || option == DocumentCapability.Enabled;
		}
		/// <summary>
		/// CreateInstanceCore uses this parameterless constructor to build clones. Initial values
		/// come from the registered metadata defaults, so the constructor needs no body.
		/// </summary>
		public DXRichEditBehaviorOptions() {
		}
		#region RightToLeftTextDirection
		/// <summary>
		/// Every DocumentCapability option below repeats this registration pattern: a default of
		/// Default, a changed callback that refreshes the matching Allowed flag, and a coerce
		/// callback that writes to Source. WPF runs coercion before the changed callback, so Source
		/// already holds the value when the flag is recomputed. The lambdas cast d back to this
		/// class because property metadata is shared per type and hands the callbacks only the
		/// DependencyObject.
		/// </summary>
		public static readonly DependencyProperty RightToLeftTextDirectionProperty = DependencyPropertyManager.Register("RightToLeftTextDirection", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditBehaviorOptions)d).OnRightToLeftTextDirectionChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
		  (d, v) => ((DXRichEditBehaviorOptions)d).OnRightToLeftTextDirectionCoerceValue((DocumentCapability)v)));
		/// <summary>
		/// Write key for the read-only RightToLeftTextDirectionAllowed property; only the private
		/// setter uses it. Its default is IsAllowed applied to the main property's default, which
		/// is true for Default. This field must stay below RightToLeftTextDirectionProperty,
		/// because static initializers run in textual order and GetDefaultValue would otherwise
		/// receive a null property.
		/// </summary>
		static readonly DependencyPropertyKey RightToLeftTextDirectionAllowedPropertyKey = DependencyPropertyManager.RegisterReadOnly("RightToLeftTextDirectionAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(RightToLeftTextDirectionProperty))));
		/// <summary>
		/// Public handle used for bindings and GetValue. The key stays private, so outside code can
		/// read the flag but not set it.
		/// </summary>
		public static readonly DependencyProperty RightToLeftTextDirectionAllowedProperty = RightToLeftTextDirectionAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Gets or sets whether the right-to-left text direction is permitted.
		/// </summary>
		[Description("Specifies whether the right-to-left text direction is permitted.")]
		public DocumentCapability RightToLeftTextDirection { get { return (DocumentCapability)GetValue(RightToLeftTextDirectionProperty); } set { SetValue(RightToLeftTextDirectionProperty, value); } }
		/// <summary>
		/// Keeps the flag in step with the coerced value; oldValue is ignored because the flag
		/// depends only on the new value. WPF calls this only when the effective value changes.
		/// Going from Default to Enabled raises it, yet the flag stays true.
		/// </summary>
		void OnRightToLeftTextDirectionChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			RightToLeftTextDirectionAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Hands the assignment to UpdateSourceProperty as a delegate. When that returns true, the
		/// dependency property stores whatever Source reports afterwards, so the two sides agree
		/// even if Source holds a different value than the one requested.
		/// </summary>
		object OnRightToLeftTextDirectionCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.RightToLeftTextDirection = value))
				return Source.RightToLeftTextDirection;
			// Reached when UpdateSourceProperty returns false; the requested value is stored
			// unchanged.
			return value;
		}
		/// <summary>
		/// Gets whether the right-to-left text direction is permitted.
		/// </summary>
		[Browsable(false)]
		public bool RightToLeftTextDirectionAllowed { get { return (bool)GetValue(RightToLeftTextDirectionAllowedProperty); } private set { SetValue(RightToLeftTextDirectionAllowedPropertyKey, value); } }
		#endregion
		#region EastAsianTextAlignment
		/// <summary>
		/// Uses the same callback trio as RightToLeftTextDirection. Setting a value other than
		/// Default or Enabled first writes Source.EastAsianTextAlignment, then drops
		/// EastAsianTextAlignmentAllowed to false.
		/// </summary>
		public static readonly DependencyProperty EastAsianTextAlignmentProperty = DependencyPropertyManager.Register("EastAsianTextAlignment", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditBehaviorOptions)d).OnEastAsianTextAlignmentChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
			(d, v) => ((DXRichEditBehaviorOptions)d).OnEastAsianTextAlignmentCoerceValue((DocumentCapability)v)));
		/// <summary>
		/// Declared after EastAsianTextAlignmentProperty so that property already exists when this
		/// static initializer runs. The key starts out true, since the main default is Default.
		/// </summary>
		static readonly DependencyPropertyKey EastAsianTextAlignmentAllowedPropertyKey = DependencyPropertyManager.RegisterReadOnly("EastAsianTextAlignmentAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(EastAsianTextAlignmentProperty))));
		public static readonly DependencyProperty EastAsianTextAlignmentAllowedProperty = EastAsianTextAlignmentAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Gets or sets whether the Distribute and Thai Distribute alignment operations are permitted.
		/// </summary>
		[Description("Specifies whether the Distribute and Thai Distribute alignment operations are permitted.")]
		public DocumentCapability EastAsianTextAlignment { get { return (DocumentCapability)GetValue(EastAsianTextAlignmentProperty); } set { SetValue(EastAsianTextAlignmentProperty, value); } }
		/// <summary>
		/// Recomputes the flag through the private setter, which is the only writer of the
		/// read-only key.
		/// </summary>
		void OnEastAsianTextAlignmentChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			EastAsianTextAlignmentAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Source.EastAsianTextAlignment is written before the value is stored here. With a true
		/// result from UpdateSourceProperty, the value read back from Source is what
		/// EastAsianTextAlignment returns.
		/// </summary>
		object OnEastAsianTextAlignmentCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.EastAsianTextAlignment = value))
				return Source.EastAsianTextAlignment;
			return value;
		}
		/// <summary>
		/// Gets whether the Distribute and Thai Distribute alignment operations are permitted.
		/// </summary>
		[Browsable(false)]
		public bool EastAsianTextAlignmentAllowed { get { return (bool)GetValue(EastAsianTextAlignmentAllowedProperty); } private set { SetValue(EastAsianTextAlignmentAllowedPropertyKey, value); } }
		#endregion
		#region Drag
		/// <summary>
		/// Bindings can target DragAllowed instead of testing Drag against two enum values. The
		/// flag moves whenever Drag's effective value crosses between the allowed pair and any
		/// other capability.
		/// </summary>
		public static readonly DependencyProperty DragProperty = DependencyPropertyManager.Register("Drag", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditBehaviorOptions)d).OnDragChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
			(d, v) => ((DXRichEditBehaviorOptions)d).OnDragCoerceValue((DocumentCapability)v)));
		/// <summary>
		/// Starts true because IsAllowed(Default) is true. Moving this line above DragProperty
		/// would pass a null property to GetDefaultValue during type initialization.
		/// </summary>
		static readonly DependencyPropertyKey DragAllowedPropertyKey = DependencyPropertyManager.RegisterReadOnly("DragAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(DragProperty))));
		public static readonly DependencyProperty DragAllowedProperty = DragAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Gets or sets whether the Drag operation is permitted. This is a dependency property.
		/// </summary>
		[Description("Gets or sets whether the Drag operation is permitted. This is a dependency property.")]
		public DocumentCapability Drag { get { return (DocumentCapability)GetValue(DragProperty); } set { SetValue(DragProperty, value); } }
		/// <summary>
		/// Example: Drag changes from Enabled to a value outside Default and Enabled, so
		/// DragAllowed goes from true to false. Going back to Default sets it true again.
		/// </summary>
		void OnDragChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			DragAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// The request goes to Source.Drag before WPF stores it, so Source sees the new value
		/// before OnDragChanged runs.
		/// </summary>
		object OnDragCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.Drag = value))
				return Source.Drag;
			return value;
		}
		/// <summary>
		/// Hidden from property grids, but it stays readable and bindable through
		/// DragAllowedProperty.
		/// </summary>
		[Browsable(false)]
		public bool DragAllowed { get { return (bool)GetValue(DragAllowedProperty); } private set { SetValue(DragAllowedPropertyKey, value); } }
		#endregion
		#region Drop
		/// <summary>
		/// Drop is kept separate from Drag, so each can be restricted on its own; each has its own
		/// flag and its own Source member.
		/// </summary>
		public static readonly DependencyProperty DropProperty = DependencyPropertyManager.Register("Drop", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditBehaviorOptions)d).OnDropChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
			(d, v) => ((DXRichEditBehaviorOptions)d).OnDropCoerceValue((DocumentCapability)v)));
		/// <summary>
		/// Initialized from DropProperty's default, so DropProperty must be declared first.
		/// </summary>
		static readonly DependencyPropertyKey DropAllowedPropertyKey = DependencyPropertyManager.RegisterReadOnly("DropAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(DropProperty))));
		public static readonly DependencyProperty DropAllowedProperty = DropAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Gets or sets whether the Drop operation is permitted. This is a dependency property.
		/// </summary>
		[Description("Gets or sets whether the Drop operation is permitted. This is a dependency property.")]
		public DocumentCapability Drop { get { return (DocumentCapability)GetValue(DropProperty); } set { SetValue(DropProperty, value); } }
		/// <summary>
		/// Only the new value matters: DropAllowed = IsAllowed(newValue).
		/// </summary>
		void OnDropChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			DropAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// When UpdateSourceProperty returns true, the stored Drop is read back from Source.Drop
		/// rather than taken from the argument.
		/// </summary>
		object OnDropCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.Drop = value))
				return Source.Drop;
			return value;
		}

		[Browsable(false)]
		public bool DropAllowed { get { return (bool)GetValue(DropAllowedProperty); } private set { SetValue(DropAllowedPropertyKey, value); } }
		#endregion
		#region Copy
		/// <summary>
		/// Copy capability, with a default of Default and therefore CopyAllowed initially true.
		/// </summary>
		public static readonly DependencyProperty CopyProperty = DependencyPropertyManager.Register("Copy", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditBehaviorOptions)d).OnCopyChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
			(d, v) => ((DXRichEditBehaviorOptions)d).OnCopyCoerceValue((DocumentCapability)v)));
		static readonly DependencyPropertyKey CopyAllowedPropertyKey = DependencyPropertyManager.RegisterReadOnly("CopyAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(CopyProperty))));
		public static readonly DependencyProperty CopyAllowedProperty = CopyAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Gets or sets whether the Copy operation is permitted. This is a dependency property.
		/// </summary>
		[Description("Gets or sets whether the Copy operation is permitted. This is a dependency property.")]
		public DocumentCapability Copy { get { return (DocumentCapability)GetValue(CopyProperty); } set { SetValue(CopyProperty, value); } }
		/// <summary>
		/// Runs after coercion, so newValue is the value that was actually stored, possibly taken
		/// from Source.Copy.
		/// </summary>
		void OnCopyChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			CopyAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Source.Copy is assigned here, inside the coerce step, not in OnCopyChanged.
		/// </summary>
		object OnCopyCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.Copy = value))
				return Source.Copy;
			return value;
		}

		[Browsable(false)]
		public bool CopyAllowed { get { return (bool)GetValue(CopyAllowedProperty); } private set { SetValue(CopyAllowedPropertyKey, value); } }
		#endregion
		#region Printing
		/// <summary>
		/// Printing capability. PrintingAllowed follows the same true-for-Default-or-Enabled rule.
		/// </summary>
		public static readonly DependencyProperty PrintingProperty = DependencyPropertyManager.Register("Printing", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditBehaviorOptions)d).OnPrintingChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
			(d, v) => ((DXRichEditBehaviorOptions)d).OnPrintingCoerceValue((DocumentCapability)v)));
		static readonly DependencyPropertyKey PrintingAllowedPropertyKey = DependencyPropertyManager.RegisterReadOnly("PrintingAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(PrintingProperty))));
		public static readonly DependencyProperty PrintingAllowedProperty = PrintingAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Gets or sets whether printing operations are permitted. This is a dependency property.
		/// </summary>
		[Description("Gets or sets whether printing operations are permitted. This is a dependency property.")]
		public DocumentCapability Printing { get { return (DocumentCapability)GetValue(PrintingProperty); } set { SetValue(PrintingProperty, value); } }
		/// <summary>
		/// A Printing value outside the allowed pair sets PrintingAllowed to false here.
		/// </summary>
		void OnPrintingChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			PrintingAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Writes Source.Printing and returns either its read-back value or the requested one,
		/// depending on UpdateSourceProperty's result.
		/// </summary>
		object OnPrintingCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.Printing = value))
				return Source.Printing;
			return value;
		}
		[Browsable(false)]
		public bool PrintingAllowed { get { return (bool)GetValue(PrintingAllowedProperty); } private set { SetValue(PrintingAllowedPropertyKey, value); } }
		#endregion
		#region SaveAs
		/// <summary>
		/// SaveAs and Save are registered as independent capabilities; restricting one does not
		/// change the other or its flag.
		/// </summary>
		public static readonly DependencyProperty SaveAsProperty = DependencyPropertyManager.Register("SaveAs", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditBehaviorOptions)d).OnSaveAsChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
			(d, v) => ((DXRichEditBehaviorOptions)d).OnSaveAsCoerceValue((DocumentCapability)v)));
		static readonly DependencyPropertyKey SaveAsAllowedPropertyKey = DependencyPropertyManager.RegisterReadOnly("SaveAsAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(SaveAsProperty))));
		public static readonly DependencyProperty SaveAsAllowedProperty = SaveAsAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Gets or sets whether the Save Document As... operation is permitted. This is a dependency property.
		/// </summary>
		[Description("Gets or sets whether the Save Document As... operation is permitted. This is a dependency property.")]
		public DocumentCapability SaveAs { get { return (DocumentCapability)GetValue(SaveAsProperty); } set { SetValue(SaveAsProperty, value); } }
		/// <summary>
		/// SaveAsAllowed tracks SaveAs only.
		/// </summary>
		void OnSaveAsChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			SaveAsAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Pushes the value to Source.SaveAs during coercion.
		/// </summary>
		object OnSaveAsCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.SaveAs = value))
				return Source.SaveAs;
			return value;
		}
		[Browsable(false)]
		public bool SaveAsAllowed { get { return (bool)GetValue(SaveAsAllowedProperty); } private set { SetValue(SaveAsAllowedPropertyKey, value); } }
		#endregion
		#region Save
		/// <summary>
		/// Save capability, defaulting to Default, with SaveAllowed starting true.
		/// </summary>
		public static readonly DependencyProperty SaveProperty = DependencyPropertyManager.Register("Save", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditBehaviorOptions)d).OnSaveChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
			(d, v) => ((DXRichEditBehaviorOptions)d).OnSaveCoerceValue((DocumentCapability)v)));
		static readonly DependencyPropertyKey SaveAllowedPropertyKey = DependencyPropertyManager.RegisterReadOnly("SaveAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(SaveProperty))));
		public static readonly DependencyProperty SaveAllowedProperty = SaveAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Gets or sets whether the Save Document operation is permitted. This is a dependency property.
		/// </summary>
		[Description("Gets or sets whether the Save Document operation is permitted. This is a dependency property.")]
		public DocumentCapability Save { get { return (DocumentCapability)GetValue(SaveProperty); } set { SetValue(SaveProperty, value); } }
		/// <summary>
		/// SaveAllowed depends on the new Save value alone.
		/// </summary>
		void OnSaveChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			SaveAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// The value stored for Save is Source.Save's read-back value when UpdateSourceProperty
		/// returns true.
		/// </summary>
		object OnSaveCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.Save = value))
				return Source.Save;
			return value;
		}
		[Browsable(false)]
		public bool SaveAllowed { get { return (bool)GetValue(SaveAllowedProperty); } private set { SetValue(SaveAllowedPropertyKey, value); } }
		#endregion
		#region Zooming
		/// <summary>
		/// Zooming only decides whether zooming is permitted. The numeric range lives in
		/// MinZoomFactor and MaxZoomFactor, which are coerced separately.
		/// </summary>
		public static readonly DependencyProperty ZoomingProperty = DependencyPropertyManager.Register("Zooming", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditBehaviorOptions)d).OnZoomingChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
			(d, v) => ((DXRichEditBehaviorOptions)d).OnZoomingCoerceValue((DocumentCapability)v)));
		static readonly DependencyPropertyKey ZoomingAllowedPropertyKey = DependencyPropertyManager.RegisterReadOnly("ZoomingAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(ZoomingProperty))));
		public static readonly DependencyProperty ZoomingAllowedProperty = ZoomingAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Gets or sets whether the Zoom operation is permitted. This is a dependency property.
		/// </summary>
		[Description("Gets or sets whether the Zoom operation is permitted. This is a dependency property.")]
		public DocumentCapability Zooming { get { return (DocumentCapability)GetValue(ZoomingProperty); } set { SetValue(ZoomingProperty, value); } }
		/// <summary>
		/// ZoomingAllowed does not consult the zoom limits.
		/// </summary>
		void OnZoomingChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			ZoomingAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Writes Source.Zooming before the value is stored, then returns the read-back value or
		/// the argument.
		/// </summary>
		object OnZoomingCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.Zooming = value))
				return Source.Zooming;
			return value;
		}
		/// <summary>
		/// Gets whether the Zoom operation is permitted.
		/// </summary>
		[Browsable(false)]
		public bool ZoomingAllowed { get { return (bool)GetValue(ZoomingAllowedProperty); } private set { SetValue(ZoomingAllowedPropertyKey, value); } }
		#endregion
		#region ShowPopupMenu
		/// <summary>
		/// ShowPopupMenu capability with its own ShowPopupMenuAllowed flag, initially true.
		/// </summary>
		public static readonly DependencyProperty ShowPopupMenuProperty = DependencyPropertyManager.Register("ShowPopupMenu", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditBehaviorOptions)d).OnShowPopupMenuChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
			(d, v) => ((DXRichEditBehaviorOptions)d).OnShowPopupMenuCoerceValue((DocumentCapability)v)));
		static readonly DependencyPropertyKey ShowPopupMenuAllowedPropertyKey = DependencyPropertyManager.RegisterReadOnly("ShowPopupMenuAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(ShowPopupMenuProperty))));
		public static readonly DependencyProperty ShowPopupMenuAllowedProperty = ShowPopupMenuAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Gets or sets whether the RichEdit popup menu can be displayed. This is a dependency property.
		/// </summary>
		[Description("Gets or sets whether the RichEdit popup menu can be displayed. This is a dependency property.")]
		public DocumentCapability ShowPopupMenu { get { return (DocumentCapability)GetValue(ShowPopupMenuProperty); } set { SetValue(ShowPopupMenuProperty, value); } }
		/// <summary>
		/// The flag is recomputed from newValue only.
		/// </summary>
		void OnShowPopupMenuChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			ShowPopupMenuAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Source.ShowPopupMenu receives the value during coercion.
		/// </summary>
		object OnShowPopupMenuCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.ShowPopupMenu = value))
				return Source.ShowPopupMenu;
			return value;
		}
		[Browsable(false)]
		public bool ShowPopupMenuAllowed { get { return (bool)GetValue(ShowPopupMenuAllowedProperty); } private set { SetValue(ShowPopupMenuAllowedPropertyKey, value); } }
		#endregion
		#region OfficeScrolling
		/// <summary>
		/// OfficeScrolling capability, following the same pattern and initial state as the others.
		/// </summary>
		public static readonly DependencyProperty OfficeScrollingProperty = DependencyPropertyManager.Register("OfficeScrolling", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditBehaviorOptions)d).OnOfficeScrollingChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
			(d, v) => ((DXRichEditBehaviorOptions)d).OnOfficeScrollingCoerceValue((DocumentCapability)v)));
		static readonly DependencyPropertyKey OfficeScrollingAllowedPropertyKey = DependencyPropertyManager.RegisterReadOnly("OfficeScrollingAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(OfficeScrollingProperty))));
		public static readonly DependencyProperty OfficeScrollingAllowedProperty = OfficeScrollingAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Gets or sets if the Office Scrolling feature is enabled. This is a dependency property.
		/// </summary>
		[Description("Gets or sets if the Office Scrolling feature is enabled. This is a dependency property.")]
		public DocumentCapability OfficeScrolling { get { return (DocumentCapability)GetValue(OfficeScrollingProperty); } set { SetValue(OfficeScrollingProperty, value); } }
		/// <summary>
		/// OfficeScrollingAllowed turns false for any value other than Default or Enabled.
		/// </summary>
		void OnOfficeScrollingChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			OfficeScrollingAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// The value is forwarded to Source.OfficeScrolling and read back when UpdateSourceProperty
		/// returns true.
		/// </summary>
		object OnOfficeScrollingCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.OfficeScrolling = value))
				return Source.OfficeScrolling;
			return value;
		}
		[Browsable(false)]
		public bool OfficeScrollingAllowed { get { return (bool)GetValue(OfficeScrollingAllowedProperty); } private set { SetValue(OfficeScrollingAllowedPropertyKey, value); } }
		#endregion
		#region Touch
		/// <summary>
		/// These lambdas have block bodies but behave exactly like the expression-bodied ones
		/// elsewhere: the changed lambda returns nothing, and the coerce lambda returns the object
		/// from OnTouchCoerceValue.
		/// </summary>
		public static readonly DependencyProperty TouchProperty = DependencyPropertyManager.Register("Touch", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => {
				((DXRichEditBehaviorOptions)d).OnTouchChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue);
			},
			(d, v) => {
				// The object returned here is what WPF stores as Touch, so the value read back
				// from Source passes through this line.
				return ((DXRichEditBehaviorOptions)d).OnTouchCoerceValue((DocumentCapability)v);
			}));
		/// <summary>
		/// Initialized from TouchProperty's default, so TouchAllowed starts true.
		/// </summary>
		static readonly DependencyPropertyKey TouchAllowedPropertyKey = DependencyPropertyManager.RegisterReadOnly("TouchAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(TouchProperty))));
		public static readonly DependencyProperty TouchAllowedProperty = TouchAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Gets or sets whether the touch device input is analyzed. This is a dependency property.
		/// </summary>
		[Description("Gets or sets whether the touch device input is analyzed. This is a dependency property.")]
		public DocumentCapability Touch { get { return (DocumentCapability)GetValue(TouchProperty); } set { SetValue(TouchProperty, value); } }
		/// <summary>
		/// TouchAllowed follows the new Touch value.
		/// </summary>
		void OnTouchChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			TouchAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Source.Touch is assigned during coercion; the stored value comes from Source when
		/// UpdateSourceProperty returns true.
		/// </summary>
		object OnTouchCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.Touch = value))
				return Source.Touch;
			return value;
		}
		[Browsable(false)]
		public bool TouchAllowed { get { return (bool)GetValue(TouchAllowedProperty); } private set { SetValue(TouchAllowedPropertyKey, value); } }
		#endregion
		#region PageBreakInsertMode
		/// <summary>
		/// PageBreakInsertMode is not a DocumentCapability, so it has no Allowed companion. Its
		/// default is NewLine, and its value reaches Source only through the coerce callback.
		/// </summary>
		public static readonly DependencyProperty PageBreakInsertModeProperty = DependencyPropertyManager.Register("PageBreakInsertMode", typeof(PageBreakInsertMode), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(PageBreakInsertMode.NewLine, (d, e) => ((DXRichEditBehaviorOptions)d).OnPageBreakInsertModeChanged((PageBreakInsertMode)e.OldValue, (PageBreakInsertMode)e.NewValue),
			(d, v) => ((DXRichEditBehaviorOptions)d).OnPageBreakInsertModeCoerceValue((PageBreakInsertMode)v)));
		/// <summary>
		/// Gets or sets how the page break is inserted into a document. This is a dependency property.
		/// </summary>
		[Description("Gets or sets how the page break is inserted into a document. This is a dependency property.")]
		public PageBreakInsertMode PageBreakInsertMode { get { return (PageBreakInsertMode)GetValue(PageBreakInsertModeProperty); } set { SetValue(PageBreakInsertModeProperty, value); } }
		/// <summary>
		/// No value derives from the insert mode, so the changed hook is empty.
		/// </summary>
		void OnPageBreakInsertModeChanged(PageBreakInsertMode oldValue, PageBreakInsertMode newValue) {
		}
		/// <summary>
		/// Same write-then-read-back step as the capability options, applied to
		/// Source.PageBreakInsertMode.
		/// </summary>
		object OnPageBreakInsertModeCoerceValue(PageBreakInsertMode value) {
			if (UpdateSourceProperty(() => Source.PageBreakInsertMode = value))
				return Source.PageBreakInsertMode;
			return value;
		}
		#endregion
		/// <summary>
		/// Registered ahead of the MinZoomFactor region. The default lower limit is 0.09f, and the
		/// value is boxed, so the callbacks unbox it with a (float) cast. WPF rejects a value of
		/// the wrong type, such as a boxed double, at SetValue, before these callbacks run.
		/// </summary>
		public static readonly DependencyProperty MinZoomFactorProperty = DependencyPropertyManager.Register("MinZoomFactor", typeof(float), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(0.09f, (d, e) => ((DXRichEditBehaviorOptions)d).OnMinZoomFactorChanged((float)e.OldValue, (float)e.NewValue),
			(d, v) => ((DXRichEditBehaviorOptions)d).OnMinZoomFactorCoerceValue((float)v)));
		/// <summary>
		/// The default upper limit is float.PositiveInfinity, so any finite zoom, for example 5.0,
		/// lies below it until a limit is set. Each limit is coerced on its own, and neither
		/// callback reads the other limit.
		/// </summary>
		public static readonly DependencyProperty MaxZoomFactorProperty = DependencyPropertyManager.Register("MaxZoomFactor", typeof(float), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(float.PositiveInfinity, (d, e) => ((DXRichEditBehaviorOptions)d).OnMaxZoomFactorChanged((float)e.OldValue, (float)e.NewValue),
			(d, v) => ((DXRichEditBehaviorOptions)d).OnMaxZoomFactorCoerceValue((float)v)));
		#region MinZoomFactor
		/// <summary>
		/// Gets or sets the lower limit of document zooming. This is a dependency property.
		/// </summary>
		[Description("Gets or sets the lower limit of document zooming. This is a dependency property.")]
		public float MinZoomFactor { get { return (float)GetValue(MinZoomFactorProperty); } set { SetValue(MinZoomFactorProperty, value); } }
		/// <summary>
		/// Zoom limits have no derived flag, so nothing happens on change.
		/// </summary>
		void OnMinZoomFactorChanged(float oldValue, float newValue) {
		}
		/// <summary>
		/// If Source holds a different number after the assignment and UpdateSourceProperty returns
		/// true, that number is what MinZoomFactor returns.
		/// </summary>
		object OnMinZoomFactorCoerceValue(float value) {
			if (UpdateSourceProperty(() => Source.MinZoomFactor = value))
				return Source.MinZoomFactor;
			return value;
		}
		#endregion
		#region MaxZoomFactor
		/// <summary>
		/// Gets or sets the upper limit of document zooming. This is a dependency property.
		/// </summary>
		[Description("Gets or sets the upper limit of document zooming. This is a dependency property.")]
		public float MaxZoomFactor { get { return (float)GetValue(MaxZoomFactorProperty); } set { SetValue(MaxZoomFactorProperty, value); } }
		/// <summary>
		/// Empty for the same reason as OnMinZoomFactorChanged.
		/// </summary>
		void OnMaxZoomFactorChanged(float oldValue, float newValue) {
		}
		/// <summary>
		/// Assigns Source.MaxZoomFactor and stores the value Source reports, or the requested value
		/// when UpdateSourceProperty returns false.
		/// </summary>
		object OnMaxZoomFactorCoerceValue(float value) {
			if (UpdateSourceProperty(() => Source.MaxZoomFactor = value))
				return Source.MaxZoomFactor;
			return value;
		}
		#endregion
		#region Paste
		/// <summary>
		/// Paste capability, separate from PasteLineBreakSubstitution and PasteSingleCellAsText,
		/// which tune pasting without gating it.
		/// </summary>
		public static readonly DependencyProperty PasteProperty = DependencyPropertyManager.Register("Paste", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditBehaviorOptions)d).OnPasteChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
			(d, v) => ((DXRichEditBehaviorOptions)d).OnPasteCoerceValue((DocumentCapability)v)));
		static readonly DependencyPropertyKey PasteAllowedPropertyKey = DependencyPropertyManager.RegisterReadOnly("PasteAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(PasteProperty))));
		public static readonly DependencyProperty PasteAllowedProperty = PasteAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Gets or sets whether the Paste operation is permitted. This is a dependency property.
		/// </summary>
		[Description("Gets or sets whether the Paste operation is permitted. This is a dependency property.")]
		public DocumentCapability Paste { get { return (DocumentCapability)GetValue(PasteProperty); } set { SetValue(PasteProperty, value); } }
		/// <summary>
		/// PasteAllowed becomes IsAllowed(newValue).
		/// </summary>
		void OnPasteChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			PasteAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// The Source.Paste assignment happens during coercion, before OnPasteChanged.
		/// </summary>
		object OnPasteCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.Paste = value))
				return Source.Paste;
			return value;
		}
		[Browsable(false)]
		public bool PasteAllowed { get { return (bool)GetValue(PasteAllowedProperty); } private set { SetValue(PasteAllowedPropertyKey, value); } }
		#endregion
		#region Cut
		/// <summary>
		/// Cut capability with its own CutAllowed flag. It is independent of Copy even though both
		/// involve the clipboard.
		/// </summary>
		public static readonly DependencyProperty CutProperty = DependencyPropertyManager.Register("Cut", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditBehaviorOptions)d).OnCutChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
			(d, v) => ((DXRichEditBehaviorOptions)d).OnCutCoerceValue((DocumentCapability)v)));
		static readonly DependencyPropertyKey CutAllowedPropertyKey = DependencyPropertyManager.RegisterReadOnly("CutAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(CutProperty))));
		public static readonly DependencyProperty CutAllowedProperty = CutAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Specifies whether the Cut operation is permitted. This is a dependency property.
		/// </summary>
		[Description("Specifies whether the Cut operation is permitted. This is a dependency property.")]
		public DocumentCapability Cut { get { return (DocumentCapability)GetValue(CutProperty); } set { SetValue(CutProperty, value); } }
		/// <summary>
		/// CutAllowed follows the new Cut value only.
		/// </summary>
		void OnCutChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			CutAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Forwards to Source.Cut and keeps Source's read-back value when UpdateSourceProperty
		/// returns true.
		/// </summary>
		object OnCutCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.Cut = value))
				return Source.Cut;
			return value;
		}
		[Browsable(false)]
		public bool CutAllowed { get { return (bool)GetValue(CutAllowedProperty); } private set { SetValue(CutAllowedPropertyKey, value); } }
		#endregion
		#region CreateNew
		/// <summary>
		/// CreateNew capability, initially Default, so CreateNewAllowed starts true.
		/// </summary>
		public static readonly DependencyProperty CreateNewProperty = DependencyPropertyManager.Register("CreateNew", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditBehaviorOptions)d).OnCreateNewChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
			(d, v) => ((DXRichEditBehaviorOptions)d).OnCreateNewCoerceValue((DocumentCapability)v)));
		static readonly DependencyPropertyKey CreateNewAllowedPropertyKey = DependencyPropertyManager.RegisterReadOnly("CreateNewAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(CreateNewProperty))));
		public static readonly DependencyProperty CreateNewAllowedProperty = CreateNewAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Gets or sets whether the Create New Document operation is permitted. This is a dependency property.
		/// </summary>
		[Description("Gets or sets whether the Create New Document operation is permitted. This is a dependency property.")]
		public DocumentCapability CreateNew { get { return (DocumentCapability)GetValue(CreateNewProperty); } set { SetValue(CreateNewProperty, value); } }
		/// <summary>
		/// The flag is recomputed from the stored value.
		/// </summary>
		void OnCreateNewChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			CreateNewAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Source.CreateNew receives the value before it is stored here.
		/// </summary>
		object OnCreateNewCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.CreateNew = value))
				return Source.CreateNew;
			return value;
		}
		[Browsable(false)]
		public bool CreateNewAllowed { get { return (bool)GetValue(CreateNewAllowedProperty); } private set { SetValue(CreateNewAllowedPropertyKey, value); } }
		#endregion
		#region Open
		/// <summary>
		/// Open capability with the same default and flag rules.
		/// </summary>
		public static readonly DependencyProperty OpenProperty = DependencyPropertyManager.Register("Open", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditBehaviorOptions)d).OnOpenChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
			(d, v) => ((DXRichEditBehaviorOptions)d).OnOpenCoerceValue((DocumentCapability)v)));
		static readonly DependencyPropertyKey OpenAllowedPropertyKey = DependencyPropertyManager.RegisterReadOnly("OpenAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(OpenProperty))));
		public static readonly DependencyProperty OpenAllowedProperty = OpenAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Gets or sets whether the Open Document operation is permitted. This is a dependency property.
		/// </summary>
		[Description("Gets or sets whether the Open Document operation is permitted. This is a dependency property.")]
		public DocumentCapability Open { get { return (DocumentCapability)GetValue(OpenProperty); } set { SetValue(OpenProperty, value); } }
		/// <summary>
		/// OpenAllowed is false for any Open value other than Default or Enabled.
		/// </summary>
		void OnOpenChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			OpenAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Writes Source.Open and returns its read-back value or the argument.
		/// </summary>
		object OnOpenCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.Open = value))
				return Source.Open;
			return value;
		}
		[Browsable(false)]
		public bool OpenAllowed { get { return (bool)GetValue(OpenAllowedProperty); } private set { SetValue(OpenAllowedPropertyKey, value); } }
		#endregion
		#region PasteLineBreakSubstitution
		/// <summary>
		/// An enum option with a default of LineBreakSubstitute.None and no Allowed companion.
		/// </summary>
		public static readonly DependencyProperty PasteLineBreakSubstitutionProperty = DependencyPropertyManager.Register("PasteLineBreakSubstitution", typeof(LineBreakSubstitute), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(LineBreakSubstitute.None, (d, e) => ((DXRichEditBehaviorOptions)d).OnPasteLineBreakSubstitutionChanged((LineBreakSubstitute)e.OldValue, (LineBreakSubstitute)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnPasteLineBreakSubstitutionCoerceValue((LineBreakSubstitute)v)));
		/// <summary>
		/// Gets or sets the substitute character used to replace the line break in pasted HTML. This is a dependency property.
		/// </summary>
		[Description("Gets or sets the substitute character used to replace the line break in pasted HTML. This is a dependency property.")]
		public LineBreakSubstitute PasteLineBreakSubstitution { get { return (LineBreakSubstitute)GetValue(PasteLineBreakSubstitutionProperty); } set { SetValue(PasteLineBreakSubstitutionProperty, value); } }
		/// <summary>
		/// Nothing derives from this value, so the hook is empty.
		/// </summary>
		void OnPasteLineBreakSubstitutionChanged(LineBreakSubstitute oldValue, LineBreakSubstitute newValue) {
		}
		/// <summary>
		/// Assigns Source.PasteLineBreakSubstitution during coercion.
		/// </summary>
		object OnPasteLineBreakSubstitutionCoerceValue(LineBreakSubstitute value) {
			if (UpdateSourceProperty(() => Source.PasteLineBreakSubstitution = value))
				return Source.PasteLineBreakSubstitution;
			return value;
		}
		#endregion
		#region Encrypt
		/// <summary>
		/// Encrypt capability. EncryptAllowed starts true because the default is Default.
		/// </summary>
		public static readonly DependencyProperty EncryptProperty = DependencyPropertyManager.Register("Encrypt", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditBehaviorOptions)d).OnEncryptChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
			(d, v) => ((DXRichEditBehaviorOptions)d).OnEncryptCoerceValue((DocumentCapability)v)));
		static readonly DependencyPropertyKey EncryptAllowedPropertyKey = DependencyPropertyManager.RegisterReadOnly("EncryptAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions), new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(EncryptProperty))));
		public static readonly DependencyProperty EncryptAllowedProperty = EncryptAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Gets or sets whether to enable document encryption.
		/// </summary>
		[Description("Gets or sets whether to enable document encryption.")]
		public DocumentCapability Encrypt { get { return (DocumentCapability)GetValue(EncryptProperty); } set { SetValue(EncryptProperty, value); } }
		/// <summary>
		/// EncryptAllowed follows the new Encrypt value.
		/// </summary>
		void OnEncryptChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			EncryptAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Source.Encrypt is written before the value is stored here.
		/// </summary>
		object OnEncryptCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.Encrypt = value))
				return Source.Encrypt;
			return value;
		}
		[Browsable(false)]
		public bool EncryptAllowed { get { return (bool)GetValue(EncryptAllowedProperty); } private set { SetValue(EncryptAllowedPropertyKey, value); } }
		#endregion
		#region PasteSingleCellAsText
		/// <summary>
		/// Plain bool with a default of false and no derived flag. Only the coerce callback passes
		/// it on to Source.
		/// </summary>
		public static readonly DependencyProperty PasteSingleCellAsTextProperty = DependencyPropertyManager.Register("PasteSingleCellAsText", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(false, (d, e) => ((DXRichEditBehaviorOptions)d).OnPasteSingleCellAsTextChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnPasteSingleCellAsTextCoerceValue((bool)v)));
		/// <summary>
		/// Gets or sets whether to paste a cell from the Clipboard as plain text. This is a dependency property.
		/// </summary>
		[Description("Gets or sets whether to paste a cell from the Clipboard as plain text. This is a dependency property.")]
		public bool PasteSingleCellAsText { get { return (bool)GetValue(PasteSingleCellAsTextProperty); } set { SetValue(PasteSingleCellAsTextProperty, value); } }
		/// <summary>
		/// Nothing to update on change.
		/// </summary>
		void OnPasteSingleCellAsTextChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Writes Source.PasteSingleCellAsText and keeps Source's value when UpdateSourceProperty
		/// returns true.
		/// </summary>
		object OnPasteSingleCellAsTextCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.PasteSingleCellAsText = value))
				return Source.PasteSingleCellAsText;
			return value;
		}
		#endregion
		#region DocumentPropertiesAutoUpdate
		/// <summary>
		/// Plain bool with a default of true.
		/// </summary>
		public static readonly DependencyProperty DocumentPropertiesAutoUpdateProperty = DependencyPropertyManager.Register("DocumentPropertiesAutoUpdate", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditBehaviorOptions)d).OnDocumentPropertiesAutoUpdateChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnDocumentPropertiesAutoUpdateCoerceValue((bool)v)));
		/// <summary>
		/// Gets or sets whether the document properties should be updated automatically. This is a dependency property.
		/// </summary>
		[Description("Gets or sets whether the document properties should be updated automatically. This is a dependency property.")]
		public bool DocumentPropertiesAutoUpdate { get { return (bool)GetValue(DocumentPropertiesAutoUpdateProperty); } set { SetValue(DocumentPropertiesAutoUpdateProperty, value); } }
		/// <summary>
		/// Empty change hook; the value is already in Source by the time this runs.
		/// </summary>
		void OnDocumentPropertiesAutoUpdateChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Forwards the flag to Source.DocumentPropertiesAutoUpdate.
		/// </summary>
		object OnDocumentPropertiesAutoUpdateCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.DocumentPropertiesAutoUpdate = value))
				return Source.DocumentPropertiesAutoUpdate;
			return value;
		}
		#endregion
		#region FontSource
		/// <summary>
		/// An enum with a default of RichEditBaseValueSource.Auto. ForeColorSource below uses the
		/// same type and default but is synchronized separately.
		/// </summary>
		public static readonly DependencyProperty FontSourceProperty = DependencyPropertyManager.Register("FontSource", typeof(RichEditBaseValueSource), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(RichEditBaseValueSource.Auto, (d, e) => ((DXRichEditBehaviorOptions)d).OnFontSourceChanged((RichEditBaseValueSource)e.OldValue, (RichEditBaseValueSource)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnFontSourceCoerceValue((RichEditBaseValueSource)v)));
		/// <summary>
		/// Gets or sets the default font settings of the RichEditControl. This is a dependency property.
		/// </summary>
		[Description("Gets or sets the default font settings of the RichEditControl. This is a dependency property.")]
		public RichEditBaseValueSource FontSource { get { return (RichEditBaseValueSource)GetValue(FontSourceProperty); } set { SetValue(FontSourceProperty, value); } }
		/// <summary>
		/// No derived state to refresh.
		/// </summary>
		void OnFontSourceChanged(RichEditBaseValueSource oldValue, RichEditBaseValueSource newValue) {
		}
		/// <summary>
		/// Assigns Source.FontSource and stores the value read back when UpdateSourceProperty
		/// returns true.
		/// </summary>
		object OnFontSourceCoerceValue(RichEditBaseValueSource value) {
			if (UpdateSourceProperty(() => Source.FontSource = value))
				return Source.FontSource;
			return value;
		}
		#endregion
		#region ForeColorSource
		/// <summary>
		/// Independent of FontSource; changing one does not touch the other on this object.
		/// </summary>
		public static readonly DependencyProperty ForeColorSourceProperty = DependencyPropertyManager.Register("ForeColorSource", typeof(RichEditBaseValueSource), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(RichEditBaseValueSource.Auto, (d, e) => ((DXRichEditBehaviorOptions)d).OnForeColorSourceChanged((RichEditBaseValueSource)e.OldValue, (RichEditBaseValueSource)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnForeColorSourceCoerceValue((RichEditBaseValueSource)v)));
		/// <summary>
		/// Gets or sets the RichEditControl default font color settings. This is a dependency property.
		/// </summary>
		[Description("Gets or sets the RichEditControl default font color settings. This is a dependency property.")]
		public RichEditBaseValueSource ForeColorSource { get { return (RichEditBaseValueSource)GetValue(ForeColorSourceProperty); } set { SetValue(ForeColorSourceProperty, value); } }
		/// <summary>
		/// Empty change hook.
		/// </summary>
		void OnForeColorSourceChanged(RichEditBaseValueSource oldValue, RichEditBaseValueSource newValue) {
		}
		/// <summary>
		/// Source.ForeColorSource receives the value during coercion.
		/// </summary>
		object OnForeColorSourceCoerceValue(RichEditBaseValueSource value) {
			if (UpdateSourceProperty(() => Source.ForeColorSource = value))
				return Source.ForeColorSource;
			return value;
		}
		#endregion
		#region TabMarker
		/// <summary>
		/// A string with a default of "\t", a single tab character. A null value passes the
		/// (string) cast unchanged and is handed to Source as is.
		/// </summary>
		public static readonly DependencyProperty TabMarkerProperty = DependencyPropertyManager.Register("TabMarker", typeof(string), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata("\t", (d, e) => ((DXRichEditBehaviorOptions)d).OnTabMarkerChanged((string)e.OldValue, (string)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnTabMarkerCoerceValue((string)v)));
		/// <summary>
		/// Gets or sets which character(s) to insert when pressing the TAB key.
		/// </summary>
		[Description("Gets or sets which character(s) to insert when pressing the TAB key.")]
		public string TabMarker { get { return (string)GetValue(TabMarkerProperty); } set { SetValue(TabMarkerProperty, value); } }
		/// <summary>
		/// No derived state depends on the marker.
		/// </summary>
		void OnTabMarkerChanged(string oldValue, string newValue) {
		}
		/// <summary>
		/// Example: setting TabMarker to four spaces stores four spaces, unless
		/// UpdateSourceProperty returns true and Source.TabMarker then reports something else, in
		/// which case that value is stored.
		/// </summary>
		object OnTabMarkerCoerceValue(string value) {
			if (UpdateSourceProperty(() => Source.TabMarker = value))
				return Source.TabMarker;
			return value;
		}
		#endregion
		#region UseFontSubstitution
		/// <summary>
		/// Plain bool with a default of true.
		/// </summary>
		public static readonly DependencyProperty UseFontSubstitutionProperty = DependencyPropertyManager.Register("UseFontSubstitution", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditBehaviorOptions)d).OnUseFontSubstitutionChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnUseFontSubstitutionCoerceValue((bool)v)));
		/// <summary>
		/// Gets or sets whether to use a font substitution for displaying characters that are missing in the current font. This is a dependency property.
		/// </summary>
		[Description("Gets or sets whether to use a font substitution for displaying characters that are missing in the current font. This is a dependency property.")]
		public bool UseFontSubstitution { get { return (bool)GetValue(UseFontSubstitutionProperty); } set { SetValue(UseFontSubstitutionProperty, value); } }
		void OnUseFontSubstitutionChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Forwards the flag to Source.UseFontSubstitution.
		/// </summary>
		object OnUseFontSubstitutionCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.UseFontSubstitution = value))
				return Source.UseFontSubstitution;
			return value;
		}
		#endregion
		#region UseThemeFonts
		/// <summary>
		/// Plain bool with a default of true.
		/// </summary>
		public static readonly DependencyProperty UseThemeFontsProperty = DependencyPropertyManager.Register("UseThemeFonts", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditBehaviorOptions)d).OnUseThemeFontsChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnUseThemeFontsCoerceValue((bool)v)));
		/// <summary>
		/// Specifies whether to use theme fonts to retrieve default document font information. This is a dependency property.
		/// </summary>
		[Description("Specifies whether to use theme fonts to retrieve default document font information. This is a dependency property.")]
		public bool UseThemeFonts { get { return (bool)GetValue(UseThemeFontsProperty); } set { SetValue(UseThemeFontsProperty, value); } }
		void OnUseThemeFontsChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Writes Source.UseThemeFonts and keeps its read-back value when UpdateSourceProperty
		/// returns true.
		/// </summary>
		object OnUseThemeFontsCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.UseThemeFonts = value))
				return Source.UseThemeFonts;
			return value;
		}
		#endregion
		#region OvertypeAllowed
		/// <summary>
		/// A plain bool despite its name. It is not a DocumentCapability and has no separate
		/// Allowed flag. The default is true.
		/// </summary>
		public static readonly DependencyProperty OvertypeAllowedProperty = DependencyPropertyManager.Register("OvertypeAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditBehaviorOptions)d).OnOvertypeAllowedChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnOvertypeAllowedCoerceValue((bool)v)));
		/// <summary>
		/// Gets or sets whether the overtype feature is allowed. This is a dependency property.
		/// </summary>
		[Description("Gets or sets whether the overtype feature is allowed. This is a dependency property.")]
		public bool OvertypeAllowed { get { return (bool)GetValue(OvertypeAllowedProperty); } set { SetValue(OvertypeAllowedProperty, value); } }
		void OnOvertypeAllowedChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Forwards the value to Source.OvertypeAllowed.
		/// </summary>
		object OnOvertypeAllowedCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.OvertypeAllowed = value))
				return Source.OvertypeAllowed;
			return value;
		}
		#endregion
		#region KeepTextHighlightingOnClearFormatting
		/// <summary>
		/// Plain bool with a default of true.
		/// </summary>
		public static readonly DependencyProperty KeepTextHighlightingOnClearFormattingProperty = DependencyPropertyManager.Register("KeepTextHighlightingOnClearFormatting", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditBehaviorOptions)d).OnKeepTextHighlightingOnClearFormattingChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnKeepTextHighlightingOnClearFormattingCoerceValue((bool)v)));
		/// <summary>
		/// Gets or sets whether the ClearFormattingCommand removes the text highlighting. This is a dependency property.
		/// </summary>
		[Description("Gets or sets whether the ClearFormattingCommand removes the text highlighting. This is a dependency property.")]
		public bool KeepTextHighlightingOnClearFormatting { get { return (bool)GetValue(KeepTextHighlightingOnClearFormattingProperty); } set { SetValue(KeepTextHighlightingOnClearFormattingProperty, value); } }
		void OnKeepTextHighlightingOnClearFormattingChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Writes Source.KeepTextHighlightingOnClearFormatting and returns the read-back value or
		/// the argument.
		/// </summary>
		object OnKeepTextHighlightingOnClearFormattingCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.KeepTextHighlightingOnClearFormatting = value))
				return Source.KeepTextHighlightingOnClearFormatting;
			return value;
		}
		#endregion
		/// <summary>
		/// Pushes all thirty synchronized values to Source in one pass, in the same order that
		/// UpdateOwnProperties reads them back. A new synchronized option needs a line here, a line
		/// in UpdateOwnProperties and a coerce callback, or the two sides drift apart.
		/// </summary>
		protected override void UpdateSourceProperties() {
			// BeginUpdate opens a batch so Source can hold back its change handling until
			// EndUpdate, instead of reacting to each assignment.
			Source.BeginUpdate();
			// Reads through the CLR getters, so each value is the current effective value that has
			// already passed coercion.
			Source.RightToLeftTextDirection = this.RightToLeftTextDirection;
			Source.EastAsianTextAlignment = this.EastAsianTextAlignment;
			Source.Drag = this.Drag;
			Source.Drop = this.Drop;
			Source.Copy = this.Copy;
			Source.Printing = this.Printing;
			Source.SaveAs = this.SaveAs;
			Source.Save = this.Save;
			Source.Zooming = this.Zooming;
			Source.ShowPopupMenu = this.ShowPopupMenu;
			Source.OfficeScrolling = this.OfficeScrolling;
			Source.Touch = this.Touch;
			Source.PageBreakInsertMode = this.PageBreakInsertMode;
			// MinZoomFactor is assigned just before MaxZoomFactor, and both bulk methods keep the
			// pair in that order.
			Source.MinZoomFactor = this.MinZoomFactor;
			Source.MaxZoomFactor = this.MaxZoomFactor;
			Source.Paste = this.Paste;
			Source.Cut = this.Cut;
			Source.CreateNew = this.CreateNew;
			Source.Open = this.Open;
			Source.PasteLineBreakSubstitution = this.PasteLineBreakSubstitution;
			Source.Encrypt = this.Encrypt;
			Source.PasteSingleCellAsText = this.PasteSingleCellAsText;
			Source.DocumentPropertiesAutoUpdate = this.DocumentPropertiesAutoUpdate;
			Source.FontSource = this.FontSource;
			Source.ForeColorSource = this.ForeColorSource;
			Source.TabMarker = this.TabMarker;
			Source.UseFontSubstitution = this.UseFontSubstitution;
			Source.UseThemeFonts = this.UseThemeFonts;
			Source.OvertypeAllowed = this.OvertypeAllowed;
			Source.KeepTextHighlightingOnClearFormatting = this.KeepTextHighlightingOnClearFormatting;
			// Closes the batch opened at the start; BeginUpdate and EndUpdate must stay paired.
			Source.EndUpdate();
		}
		/// <summary>
		/// Copies Source's current values into the matching dependency properties through
		/// SetPropertyValue, covering the same thirty properties as UpdateSourceProperties.
		/// KeepStreamInDocumentSource and ShowPageNumberToolTip are not in either list.
		/// </summary>
		protected override void UpdateOwnProperties() {
			// When a capability value stored here changes, its changed callback runs and refreshes
			// the Allowed flag. For example, a Source.Drag outside Default and Enabled would turn
			// DragAllowed false.
			SetPropertyValue(RightToLeftTextDirectionProperty, Source.RightToLeftTextDirection);
			SetPropertyValue(EastAsianTextAlignmentProperty, Source.EastAsianTextAlignment);
			SetPropertyValue(DragProperty, Source.Drag);
			SetPropertyValue(DropProperty, Source.Drop);
			SetPropertyValue(CopyProperty, Source.Copy);
			SetPropertyValue(PrintingProperty, Source.Printing);
			SetPropertyValue(SaveAsProperty, Source.SaveAs);
			SetPropertyValue(SaveProperty, Source.Save);
			SetPropertyValue(ZoomingProperty, Source.Zooming);
			SetPropertyValue(ShowPopupMenuProperty, Source.ShowPopupMenu);
			SetPropertyValue(OfficeScrollingProperty, Source.OfficeScrolling);
			SetPropertyValue(TouchProperty, Source.Touch);
			SetPropertyValue(PageBreakInsertModeProperty, Source.PageBreakInsertMode);
			// The zoom limits come back from Source in the same Min-then-Max order in which they
			// were pushed.
			SetPropertyValue(MinZoomFactorProperty, Source.MinZoomFactor);
			SetPropertyValue(MaxZoomFactorProperty, Source.MaxZoomFactor);
			SetPropertyValue(PasteProperty, Source.Paste);
			SetPropertyValue(CutProperty, Source.Cut);
			SetPropertyValue(CreateNewProperty, Source.CreateNew);
			SetPropertyValue(OpenProperty, Source.Open);
			SetPropertyValue(PasteLineBreakSubstitutionProperty, Source.PasteLineBreakSubstitution);
			SetPropertyValue(EncryptProperty, Source.Encrypt);
			SetPropertyValue(PasteSingleCellAsTextProperty, Source.PasteSingleCellAsText);
			SetPropertyValue(DocumentPropertiesAutoUpdateProperty, Source.DocumentPropertiesAutoUpdate);
			SetPropertyValue(FontSourceProperty, Source.FontSource);
			SetPropertyValue(ForeColorSourceProperty, Source.ForeColorSource);
			SetPropertyValue(TabMarkerProperty, Source.TabMarker);
			SetPropertyValue(UseFontSubstitutionProperty, Source.UseFontSubstitution);
			SetPropertyValue(UseThemeFontsProperty, Source.UseThemeFonts);
			SetPropertyValue(OvertypeAllowedProperty, Source.OvertypeAllowed);
			SetPropertyValue(KeepTextHighlightingOnClearFormattingProperty, Source.KeepTextHighlightingOnClearFormatting);
		}
		/// <summary>
		/// Has the EventHandler shape and forwards any event it is attached to into
		/// RaiseSpecialPropertyChanged. The sender and arguments are not passed on.
		/// </summary>
		void onSpecialPropertyChanged(object sender, EventArgs e) {
			RaiseSpecialPropertyChanged();
		}
		/// <summary>
		/// Freezable copy operations such as Clone call this to get a blank instance of the exact
		/// runtime type, then copy the property values into it. Returning any other type here would
		/// drop the properties this class declares.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditBehaviorOptions();
		}
	}
	#endregion
}
