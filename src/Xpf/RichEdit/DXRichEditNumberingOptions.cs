/*
 * Exposes the bulleted, simple and multilevel list capabilities of an underlying NumberingOptions
 * object as WPF dependency properties. When one is set, its coerce callback hands the value to the
 * base class helper, which assigns it to Source; if the helper returns true, the property takes
 * the value read back from Source. After coercion, the changed callback recomputes a matching
 * read-only Allowed flag. UpdateSourceProperties pushes all three values into Source, and
 * UpdateOwnProperties copies Source values back. Each Allowed flag is written only from its
 * capability's changed callback, through a private key.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.XtraRichEdit;

namespace DevExpress.Xpf.RichEdit {
	public class DXRichEditNumberingOptions: DXRichEditOptionsBase<NumberingOptions> {
		#region Static
		/// <summary>
		/// These are registered before the Allowed keys below. Static field initializers run in
		/// textual order, so the registrations already exist when GetDefaultValue reads them to
		/// compute the Allowed defaults.
		/// </summary>
		public static readonly DependencyProperty BulletedProperty = DependencyProperty.Register("Bulleted", typeof(DocumentCapability), typeof(DXRichEditNumberingOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditNumberingOptions)d).OnBulletedChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditNumberingOptions)d).OnBulletedCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty SimpleProperty = DependencyProperty.Register("Simple", typeof(DocumentCapability), typeof(DXRichEditNumberingOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditNumberingOptions)d).OnSimpleChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditNumberingOptions)d).OnSimpleCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty MultiLevelProperty = DependencyProperty.Register("MultiLevel", typeof(DocumentCapability), typeof(DXRichEditNumberingOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((DXRichEditNumberingOptions)d).OnMultiLevelChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditNumberingOptions)d).OnMultiLevelCoerceValue((DocumentCapability)v)));
		/// <summary>
		/// The default flag comes from the capability's default, Default, which IsAllowed maps to
		/// true. So BulletedAllowed starts true before any changed callback has run.
		/// </summary>
		static readonly DependencyPropertyKey BulletedAllowedPropertyKey = DependencyProperty.RegisterReadOnly("BulletedAllowed", typeof(bool), typeof(DXRichEditNumberingOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(BulletedProperty))));
		public static readonly DependencyProperty BulletedAllowedProperty = BulletedAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey SimpleAllowedPropertyKey = DependencyProperty.RegisterReadOnly("SimpleAllowed", typeof(bool), typeof(DXRichEditNumberingOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(SimpleProperty))));
		public static readonly DependencyProperty SimpleAllowedProperty = SimpleAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey MultiLevelAllowedPropertyKey = DependencyProperty.RegisterReadOnly("MultiLevelAllowed", typeof(bool), typeof(DXRichEditNumberingOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(MultiLevelProperty))));
		public static readonly DependencyProperty MultiLevelAllowedProperty = MultiLevelAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Default and Enabled count as allowed, and every other capability value gives false. For
		/// example, Bulleted = Enabled gives BulletedAllowed = true, while any value other than
		/// Default or Enabled gives false.
		/// </summary>
		static bool IsAllowed(DocumentCapability option) {
			return option == DocumentCapability.Default || option == DocumentCapability.Enabled;
		}
		#endregion
		public DXRichEditNumberingOptions() {
		}
		#region Bulleted
		/// <summary>
		/// This runs after coercion, so newValue is the value that came back from Source, and the
		/// flag follows that rather than the raw assignment.
		/// </summary>
		void OnBulletedChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			BulletedAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coercion is also the path that writes to Source. If the helper returns true, the value
		/// Source now holds replaces the requested one; otherwise the requested value stays.
		/// </summary>
		object OnBulletedCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.Bulleted = value))
				return Source.Bulleted;
			return value;
		}
		[Description("Gets or sets whether the operations with bulleted lists in the document are permitted. This is a dependency property.")]
		public DocumentCapability Bulleted { get { return (DocumentCapability)GetValue(BulletedProperty); } set { SetValue(BulletedProperty, value); } }
		#endregion
		#region Simple
		void OnSimpleChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			SimpleAllowed = IsAllowed(newValue);
		}
		object OnSimpleCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.Simple = value))
				return Source.Simple;
			return value;
		}
		[Description("Gets or sets whether the operations with simple numbered list are permitted. This is a dependency property.")]
		public DocumentCapability Simple { get { return (DocumentCapability)GetValue(SimpleProperty); } set { SetValue(SimpleProperty, value); } }
		#endregion
		#region MultiLevel
		void OnMultiLevelChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			MultiLevelAllowed = IsAllowed(newValue);
		}
		object OnMultiLevelCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.MultiLevel = value))
				return Source.MultiLevel;
			return value;
		}
		[Description("Gets or sets whether the operations with multilevel lists in the document are permitted. This is a dependency property.")]
		public DocumentCapability MultiLevel { get { return (DocumentCapability)GetValue(MultiLevelProperty); } set { SetValue(MultiLevelProperty, value); } }
		#endregion
		#region BulletedAllowed
		/// <summary>
		/// Hidden from designers because it is derived. Only OnBulletedChanged writes it, through
		/// BulletedAllowedPropertyKey.
		/// </summary>
		[Browsable(false)]
		public bool BulletedAllowed {
			get { return (bool)GetValue(BulletedAllowedProperty); }
			private set { SetValue(BulletedAllowedPropertyKey, value); }
		}
		#endregion
		#region SimpleAllowed
		[Browsable(false)]
		public bool SimpleAllowed {
			get { return (bool)GetValue(SimpleAllowedProperty); }
			private set { SetValue(SimpleAllowedPropertyKey, value); }
		}
		#endregion
		#region MultiLevelAllowed
		[Browsable(false)]
		public bool MultiLevelAllowed {
			get { return (bool)GetValue(MultiLevelAllowedProperty); }
			private set { SetValue(MultiLevelAllowedPropertyKey, value); }
		}
		#endregion
		/// <summary>
		/// The three assignments sit between BeginUpdate and EndUpdate, forming one update block on
		/// Source. The two calls must stay paired.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.Bulleted = Bulleted;
			Source.Simple = Simple;
			Source.MultiLevel = MultiLevel;
			Source.EndUpdate();
		}
		/// <summary>
		/// This is the reverse of UpdateSourceProperties. Any property whose value changes here
		/// runs its changed callback, which refreshes the matching Allowed flag.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(BulletedProperty, Source.Bulleted);
			SetPropertyValue(SimpleProperty, Source.Simple);
			SetPropertyValue(MultiLevelProperty, Source.MultiLevel);
		}
		/// <summary>
		/// Freezable cloning calls this to get a blank instance, so a clone keeps this derived
		/// type.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditNumberingOptions();
		}
	}
}
