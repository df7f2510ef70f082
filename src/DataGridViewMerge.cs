/*
 * Draws runs of equal values in a text column as one merged block. The column installs a custom
 * cell template. When each cell is painted, it compares its own value with the cells directly
 * above and below in the same column. Before the normal text-cell painting runs, it blanks its
 * text and drops the borders it shares with equal neighbours.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DORDENOR
{
    /// <summary>
    /// A text column that shows runs of equal values as one merged cell: a cell equal to the one
    /// above is drawn blank and without the border between them.
    /// </summary>
    public class DataGridViewMerge : DataGridViewTextBoxColumn
    {
        public DataGridViewMerge()
        {
            // Every cell the grid creates for this column is cloned from this template, so the
            // merge painting applies to all rows.
            CellTemplate = new DataGridViewMergeCell();
        }

        public class DataGridViewMergeCell : DataGridViewTextBoxCell
        {
            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
                                          DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
                                          DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
                                          DataGridViewPaintParts paintParts)
            {
                // Values are compared as text, so the number 1 and the string "1" match. For three
                // rows holding A, A, B, the second is drawn blank with no top border, and the
                // first loses its bottom border.
                if (sameValue(rowIndex - 1, value))
                {
                    formattedValue = string.Empty;
                    advancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
                }
                if (sameValue(rowIndex + 1, value))
                {
                    advancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
                }
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText,
                           cellStyle, advancedBorderStyle, paintParts);
            }

            private bool sameValue(int row, object value)
            {
                // Neighbours outside the grid and the new-row placeholder never match. Null and an
                // empty string compare equal, because both become empty text.
                if (DataGridView == null || row < 0 || row >= DataGridView.Rows.Count) return false;
                if (DataGridView.Rows[row].IsNewRow) return false;
                object other = DataGridView[ColumnIndex, row].Value;
                return string.Equals(other?.ToString() ?? string.Empty, value?.ToString() ?? string.Empty);
            }
        }
    }
}
