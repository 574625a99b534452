/*
 * Backs the bulleted-list customization dialog. It keeps a fixed set of bullet symbols, one of
 * them selected, and pushes the selected symbol's character and font into a
 * BulletedListFormController as its display format and font name. The constructor builds the
 * symbol set, matching or inserting the list level's current bullet, and selects it. Picking
 * another entry, editing one in the symbol form through ChangeSymbolViewModel, or changing the
 * font all lead to ApplyCharacterPropertiesChanges. That method reads the entry at SelectIndex, so
 * SelectIndex must be a valid index into SymbolProperties before any of these run.
 */
using System;
using DevExpress.XtraRichEdit.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Utils;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Office;
using DevExpress.Office.NumberConverters;

namespace DevExpress.Xpf.RichEdit.ViewModel {
	/// <summary>
	/// Symbol-picker view model tied to one entry of the parent's symbol array. Applying writes the
	/// picked font and character into that entry, then has the parent push the selected entry to
	/// its controller.
	/// </summary>
	public class ChangeSymbolViewModel : RichEditInsertSymbolViewModel {
		SymbolProperties symbolProperties;
		readonly CustomizeBulletedListViewModel parentViewModel;
		public ChangeSymbolViewModel(IRichEditControl control, CustomizeBulletedListViewModel parentViewModel, SymbolProperties symbolProperties)
			: base(control) {
			this.parentViewModel = parentViewModel;
			this.symbolProperties = symbolProperties;
		}
		public SymbolProperties SymbolProperties { get { return symbolProperties; } }
		public override void ApplyChanges() {
			symbolProperties.FontName = FontName;
			symbolProperties.UnicodeChar = UnicodeChar;
			parentViewModel.ApplyCharacterPropertiesChanges();
		}
	}
	/// <summary>
	/// Built through Create, which uses ViewModelSource so that setting a virtual property such as
	/// SelectIndex runs its matching On...Changed method.
	/// </summary>
	[POCOViewModel]
	public class CustomizeBulletedListViewModel : CustomizeNumberingListViewModelBase {
		public static CustomizeBulletedListViewModel Create(ListLevelCollection<ListLevel> levels, int levelIndex, IRichEditControl control) {
			return ViewModelSource.Create(() => new CustomizeBulletedListViewModel(levels, levelIndex, control));
		}
		public CustomizeBulletedListViewModel(ListLevelCollection<ListLevel> levels, int levelIndex, IRichEditControl control)
			: base(levels, levelIndex, control) {
			this.CreateBulletCharacters();
		}

		#region Properties

		public virtual SymbolProperties[] SymbolProperties { get; set; }
		public virtual int SelectIndex { get; set; }

		#endregion

		/// <summary>
		/// Linear search using Equals against each default entry; returns -1 when no entry matches.
		/// </summary>
		protected int GetActiveSymbolIndex(SymbolProperties activeProperties) {
			int length = this.SymbolProperties.Length;
			for (int i = 0; i < length; i++)
				if (activeProperties.Equals(this.SymbolProperties[i]))
					return i;
			return -1;
		}
		#region Methods

		protected internal void CreateBulletCharacters() {
			this.SymbolProperties = new SymbolProperties[] {
				new SymbolProperties('·', "Symbol"),
				new SymbolProperties('È', "Wingdings"),
				new SymbolProperties('Ч', "Wingdings"),
				new SymbolProperties('v', "Wingdings"),
				new SymbolProperties('Ї', "Wingdings 2"),
				new SymbolProperties('ò', "Wingdings 2") 
			};

			// The font comes from the controller's character formatting Info and the character
			// from the first character of DisplayFormat; together they identify the level's
			// current bullet.
			string fontName = ((UndoableIndexBasedObject<CharacterFormattingBase, DocumentModelChangeActions>)this.Controller.CharacterProperties).Info.FontName;
			SymbolProperties currentProperties = new SymbolProperties(Controller.DisplayFormat[0], fontName);
			int activeIndex = GetActiveSymbolIndex(currentProperties);
			// A bullet not among the defaults replaces the first default and is selected, so the
			// dialog starts on the level's current bullet.
			if (activeIndex == -1) {
				SymbolProperties[0] = currentProperties;
				activeIndex = 0;
			}
			SelectIndex = activeIndex;
		}
		#endregion

		protected override BulletedListFormController CreateController(ListLevelCollection<ListLevel> levels) {
			return new BulletedListFormController(levels);
		}

		/// <summary>
		/// Reapplies whenever the selection changes, so choosing another entry updates the
		/// controller at once.
		/// </summary>
		protected void OnSelectIndexChanged() {
			ApplyCharacterPropertiesChanges();
		}
		#region Commands
		public void OpenCharacterForm() {
			// The symbol form edits the selected entry itself; that entry's values seed the form.
			SymbolProperties symbolProperties = SymbolProperties[SelectIndex];
			ChangeSymbolViewModel viewModel = new ChangeSymbolViewModel(Control, this, symbolProperties) {
				FontName = symbolProperties.FontName,
				UnicodeChar = symbolProperties.UnicodeChar
			};
			((RichEditControl)Control).ShowSymbolForm(viewModel, false);
		}

		#endregion
		public void ApplyCharacterPropertiesChanges() {
			SymbolProperties symbolProperties = SymbolProperties[SelectIndex];
			// The bullet becomes a one-character display format; for example, the 'v' entry with
			// Wingdings gives DisplayFormat "v" and font name Wingdings.
			Controller.DisplayFormat = symbolProperties.UnicodeChar.ToString();

			Controller.CharacterProperties.FontName = symbolProperties.FontName;
		}

		/// <summary>
		/// After the base shows the font form, the chosen font is copied into the selected entry.
		/// Otherwise the next ApplyCharacterPropertiesChanges would write the entry's old font name
		/// back over it.
		/// </summary>
		public override void OpenFontForm() {
			base.OpenFontForm();
			SymbolProperties[SelectIndex].FontName = Controller.CharacterProperties.FontName;
		}
	}

}
