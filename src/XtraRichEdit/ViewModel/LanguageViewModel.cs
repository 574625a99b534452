/*
 * View model for a language dialog. It copies the language and proofing flag from the form
 * controller, offers each named culture as a choice, and writes the edited values back to the
 * controller when changes are applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm.POCO;
using System.Globalization;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.XtraRichEdit.Forms;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.RichEdit.UI;
using DevExpress.XtraRichEdit;
using DevExpress.Xpf.RichEdit.Localization;
using DevExpress.Office.Design.Internal;



namespace DevExpress.XtraRichEdit.ViewModel {
    [POCOViewModel]
    public class LanguageViewModel {
        public static LanguageViewModel Create(LanguageFormController controller) {
            return ViewModelSource.Create(() => new LanguageViewModel(controller));
        }
        protected LanguageViewModel(LanguageFormController controller) {
            // Cultures with an empty Name, such as the invariant culture, are dropped, and the
            // rest are sorted by display name.
            FillListCultureInfo();
            this.controller = controller;
            CurrentCulture = controller.Language;
            NoProof = controller.NoProof;
        }
        public virtual CultureInfo CurrentCulture { get; set; }
        public virtual bool? NoProof { get; set; }

        private LanguageFormController controller;
        public List<CultureInfo> Items { get; set; }

        private void FillListCultureInfo() {
            Items = CultureInfo.GetCultures(CultureTypes.AllCultures).Where(x => !String.IsNullOrEmpty(x.Name)).OrderBy(x => x.DisplayName).ToList();
        }

        /// <summary>
        /// Both values are written to the controller first, so its own ApplyChanges sees the edited
        /// language and flag.
        /// </summary>
        public void ApplyChanges() {
            controller.Language = CurrentCulture;
            controller.NoProof = NoProof;
            controller.ApplyChanges();
        }
    }
}
