/*
 * Supplies combo-box editor settings for choosing how tracked revisions are displayed, filled with
 * three fixed review display modes and not editable as free text. Assigning the RichEditControl
 * dependency property runs the static change callback, which rebuilds the item list.
 */
using System.Collections.Generic;
using System.Windows;
using DevExpress.Utils;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
namespace DevExpress.Xpf.RichEdit.UI {
#pragma warning disable 1591
    public class ChangeDisplayForReviewModeSettings : ComboBoxEditSettings {

        /// <summary>
        /// Registered with a change callback, so each new control assignment repopulates the items.
        /// </summary>
        public static readonly DependencyProperty RichEditControlProperty =
        DependencyPropertyManager.Register("RichEditControl", typeof(IRichEditControl), typeof(ChangeDisplayForReviewModeSettings),
            new FrameworkPropertyMetadata(new PropertyChangedCallback(OnRichEditControlChanged)));

        /// <summary>
        /// Items are filled here as well, so the list is usable before any control is assigned.
        /// </summary>
        public ChangeDisplayForReviewModeSettings() {
            IsTextEditable = false;
            Populate();
        }
        /// <summary>
        /// Forwards only when the target is this settings type; any other dependency object is
        /// ignored.
        /// </summary>
        protected static void OnRichEditControlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ChangeDisplayForReviewModeSettings settings = d as ChangeDisplayForReviewModeSettings;
            if (settings != null)
                settings.OnRichEditControlChanged((RichEditControl)e.OldValue, (RichEditControl)e.NewValue);
        }
        public IRichEditControl RichEditControl {
            get { return (IRichEditControl)GetValue(RichEditControlProperty); }
            set { SetValue(RichEditControlProperty, value); }
        }
        void OnRichEditControlChanged(RichEditControl oldValue, RichEditControl newValue) {
            Populate();
        }
        /// <summary>
        /// Clear runs first so that repeated calls leave exactly the three modes instead of
        /// appending duplicates; the list is the same whichever control is assigned.
        /// </summary>
        void Populate() {
            Items.Clear();
            Items.AddRange(new DisplayForReviewModeInfo[]  {
                    new DisplayForReviewModeInfo(DisplayForReviewMode.AllMarkup),
                    new DisplayForReviewModeInfo(DisplayForReviewMode.NoMarkup),
                    new DisplayForReviewModeInfo(DisplayForReviewMode.Original)
                });
        }
    }
#pragma warning restore 1591
}
