/*
 * View model for the table positioning dialog, built around the controller carried in its
 * parameters. Each bindable property writes itself to that controller through its On...Changed
 * callback, and the vertical callbacks keep anchor, alignment, offset and move-with-text
 * consistent with one another. Position fields show either an offset converted to UI units or the
 * localized name of an alignment, and ApplyChanges hands the result to the controller.
 */
using System.Text;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using DevExpress.Office;
using DevExpress.Office.Design.Internal;
using DevExpress.Xpf.RichEdit;
using DevExpress.Xpf.RichEdit.Localization;
using DevExpress.Xpf.RichEdit.UI;
using DevExpress.XtraRichEdit.Forms;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit.ViewModel {
    [POCOViewModel]
    public partial class TablePositioningViewModel {
        public static TablePositioningViewModel Create(TablePositioningFormControllerParameters parameters) {
            return ViewModelSource.Create(() => new TablePositioningViewModel(parameters));
        }
        protected TablePositioningViewModel(TablePositioningFormControllerParameters parameters) {
            DevExpress.Utils.Guard.ArgumentNotNull(parameters, "parameters");
            Parameters = parameters;
            // This converter turns stored offsets into the display unit for the position strings,
            // using the default precision for each unit.
            UiUnitConverter = new UIUnitConverter(UnitPrecisionDictionary.DefaultPrecisions);
            Initialize();
        }
        public TablePositioningFormControllerParameters Parameters { get; private set; }
        TablePositioningFormController Controller {
            get { return Parameters.Controller; }
        }
        UIUnitConverter UiUnitConverter { get; set; }
        public virtual bool MoveWithText { get; set; }
        public virtual int MarginLeft { get; set; }
        public virtual int MarginTop { get; set; }
        public virtual int MarginRight { get; set; }
        public virtual int MarginBottom { get; set; }
        public virtual int? OffsetXRelative { get; set; }
        public virtual int? OffsetYRelative { get; set; }
        public virtual Table Table { get; }
        /// <summary>
        /// Unit in which the offsets in HorizontalPosition and VerticalPosition are shown.
        /// </summary>
        public DocumentUnit DefaultUnitType { get; set; }

        public virtual HorizontalAlignMode? HorizontalAlign { get; set; }
        public virtual VerticalAlignMode? VerticalAlign { get; set; }
        public virtual HorizontalAnchorTypes? HorizontalAnchorType { get; set; }
        public virtual VerticalAnchorTypes? VerticalAnchorType { get; set; }

        public virtual string HorizontalPosition { get; set; }
        public virtual string VerticalPosition { get; set; }
        public virtual string HorizontalAnchorTypePosition { get; set; }
        public virtual string VerticalAnchorTypePosition { get; set; }


        public virtual HorizontalAlignMode[] HorizontalAlignDataSource { get; set; }

        public virtual HorizontalAnchorTypes[] HorizontalAnchorTypesDataSource { get; set; }

        public virtual VerticalAlignMode[] VerticalAlignDataSource { get; set; }
        public virtual VerticalAnchorTypes[] VerticalAnchorTypesDataSource { get; set; }

        /// <summary>
        /// An offset takes precedence over an alignment, and with neither set the field reads "0".
        /// For example, when the controller holds an OffsetXRelative, the result is that value
        /// converted to DefaultUnitType, whatever HorizontalAlign holds.
        /// </summary>
        private string GetHorizontalPosition() {
            if (Controller.OffsetXRelative != null)
                return UiUnitConverter.ToUIUnit(Controller.OffsetXRelative.Value, DefaultUnitType).ToString();
            else if (Controller.HorizontalAlign != null)
                return XpfRichEditLocalizer.GetString(TableHorizontalRelativePositionComboBoxEdit.HorizontalAlignModeTable[Controller.HorizontalAlign.Value]);
            return "0";
        }
        private string GetVerticalPosition() {
            if (Controller.OffsetYRelative != null)
                return UiUnitConverter.ToUIUnit(Controller.OffsetYRelative.Value, DefaultUnitType).ToString();
            else if (Controller.VerticalAlign != null)
                return XpfRichEditLocalizer.GetString(TableVerticalRelativePositionComboBoxEdit.VerticalAlignModeTable[Controller.VerticalAlign.Value]);
            return "0";
        }
        /// <summary>
        /// A null anchor is shown as Column here, and as Paragraph in the vertical counterpart
        /// below.
        /// </summary>
        private string GetHorizontalPositionType() {
            return XpfRichEditLocalizer.GetString(TableHorizontalPositionTypeComboBoxEdit.HorizontalAnchorTypesTable[Controller.HorizontalAnchorType ?? HorizontalAnchorTypes.Column]);
        }
        private string GetVerticalPositionType() {
            return XpfRichEditLocalizer.GetString(TableVerticalPositionTypeComboBoxEdit.VerticalAnchorTypesTable[Controller.VerticalAnchorType ?? VerticalAnchorTypes.Paragraph]);
        }

        protected void OnMoveWithTextChanged() {
            // The controller is updated first, and the vertical text fields are then reread from
            // it, since they are derived from its state.
            Controller.SetMoveWithText(MoveWithText);
            VerticalPosition = GetVerticalPosition();
            VerticalAnchorTypePosition = GetVerticalPositionType();
        }
        protected void OnMarginLeftChanged() {
            Controller.MarginLeft = MarginLeft;
        }
        protected void OnMarginTopChanged() {
            Controller.MarginTop = MarginTop;
        }
        protected void OnMarginRightChanged() {
            Controller.MarginRight = MarginRight;
        }
        protected void OnMarginBottomChanged() {
            Controller.MarginBottom = MarginBottom;
        }
        protected void OnOffsetXRelativeChanged() {
            Controller.OffsetXRelative = OffsetXRelative;
        }
        protected void OnOffsetYRelativeChanged() {
            Controller.OffsetYRelative = OffsetYRelative;
        }

        protected void OnVerticalAnchorTypeChanged() {
            Controller.VerticalAnchorType = VerticalAnchorType;
            // A Paragraph anchor is not kept together with an alignment. The alignment is set back
            // to None, and the offset is restored from the controller or, when the controller has
            // none, from the form default.
            if (VerticalAnchorType == VerticalAnchorTypes.Paragraph && VerticalAlign != VerticalAlignMode.None) {
                VerticalAlign = VerticalAlignMode.None;
                OffsetYRelative = Controller.OffsetYRelative ?? TablePositioningFormDefaults.OffsetYRelative;
                VerticalPosition = GetVerticalPosition();
            }
            // The controller's move-with-text value is copied back after every anchor change so
            // the check box follows it.
            MoveWithText = Controller.MoveWithText;
        }
        protected void OnVerticalAlignChanged() {
            Controller.VerticalAlign = VerticalAlign;
            // This is the reverse rule: choosing an alignment while anchored to Paragraph switches
            // the anchor to Margin. Tracing Top with a Paragraph anchor, the anchor assignment
            // runs OnVerticalAnchorTypeChanged, whose Paragraph branch is skipped, so the two
            // callbacks do not loop.
            if (VerticalAlign != VerticalAlignMode.None && VerticalAnchorType == VerticalAnchorTypes.Paragraph) {
                VerticalAnchorType = VerticalAnchorTypes.Margin;
                VerticalAnchorTypePosition = GetVerticalPositionType();
            }
        }
        /// <summary>
        /// The horizontal anchor and alignment have no such coupling and are only forwarded.
        /// </summary>
        protected void OnHorizontalAnchorTypeChanged() {
            Controller.HorizontalAnchorType = HorizontalAnchorType;
        }
        protected void OnHorizontalAlignChanged() {
            Controller.HorizontalAlign = HorizontalAlign;
        }

        public void ApplyChanges() {
            Controller.ApplyChanges();
        }
    }
}
