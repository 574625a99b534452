/*
 * Enumerates brush keys for the control border and background, page shadow and border, and ruler
 * parts such as tick marks, default tab marks and tab, indent and table hot zones, plus a tab type
 * toggle background.
 */
namespace DevExpress.Xpf.RichEdit.Themes {
    public enum RichEditOffice2007ColorThemeKeys {
        RichEditControlBorderBrush,
        RichEditControlBackgroundBrush,
        RichEditControlBackgroundPatternBrush,
        PageShadowBackgroundBrush,
        PageBorderBrush,
        RulerBackgroundBrush,
        RulerBorderBrush,
        RulerTabHotZoneBrush,
        RulerIndentHotZoneBackgroundBrush,
        RulerIndentHotZoneBorderBrush,
        RulerTableHotZoneBackgroundBrush,
        RulerTableHotZoneBorderBrush,
        RulerTickMarkBrush,
        RulerDefaultTabMarkBrush,
        RulerSpaceAreaBrush,
        TabTypeToggleHotZoneControlTemplateBackgroundBrush
    }
}
