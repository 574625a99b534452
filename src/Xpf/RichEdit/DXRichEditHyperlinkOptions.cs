/*
 * Wraps the rich edit control's HyperlinkOptions, held as Source, in three WPF dependency
 * properties on a Freezable. Setting a property runs its coerce handler, which writes the value
 * through to Source. UpdateSourceProperties pushes all three values to Source in one batch, and
 * UpdateOwnProperties reads them back. ModifierKeys is typed with the Windows Forms Keys enum,
 * which is why System.Windows.Forms is imported alongside the WPF namespaces.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Threading;

using DevExpress.Office;
using DevExpress.Office.Utils;

using DevExpress.XtraRichEdit;
using System.ComponentModel;
using DevExpress.Utils;
using System.Windows.Forms;
namespace DevExpress.Xpf.RichEdit {
    public partial class DXRichEditHyperlinkOptions : DXRichEditOptionsBase<DevExpress.XtraRichEdit.HyperlinkOptions> {
        /// <summary>
        /// The constructor adds nothing; defaults come from the metadata of the three registrations
        /// at the end.
        /// </summary>
        public DXRichEditHyperlinkOptions() {
        }
        #region ShowToolTip  
        void OnShowToolTipChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// When UpdateSourceProperty returns false, the requested bool is stored as set and
        /// Source.ShowToolTip is not read back.
        /// </summary>
        object OnShowToolTipCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.ShowToolTip = value))
                return Source.ShowToolTip;
            return value;
        }
        [Description("Gets or sets whether the hyperlink should display a tooltip. This is a dependency property.")]
        public bool ShowToolTip {
            get { return (bool)GetValue(ShowToolTipProperty); }
            set { SetValue(ShowToolTipProperty, value); }
        }
        #endregion

        #region ModifierKeys  
        /// <summary>
        /// Like its siblings, the coerce handler writes ModifierKeys through to Source and keeps
        /// what Source holds.
        /// </summary>
        void OnModifierKeysChanged(System.Windows.Forms.Keys oldValue, System.Windows.Forms.Keys newValue) {
        }
        /// <summary>
        /// Keys is a flags enum, so a combination such as Keys.Control | Keys.Shift reaches Source
        /// as one value and is read back as one value.
        /// </summary>
        object OnModifierKeysCoerceValue(Keys value) {
            if(UpdateSourceProperty(() => Source.ModifierKeys = value))
                return Source.ModifierKeys;
            return value;
        }
        [Description("Gets or sets the modifier flags required to activate a hyperlink. The flags indicate which combination of CTRL, SHIFT, and ALT keys should be pressed before a link is clicked, to activate it. This is a dependency property.")]
        public Keys ModifierKeys {
            get { return (Keys)GetValue(ModifierKeysProperty); }
            set { SetValue(ModifierKeysProperty, value); }
        }
        #endregion

        #region EnableUriCorrection  
        void OnEnableUriCorrectionChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Same write-through as ShowToolTip; the returned object becomes the stored value of
        /// EnableUriCorrection.
        /// </summary>
        object OnEnableUriCorrectionCoerceValue(bool value) {
            if(UpdateSourceProperty(() => Source.EnableUriCorrection = value))
                return Source.EnableUriCorrection;
            return value;
        }
        [Description("Gets or sets whether the automatic correction of the hyperlink URI is enabled. This is a dependency property.")]
        public bool EnableUriCorrection {
            get { return (bool)GetValue(EnableUriCorrectionProperty); }
            set { SetValue(EnableUriCorrectionProperty, value); }
        }
        #endregion

        /// <summary>
        /// Writes all three values to Source; UpdateOwnProperties pulls them back when the engine
        /// changes them.
        /// </summary>
        protected override void UpdateSourceProperties() {
            ((DevExpress.Utils.Controls.BaseOptions)(Source)).BeginUpdate();
            Source.ShowToolTip = ShowToolTip;
            Source.ModifierKeys = ModifierKeys;
            Source.EnableUriCorrection = EnableUriCorrection;
            ((DevExpress.Utils.Controls.BaseOptions)(Source)).EndUpdate();
        }

        /// <summary>
        /// Mirror of UpdateSourceProperties for the same three properties. A property added to one
        /// method needs a matching line in the other.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(ShowToolTipProperty, Source.ShowToolTip);
            SetPropertyValue(ModifierKeysProperty, Source.ModifierKeys);
            SetPropertyValue(EnableUriCorrectionProperty, Source.EnableUriCorrection);
        }

        /// <summary>
        /// Returns a fresh instance for Freezable cloning; the copy then receives its property
        /// values through the WPF property system.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DXRichEditHyperlinkOptions();
        }
        /// <summary>
        /// ShowToolTip and EnableUriCorrection both default to true.
        /// </summary>
        public static readonly DependencyProperty ShowToolTipProperty =
            DependencyProperty.Register("ShowToolTip", typeof(bool), typeof(DXRichEditHyperlinkOptions),
            new FrameworkPropertyMetadata(true,
                (d, e) => ((DXRichEditHyperlinkOptions)d).OnShowToolTipChanged((bool)e.OldValue, (bool)e.NewValue),
                (d, v) => ((DXRichEditHyperlinkOptions)d).OnShowToolTipCoerceValue((bool)v)));
            
        /// <summary>
        /// ModifierKeys defaults to Keys.Control. The registration and both callbacks use the same
        /// System.Windows.Forms.Keys type, so the casts on e.OldValue, e.NewValue and v always
        /// match the stored type.
        /// </summary>
        public static readonly DependencyProperty ModifierKeysProperty =
            DependencyProperty.Register("ModifierKeys", typeof(System.Windows.Forms.Keys), typeof(DXRichEditHyperlinkOptions),
            new FrameworkPropertyMetadata(Keys.Control,
                (d, e) => ((DXRichEditHyperlinkOptions)d).OnModifierKeysChanged((System.Windows.Forms.Keys)e.OldValue, (System.Windows.Forms.Keys)e.NewValue),
                (d, v) => ((DXRichEditHyperlinkOptions)d).OnModifierKeysCoerceValue((System.Windows.Forms.Keys)v)));
            
        public static readonly DependencyProperty EnableUriCorrectionProperty =
            DependencyProperty.Register("EnableUriCorrection", typeof(bool), typeof(DXRichEditHyperlinkOptions),
            new FrameworkPropertyMetadata(true,
                (d, e) => ((DXRichEditHyperlinkOptions)d).OnEnableUriCorrectionChanged((bool)e.OldValue, (bool)e.NewValue),
                (d, v) => ((DXRichEditHyperlinkOptions)d).OnEnableUriCorrectionCoerceValue((bool)v)));
            }
}
