/*
 * View model for the table of contents dialog. Init builds a form controller around a preview
 * control, and Initialize, queued on the dispatcher, copies the controller's settings into
 * bindable properties. After that, each property change is pushed back to the controller through
 * its On...Changed callback, and ApplyChanges hands the result to the controller.
 */
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using DevExpress.Utils;
using DevExpress.Xpf.RichEdit.UI;
using DevExpress.XtraRichEdit.Forms;

namespace DevExpress.XtraRichEdit.ViewModel {
    [POCOViewModel]
    public class TableOfContentsViewModel {
        /// <summary>
        /// Instances come from ViewModelSource, which generates a subclass that raises
        /// notifications for the virtual properties and calls the matching On...Changed methods.
        /// </summary>
        public static TableOfContentsViewModel Create(TOCFormControllerParameters parameters) {
            return ViewModelSource.Create(() => new TableOfContentsViewModel(parameters));
        }
        protected TableOfContentsViewModel(TOCFormControllerParameters parameters) {
            Guard.ArgumentNotNull(parameters, "parameters");
            this.parameters = parameters;
        }
        public TOCFormControllerParameters Parameters { get { return parameters; } }
        private TOCFormControllerParameters parameters;
        public virtual int MaxLevelsValue { get; set; }
        public virtual bool UseLevels { get; set; }
        public virtual bool ShowPageNumbers { get; set; }
        public virtual bool RightAlignPageNumbers { get; set; }
        public virtual bool UseHyperlinks { get; set; }
        public virtual TableOfContentsFormController Controller { get; set; }

        /// <summary>
        /// Controller is set first because each following assignment fires its change callback,
        /// which writes the value back to this same controller.
        /// </summary>
        public void Initialize(TableOfContentsFormController tocController) {
            Controller = tocController;
            MaxLevelsValue = Controller.MaxLevelsValue;
            ShowPageNumbers = Controller.ShowPageNumbers;
            RightAlignPageNumbers = Controller.RightAlignPageNumbers;
            UseHyperlinks = Controller.UseHyperlinks;
            UseLevels = Controller.UseLevels;
        }

        protected void OnMaxLevelsValueChanged() {
            Controller.MaxLevelsValue = MaxLevelsValue;
        }
        protected void OnShowPageNumbersChanged() {
            Controller.ShowPageNumbers = ShowPageNumbers;
        }

        protected void OnRightAlignPageNumbersChanged() {
            Controller.RightAlignPageNumbers = RightAlignPageNumbers;
        }
        protected void OnUseHyperlinksChanged() {
            Controller.UseHyperlinks = UseHyperlinks;
        }
        protected void OnUseLevelsChanged() {
            Controller.UseLevels = UseLevels;
        }
        public void Init(PreviewRichEditControl previewRichEditControl) {
            // The template is applied so the preview is built before its ActualWidth is read,
            // truncated to an int, as the controller's width.
            previewRichEditControl.ApplyTemplate();
            TableOfContentsFormController controller = new TableOfContentsFormController(previewRichEditControl, Parameters, (int)previewRichEditControl.ActualWidth);
            // Initialize is deferred to a later dispatcher pass, so the properties still hold
            // their defaults when Init returns.
            previewRichEditControl.Dispatcher.BeginInvoke(new System.Action(() => {
                Initialize(controller);
            }));
        }

        public void ApplyChanges() {
            Controller.ApplyChanges();
        }
    }
}
