/*
 * Gathers the control's option groups into one Freezable with twenty-two dependency properties,
 * each holding a bindable wrapper. RegisterChild registers each property and records, in a static
 * list, how to create that wrapper, how to point it at its engine sub-object and how to detach it.
 * The constructor fills every property with a fresh wrapper. When the container gets its engine
 * object, OnSourceChanged points each wrapper at the matching sub-object, and Invalidate detaches
 * them all.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DevExpress.Utils.Controls;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Export;
using DevExpress.XtraRichEdit.Import;

namespace DevExpress.Xpf.RichEdit {
	/// <summary>
	/// The control's options: one bindable wrapper per option group, each pointed at the matching
	/// options object of the control's engine. Like the other containers, a replaced wrapper is
	/// invalidated and the new one follows Source.
	/// </summary>
	public class DXRichEditControlOptions : DXRichEditOptionsBase<RichEditControlOptions> {
		/// <summary>
		/// One registered option group: its property plus three typed callbacks. These let the
		/// loops below work on wrappers of different types as plain objects.
		/// </summary>
		class Child {
			public DependencyProperty Property;
			public Func<object> Create;
			public Action<object, RichEditControlOptions> Attach;
			public Action<object> Invalidate;
		}
		/// <summary>
		/// Static field initializers run in textual order, so this list must stay above the
		/// property fields, because RegisterChild adds to it while those fields are initialized.
		/// Its order, Annotations first and VerticalRuler last, is the order in which wrappers are
		/// created, attached and detached.
		/// </summary>
		static readonly List<Child> children = new List<Child>();
		/// <summary>
		/// Captures the wrapper and source types in closures. getSource selects the engine
		/// sub-object, e.g. s =&gt; s.Behavior, and runs again on every attach, so it always reads
		/// the current Source's object.
		/// </summary>
		static DependencyProperty RegisterChild<TWrapper, TSource>(string name, Func<RichEditControlOptions, TSource> getSource)
			where TWrapper : DXRichEditOptionsBase<TSource>, new() where TSource : BaseOptions {
			Child child = new Child() {
				Create = () => new TWrapper(),
				Attach = (wrapper, source) => ((TWrapper)wrapper).SetSource(getSource(source)),
				Invalidate = wrapper => ((TWrapper)wrapper).Invalidate()
			};
			child.Property = DependencyProperty.Register(name, typeof(TWrapper), typeof(DXRichEditControlOptions), new FrameworkPropertyMetadata(null, (d, e) => {
				// Runs on each change of the property. The replaced wrapper is detached from its
				// engine object so it no longer follows it or writes to it.
				if (e.OldValue != null)
					child.Invalidate(e.OldValue);
				// The new wrapper is attached only when this container already has a Source;
				// without one, OnSourceChanged attaches it later. A null new value leaves the
				// group without a wrapper.
				RichEditControlOptions source = ((DXRichEditControlOptions)d).Source;
				if (e.NewValue != null && source != null)
					child.Attach(e.NewValue, source);
			}));
			children.Add(child);
			return child.Property;
		}
		/// <summary>
		/// Each line registers one group. The property name, wrapper type and selected sub-object
		/// must agree, since Attach casts to TWrapper and hands it whatever getSource returns.
		/// </summary>
		public static readonly DependencyProperty AnnotationsProperty = RegisterChild<DXRichEditAnnotationOptions, AnnotationOptions>("Annotations", s => s.Annotations);
		public static readonly DependencyProperty BehaviorProperty = RegisterChild<DXRichEditBehaviorOptions, RichEditBehaviorOptions>("Behavior", s => s.Behavior);
		public static readonly DependencyProperty BookmarksProperty = RegisterChild<DXRichEditBookmarkOptions, BookmarkOptions>("Bookmarks", s => s.Bookmarks);
		public static readonly DependencyProperty CopyPasteProperty = RegisterChild<DXRichEditCopyPasteOptions, CopyPasteOptions>("CopyPaste", s => s.CopyPaste);
		public static readonly DependencyProperty DataFormatProperty = RegisterChild<DXRichEditDataFormatOptions, DataFormatOptions>("DataFormat", s => s.DataFormat);
		public static readonly DependencyProperty DocDocumentExporterCompatibilityProperty = RegisterChild<DXRichEditDocDocumentExporterCompatibilityOptions, DocDocumentExporterCompatibilityOptions>("DocDocumentExporterCompatibility", s => s.DocDocumentExporterCompatibility);
		public static readonly DependencyProperty DocumentCapabilitiesProperty = RegisterChild<DXRichEditDocumentCapabilitiesOptions, DocumentCapabilitiesOptions>("DocumentCapabilities", s => s.DocumentCapabilities);
		public static readonly DependencyProperty ExportProperty = RegisterChild<DXRichEditDocumentExportOptions, RichEditDocumentExportOptions>("Export", s => s.Export);
		public static readonly DependencyProperty ImportProperty = RegisterChild<DXRichEditDocumentImportOptions, RichEditDocumentImportOptions>("Import", s => s.Import);
		public static readonly DependencyProperty DocumentSaveOptionsProperty = RegisterChild<DXRichEditDocumentSaveOptions, DocumentSaveOptions>("DocumentSaveOptions", s => s.DocumentSaveOptions);
		public static readonly DependencyProperty DocumentSearchProperty = RegisterChild<DXRichEditDocumentSearchOptions, DocumentSearchOptions>("DocumentSearch", s => s.DocumentSearch);
		public static readonly DependencyProperty FieldsProperty = RegisterChild<DXRichEditFieldOptions, FieldOptions>("Fields", s => s.Fields);
		public static readonly DependencyProperty FormattingMarkVisibilityProperty = RegisterChild<DXRichEditFormattingMarkVisibilityOptions, FormattingMarkVisibilityOptions>("FormattingMarkVisibility", s => s.FormattingMarkVisibility);
		public static readonly DependencyProperty HorizontalRulerProperty = RegisterChild<DXRichEditHorizontalRulerOptions, HorizontalRulerOptions>("HorizontalRuler", s => s.HorizontalRuler);
		public static readonly DependencyProperty HyperlinksProperty = RegisterChild<DXRichEditHyperlinkOptions, HyperlinkOptions>("Hyperlinks", s => s.Hyperlinks);
		public static readonly DependencyProperty LayoutProperty = RegisterChild<DXRichEditLayoutOptions, RichEditLayoutOptions>("Layout", s => s.Layout);
		public static readonly DependencyProperty MailMergeProperty = RegisterChild<DXRichEditMailMergeOptions, RichEditMailMergeOptions>("MailMerge", s => s.MailMerge);
		public static readonly DependencyProperty PrintingProperty = RegisterChild<DXRichEditPrintingOptions, PrintingOptions>("Printing", s => s.Printing);
		public static readonly DependencyProperty RangePermissionsProperty = RegisterChild<DXRichEditRangePermissionOptions, RangePermissionOptions>("RangePermissions", s => s.RangePermissions);
		public static readonly DependencyProperty SpellCheckerProperty = RegisterChild<DXRichEditSpellCheckerOptions, SpellCheckerOptions>("SpellChecker", s => s.SpellChecker);
		public static readonly DependencyProperty TableOptionsProperty = RegisterChild<DXRichEditTableOptions, TableOptions>("TableOptions", s => s.TableOptions);
		public static readonly DependencyProperty VerticalRulerProperty = RegisterChild<DXRichEditVerticalRulerOptions, VerticalRulerOptions>("VerticalRuler", s => s.VerticalRuler);
		/// <summary>
		/// Every instance gets its own wrapper per group, because the registered default is null.
		/// Source is still null here, so the change callback attaches nothing yet.
		/// </summary>
		public DXRichEditControlOptions() {
			foreach (Child child in children)
				SetCurrentValue(child.Property, child.Create());
		}
		/// <summary>
		/// Assigning a wrapper through any of these setters runs the change callback set up in
		/// RegisterChild. The old wrapper is detached, and the new one is attached if a Source
		/// exists.
		/// </summary>
		public DXRichEditAnnotationOptions Annotations { get { return (DXRichEditAnnotationOptions)GetValue(AnnotationsProperty); } set { SetValue(AnnotationsProperty, value); } }
		public DXRichEditBehaviorOptions Behavior { get { return (DXRichEditBehaviorOptions)GetValue(BehaviorProperty); } set { SetValue(BehaviorProperty, value); } }
		public DXRichEditBookmarkOptions Bookmarks { get { return (DXRichEditBookmarkOptions)GetValue(BookmarksProperty); } set { SetValue(BookmarksProperty, value); } }
		public DXRichEditCopyPasteOptions CopyPaste { get { return (DXRichEditCopyPasteOptions)GetValue(CopyPasteProperty); } set { SetValue(CopyPasteProperty, value); } }
		public DXRichEditDataFormatOptions DataFormat { get { return (DXRichEditDataFormatOptions)GetValue(DataFormatProperty); } set { SetValue(DataFormatProperty, value); } }
		public DXRichEditDocDocumentExporterCompatibilityOptions DocDocumentExporterCompatibility { get { return (DXRichEditDocDocumentExporterCompatibilityOptions)GetValue(DocDocumentExporterCompatibilityProperty); } set { SetValue(DocDocumentExporterCompatibilityProperty, value); } }
		public DXRichEditDocumentCapabilitiesOptions DocumentCapabilities { get { return (DXRichEditDocumentCapabilitiesOptions)GetValue(DocumentCapabilitiesProperty); } set { SetValue(DocumentCapabilitiesProperty, value); } }
		public DXRichEditDocumentExportOptions Export { get { return (DXRichEditDocumentExportOptions)GetValue(ExportProperty); } set { SetValue(ExportProperty, value); } }
		public DXRichEditDocumentImportOptions Import { get { return (DXRichEditDocumentImportOptions)GetValue(ImportProperty); } set { SetValue(ImportProperty, value); } }
		public DXRichEditDocumentSaveOptions DocumentSaveOptions { get { return (DXRichEditDocumentSaveOptions)GetValue(DocumentSaveOptionsProperty); } set { SetValue(DocumentSaveOptionsProperty, value); } }
		public DXRichEditDocumentSearchOptions DocumentSearch { get { return (DXRichEditDocumentSearchOptions)GetValue(DocumentSearchProperty); } set { SetValue(DocumentSearchProperty, value); } }
		public DXRichEditFieldOptions Fields { get { return (DXRichEditFieldOptions)GetValue(FieldsProperty); } set { SetValue(FieldsProperty, value); } }
		public DXRichEditFormattingMarkVisibilityOptions FormattingMarkVisibility { get { return (DXRichEditFormattingMarkVisibilityOptions)GetValue(FormattingMarkVisibilityProperty); } set { SetValue(FormattingMarkVisibilityProperty, value); } }
		public DXRichEditHorizontalRulerOptions HorizontalRuler { get { return (DXRichEditHorizontalRulerOptions)GetValue(HorizontalRulerProperty); } set { SetValue(HorizontalRulerProperty, value); } }
		public DXRichEditHyperlinkOptions Hyperlinks { get { return (DXRichEditHyperlinkOptions)GetValue(HyperlinksProperty); } set { SetValue(HyperlinksProperty, value); } }
		public DXRichEditLayoutOptions Layout { get { return (DXRichEditLayoutOptions)GetValue(LayoutProperty); } set { SetValue(LayoutProperty, value); } }
		public DXRichEditMailMergeOptions MailMerge { get { return (DXRichEditMailMergeOptions)GetValue(MailMergeProperty); } set { SetValue(MailMergeProperty, value); } }
		public DXRichEditPrintingOptions Printing { get { return (DXRichEditPrintingOptions)GetValue(PrintingProperty); } set { SetValue(PrintingProperty, value); } }
		public DXRichEditRangePermissionOptions RangePermissions { get { return (DXRichEditRangePermissionOptions)GetValue(RangePermissionsProperty); } set { SetValue(RangePermissionsProperty, value); } }
		public DXRichEditSpellCheckerOptions SpellChecker { get { return (DXRichEditSpellCheckerOptions)GetValue(SpellCheckerProperty); } set { SetValue(SpellCheckerProperty, value); } }
		public DXRichEditTableOptions TableOptions { get { return (DXRichEditTableOptions)GetValue(TableOptionsProperty); } set { SetValue(TableOptionsProperty, value); } }
		public DXRichEditVerticalRulerOptions VerticalRuler { get { return (DXRichEditVerticalRulerOptions)GetValue(VerticalRulerProperty); } set { SetValue(VerticalRulerProperty, value); } }
		/// <summary>
		/// Left empty: the container holds no values of its own, each wrapper syncs with its own object.
		/// </summary>
		protected override void UpdateSourceProperties() {
		}
		/// <summary>
		/// Also empty: nothing of Source is mirrored in the container's own values.
		/// </summary>
		protected override void UpdateOwnProperties() {
		}
		/// <summary>
		/// The base call runs the two empty update steps. Then each non-null wrapper is pointed at
		/// its sub-object of the new Source. A wrapper already on that same object returns early
		/// from SetSource, so it is not synced again.
		/// </summary>
		protected override void OnSourceChanged() {
			base.OnSourceChanged();
			foreach (Child child in children) {
				object wrapper = GetValue(child.Property);
				if (wrapper != null)
					child.Attach(wrapper, Source);
			}
		}
		/// <summary>
		/// Detaches the container first, then each wrapper, so none keeps following the engine's
		/// sub-objects afterwards.
		/// </summary>
		protected internal override void Invalidate() {
			base.Invalidate();
			foreach (Child child in children) {
				object wrapper = GetValue(child.Property);
				if (wrapper != null)
					child.Invalidate(wrapper);
			}
		}
		/// <summary>
		/// Freezable calls this when it needs a new instance. The constructor gives that instance
		/// its own set of wrappers.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditControlOptions();
		}
	}
}
