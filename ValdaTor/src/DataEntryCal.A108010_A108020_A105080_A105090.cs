/*
 * Recalculates four tables held in the shared formList collection, each a grid addressed as [row,
 * column], by writing derived cells in place from values already in the grid. Each method writes
 * to one table. Row-wise formulas add or subtract input columns into result columns, and
 * column-wise formulas add detail rows into subtotal and grand-total rows. CalForm_19 and
 * CalForm_21 also copy cells from a second table in formList before totalling, so that table's
 * values must be final when they run. Within each method the statement order matters, because
 * later formulas read cells written by earlier ones.
 */
using System.Linq;
using System.Windows.Forms;

using System.Data.SQLite;
using System.Data.SqlClient;

namespace ValdaTor
{
    public partial class DataEntryCal
    {
        /// <summary>
        /// 表5
        /// </summary>
        public void CalForm_39()
        {  
            // In formList[38], rows 0 to 8 are detail rows, and column 7 of each becomes the sum
            // of its columns 0 to 6. Example: columns 0 to 6 holding 1, 2, 3, 4, 5, 6 and 7 give
            // column 7 = 28. This block must run before the column 12 formulas below, which read
            // column 7.
            formList[38][0, 7] = formList[38][0, 0] + formList[38][0, 1] + formList[38][0, 2] + formList[38][0, 3] + formList[38][0, 4] + formList[38][0, 5] + formList[38][0, 6]; 
            formList[38][1, 7] = formList[38][1, 0] + formList[38][1, 1] + formList[38][1, 2] + formList[38][1, 3] + formList[38][1, 4] + formList[38][1, 5] + formList[38][1, 6]; 
            formList[38][2, 7] = formList[38][2, 0] + formList[38][2, 1] + formList[38][2, 2] + formList[38][2, 3] + formList[38][2, 4] + formList[38][2, 5] + formList[38][2, 6]; 
            formList[38][3, 7] = formList[38][3, 0] + formList[38][3, 1] + formList[38][3, 2] + formList[38][3, 3] + formList[38][3, 4] + formList[38][3, 5] + formList[38][3, 6]; 
            formList[38][4, 7] = formList[38][4, 0] + formList[38][4, 1] + formList[38][4, 2] + formList[38][4, 3] + formList[38][4, 4] + formList[38][4, 5] + formList[38][4, 6]; 
            formList[38][5, 7] = formList[38][5, 0] + formList[38][5, 1] + formList[38][5, 2] + formList[38][5, 3] + formList[38][5, 4] + formList[38][5, 5] + formList[38][5, 6]; 
            formList[38][6, 7] = formList[38][6, 0] + formList[38][6, 1] + formList[38][6, 2] + formList[38][6, 3] + formList[38][6, 4] + formList[38][6, 5] + formList[38][6, 6]; 
            formList[38][7, 7] = formList[38][7, 0] + formList[38][7, 1] + formList[38][7, 2] + formList[38][7, 3] + formList[38][7, 4] + formList[38][7, 5] + formList[38][7, 6]; 
            formList[38][8, 7] = formList[38][8, 0] + formList[38][8, 1] + formList[38][8, 2] + formList[38][8, 3] + formList[38][8, 4] + formList[38][8, 5] + formList[38][8, 6]; 
                        
            // Column 11 sums columns 8, 9 and 10 for each detail row. Nothing later in this method
            // reads column 11 except the row 9 total.
            formList[38][0, 11] = formList[38][0, 8] + formList[38][0, 9] + formList[38][0, 10]; 
            formList[38][1, 11] = formList[38][1, 8] + formList[38][1, 9] + formList[38][1, 10]; 
            formList[38][2, 11] = formList[38][2, 8] + formList[38][2, 9] + formList[38][2, 10]; 
            formList[38][3, 11] = formList[38][3, 8] + formList[38][3, 9] + formList[38][3, 10]; 
            formList[38][4, 11] = formList[38][4, 8] + formList[38][4, 9] + formList[38][4, 10]; 
            formList[38][5, 11] = formList[38][5, 8] + formList[38][5, 9] + formList[38][5, 10]; 
            formList[38][6, 11] = formList[38][6, 8] + formList[38][6, 9] + formList[38][6, 10]; 
            formList[38][7, 11] = formList[38][7, 8] + formList[38][7, 9] + formList[38][7, 10]; 
            formList[38][8, 11] = formList[38][8, 8] + formList[38][8, 9] + formList[38][8, 10]; 
                        
            // Column 12 adds the freshly computed column 7 to columns 8 and 9, so it depends on
            // the block above. Column 10 is not part of it. Continuing the example with column 8 =
            // 2 and column 9 = 3, column 12 = 28 + 2 + 3 = 33.
            formList[38][0, 12] = formList[38][0, 7] + formList[38][0, 8] + formList[38][0, 9]; 
            formList[38][1, 12] = formList[38][1, 7] + formList[38][1, 8] + formList[38][1, 9]; 
            formList[38][2, 12] = formList[38][2, 7] + formList[38][2, 8] + formList[38][2, 9]; 
            formList[38][3, 12] = formList[38][3, 7] + formList[38][3, 8] + formList[38][3, 9]; 
            formList[38][4, 12] = formList[38][4, 7] + formList[38][4, 8] + formList[38][4, 9]; 
            formList[38][5, 12] = formList[38][5, 7] + formList[38][5, 8] + formList[38][5, 9]; 
            formList[38][6, 12] = formList[38][6, 7] + formList[38][6, 8] + formList[38][6, 9]; 
            formList[38][7, 12] = formList[38][7, 7] + formList[38][7, 8] + formList[38][7, 9]; 
            formList[38][8, 12] = formList[38][8, 7] + formList[38][8, 8] + formList[38][8, 9]; 
                        
            // Column 16 is column 12 plus column 13, minus columns 14 and 15, so it must follow
            // the column 12 block. With column 13 = 5, column 14 = 4 and column 15 = 1, the
            // example row gives 33 + 5 - 4 - 1 = 33.
            formList[38][0, 16] = formList[38][0, 12] + formList[38][0, 13] - formList[38][0, 14] - formList[38][0, 15]; 
            formList[38][1, 16] = formList[38][1, 12] + formList[38][1, 13] - formList[38][1, 14] - formList[38][1, 15]; 
            formList[38][2, 16] = formList[38][2, 12] + formList[38][2, 13] - formList[38][2, 14] - formList[38][2, 15]; 
            formList[38][3, 16] = formList[38][3, 12] + formList[38][3, 13] - formList[38][3, 14] - formList[38][3, 15]; 
            formList[38][4, 16] = formList[38][4, 12] + formList[38][4, 13] - formList[38][4, 14] - formList[38][4, 15]; 
            formList[38][5, 16] = formList[38][5, 12] + formList[38][5, 13] - formList[38][5, 14] - formList[38][5, 15]; 
            formList[38][6, 16] = formList[38][6, 12] + formList[38][6, 13] - formList[38][6, 14] - formList[38][6, 15]; 
            formList[38][7, 16] = formList[38][7, 12] + formList[38][7, 13] - formList[38][7, 14] - formList[38][7, 15]; 
            formList[38][8, 16] = formList[38][8, 12] + formList[38][8, 13] - formList[38][8, 14] - formList[38][8, 15]; 
                        
            // Row 9 holds the total of detail rows 0 to 8 for each column 0 to 16, including the
            // derived columns 7, 11, 12 and 16. It therefore runs last to pick up their new
            // values. Because the row formulas are only sums and differences, row 9 of a derived
            // column also equals that formula applied to row 9's own inputs. For example, row 9
            // column 7 equals the sum of row 9 columns 0 to 6.
            formList[38][9, 0] = formList[38][0, 0] + formList[38][1, 0] + formList[38][2, 0] + formList[38][3, 0] + formList[38][4, 0] + formList[38][5, 0] + formList[38][6, 0] + formList[38][7, 0] + formList[38][8, 0]; 
            formList[38][9, 1] = formList[38][0, 1] + formList[38][1, 1] + formList[38][2, 1] + formList[38][3, 1] + formList[38][4, 1] + formList[38][5, 1] + formList[38][6, 1] + formList[38][7, 1] + formList[38][8, 1]; 
            formList[38][9, 2] = formList[38][0, 2] + formList[38][1, 2] + formList[38][2, 2] + formList[38][3, 2] + formList[38][4, 2] + formList[38][5, 2] + formList[38][6, 2] + formList[38][7, 2] + formList[38][8, 2]; 
            formList[38][9, 3] = formList[38][0, 3] + formList[38][1, 3] + formList[38][2, 3] + formList[38][3, 3] + formList[38][4, 3] + formList[38][5, 3] + formList[38][6, 3] + formList[38][7, 3] + formList[38][8, 3]; 
            formList[38][9, 4] = formList[38][0, 4] + formList[38][1, 4] + formList[38][2, 4] + formList[38][3, 4] + formList[38][4, 4] + formList[38][5, 4] + formList[38][6, 4] + formList[38][7, 4] + formList[38][8, 4]; 
            formList[38][9, 5] = formList[38][0, 5] + formList[38][1, 5] + formList[38][2, 5] + formList[38][3, 5] + formList[38][4, 5] + formList[38][5, 5] + formList[38][6, 5] + formList[38][7, 5] + formList[38][8, 5]; 
            formList[38][9, 6] = formList[38][0, 6] + formList[38][1, 6] + formList[38][2, 6] + formList[38][3, 6] + formList[38][4, 6] + formList[38][5, 6] + formList[38][6, 6] + formList[38][7, 6] + formList[38][8, 6]; 
            formList[38][9, 7] = formList[38][0, 7] + formList[38][1, 7] + formList[38][2, 7] + formList[38][3, 7] + formList[38][4, 7] + formList[38][5, 7] + formList[38][6, 7] + formList[38][7, 7] + formList[38][8, 7]; 
            formList[38][9, 8] = formList[38][0, 8] + formList[38][1, 8] + formList[38][2, 8] + formList[38][3, 8] + formList[38][4, 8] + formList[38][5, 8] + formList[38][6, 8] + formList[38][7, 8] + formList[38][8, 8]; 
            formList[38][9, 9] = formList[38][0, 9] + formList[38][1, 9] + formList[38][2, 9] + formList[38][3, 9] + formList[38][4, 9] + formList[38][5, 9] + formList[38][6, 9] + formList[38][7, 9] + formList[38][8, 9]; 
            formList[38][9, 10] = formList[38][0, 10] + formList[38][1, 10] + formList[38][2, 10] + formList[38][3, 10] + formList[38][4, 10] + formList[38][5, 10] + formList[38][6, 10] + formList[38][7, 10] + formList[38][8, 10]; 
            formList[38][9, 11] = formList[38][0, 11] + formList[38][1, 11] + formList[38][2, 11] + formList[38][3, 11] + formList[38][4, 11] + formList[38][5, 11] + formList[38][6, 11] + formList[38][7, 11] + formList[38][8, 11]; 
            formList[38][9, 12] = formList[38][0, 12] + formList[38][1, 12] + formList[38][2, 12] + formList[38][3, 12] + formList[38][4, 12] + formList[38][5, 12] + formList[38][6, 12] + formList[38][7, 12] + formList[38][8, 12]; 
            formList[38][9, 13] = formList[38][0, 13] + formList[38][1, 13] + formList[38][2, 13] + formList[38][3, 13] + formList[38][4, 13] + formList[38][5, 13] + formList[38][6, 13] + formList[38][7, 13] + formList[38][8, 13]; 
            formList[38][9, 14] = formList[38][0, 14] + formList[38][1, 14] + formList[38][2, 14] + formList[38][3, 14] + formList[38][4, 14] + formList[38][5, 14] + formList[38][6, 14] + formList[38][7, 14] + formList[38][8, 14]; 
            formList[38][9, 15] = formList[38][0, 15] + formList[38][1, 15] + formList[38][2, 15] + formList[38][3, 15] + formList[38][4, 15] + formList[38][5, 15] + formList[38][6, 15] + formList[38][7, 15] + formList[38][8, 15]; 
            formList[38][9, 16] = formList[38][0, 16] + formList[38][1, 16] + formList[38][2, 16] + formList[38][3, 16] + formList[38][4, 16] + formList[38][5, 16] + formList[38][6, 16] + formList[38][7, 16] + formList[38][8, 16]; 
        }
        /// <summary>
        /// 附表1
        /// </summary>
        public void CalForm_40()
        {
            // In formList[39], detail rows 0 to 8 get column 4 = column 1 + column 2 - column 3.
            // Example: 100 + 20 - 15 gives 105. Column 0 is neither computed nor totalled anywhere
            // in this method.
            formList[39][0, 4] = formList[39][0, 1] + formList[39][0, 2] - formList[39][0, 3]; 
            formList[39][1, 4] = formList[39][1, 1] + formList[39][1, 2] - formList[39][1, 3]; 
            formList[39][2, 4] = formList[39][2, 1] + formList[39][2, 2] - formList[39][2, 3]; 
            formList[39][3, 4] = formList[39][3, 1] + formList[39][3, 2] - formList[39][3, 3]; 
            formList[39][4, 4] = formList[39][4, 1] + formList[39][4, 2] - formList[39][4, 3]; 
            formList[39][5, 4] = formList[39][5, 1] + formList[39][5, 2] - formList[39][5, 3]; 
            formList[39][6, 4] = formList[39][6, 1] + formList[39][6, 2] - formList[39][6, 3]; 
            formList[39][7, 4] = formList[39][7, 1] + formList[39][7, 2] - formList[39][7, 3]; 
            formList[39][8, 4] = formList[39][8, 1] + formList[39][8, 2] - formList[39][8, 3]; 
                        
            // Column 10 of each detail row is the sum of columns 5 to 9. Columns 11 and 12 are
            // left as entered and only reach the row 9 totals.
            formList[39][0, 10] = formList[39][0, 5] + formList[39][0, 6] + formList[39][0, 7] + formList[39][0, 8] + formList[39][0, 9]; 
            formList[39][1, 10] = formList[39][1, 5] + formList[39][1, 6] + formList[39][1, 7] + formList[39][1, 8] + formList[39][1, 9]; 
            formList[39][2, 10] = formList[39][2, 5] + formList[39][2, 6] + formList[39][2, 7] + formList[39][2, 8] + formList[39][2, 9]; 
            formList[39][3, 10] = formList[39][3, 5] + formList[39][3, 6] + formList[39][3, 7] + formList[39][3, 8] + formList[39][3, 9]; 
            formList[39][4, 10] = formList[39][4, 5] + formList[39][4, 6] + formList[39][4, 7] + formList[39][4, 8] + formList[39][4, 9]; 
            formList[39][5, 10] = formList[39][5, 5] + formList[39][5, 6] + formList[39][5, 7] + formList[39][5, 8] + formList[39][5, 9]; 
            formList[39][6, 10] = formList[39][6, 5] + formList[39][6, 6] + formList[39][6, 7] + formList[39][6, 8] + formList[39][6, 9]; 
            formList[39][7, 10] = formList[39][7, 5] + formList[39][7, 6] + formList[39][7, 7] + formList[39][7, 8] + formList[39][7, 9]; 
            formList[39][8, 10] = formList[39][8, 5] + formList[39][8, 6] + formList[39][8, 7] + formList[39][8, 8] + formList[39][8, 9]; 
                        
            // Column 18 of each detail row sums columns 13 to 17, in the same way as column 10
            // sums the block before it.
            formList[39][0, 18] = formList[39][0, 13] + formList[39][0, 14] + formList[39][0, 15] + formList[39][0, 16] + formList[39][0, 17]; 
            formList[39][1, 18] = formList[39][1, 13] + formList[39][1, 14] + formList[39][1, 15] + formList[39][1, 16] + formList[39][1, 17]; 
            formList[39][2, 18] = formList[39][2, 13] + formList[39][2, 14] + formList[39][2, 15] + formList[39][2, 16] + formList[39][2, 17]; 
            formList[39][3, 18] = formList[39][3, 13] + formList[39][3, 14] + formList[39][3, 15] + formList[39][3, 16] + formList[39][3, 17]; 
            formList[39][4, 18] = formList[39][4, 13] + formList[39][4, 14] + formList[39][4, 15] + formList[39][4, 16] + formList[39][4, 17]; 
            formList[39][5, 18] = formList[39][5, 13] + formList[39][5, 14] + formList[39][5, 15] + formList[39][5, 16] + formList[39][5, 17]; 
            formList[39][6, 18] = formList[39][6, 13] + formList[39][6, 14] + formList[39][6, 15] + formList[39][6, 16] + formList[39][6, 17]; 
            formList[39][7, 18] = formList[39][7, 13] + formList[39][7, 14] + formList[39][7, 15] + formList[39][7, 16] + formList[39][7, 17]; 
            formList[39][8, 18] = formList[39][8, 13] + formList[39][8, 14] + formList[39][8, 15] + formList[39][8, 16] + formList[39][8, 17]; 
                        
            // Row 9 totals rows 0 to 8 for columns 1 to 18. It comes after the three derived
            // columns above are filled, so the derived totals reflect the new row values. Row 9
            // column 0 is not written here and keeps whatever it already held.
            formList[39][9, 1] = formList[39][0, 1] + formList[39][1, 1] + formList[39][2, 1] + formList[39][3, 1] + formList[39][4, 1] + formList[39][5, 1] + formList[39][6, 1] + formList[39][7, 1] + formList[39][8, 1]; 
            formList[39][9, 2] = formList[39][0, 2] + formList[39][1, 2] + formList[39][2, 2] + formList[39][3, 2] + formList[39][4, 2] + formList[39][5, 2] + formList[39][6, 2] + formList[39][7, 2] + formList[39][8, 2]; 
            formList[39][9, 3] = formList[39][0, 3] + formList[39][1, 3] + formList[39][2, 3] + formList[39][3, 3] + formList[39][4, 3] + formList[39][5, 3] + formList[39][6, 3] + formList[39][7, 3] + formList[39][8, 3]; 
            formList[39][9, 4] = formList[39][0, 4] + formList[39][1, 4] + formList[39][2, 4] + formList[39][3, 4] + formList[39][4, 4] + formList[39][5, 4] + formList[39][6, 4] + formList[39][7, 4] + formList[39][8, 4]; 
            formList[39][9, 5] = formList[39][0, 5] + formList[39][1, 5] + formList[39][2, 5] + formList[39][3, 5] + formList[39][4, 5] + formList[39][5, 5] + formList[39][6, 5] + formList[39][7, 5] + formList[39][8, 5]; 
            formList[39][9, 6] = formList[39][0, 6] + formList[39][1, 6] + formList[39][2, 6] + formList[39][3, 6] + formList[39][4, 6] + formList[39][5, 6] + formList[39][6, 6] + formList[39][7, 6] + formList[39][8, 6]; 
            formList[39][9, 7] = formList[39][0, 7] + formList[39][1, 7] + formList[39][2, 7] + formList[39][3, 7] + formList[39][4, 7] + formList[39][5, 7] + formList[39][6, 7] + formList[39][7, 7] + formList[39][8, 7]; 
            formList[39][9, 8] = formList[39][0, 8] + formList[39][1, 8] + formList[39][2, 8] + formList[39][3, 8] + formList[39][4, 8] + formList[39][5, 8] + formList[39][6, 8] + formList[39][7, 8] + formList[39][8, 8]; 
            formList[39][9, 9] = formList[39][0, 9] + formList[39][1, 9] + formList[39][2, 9] + formList[39][3, 9] + formList[39][4, 9] + formList[39][5, 9] + formList[39][6, 9] + formList[39][7, 9] + formList[39][8, 9]; 
            formList[39][9, 10] = formList[39][0, 10] + formList[39][1, 10] + formList[39][2, 10] + formList[39][3, 10] + formList[39][4, 10] + formList[39][5, 10] + formList[39][6, 10] + formList[39][7, 10] + formList[39][8, 10]; 
            formList[39][9, 11] = formList[39][0, 11] + formList[39][1, 11] + formList[39][2, 11] + formList[39][3, 11] + formList[39][4, 11] + formList[39][5, 11] + formList[39][6, 11] + formList[39][7, 11] + formList[39][8, 11]; 
            formList[39][9, 12] = formList[39][0, 12] + formList[39][1, 12] + formList[39][2, 12] + formList[39][3, 12] + formList[39][4, 12] + formList[39][5, 12] + formList[39][6, 12] + formList[39][7, 12] + formList[39][8, 12]; 
            formList[39][9, 13] = formList[39][0, 13] + formList[39][1, 13] + formList[39][2, 13] + formList[39][3, 13] + formList[39][4, 13] + formList[39][5, 13] + formList[39][6, 13] + formList[39][7, 13] + formList[39][8, 13]; 
            formList[39][9, 14] = formList[39][0, 14] + formList[39][1, 14] + formList[39][2, 14] + formList[39][3, 14] + formList[39][4, 14] + formList[39][5, 14] + formList[39][6, 14] + formList[39][7, 14] + formList[39][8, 14]; 
            formList[39][9, 15] = formList[39][0, 15] + formList[39][1, 15] + formList[39][2, 15] + formList[39][3, 15] + formList[39][4, 15] + formList[39][5, 15] + formList[39][6, 15] + formList[39][7, 15] + formList[39][8, 15]; 
            formList[39][9, 16] = formList[39][0, 16] + formList[39][1, 16] + formList[39][2, 16] + formList[39][3, 16] + formList[39][4, 16] + formList[39][5, 16] + formList[39][6, 16] + formList[39][7, 16] + formList[39][8, 16]; 
            formList[39][9, 17] = formList[39][0, 17] + formList[39][1, 17] + formList[39][2, 17] + formList[39][3, 17] + formList[39][4, 17] + formList[39][5, 17] + formList[39][6, 17] + formList[39][7, 17] + formList[39][8, 17]; 
            formList[39][9, 18] = formList[39][0, 18] + formList[39][1, 18] + formList[39][2, 18] + formList[39][3, 18] + formList[39][4, 18] + formList[39][5, 18] + formList[39][6, 18] + formList[39][7, 18] + formList[39][8, 18]; 
        }
        /// <summary>
        /// 表3(A类)
        /// </summary>
        public void CalForm_19()
        { 
            // formList[18] is laid out in groups: row 0 is the subtotal of rows 1 to 6, row 7 of
            // rows 8 and 9, row 10 of rows 11 to 17, and row 18 of rows 19 to 23. Rows 24 and 25
            // stand alone, and row 26 is the grand total. Here row 0 receives the sum of rows 1 to
            // 6 for columns 0 to 5; columns 6 and 8 are handled separately below.
            formList[18][0, 0] = formList[18][1, 0] + formList[18][2, 0] + formList[18][3, 0] + formList[18][4, 0] + formList[18][5, 0] + formList[18][6, 0]; 
            formList[18][0, 1] = formList[18][1, 1] + formList[18][2, 1] + formList[18][3, 1] + formList[18][4, 1] + formList[18][5, 1] + formList[18][6, 1]; 
            formList[18][0, 2] = formList[18][1, 2] + formList[18][2, 2] + formList[18][3, 2] + formList[18][4, 2] + formList[18][5, 2] + formList[18][6, 2]; 
            formList[18][0, 3] = formList[18][1, 3] + formList[18][2, 3] + formList[18][3, 3] + formList[18][4, 3] + formList[18][5, 3] + formList[18][6, 3]; 
            formList[18][0, 4] = formList[18][1, 4] + formList[18][2, 4] + formList[18][3, 4] + formList[18][4, 4] + formList[18][5, 4] + formList[18][6, 4]; 
            formList[18][0, 5] = formList[18][1, 5] + formList[18][2, 5] + formList[18][3, 5] + formList[18][4, 5] + formList[18][5, 5] + formList[18][6, 5]; 
            // Column 7 of row 0 is summed the same way, skipping column 6, which is filled by the
            // copies that follow.
            formList[18][0, 7] = formList[18][1, 7] + formList[18][2, 7] + formList[18][3, 7] + formList[18][4, 7] + formList[18][5, 7] + formList[18][6, 7]; 
            // Column 6 of rows 0 to 6 is not summed but copied from row 0 of the element at
            // position 19 of formList, fetched with LINQ ElementAt. Row 0 takes its column 15, and
            // rows 1 to 6 take its columns 1, 3, 5, 7, 9 and 11 in turn. The copies reflect
            // whatever that table holds when this runs.
            formList[18][0, 6] = formList.ElementAt(19)[0, 15];
            formList[18][1, 6] = formList.ElementAt(19)[0, 1];
            formList[18][2, 6] = formList.ElementAt(19)[0, 3];
            formList[18][3, 6] = formList.ElementAt(19)[0, 5];
            formList[18][4, 6] = formList.ElementAt(19)[0, 7];
            formList[18][5, 6] = formList.ElementAt(19)[0, 9];
            formList[18][6, 6] = formList.ElementAt(19)[0, 11];
            // For rows 1 to 6, column 8 is column 1 minus columns 4 and 5. Example: column 1 =
            // 100, column 4 = 30 and column 5 = 20 give column 8 = 50.
            formList[18][1, 8] = formList[18][1, 1] - formList[18][1, 4] - formList[18][1, 5]; 
            formList[18][2, 8] = formList[18][2, 1] - formList[18][2, 4] - formList[18][2, 5]; 
            formList[18][3, 8] = formList[18][3, 1] - formList[18][3, 4] - formList[18][3, 5]; 
            formList[18][4, 8] = formList[18][4, 1] - formList[18][4, 4] - formList[18][4, 5]; 
            formList[18][5, 8] = formList[18][5, 1] - formList[18][5, 4] - formList[18][5, 5]; 
            formList[18][6, 8] = formList[18][6, 1] - formList[18][6, 4] - formList[18][6, 5];
            // Row 0 column 8 is the sum of the column 8 values just computed, so it must come
            // after them. Because rows 1 to 6 were summed into row 0 above, it also equals row 0's
            // column 1 minus its columns 4 and 5.
            formList[18][0, 8] = formList[18][1, 8] + formList[18][2, 8] + formList[18][3, 8] + formList[18][4, 8] + formList[18][5, 8] + formList[18][6, 8];
            // Row 7 is the subtotal of rows 8 and 9 for columns 0 to 5 and 7. Column 6 of rows 7
            // to 9 is not written in this method.
            formList[18][7, 0] = formList[18][8, 0] + formList[18][9, 0]; 
            formList[18][7, 1] = formList[18][8, 1] + formList[18][9, 1]; 
            formList[18][7, 2] = formList[18][8, 2] + formList[18][9, 2]; 
            formList[18][7, 3] = formList[18][8, 3] + formList[18][9, 3]; 
            formList[18][7, 4] = formList[18][8, 4] + formList[18][9, 4]; 
            formList[18][7, 5] = formList[18][8, 5] + formList[18][9, 5]; 
            formList[18][7, 7] = formList[18][8, 7] + formList[18][9, 7]; 
            // Rows 8 and 9 use the same column 8 rule as rows 1 to 6, column 1 minus columns 4 and
            // 5, and row 7 column 8 is added from them afterwards.
            formList[18][8, 8] = formList[18][8, 1] - formList[18][8, 4] - formList[18][8, 5]; 
            formList[18][9, 8] = formList[18][9, 1] - formList[18][9, 4] - formList[18][9, 5]; 
            formList[18][7, 8] = formList[18][8, 8] + formList[18][9, 8]; 
            // Row 10 is the subtotal of rows 11 to 17, but only for columns 0 to 4 and 7. Columns
            // 5 and 6 of row 10 are not written here.
            formList[18][10, 0] = formList[18][11, 0] + formList[18][12, 0] + formList[18][13, 0] + formList[18][14, 0] + formList[18][15, 0] + formList[18][16, 0] + formList[18][17, 0]; 
            formList[18][10, 1] = formList[18][11, 1] + formList[18][12, 1] + formList[18][13, 1] + formList[18][14, 1] + formList[18][15, 1] + formList[18][16, 1] + formList[18][17, 1]; 
            formList[18][10, 2] = formList[18][11, 2] + formList[18][12, 2] + formList[18][13, 2] + formList[18][14, 2] + formList[18][15, 2] + formList[18][16, 2] + formList[18][17, 2]; 
            formList[18][10, 3] = formList[18][11, 3] + formList[18][12, 3] + formList[18][13, 3] + formList[18][14, 3] + formList[18][15, 3] + formList[18][16, 3] + formList[18][17, 3]; 
            formList[18][10, 4] = formList[18][11, 4] + formList[18][12, 4] + formList[18][13, 4] + formList[18][14, 4] + formList[18][15, 4] + formList[18][16, 4] + formList[18][17, 4]; 
            formList[18][10, 7] = formList[18][11, 7] + formList[18][12, 7] + formList[18][13, 7] + formList[18][14, 7] + formList[18][15, 7] + formList[18][16, 7] + formList[18][17, 7]; 
            // In rows 11 to 17, column 8 drops the column 5 term and is just column 1 minus column
            // 4. Example: column 1 = 100 and column 4 = 30 give 70, even if column 5 holds a
            // value.
            formList[18][11, 8] = formList[18][11, 1] - formList[18][11, 4]; 
            formList[18][12, 8] = formList[18][12, 1] - formList[18][12, 4]; 
            formList[18][13, 8] = formList[18][13, 1] - formList[18][13, 4]; 
            formList[18][14, 8] = formList[18][14, 1] - formList[18][14, 4]; 
            formList[18][15, 8] = formList[18][15, 1] - formList[18][15, 4]; 
            formList[18][16, 8] = formList[18][16, 1] - formList[18][16, 4]; 
            formList[18][17, 8] = formList[18][17, 1] - formList[18][17, 4]; 
            // Row 10 column 8 adds the seven column 8 values above, so it must follow them.
            formList[18][10, 8] = formList[18][11, 8] + formList[18][12, 8] + formList[18][13, 8] + formList[18][14, 8] + formList[18][15, 8] + formList[18][16, 8] + formList[18][17, 8]; 
            // Row 18 is the subtotal of rows 19 to 23 for columns 0 to 4 and 7. As with row 10,
            // columns 5 and 6 are left unwritten.
            formList[18][18, 0] = formList[18][19, 0] + formList[18][20, 0] + formList[18][21, 0] + formList[18][22, 0] + formList[18][23, 0]; 
            formList[18][18, 1] = formList[18][19, 1] + formList[18][20, 1] + formList[18][21, 1] + formList[18][22, 1] + formList[18][23, 1]; 
            formList[18][18, 2] = formList[18][19, 2] + formList[18][20, 2] + formList[18][21, 2] + formList[18][22, 2] + formList[18][23, 2]; 
            formList[18][18, 3] = formList[18][19, 3] + formList[18][20, 3] + formList[18][21, 3] + formList[18][22, 3] + formList[18][23, 3]; 
            formList[18][18, 4] = formList[18][19, 4] + formList[18][20, 4] + formList[18][21, 4] + formList[18][22, 4] + formList[18][23, 4]; 
            formList[18][18, 7] = formList[18][19, 7] + formList[18][20, 7] + formList[18][21, 7] + formList[18][22, 7] + formList[18][23, 7]; 
            // Rows 19 to 25 all use column 8 = column 1 - column 4. This covers the rows under row
            // 18 and also the standalone rows 24 and 25.
            formList[18][19, 8] = formList[18][19, 1] - formList[18][19, 4]; 
            formList[18][20, 8] = formList[18][20, 1] - formList[18][20, 4]; 
            formList[18][21, 8] = formList[18][21, 1] - formList[18][21, 4]; 
            formList[18][22, 8] = formList[18][22, 1] - formList[18][22, 4]; 
            formList[18][23, 8] = formList[18][23, 1] - formList[18][23, 4]; 
            formList[18][24, 8] = formList[18][24, 1] - formList[18][24, 4]; 
            formList[18][25, 8] = formList[18][25, 1] - formList[18][25, 4]; 
            // Row 18 column 8 sums rows 19 to 23 only, so rows 24 and 25 stay outside this
            // subtotal and enter the grand total separately.
            formList[18][18, 8] = formList[18][19, 8] + formList[18][20, 8] + formList[18][21, 8] + formList[18][22, 8] + formList[18][23, 8];
            // Row 26 is the grand total. For each column 0 to 8 it adds the subtotal rows 0, 7, 10
            // and 18 and the standalone rows 24 and 25, so it must run after every group above.
            // Cells this method does not write, such as column 5 of rows 10 and 18, contribute
            // whatever they already hold.
            formList[18][26, 0] = formList[18][0, 0] + formList[18][7, 0] + formList[18][10, 0] + formList[18][18, 0] + formList[18][24, 0] + formList[18][25, 0]; 
            formList[18][26, 1] = formList[18][0, 1] + formList[18][7, 1] + formList[18][10, 1] + formList[18][18, 1] + formList[18][24, 1] + formList[18][25, 1]; 
            formList[18][26, 2] = formList[18][0, 2] + formList[18][7, 2] + formList[18][10, 2] + formList[18][18, 2] + formList[18][24, 2] + formList[18][25, 2]; 
            formList[18][26, 3] = formList[18][0, 3] + formList[18][7, 3] + formList[18][10, 3] + formList[18][18, 3] + formList[18][24, 3] + formList[18][25, 3]; 
            formList[18][26, 4] = formList[18][0, 4] + formList[18][7, 4] + formList[18][10, 4] + formList[18][18, 4] + formList[18][24, 4] + formList[18][25, 4]; 
            formList[18][26, 5] = formList[18][0, 5] + formList[18][7, 5] + formList[18][10, 5] + formList[18][18, 5] + formList[18][24, 5] + formList[18][25, 5]; 
            // Column 6 of the grand total adds row 0's copied value to rows 7, 10, 18, 24 and 25.
            // The column 6 cells of those rows are not set in this method.
            formList[18][26, 6] = formList[18][0, 6] + formList[18][7, 6] + formList[18][10, 6] + formList[18][18, 6] + formList[18][24, 6] + formList[18][25, 6]; 
            formList[18][26, 7] = formList[18][0, 7] + formList[18][7, 7] + formList[18][10, 7] + formList[18][18, 7] + formList[18][24, 7] + formList[18][25, 7]; 
            // Example for column 8: subtotals of 50, 20, 70 and 40, with rows 24 and 25 at 5 and
            // 15, give row 26 column 8 = 200.
            formList[18][26, 8] = formList[18][0, 8] + formList[18][7, 8] + formList[18][10, 8] + formList[18][18, 8] + formList[18][24, 8] + formList[18][25, 8];
        }
        /// <summary>
        /// 表3(B类)
        /// </summary>
        public void CalForm_21()
        { 
                       
            // In formList[20], row 0 is the subtotal of detail rows 1 to 7 for columns 0 and 1.
            formList[20][0, 0] = formList[20][1, 0] + formList[20][2, 0] + formList[20][3, 0] + formList[20][4, 0] + formList[20][5, 0] + formList[20][6, 0] + formList[20][7, 0]; 
            formList[20][0, 1] = formList[20][1, 1] + formList[20][2, 1] + formList[20][3, 1] + formList[20][4, 1] + formList[20][5, 1] + formList[20][6, 1] + formList[20][7, 1]; 
            // Column 2 of rows 0 to 7 is column 0 minus column 1. Row 0 is done right after its
            // columns 0 and 1 are summed, so it uses the new subtotals. Example: 500 - 200 gives
            // 300.
            formList[20][0, 2] = formList[20][0, 0] - formList[20][0, 1]; 
            formList[20][1, 2] = formList[20][1, 0] - formList[20][1, 1]; 
            formList[20][2, 2] = formList[20][2, 0] - formList[20][2, 1]; 
            formList[20][3, 2] = formList[20][3, 0] - formList[20][3, 1]; 
            formList[20][4, 2] = formList[20][4, 0] - formList[20][4, 1]; 
            formList[20][5, 2] = formList[20][5, 0] - formList[20][5, 1]; 
            formList[20][6, 2] = formList[20][6, 0] - formList[20][6, 1]; 
            formList[20][7, 2] = formList[20][7, 0] - formList[20][7, 1];

            // Rows 8 to 12 are copied from formList[21] rather than computed here. Column 0 comes
            // from column 0 of its rows 19, 0, 5, 10 and 15, in that order. These copies take
            // whatever formList[21] holds when this method runs.
            formList[20][8, 0] = formList[21][19, 0];
            formList[20][9, 0] = formList[21][0, 0];
            formList[20][10, 0] = formList[21][5, 0];
            formList[20][11, 0] = formList[21][10, 0];
            formList[20][12, 0] = formList[21][15, 0];
            // Column 1 of rows 8 to 12 comes from column 4 of the same formList[21] rows: 19, 0,
            // 5, 10 and 15.
            formList[20][8, 1] = formList[21][19, 4];
            formList[20][9, 1] = formList[21][0, 4];
            formList[20][10, 1] = formList[21][5, 4];
            formList[20][11, 1] = formList[21][10, 4];
            formList[20][12, 1] = formList[21][15, 4];
            // Column 2 of rows 8 to 12 comes from column 5 of those rows. It is not recomputed as
            // column 0 minus column 1, the way rows 0 to 7 are.
            formList[20][8, 2] = formList[21][19, 5];
            formList[20][9, 2] = formList[21][0, 5];
            formList[20][10, 2] = formList[21][5, 5];
            formList[20][11, 2] = formList[21][10, 5];
            formList[20][12, 2] = formList[21][15, 5];

            // Row 13 adds row 0 and row 8 for columns 0 to 2; rows 9 to 12 are not included. It
            // must follow both the row 0 subtotals and the copies above. Example: row 0 column 2 =
            // 300 and row 8 column 2 = 40 give 340.
            formList[20][13, 0] = formList[20][0, 0] + formList[20][8, 0];
            formList[20][13, 1] = formList[20][0, 1] + formList[20][8, 1];
            formList[20][13, 2] = formList[20][0, 2] + formList[20][8, 2];
        }

    }
}
