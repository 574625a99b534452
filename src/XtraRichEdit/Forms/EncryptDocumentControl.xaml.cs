/*
 * Lets a dialog set the document's encryption password. The user interface binds to the supplied
 * encryption info, and closing with OK is allowed only when the password is unchanged, empty, or
 * confirmed through the control.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.Internal;
namespace DevExpress.XtraRichEdit.Forms {
    public partial class EncryptDocumentControl: UserControl, Xpf.Core.IDialogContent {
        readonly IRichEditControl control;
        readonly EncryptionInfo encryptionInfo;
        public EncryptDocumentControl(IRichEditControl control, EncryptionInfo encryptionInfo) {
            Guard.ArgumentNotNull(control, "control");
            Guard.ArgumentNotNull(encryptionInfo, "encryptionInfo");
            this.control = control;
            this.encryptionInfo = encryptionInfo;
            InitializeComponent();
            // Bindings with no source of their own resolve against encryptionInfo.
            this.DataContext = this.encryptionInfo;
        }
        /// <summary>
        /// Needs control.InnerControl to be an InnerRichEditDocumentServer, or the cast throws.
        /// </summary>
        DevExpress.XtraRichEdit.Model.DocumentModel DocumentModel { get { return ((InnerRichEditDocumentServer)control.InnerControl).DocumentModel; } }
        public bool CanCloseWithOKResult() {
            // A password equal to the document's current one needs no confirmation.
            if(DocumentModel.Encryption.Password == encryptionInfo?.Password)
                return true;
            // A null or empty password closes without asking. A new password closes only if
            // AskPasswordConfirmation returns true.
            return string.IsNullOrEmpty(encryptionInfo?.Password) || control.AskPasswordConfirmation(encryptionInfo.Password);
        }
        public void OnOk() {
        }
        public void OnApply() {
        }
    }
}
