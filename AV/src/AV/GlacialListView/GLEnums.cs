/*
 * Values for GlacialList settings; of these, only GLGridLines.gridBoth changes the ListView,
 * turning its grid lines on.
 */
namespace AV.GlacialListView {
    public enum GLControlStyles { SuperFlat }

    public enum GLGridLines { gridNone, gridBoth }

    public enum GLGridLineStyles { gridSolid }

    public enum GLGridTypes { gridNormal }

    public enum SortTypes { None }
}
