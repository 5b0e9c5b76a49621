/*
 * Takes over the painting of every data and column-header cell so its background becomes a
 * vertical two-colour gradient, while row-header cells keep the default look. OnCellPainting picks
 * one colour pair per cell: the header pair for the header row, the selected pair for selected
 * cells, the secondary pair for every SecondaryLength-th row and the primary pair otherwise. The
 * cell then paints everything except its backgrounds over the gradient. Each pair defaults to two
 * equal colours, which gives a flat fill.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace dradalor.Controls
{
    /// <summary>
    /// Grid whose rows and column headers are painted with two-colour gradients: primary rows,
    /// every SecondaryLength-th row in the secondary colours, selected rows in the selected colours.
    /// </summary>
    public class viewControl : DataGridView
    {
        public Color PrimaryRowcolor1 { get; set; } = Color.White;
        public Color PrimaryRowcolor2 { get; set; } = Color.White;
        public Color SecondaryRowColor1 { get; set; } = Color.White;
        public Color SecondaryRowColor2 { get; set; } = Color.White;
        /// <summary>
        /// Rows whose index satisfies RowIndex % n == n - 1 take the secondary colours. With the
        /// default 2 these are rows 1, 3 and 5; with 3 they are rows 2, 5 and 8. Zero or a negative
        /// value turns alternation off.
        /// </summary>
        public int SecondaryLength { get; set; } = 2;
        public Color SelectedRowColor1 { get; set; } = SystemColors.Highlight;
        public Color SelectedRowColor2 { get; set; } = SystemColors.Highlight;
        public Color ColumnHeaderColor1 { get; set; } = SystemColors.Control;
        public Color ColumnHeaderColor2 { get; set; } = SystemColors.Control;

        public int ColunmHeaderheigh
        {
            get { return ColumnHeadersHeight; }
            set { ColumnHeadersHeight = value; }
        }

        private static void FillGradient(Graphics g, Rectangle bounds, Color color1, Color color2)
        {
            // A LinearGradientBrush cannot be built on an empty rectangle, so collapsed cells are
            // skipped.
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(bounds, color1, color2, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, bounds);
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // The base runs first so CellPainting subscribers can draw a cell themselves and set
            // Handled, which stops the custom fill.
            base.OnCellPainting(e);
            // A ColumnIndex below zero covers the row headers and the top-left corner cell, which
            // keep default painting.
            if (e.Handled || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.RowIndex == -1)
            {
                FillGradient(e.Graphics, e.CellBounds, ColumnHeaderColor1, ColumnHeaderColor2);
            }
            else if ((e.State & DataGridViewElementStates.Selected) != 0)
            {
                FillGradient(e.Graphics, e.CellBounds, SelectedRowColor1, SelectedRowColor2);
            }
            else if (SecondaryLength > 0 && e.RowIndex % SecondaryLength == SecondaryLength - 1)
            {
                FillGradient(e.Graphics, e.CellBounds, SecondaryRowColor1, SecondaryRowColor2);
            }
            else
            {
                FillGradient(e.Graphics, e.CellBounds, PrimaryRowcolor1, PrimaryRowcolor2);
            }
            // Both background parts are excluded so the gradient stays visible under the text,
            // borders and focus. Setting Handled stops the grid from painting the cell again.
            e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~(DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground));
            e.Handled = true;
        }
    }
}
