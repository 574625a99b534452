/*
 * Backs the table style editing dialog: the view lists the document's table styles, their valid
 * parents and the conditional parts of a table, and binds font, alignment, border and shading
 * controls to the style being edited. Init wires a TableStyleFormController to a preview rich edit
 * control, fills that control with a sample table, and then runs Initialize. Edits arrive through
 * DevExpress POCO change callbacks (OnXChanged runs after virtual property X is assigned a new
 * value) and through dialog callbacks. They are forwarded to the controller, and the bar
 * properties are then re-read from the controller so the UI reflects the merged result.
 * ApplyChanges commits the edits through the controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using DevExpress.Office.Internal;
using DevExpress.Portable;
using DevExpress.Utils;
using DevExpress.Utils.Commands;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Forms;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Utils.Internal;
using Color = System.Windows.Media.Color;

namespace DevExpress.XtraRichEdit.ViewModel {
    [POCOViewModel]
    public class TableStyleViewModel {
        /// <summary>
        /// Goes through ViewModelSource so the runtime-generated subclass supplies the
        /// property-change notifications and OnXChanged callbacks this class relies on; direct
        /// construction is blocked by the protected constructor.
        /// </summary>
        public static TableStyleViewModel Create(FormControllerParameters controllerParameter) {
            return ViewModelSource.Create(() => new TableStyleViewModel(controllerParameter));
        }
        /// <summary>
        /// Maps each localized alignment caption shown in the UI to a vertical and paragraph
        /// alignment pair; ChangeAlignment looks it up by the clicked item's text.
        /// </summary>
        readonly Dictionary<string, KeyValuePair<VerticalAlignment, ParagraphAlignment>> alignments = new Dictionary<string, KeyValuePair<VerticalAlignment, ParagraphAlignment>>();
        /// <summary>
        /// Maps each localized conditional-area caption to the formatting type the controller
        /// edits; OnConditionalStyleTypeChanged looks it up by the selected caption.
        /// </summary>
        readonly Dictionary<string, ConditionalTableStyleFormattingTypes> conditionalStyleType = new Dictionary<string, ConditionalTableStyleFormattingTypes>();
        private FormControllerParameters controllerParameter;


        protected TableStyleViewModel(FormControllerParameters controllerParameter) {
            Guard.ArgumentNotNull(controllerParameter, "controllerParameters");
            this.controllerParameter = controllerParameter;
        }
        public FormControllerParameters ControllerParameter {
            get { return controllerParameter; }
        }

        /// <summary>
        /// The order matters. Dictionaries and ConditionalItems must exist before FillCurrentStyle,
        /// because assigning CurrentStyle fires OnCurrentStyleChanged, which reads
        /// ConditionalItems[0] and then resolves it through the dictionary. The preview table must
        /// exist before any bar update reads the controller's borders.
        /// </summary>
        internal void Initialize() {
            InitializeDictionaries();
            FillConditionalItems();
            FillTempRichEdit();
            FillCurrentStyle();
            UpdateBorderBars();
        }
        /// <summary>
        /// Has the controller put its sample content into the preview control, then stretches the
        /// first table to the full width. 5000 fiftieths of a percent is 5000 / 50 = 100 percent.
        /// </summary>
        void FillTempRichEdit() {
            Controller.FillTempRichEdit(Controller.Control);
            // Assumes the filled preview document has at least one table in its active piece
            // table; index 0 throws otherwise.
            Table table = Controller.Control.InnerDocumentServer.DocumentModel.ActivePieceTable.Tables[0];
            table.PreferredWidth.Type = WidthUnitType.FiftiethsOfPercent;
            table.PreferredWidth.Value = 5000;
        }
        /// <summary>
        /// Reads the starting border and shading from the controller into the bound properties. The
        /// border color is converted once to a drawing color and reused for both BorderColor and
        /// the BorderLine copy.
        /// </summary>
        void UpdateBorderBars() {
            BorderInfo borderInfo = GetStartBorderInfo();
            System.Drawing.Color color = borderInfo.GetColor(Controller.Model);
            BorderColor = color.ToMediaColor();
            // BorderLine is a new object rather than the model's BorderInfo, so later in-place
            // edits to it do not touch the model directly.
            BorderLine = new BorderInfoCore() { Style = borderInfo.Style, Width = borderInfo.Width, Color = color };
            BorderLineWeight = borderInfo.Width;
            TableCellShadingColor = Controller.TableCellProperties.GetShadingInfo().CalculateActualColor(Controller.Model).ToMediaColor();
        }
        /// <summary>
        /// Scans the borders in the order top, right, bottom, left, inside horizontal, inside
        /// vertical, and returns the first one that is visible. For example, if top is None and
        /// right is Single, the right border's info is used.
        /// </summary>
        BorderInfo GetStartBorderInfo() {
            ITableBorders borders = Controller.CurrentBorders;
            BorderBase[] differentBorders = new BorderBase[] { borders.TopBorder, borders.RightBorder, borders.BottomBorder, borders.LeftBorder, borders.InsideHorizontalBorder, borders.InsideVerticalBorder };
            for (int i = 0; i < differentBorders.Length; i++) {
                // Null borders and the None and Nil styles are skipped, so a border only counts
                // when it actually draws a line.
                if (differentBorders[i] != null && differentBorders[i].Style != BorderLineStyle.None && differentBorders[i].Style != BorderLineStyle.Nil)
                    return differentBorders[i].Info;
            }
            // When no border is visible, a fresh border info from the model's repository is used
            // as the default.
            return Controller.Model.TableBorderInfoRepository.CreateBorderInfo(Controller.Model);
        }
        protected void InitializeDictionaries() {
            InitializeAlignmentDictionary();
            InitializeConditionalStyleTypeDictionary();
        }
        protected void InitializeAlignmentDictionary() {
            // Clearing first lets this run again without Add throwing on duplicate captions.
            alignments.Clear();
            alignments.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_AlignTopLeft), new KeyValuePair<VerticalAlignment, ParagraphAlignment>(VerticalAlignment.Top, ParagraphAlignment.Left));
            alignments.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_AlignBottomLeft), new KeyValuePair<VerticalAlignment, ParagraphAlignment>(VerticalAlignment.Bottom, ParagraphAlignment.Left));
            alignments.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_AlignCenterLeft), new KeyValuePair<VerticalAlignment, ParagraphAlignment>(VerticalAlignment.Center, ParagraphAlignment.Left));
            alignments.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_AlignTopCenter), new KeyValuePair<VerticalAlignment, ParagraphAlignment>(VerticalAlignment.Top, ParagraphAlignment.Center));
            alignments.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_AlignBottomCenter), new KeyValuePair<VerticalAlignment, ParagraphAlignment>(VerticalAlignment.Bottom, ParagraphAlignment.Center));
            alignments.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_AlignCenterCenter), new KeyValuePair<VerticalAlignment, ParagraphAlignment>(VerticalAlignment.Center, ParagraphAlignment.Center));
            alignments.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_AlignTopRight), new KeyValuePair<VerticalAlignment, ParagraphAlignment>(VerticalAlignment.Top, ParagraphAlignment.Right));
            alignments.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_AlignBottomRight), new KeyValuePair<VerticalAlignment, ParagraphAlignment>(VerticalAlignment.Bottom, ParagraphAlignment.Right));
            alignments.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_AlignCenterRight), new KeyValuePair<VerticalAlignment, ParagraphAlignment>(VerticalAlignment.Center, ParagraphAlignment.Right));
        }
        protected void InitializeConditionalStyleTypeDictionary() {
            // Cleared for the same reason as the alignment dictionary. Keys are the same localized
            // captions that FillConditionalItems puts into ConditionalItems, so a caption selected
            // in the UI can be resolved here.
            conditionalStyleType.Clear();
            conditionalStyleType.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_WholeTable), ConditionalTableStyleFormattingTypes.WholeTable);
            conditionalStyleType.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_FirstColumn), ConditionalTableStyleFormattingTypes.FirstRow);
            conditionalStyleType.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_FirstRow), ConditionalTableStyleFormattingTypes.LastRow);
            conditionalStyleType.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_LastColumn), ConditionalTableStyleFormattingTypes.FirstColumn);
            conditionalStyleType.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_LastRow), ConditionalTableStyleFormattingTypes.LastColumn);
            conditionalStyleType.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_NECell), ConditionalTableStyleFormattingTypes.OddRowBanding);
            conditionalStyleType.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_NWCell), ConditionalTableStyleFormattingTypes.EvenRowBanding);
            conditionalStyleType.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_OddColumnBanding), ConditionalTableStyleFormattingTypes.OddColumnBanding);
            conditionalStyleType.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_EvenColumnBanding), ConditionalTableStyleFormattingTypes.EvenColumnBanding);
            conditionalStyleType.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_OddRowBanding), ConditionalTableStyleFormattingTypes.TopLeftCell);
            conditionalStyleType.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_EvenRowBanding), ConditionalTableStyleFormattingTypes.TopRightCell);
            conditionalStyleType.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_SECell), ConditionalTableStyleFormattingTypes.BottomLeftCell);
            conditionalStyleType.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_SWCell), ConditionalTableStyleFormattingTypes.BottomRightCell);
        }
        /// <summary>
        /// Builds the style list from every table style except the collection's default item and
        /// styles flagged Deleted. It then selects the style named by the controller.
        /// </summary>
        void FillCurrentStyle() {
            List<TableStyle> currentItems = new List<TableStyle>();
            TableStyleCollection tableStyleCollection = Controller.Model.TableStyles;
            foreach (TableStyle item in tableStyleCollection) {
                if (!Object.ReferenceEquals(item, tableStyleCollection.DefaultItem) && !item.Deleted)
                    currentItems.Add(item);
            }
            CurrentStyleItems = currentItems;
            // If the named style is not in the filtered list, for example because it is the
            // default item, it is still selected here; the index check below then leaves it
            // unchanged.
            CurrentStyle = tableStyleCollection.GetStyleByName(Controller.StyleName);
            int index = CurrentStyleItems.IndexOf(tableStyleCollection.GetStyleByName(Controller.StyleName));
            if (index >= 0)
                CurrentStyle = CurrentStyleItems[index];
        }
        /// <summary>
        /// Offers as parents only the styles that CurrentStyle accepts through IsParentValid, and
        /// preselects its present parent. It needs CurrentStyle to be set, which is why it is
        /// called from OnCurrentStyleChanged.
        /// </summary>
        void FillParentStyle() {
            TableStyleCollection tableStyleCollection = Controller.Model.TableStyles;
            List<TableStyle> parentStyles = new List<TableStyle>();
            foreach (TableStyle item in tableStyleCollection) {
                if (CurrentStyle.IsParentValid(item))
                    parentStyles.Add(item);
            }
            ParentStyleItems = parentStyles;
            ParentStyle = CurrentStyle.Parent;
        }
        void FillConditionalItems() {
            // The order here sets the order of the combo box, and item 0 is the default that
            // OnCurrentStyleChanged selects.
            List<string> conditionalItems = new List<string>();
            conditionalItems.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_WholeTable));
            conditionalItems.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_FirstColumn));
            conditionalItems.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_FirstRow));
            conditionalItems.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_LastColumn));
            conditionalItems.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_LastRow));
            conditionalItems.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_NECell));
            conditionalItems.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_NWCell));
            conditionalItems.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_OddColumnBanding));
            conditionalItems.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_EvenColumnBanding));
            conditionalItems.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_OddRowBanding));
            conditionalItems.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_EvenRowBanding));
            conditionalItems.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_SECell));
            conditionalItems.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.FormTableStyle_ComboBoxItem_SWCell));
            ConditionalItems = conditionalItems;
        }

        /// <summary>
        /// The casts in these helpers assume Controller is a TableStyleFormController, which Init
        /// guarantees; any other controller type throws InvalidCastException.
        /// </summary>
        TableStyle SourceStyle { get { return ((TableStyleFormController)Controller).TableSourceStyle; } }
        internal protected TableStyle IntermediateTableStyle { get { return ((TableStyleFormController)Controller).IntermediateTableStyle; } }
        /// <summary>
        /// The document model of the source style, which belongs to the edited document rather than
        /// to the preview control; SetSourceStyleToController searches styles here.
        /// </summary>
        DocumentModel DocumentModel { get { return SourceStyle.DocumentModel; } }

        public virtual List<string> ConditionalItems { get; set; }
        public virtual List<TableStyle> CurrentStyleItems { get; set; }
        public virtual List<TableStyle> ParentStyleItems { get; set; }
        /// <summary>
        /// Offered sizes in points. The leading null gives an empty choice, matching the null that
        /// UpdateCharacterBars sets for mixed sizes. A new array is built on every read.
        /// </summary>
        public int?[] FontSizeItems {
            get {
                return new int?[] { null, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 22, 24, 26, 28, 30, 32, 34, 36, 38, 40, 44, 48, 52, 56, 60, 64, 68, 72, 76, 80, 88, 96, 104, 112, 120, 128, 136, 144 };
            }
        }
        public virtual TableStyle CurrentStyle { get; set; }
        public virtual string CurrentStyleName { get; set; }
        public virtual TableStyle ParentStyle { get; set; }
        public virtual string ConditionalStyleType { get; set; }
        public virtual object Font { get; set; }
        public virtual object FontSize { get; set; }
        public virtual object FontColor { get; set; }
        public virtual bool FontBoldItemChecked { get; set; }
        public virtual bool FontItalicItemChecked { get; set; }
        public virtual bool FontUnderlineItemChecked { get; set; }
        public virtual Color TableCellShadingColor { get; set; }
        public virtual Color BorderColor { get; set; }
        public virtual int BorderLineWeight { get; set; }
        public virtual BorderInfoCore BorderLine { get; set; }
        public virtual System.Windows.Media.ImageSource AlignmentIcon { get; set; }
        /// <summary>
        /// Bound to the OK button's enabled state and driven only by ValidateStyleName.
        /// </summary>
        public virtual bool CanCloseWithOK { get; set; }
        /// <summary>
        /// Pushes the edited name to the controller as soon as it changes; validation runs
        /// separately through ValidateStyleName.
        /// </summary>
        protected void OnCurrentStyleNameChanged() {
            Controller.StyleName = CurrentStyleName;
        }
        /// <summary>
        /// The input is trimmed before checking, and a null value is rejected. An unchanged name is
        /// accepted without calling IsValidName, so keeping the style's own name is not reported as
        /// a clash. For example, with CurrentStyleName "Grid", the input " Grid " trims to "Grid"
        /// and passes. The &amp;&amp; binds tighter than ||, so IsValidName runs only for non-null
        /// names that differ.
        /// </summary>
        public void ValidateStyleName(ValidationEventArgs e) {
            string value = e.Value as string;
            if (value != null)
                value = value.Trim();
            if (value == null || CurrentStyleName != value && !Controller.IsValidName(value)) {
                e.IsValid = false;
                e.ErrorType = ErrorType.Critical;
                if (value == null)
                    e.ErrorContent = XtraRichEditLocalizer.GetString(XtraRichEditStringId.NewStyleNameIsEmpty);
                else
                    e.ErrorContent = XtraRichEditLocalizer.GetString(XtraRichEditStringId.NewStyleNameIsInvalid);
                // The guard avoids assigning the same value again, which would raise a change
                // notification for nothing.
                if (CanCloseWithOK)
                    CanCloseWithOK = false; 
                return;
            }
            if (!CanCloseWithOK)
                CanCloseWithOK = true;
        }

        /// <summary>
        /// Opens the font dialog seeded with the controller's merged character properties; the
        /// chosen values come back through ApplyCharacterProperties.
        /// </summary>
        public void ShowFont(ItemClickEventArgs e) {
            MergedCharacterProperties characterProperties = Controller.GetMergedCharacterProperties();
            Controller.Control.ShowFontForm(characterProperties, new ShowFontFormCallback(ApplyCharacterProperties), null);
        }
        /// <summary>
        /// Callback from the font dialog: copies the merged result into the controller, then
        /// refreshes all bars so the toggles match the new formatting.
        /// </summary>
        void ApplyCharacterProperties(MergedCharacterProperties properties, object data) {
            Controller.CopyCharacterPropertiesFromMerged(properties);
            UpdateRichEditBars();
        }
        public void ShowParagraph(ItemClickEventArgs e) {
            MergedParagraphProperties paragraphProperties = Controller.GetMergedParagraphProperties();
            // ShowTabsForm is passed as the tabs callback, so the paragraph dialog can open the
            // tabs dialog against the same controller.
            Controller.Control.ShowParagraphForm(paragraphProperties, new ShowParagraphFormCallback(ApplyParagraphProperties), null, new TabsClickCallback(ShowTabsForm));
        }
        void ApplyParagraphProperties(MergedParagraphProperties properties, object data) {
            Controller.CopyParagraphPropertiesFromMerged(properties);
            UpdateRichEditBars();
        }
        public void ShowTabs(ItemClickEventArgs e) {
            ShowTabsForm(null);
        }
        /// <summary>
        /// Opens the tabs dialog using the preview model's default tab width and the paragraph's
        /// right-to-left flag. Results arrive through ApplyTabsProperties, and the method itself
        /// always returns None.
        /// </summary>
        PortableDialogResult ShowTabsForm(IFormOwner tabFormOwner) {
            IRichEditControl control = Controller.Control;
            TabFormattingInfo tabProperties = Controller.GetTabInfo();
            DocumentModel modelCore = (DocumentModel)control.InnerControl.DocumentModel;
            int defaultTabWidth = modelCore.DocumentSettings.DefaultTabWidth;
            control.ShowTabsForm(tabProperties, defaultTabWidth, new ShowTabsFormCallback(ApplyTabsProperties), Controller.ParagraphProperties.RightToLeft, true);
            return PortableDialogResult.None;
        }
        void ApplyTabsProperties(TabFormattingInfo tabInfo, int defaultTabWidth, object data) {
            Controller.SetTabs(tabInfo);
            UpdateRichEditBars();
        }

        /// <summary>
        /// The glyph is updated before the lookup, so the icon changes even if the item's content
        /// is not a known caption. The alignment is applied only when the content is a string found
        /// in the alignments dictionary.
        /// </summary>
        public void ChangeAlignment(ItemClickEventArgs e) {
            AlignmentIcon = e.Item.Glyph;
            KeyValuePair<VerticalAlignment, ParagraphAlignment> alignmentValue;
            if (alignments.TryGetValue(e.Item.Content as string, out alignmentValue))
                Controller.ChangeConditionalCurrentAlignmentValue(alignmentValue.Key, alignmentValue.Value);
        }
        /// <summary>
        /// Runs the control's border-weight command with the new weight, then mirrors the weight
        /// into BorderLine. That mutates the object in place without assigning the property, so
        /// OnBorderLineChanged is not triggered.
        /// </summary>
        protected void OnBorderLineWeightChanged() {
            Command commandBorderLineWeight = ((ICommandAwareControl<RichEditCommandId>)Controller.Control).CreateCommand(RichEditCommandId.ChangeTableCellsBorderLineWeight);
            ICommandUIState state = commandBorderLineWeight.CreateDefaultCommandUIState();
            state.EditValue = BorderLineWeight;
            commandBorderLineWeight.ForceExecute(state);
            BorderLine.Width = BorderLineWeight;
        }
        /// <summary>
        /// Runs the border-style command with the whole BorderLine, then syncs BorderLineWeight. If
        /// the width differs, that assignment fires OnBorderLineWeightChanged, which runs the
        /// weight command as well.
        /// </summary>
        protected void OnBorderLineChanged() {
            Command commandBorderLine = ((ICommandAwareControl<RichEditCommandId>)Controller.Control).CreateCommand(RichEditCommandId.ChangeTableCellsBorderLineStyle);
            ICommandUIState state = commandBorderLine.CreateDefaultCommandUIState();
            state.EditValue = BorderLine;
            commandBorderLine.ForceExecute(state);
            BorderLineWeight = BorderLine.Width;
        }
        /// <summary>
        /// Converts the bound media color back to a drawing color because the command expects that
        /// type.
        /// </summary>
        protected void OnBorderColorChanged() {
            Command commandBorderColor = ((ICommandAwareControl<RichEditCommandId>)Controller.Control).CreateCommand(RichEditCommandId.ChangeTableCellsBorderColor);
            ICommandUIState state = commandBorderColor.CreateDefaultCommandUIState();
            state.EditValue = BorderColor.ToDrawingColor();
            commandBorderColor.ForceExecute(state);
        }
        /// <summary>
        /// The controller turns the chosen color into an index in the shading cache, and that index
        /// is what gets stored on the current conditional area.
        /// </summary>
        protected void OnTableCellShadingColorChanged() {
            int shadingIndex = Controller.GetShadingInfoIndex(TableCellShadingColor.ToDrawingColor());
            Controller.ChangeConditionalCurrentValue(new TableCellShadingInfoIndexAccessor(), shadingIndex);
        }
        /// <summary>
        /// A checked box maps to a single underline and an unchecked one to none. Other underline
        /// types collapse to unchecked in UpdateCharacterBars.
        /// </summary>
        protected void OnFontUnderlineItemCheckedChanged() {
            if (FontUnderlineItemChecked)
                Controller.ChangeConditionalCurrentValue(new FontUnderlineTypeAccessor(), UnderlineType.Single);
            else
                Controller.ChangeConditionalCurrentValue(new FontUnderlineTypeAccessor(), UnderlineType.None);
        }
        protected void OnFontItalicItemCheckedChanged() {
            Controller.ChangeConditionalCurrentValue(new FontItalicAccessor(), FontItalicItemChecked);
        }
        protected void OnFontBoldItemCheckedChanged() {
            Controller.ChangeConditionalCurrentValue(new FontBoldAccessor(), FontBoldItemChecked);
        }
        /// <summary>
        /// A null color means mixed or unspecified, so nothing is written. Otherwise the color is
        /// stored by its index in the model's color cache.
        /// </summary>
        protected void OnFontColorChanged() {
            if (FontColor != null)
                Controller.ChangeConditionalCurrentValue(new ForeColorIndexAccessor(), DevExpress.Office.Model.ColorModelInfo.GetColorIndex(Controller.Model.Cache.ColorModelInfoCache, ((Color)FontColor).ToDrawingColor()));
        }
        /// <summary>
        /// Null means an empty or mixed selection and leaves the style untouched. Sizes are stored
        /// doubled, so an accepted 11 becomes 22.
        /// </summary>
        protected void OnFontSizeChanged() {
            if (FontSize == null)
                return;
            string errorMessage;
            int newDoubleFontSize;
            if (EditStyleHelper.IsFontSizeValid(FontSize, out errorMessage, out newDoubleFontSize))
                Controller.ChangeConditionalCurrentValue(new DoubleFontSizeAccessor(), newDoubleFontSize);
            else {
                // An invalid size is reported and the box is reset to the controller's current
                // size, halved and truncated. For example, a stored 21 shows as 10. Assigning
                // FontSize here re-enters this method through the change callback.
                DXMessageBox.Show(errorMessage, System.Windows.Application.Current.ToString(), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                newDoubleFontSize = Controller.CharacterProperties.DoubleFontSize;
                FontSize = (int)(newDoubleFontSize / 2.0f);
            }
            // Also writes the size straight onto the first run of the model's main piece table,
            // for both the accepted and the reverted value.
            Controller.Model.MainPieceTable.Runs.First.CharacterProperties.DoubleFontSize = newDoubleFontSize;
        }
        /// <summary>
        /// The value is cast to string, so the bound font editor must supply a string or null.
        /// </summary>
        protected void OnFontChanged() {
            if (Font != null)
                Controller.ChangeConditionalCurrentValue(new FontNameAccessor(), (string)Font);
        }
        /// <summary>
        /// Switches which conditional area of the table later edits apply to, then re-reads the
        /// bars for that area. Captions missing from the dictionary are ignored.
        /// </summary>
        protected void OnConditionalStyleTypeChanged() {
            ConditionalTableStyleFormattingTypes formattingType;
            if (conditionalStyleType.TryGetValue(ConditionalStyleType, out formattingType)) {
                ((TableStyleFormController)Controller).ChangeConditionalStyleType(formattingType);
                UpdateRichEditBars();
            }
        }
        /// <summary>
        /// Selecting another style rebuilds the parent list, copies its name to the controller
        /// through OnCurrentStyleNameChanged, resets the area to the first conditional item,
        /// retargets the controller's source style and refreshes the bars.
        /// </summary>
        protected void OnCurrentStyleChanged() {
            FillParentStyle();
            CurrentStyleName = CurrentStyle.StyleName;
            ConditionalStyleType = ConditionalItems[0];
            SetSourceStyleToController();
            UpdateRichEditBars();
        }
        /// <summary>
        /// Looks the name up in the edited document's styles; if no style matches, the parameters
        /// keep their previous source style.
        /// </summary>
        void SetSourceStyleToController() {
            TableStyle sourceStyle = DocumentModel.TableStyles.GetStyleByName(CurrentStyle.StyleName);
            if (sourceStyle != null)
                ((TableStyleFormControllerParametersBase)Controller.Parameters).SourceStyle = sourceStyle;
        }
        /// <summary>
        /// Re-reads character and border state from the controller, then asks the control to
        /// refresh its UI. The assignments it makes can fire the OnXChanged callbacks above, which
        /// write the same values back to the controller.
        /// </summary>
        void UpdateRichEditBars() {
            UpdateCharacterBars(Controller.GetMergedCharacterProperties());
            UpdateBorderBars();
            Controller.Control.InnerControl.RaiseUpdateUI();
        }

        /// <summary>
        /// Each option flag says whether the merged value is uniform. When it is not, toggles show
        /// unchecked and editors show null. FontSize is halved as a float, so 21 becomes 10.5.
        /// </summary>
        void UpdateCharacterBars(MergedCharacterProperties mergedCharacterProperties) {
            CharacterFormattingInfo mergedInfo = mergedCharacterProperties.Info;
            CharacterFormattingOptions optionsInfo = mergedCharacterProperties.Options;
            FontBoldItemChecked = optionsInfo.UseFontBold ? mergedInfo.FontBold : false;
            FontItalicItemChecked = optionsInfo.UseFontItalic ? mergedInfo.FontItalic : false;
            FontUnderlineItemChecked = optionsInfo.UseFontUnderlineType ? mergedInfo.FontUnderlineType == UnderlineType.Single : false;
            Font = optionsInfo.UseFontName ? mergedInfo.FontName : (object)null;
            FontSize = optionsInfo.UseDoubleFontSize ? mergedInfo.DoubleFontSize / 2.0f : (object)null;
            FontColor = optionsInfo.UseForeColorIndex ? (object)Controller.Model.GetColor(mergedInfo.ForeColorIndex).ToPlatformColor() : null;
        }

        /// <summary>
        /// Delegates the commit entirely to the controller; the view model keeps no pending state
        /// of its own.
        /// </summary>
        public void ApplyChanges() {
            Controller.ApplyChanges();
        }
        /// <summary>
        /// Runs before ParentStyle takes the new value. The new parent is applied to the
        /// controller's intermediate style, not to the source style, and the bars are refreshed to
        /// show the inherited formatting.
        /// </summary>
        protected void OnParentStyleChanging(TableStyle newParentStyle) {
            Controller.SetParentStyle(IntermediateTableStyle, newParentStyle);
            UpdateRichEditBars();
        }
        /// <summary>
        /// The template is applied before the controller is built so the preview control's parts
        /// exist. Controller must be assigned before Initialize, because every step there goes
        /// through it.
        /// </summary>
        public void Init(DevExpress.Xpf.RichEdit.UI.PreviewRichEditControl previewRichEditControl) {
            previewRichEditControl.ApplyTemplate();
            TableStyleFormController controller = new TableStyleFormController(previewRichEditControl, ControllerParameter);
            previewRichEditControl.Controller = controller;
            Controller = controller;
            previewRichEditControl.UpdateLayout();
            Initialize();
        }
        public virtual TableStyleFormControllerBase Controller { get; set; }
    }
}
