/*
 * Recomputes, in place, the derived cells of the grids held in formList, each addressed as [row,
 * column] with decimal values, where rows 0 to 8 are detail rows and row 9 holds column totals.
 * Grid 40 gets its row sums, pairwise differences and row-9 totals first. Then grid 37 is filled
 * from grid 40's column 12, grid 38's columns 11, 12 and 16 and grid 39's columns 3 and 12, and
 * its own derived columns are worked out. Last, grid 37's columns 8 and 10 feed back into grid
 * 40's column 17 and its final sums. The stages must run in this order because each reads cells
 * the one before it writes.
 */
using System.Linq;

namespace ValdaTor
{
    public partial class DataEntryCal
    {
         #region 弃土及超填量点计算

         /// <summary>
         /// Takes no arguments and returns nothing: every result is written into the shared
         /// formList grids, and grids 38 and 39 are only read. Cells that are only read here (grid
         /// 37 columns 4, 6, 9 and 13 to 15, and grid 40 columns 1 to 5 and 7 to 11) must already
         /// hold their entered values before the call. Rerunning the method on unchanged inputs
         /// gives the same outputs, because no cell it writes is read before being overwritten in
         /// the same call.
         /// </summary>
         public void CalForm_41()
         {
             #region 土石方数量统计表
           
            // Column 6 of each detail row is the sum of columns 1 to 5, so 10, 20, 30, 40 and 50
            // give 150. This has to be done before the row-9 totals below, which sum column 6 down
            // the rows.
            formList[40][0, 6] = formList[40][0, 1] + formList[40][0, 2] + formList[40][0, 3] + formList[40][0, 4] + formList[40][0, 5]; //Line23
            formList[40][1, 6] = formList[40][1, 1] + formList[40][1, 2] + formList[40][1, 3] + formList[40][1, 4] + formList[40][1, 5]; //Line23
            formList[40][2, 6] = formList[40][2, 1] + formList[40][2, 2] + formList[40][2, 3] + formList[40][2, 4] + formList[40][2, 5]; //Line23
            formList[40][3, 6] = formList[40][3, 1] + formList[40][3, 2] + formList[40][3, 3] + formList[40][3, 4] + formList[40][3, 5]; //Line23
            formList[40][4, 6] = formList[40][4, 1] + formList[40][4, 2] + formList[40][4, 3] + formList[40][4, 4] + formList[40][4, 5]; //Line23
            formList[40][5, 6] = formList[40][5, 1] + formList[40][5, 2] + formList[40][5, 3] + formList[40][5, 4] + formList[40][5, 5]; //Line23
            formList[40][6, 6] = formList[40][6, 1] + formList[40][6, 2] + formList[40][6, 3] + formList[40][6, 4] + formList[40][6, 5]; //Line23
            formList[40][7, 6] = formList[40][7, 1] + formList[40][7, 2] + formList[40][7, 3] + formList[40][7, 4] + formList[40][7, 5]; //Line23
            formList[40][8, 6] = formList[40][8, 1] + formList[40][8, 2] + formList[40][8, 3] + formList[40][8, 4] + formList[40][8, 5]; //Line23
           
            // Column 12 is the second block's row total: columns 7 to 11 added together. Grid 37
            // later copies this column, so it must be computed before the section that fills grid
            // 37.
            formList[40][0, 12] = formList[40][0, 7] + formList[40][0, 8] + formList[40][0, 9] + formList[40][0, 10] + formList[40][0, 11];//Line43
            formList[40][1, 12] = formList[40][1, 7] + formList[40][1, 8] + formList[40][1, 9] + formList[40][1, 10] + formList[40][1, 11];//Line43
            formList[40][2, 12] = formList[40][2, 7] + formList[40][2, 8] + formList[40][2, 9] + formList[40][2, 10] + formList[40][2, 11];//Line43
            formList[40][3, 12] = formList[40][3, 7] + formList[40][3, 8] + formList[40][3, 9] + formList[40][3, 10] + formList[40][3, 11];//Line43
            formList[40][4, 12] = formList[40][4, 7] + formList[40][4, 8] + formList[40][4, 9] + formList[40][4, 10] + formList[40][4, 11];//Line43
            formList[40][5, 12] = formList[40][5, 7] + formList[40][5, 8] + formList[40][5, 9] + formList[40][5, 10] + formList[40][5, 11];//Line43
            formList[40][6, 12] = formList[40][6, 7] + formList[40][6, 8] + formList[40][6, 9] + formList[40][6, 10] + formList[40][6, 11];//Line43
            formList[40][7, 12] = formList[40][7, 7] + formList[40][7, 8] + formList[40][7, 9] + formList[40][7, 10] + formList[40][7, 11];//Line43
            formList[40][8, 12] = formList[40][8, 7] + formList[40][8, 8] + formList[40][8, 9] + formList[40][8, 10] + formList[40][8, 11];//Line43

            // Columns 13 to 16 pair the first block with the second block shifted by six: 2 minus
            // 8, 3 minus 9, 4 minus 10 and 5 minus 11. Columns 1 and 7 have no difference column.
            // The result is not clamped, so column 2 = 50 and column 8 = 80 give -30, unlike
            // column 17 further down, which never goes below zero.
            formList[40][0, 13] = formList[40][0, 2] - formList[40][0, 8];//Line45
            formList[40][1, 13] = formList[40][1, 2] - formList[40][1, 8];//Line45
            formList[40][2, 13] = formList[40][2, 2] - formList[40][2, 8];//Line45
            formList[40][3, 13] = formList[40][3, 2] - formList[40][3, 8];//Line45
            formList[40][4, 13] = formList[40][4, 2] - formList[40][4, 8];//Line45
            formList[40][5, 13] = formList[40][5, 2] - formList[40][5, 8];//Line45
            formList[40][6, 13] = formList[40][6, 2] - formList[40][6, 8];//Line45
            formList[40][7, 13] = formList[40][7, 2] - formList[40][7, 8];//Line45
            formList[40][8, 13] = formList[40][8, 2] - formList[40][8, 8];//Line45

            // Same pairing one column along: column 14 is column 3 less column 9, and it may be
            // negative.
            formList[40][0, 14] = formList[40][0, 3] - formList[40][0, 9];//Line46
            formList[40][1, 14] = formList[40][1, 3] - formList[40][1, 9];//Line46
            formList[40][2, 14] = formList[40][2, 3] - formList[40][2, 9];//Line46
            formList[40][3, 14] = formList[40][3, 3] - formList[40][3, 9];//Line46
            formList[40][4, 14] = formList[40][4, 3] - formList[40][4, 9];//Line46
            formList[40][5, 14] = formList[40][5, 3] - formList[40][5, 9];//Line46
            formList[40][6, 14] = formList[40][6, 3] - formList[40][6, 9];//Line46
            formList[40][7, 14] = formList[40][7, 3] - formList[40][7, 9];//Line46
            formList[40][8, 14] = formList[40][8, 3] - formList[40][8, 9];//Line46

            // Column 15 is column 4 less column 10, with no lower bound.
            formList[40][0, 15] = formList[40][0, 4] - formList[40][0, 10];//Line47
            formList[40][1, 15] = formList[40][1, 4] - formList[40][1, 10];//Line47
            formList[40][2, 15] = formList[40][2, 4] - formList[40][2, 10];//Line47
            formList[40][3, 15] = formList[40][3, 4] - formList[40][3, 10];//Line47
            formList[40][4, 15] = formList[40][4, 4] - formList[40][4, 10];//Line47
            formList[40][5, 15] = formList[40][5, 4] - formList[40][5, 10];//Line47
            formList[40][6, 15] = formList[40][6, 4] - formList[40][6, 10];//Line47
            formList[40][7, 15] = formList[40][7, 4] - formList[40][7, 10];//Line47
            formList[40][8, 15] = formList[40][8, 4] - formList[40][8, 10];//Line47

            // Column 16 is column 5 less column 11. Together with columns 13 to 15 it is later
            // added into column 18.
            formList[40][0, 16] = formList[40][0, 5] - formList[40][0, 11];//Line48
            formList[40][1, 16] = formList[40][1, 5] - formList[40][1, 11];//Line48
            formList[40][2, 16] = formList[40][2, 5] - formList[40][2, 11];//Line48
            formList[40][3, 16] = formList[40][3, 5] - formList[40][3, 11];//Line48
            formList[40][4, 16] = formList[40][4, 5] - formList[40][4, 11];//Line48
            formList[40][5, 16] = formList[40][5, 5] - formList[40][5, 11];//Line48
            formList[40][6, 16] = formList[40][6, 5] - formList[40][6, 11];//Line48
            formList[40][7, 16] = formList[40][7, 5] - formList[40][7, 11];//Line48
            formList[40][8, 16] = formList[40][8, 5] - formList[40][8, 11];//Line48

            // Row 9 holds the column totals of detail rows 0 to 8 for columns 1 to 16. Column 17
            // and column 18 are totalled only at the end of the method, after those columns have
            // been filled.
            formList[40][9, 1] = formList[40][0, 1] + formList[40][1, 1] + formList[40][2, 1] + formList[40][3, 1] + formList[40][4, 1] + formList[40][5, 1] + formList[40][6, 1] + formList[40][7, 1] + formList[40][8, 1];//Line 49
            formList[40][9, 2] = formList[40][0, 2] + formList[40][1, 2] + formList[40][2, 2] + formList[40][3, 2] + formList[40][4, 2] + formList[40][5, 2] + formList[40][6, 2] + formList[40][7, 2] + formList[40][8, 2];//Line 49
            formList[40][9, 3] = formList[40][0, 3] + formList[40][1, 3] + formList[40][2, 3] + formList[40][3, 3] + formList[40][4, 3] + formList[40][5, 3] + formList[40][6, 3] + formList[40][7, 3] + formList[40][8, 3];//Line 49
            formList[40][9, 4] = formList[40][0, 4] + formList[40][1, 4] + formList[40][2, 4] + formList[40][3, 4] + formList[40][4, 4] + formList[40][5, 4] + formList[40][6, 4] + formList[40][7, 4] + formList[40][8, 4];//Line 49
            formList[40][9, 5] = formList[40][0, 5] + formList[40][1, 5] + formList[40][2, 5] + formList[40][3, 5] + formList[40][4, 5] + formList[40][5, 5] + formList[40][6, 5] + formList[40][7, 5] + formList[40][8, 5];//Line 49
            // Column 6 is totalled from the per-row sums. This equals the sum of the row-9 totals
            // of columns 1 to 5 because addition can be regrouped, and decimal arithmetic raises
            // an OverflowException rather than wrapping if a sum grows too large.
            formList[40][9, 6] = formList[40][0, 6] + formList[40][1, 6] + formList[40][2, 6] + formList[40][3, 6] + formList[40][4, 6] + formList[40][5, 6] + formList[40][6, 6] + formList[40][7, 6] + formList[40][8, 6];//Line49
            formList[40][9, 7] = formList[40][0, 7] + formList[40][1, 7] + formList[40][2, 7] + formList[40][3, 7] + formList[40][4, 7] + formList[40][5, 7] + formList[40][6, 7] + formList[40][7, 7] + formList[40][8, 7];//Line49
            formList[40][9, 8] = formList[40][0, 8] + formList[40][1, 8] + formList[40][2, 8] + formList[40][3, 8] + formList[40][4, 8] + formList[40][5, 8] + formList[40][6, 8] + formList[40][7, 8] + formList[40][8, 8];//Line49
            formList[40][9, 9] = formList[40][0, 9] + formList[40][1, 9] + formList[40][2, 9] + formList[40][3, 9] + formList[40][4, 9] + formList[40][5, 9] + formList[40][6, 9] + formList[40][7, 9] + formList[40][8, 9];//Line49
            formList[40][9, 10] = formList[40][0, 10] + formList[40][1, 10] + formList[40][2, 10] + formList[40][3, 10] + formList[40][4, 10] + formList[40][5, 10] + formList[40][6, 10] + formList[40][7, 10] + formList[40][8, 10];//Line49
            formList[40][9, 11] = formList[40][0, 11] + formList[40][1, 11] + formList[40][2, 11] + formList[40][3, 11] + formList[40][4, 11] + formList[40][5, 11] + formList[40][6, 11] + formList[40][7, 11] + formList[40][8, 11];//Line 49
            // The totals of columns 12 to 16 rely on those derived columns having already been
            // filled for all nine detail rows above.
            formList[40][9, 12] = formList[40][0, 12] + formList[40][1, 12] + formList[40][2, 12] + formList[40][3, 12] + formList[40][4, 12] + formList[40][5, 12] + formList[40][6, 12] + formList[40][7, 12] + formList[40][8, 12];//Line 49
            formList[40][9, 13] = formList[40][0, 13] + formList[40][1, 13] + formList[40][2, 13] + formList[40][3, 13] + formList[40][4, 13] + formList[40][5, 13] + formList[40][6, 13] + formList[40][7, 13] + formList[40][8, 13];//Line 49
            formList[40][9, 14] = formList[40][0, 14] + formList[40][1, 14] + formList[40][2, 14] + formList[40][3, 14] + formList[40][4, 14] + formList[40][5, 14] + formList[40][6, 14] + formList[40][7, 14] + formList[40][8, 14];//Line 49
            formList[40][9, 15] = formList[40][0, 15] + formList[40][1, 15] + formList[40][2, 15] + formList[40][3, 15] + formList[40][4, 15] + formList[40][5, 15] + formList[40][6, 15] + formList[40][7, 15] + formList[40][8, 15];//Line 49
            formList[40][9, 16] = formList[40][0, 16] + formList[40][1, 16] + formList[40][2, 16] + formList[40][3, 16] + formList[40][4, 16] + formList[40][5, 16] + formList[40][6, 16] + formList[40][7, 16] + formList[40][8, 16];//Line 49
           
            #endregion

             #region 工作量计算
            
             // Copies grid 40's second-block row totals into column 12 of the grid at position 37.
             // The column-17 sum in grid 37 below reads column 12 back through formList[37], so it
             // picks up these values as long as both accessors reach the same element.
             formList.ElementAt(37)[0, 12] = formList[40][0, 12];
             formList.ElementAt(37)[1, 12] = formList[40][1, 12];
             formList.ElementAt(37)[2, 12] = formList[40][2, 12];
             formList.ElementAt(37)[3, 12] = formList[40][3, 12];
             formList.ElementAt(37)[4, 12] = formList[40][4, 12];
             formList.ElementAt(37)[5, 12] = formList[40][5, 12];
             formList.ElementAt(37)[6, 12] = formList[40][6, 12];
             formList.ElementAt(37)[7, 12] = formList[40][7, 12];
             formList.ElementAt(37)[8, 12] = formList[40][8, 12];

             // Column 0 of grid 37 is taken straight from column 12 of grid 38, row for row.
             // Nothing else in this method writes to grid 38.
             formList[37][0, 0] = formList[38][0, 12];
             formList[37][1, 0] = formList[38][1, 12];
             formList[37][2, 0] = formList[38][2, 12];
             formList[37][3, 0] = formList[38][3, 12];
             formList[37][4, 0] = formList[38][4, 12];
             formList[37][5, 0] = formList[38][5, 12];
             formList[37][6, 0] = formList[38][6, 12];
             formList[37][7, 0] = formList[38][7, 12];
             formList[37][8, 0] = formList[38][8, 12];

             // Column 1 comes from grid 38's column 16 and is the starting value for the chain of
             // differences in columns 3 and 5.
             formList[37][0, 1] = formList[38][0, 16];
             formList[37][1, 1] = formList[38][1, 16];
             formList[37][2, 1] = formList[38][2, 16];
             formList[37][3, 1] = formList[38][3, 16];
             formList[37][4, 1] = formList[38][4, 16];
             formList[37][5, 1] = formList[38][5, 16];
             formList[37][6, 1] = formList[38][6, 16];
             formList[37][7, 1] = formList[38][7, 16];
             formList[37][8, 1] = formList[38][8, 16];

             // Column 2 adds two cells of grid 39 from the same row: column 3 plus column 12. For
             // example, 40 and 15 give 55.
             formList[37][0, 2] = formList[39][0, 3] + formList[39][0, 12];
             formList[37][1, 2] = formList[39][1, 3] + formList[39][1, 12];
             formList[37][2, 2] = formList[39][2, 3] + formList[39][2, 12];
             formList[37][3, 2] = formList[39][3, 3] + formList[39][3, 12];
             formList[37][4, 2] = formList[39][4, 3] + formList[39][4, 12];
             formList[37][5, 2] = formList[39][5, 3] + formList[39][5, 12];
             formList[37][6, 2] = formList[39][6, 3] + formList[39][6, 12];
             formList[37][7, 2] = formList[39][7, 3] + formList[39][7, 12];
             formList[37][8, 2] = formList[39][8, 3] + formList[39][8, 12];

             // Column 3 is column 1 less column 2. With column 1 = 100 and column 2 = 55 it is 45,
             // and it goes negative when column 2 is the larger value.
             formList[37][0, 3] = formList[37][0, 1] - formList[37][0, 2];
             formList[37][1, 3] = formList[37][1, 1] - formList[37][1, 2];
             formList[37][2, 3] = formList[37][2, 1] - formList[37][2, 2];
             formList[37][3, 3] = formList[37][3, 1] - formList[37][3, 2];
             formList[37][4, 3] = formList[37][4, 1] - formList[37][4, 2];
             formList[37][5, 3] = formList[37][5, 1] - formList[37][5, 2];
             formList[37][6, 3] = formList[37][6, 1] - formList[37][6, 2];
             formList[37][7, 3] = formList[37][7, 1] - formList[37][7, 2];
             formList[37][8, 3] = formList[37][8, 1] - formList[37][8, 2];

             // Column 5 subtracts column 4, which this method only reads, from column 3. Column 4
             // must be set beforehand, or the value already in that cell is used.
             formList[37][0, 5] = formList[37][0, 3] - formList[37][0, 4];
             formList[37][1, 5] = formList[37][1, 3] - formList[37][1, 4];
             formList[37][2, 5] = formList[37][2, 3] - formList[37][2, 4];
             formList[37][3, 5] = formList[37][3, 3] - formList[37][3, 4];
             formList[37][4, 5] = formList[37][4, 3] - formList[37][4, 4];
             formList[37][5, 5] = formList[37][5, 3] - formList[37][5, 4];
             formList[37][6, 5] = formList[37][6, 3] - formList[37][6, 4];
             formList[37][7, 5] = formList[37][7, 3] - formList[37][7, 4];
             formList[37][8, 5] = formList[37][8, 3] - formList[37][8, 4];

             // Column 7 is the product of column 5 and column 6, for example 3 × 2.5 = 7.5. Row 9
             // later adds these products, so the column-7 total is a sum of products, not the
             // product of the column-5 and column-6 totals.
             formList[37][0, 7] = formList[37][0, 5] * formList[37][0, 6];
             formList[37][1, 7] = formList[37][1, 5] * formList[37][1, 6];
             formList[37][2, 7] = formList[37][2, 5] * formList[37][2, 6];
             formList[37][3, 7] = formList[37][3, 5] * formList[37][3, 6];
             formList[37][4, 7] = formList[37][4, 5] * formList[37][4, 6];
             formList[37][5, 7] = formList[37][5, 5] * formList[37][5, 6];
             formList[37][6, 7] = formList[37][6, 5] * formList[37][6, 6];
             formList[37][7, 7] = formList[37][7, 5] * formList[37][7, 6];
             formList[37][8, 7] = formList[37][8, 5] * formList[37][8, 6];

             // Column 8 comes from grid 38's column 11. It is compared with column 9 below and is
             // also read again by the last section to fill grid 40's column 17.
             formList[37][0, 8] = formList[38][0, 11];
             formList[37][1, 8] = formList[38][1, 11];
             formList[37][2, 8] = formList[38][2, 11];
             formList[37][3, 8] = formList[38][3, 11];
             formList[37][4, 8] = formList[38][4, 11];
             formList[37][5, 8] = formList[38][5, 11];
             formList[37][6, 8] = formList[38][6, 11];
             formList[37][7, 8] = formList[38][7, 11];
             formList[37][8, 8] = formList[38][8, 11];
            

             // Column 10 becomes the smaller of columns 8 and 9. When column 8 is greater, column
             // 9 is taken; otherwise column 8 is taken, which on a tie is the same value. For
             // example, 120 against 100 gives 100, and 80 against 100 gives 80.
             if (formList[37][0, 8] > formList[37][0, 9]) {
                 formList[37][0, 10] = formList[37][0, 9];
             } else {
                 formList[37][0, 10] = formList[37][0, 8];
             }


             // Same minimum for row 1. The nine blocks differ only in their row index, so a change
             // to the rule has to be repeated in every one of them.
             if (formList[37][1, 8] > formList[37][1, 9]) {
                 formList[37][1, 10] = formList[37][1, 9];
             } else {
                 formList[37][1, 10] = formList[37][1, 8];
             }

             if (formList[37][2, 8] > formList[37][2, 9]) {
                 formList[37][2, 10] = formList[37][2, 9];
             } else {
                 formList[37][2, 10] = formList[37][2, 8];
             }

             if (formList[37][3, 8] > formList[37][3, 9]) {
                 formList[37][3, 10] = formList[37][3, 9];
             } else {
                 formList[37][3, 10] = formList[37][3, 8];
             }

             if (formList[37][4, 8] > formList[37][4, 9]) {
                 formList[37][4, 10] = formList[37][4, 9];
             } else {
                 formList[37][4, 10] = formList[37][4, 8];
             }

             if (formList[37][5, 8] > formList[37][5, 9]) {
                 formList[37][5, 10] = formList[37][5, 9];
             } else {
                 formList[37][5, 10] = formList[37][5, 8];
             }

             if (formList[37][6, 8] > formList[37][6, 9]) {
                 formList[37][6, 10] = formList[37][6, 9];
             } else {
                 formList[37][6, 10] = formList[37][6, 8];
             }

             if (formList[37][7, 8] > formList[37][7, 9]) {
                 formList[37][7, 10] = formList[37][7, 9];
             } else {
                 formList[37][7, 10] = formList[37][7, 8];
             }

             if (formList[37][8, 8] > formList[37][8, 9]) {
                 formList[37][8, 10] = formList[37][8, 9];
             } else {
                 formList[37][8, 10] = formList[37][8, 8];
             }

             // Column 11 is column 9 less the minimum, so it is never negative. It is zero when
             // column 8 is at least column 9, and otherwise it is the shortfall: 80 against 100
             // gives 20.
             formList[37][0, 11] = formList[37][0, 9] - formList[37][0, 10];
             formList[37][1, 11] = formList[37][1, 9] - formList[37][1, 10];
             formList[37][2, 11] = formList[37][2, 9] - formList[37][2, 10];
             formList[37][3, 11] = formList[37][3, 9] - formList[37][3, 10];
             formList[37][4, 11] = formList[37][4, 9] - formList[37][4, 10];
             formList[37][5, 11] = formList[37][5, 9] - formList[37][5, 10];
             formList[37][6, 11] = formList[37][6, 9] - formList[37][6, 10];
             formList[37][7, 11] = formList[37][7, 9] - formList[37][7, 10];
             formList[37][8, 11] = formList[37][8, 9] - formList[37][8, 10];

             // Column 16 adds columns 13, 14 and 15, which are read here but never written by this
             // method.
             formList[37][0, 16] = formList[37][0, 13] + formList[37][0, 14] + formList[37][0, 15];
             formList[37][1, 16] = formList[37][1, 13] + formList[37][1, 14] + formList[37][1, 15];
             formList[37][2, 16] = formList[37][2, 13] + formList[37][2, 14] + formList[37][2, 15];
             formList[37][3, 16] = formList[37][3, 13] + formList[37][3, 14] + formList[37][3, 15];
             formList[37][4, 16] = formList[37][4, 13] + formList[37][4, 14] + formList[37][4, 15];
             formList[37][5, 16] = formList[37][5, 13] + formList[37][5, 14] + formList[37][5, 15];
             formList[37][6, 16] = formList[37][6, 13] + formList[37][6, 14] + formList[37][6, 15];
             formList[37][7, 16] = formList[37][7, 13] + formList[37][7, 14] + formList[37][7, 15];
             formList[37][8, 16] = formList[37][8, 13] + formList[37][8, 14] + formList[37][8, 15];

             // Column 17 adds the minimum in column 10, the column 12 copied from grid 40 and the
             // column 16 just computed. It therefore depends on all three earlier steps for the
             // same row.
             formList[37][0, 17] = formList[37][0, 10] + formList[37][0, 12] + formList[37][0, 16];
             formList[37][1, 17] = formList[37][1, 10] + formList[37][1, 12] + formList[37][1, 16];
             formList[37][2, 17] = formList[37][2, 10] + formList[37][2, 12] + formList[37][2, 16];
             formList[37][3, 17] = formList[37][3, 10] + formList[37][3, 12] + formList[37][3, 16];
             formList[37][4, 17] = formList[37][4, 10] + formList[37][4, 12] + formList[37][4, 16];
             formList[37][5, 17] = formList[37][5, 10] + formList[37][5, 12] + formList[37][5, 16];
             formList[37][6, 17] = formList[37][6, 10] + formList[37][6, 12] + formList[37][6, 16];
             formList[37][7, 17] = formList[37][7, 10] + formList[37][7, 12] + formList[37][7, 16];
             formList[37][8, 17] = formList[37][8, 10] + formList[37][8, 12] + formList[37][8, 16];

             // Row 9 of grid 37 totals detail rows 0 to 8 for every column from 0 to 17, including
             // the columns that only hold entered values.
             formList[37][9, 0] = formList[37][0, 0] + formList[37][1, 0] + formList[37][2, 0] + formList[37][3, 0] + formList[37][4, 0] + formList[37][5, 0] + formList[37][6, 0] + formList[37][7, 0] + formList[37][8, 0];
             
             formList[37][9, 1] = formList[37][0, 1] + formList[37][1, 1] + formList[37][2, 1] + formList[37][3, 1] + formList[37][4, 1] + formList[37][5, 1] + formList[37][6, 1] + formList[37][7, 1] + formList[37][8, 1];
             
             formList[37][9, 2] = formList[37][0, 2] + formList[37][1, 2] + formList[37][2, 2] + formList[37][3, 2] + formList[37][4, 2] + formList[37][5, 2] + formList[37][6, 2] + formList[37][7, 2] + formList[37][8, 2];
             
             formList[37][9, 3] = formList[37][0, 3] + formList[37][1, 3] + formList[37][2, 3] + formList[37][3, 3] + formList[37][4, 3] + formList[37][5, 3] + formList[37][6, 3] + formList[37][7, 3] + formList[37][8, 3];
             
             formList[37][9, 4] = formList[37][0, 4] + formList[37][1, 4] + formList[37][2, 4] + formList[37][3, 4] + formList[37][4, 4] + formList[37][5, 4] + formList[37][6, 4] + formList[37][7, 4] + formList[37][8, 4];
             
             formList[37][9, 5] = formList[37][0, 5] + formList[37][1, 5] + formList[37][2, 5] + formList[37][3, 5] + formList[37][4, 5] + formList[37][5, 5] + formList[37][6, 5] + formList[37][7, 5] + formList[37][8, 5];
             
             formList[37][9, 6] = formList[37][0, 6] + formList[37][1, 6] + formList[37][2, 6] + formList[37][3, 6] + formList[37][4, 6] + formList[37][5, 6] + formList[37][6, 6] + formList[37][7, 6] + formList[37][8, 6];
             
             // The column-7 total adds the row products. Rows with (2, 10) and (3, 10) give 50, so
             // it is not recomputed from the row-9 totals of columns 5 and 6.
             formList[37][9, 7] = formList[37][0, 7] + formList[37][1, 7] + formList[37][2, 7] + formList[37][3, 7] + formList[37][4, 7] + formList[37][5, 7] + formList[37][6, 7] + formList[37][7, 7] + formList[37][8, 7];
             
             formList[37][9, 8] = formList[37][0, 8] + formList[37][1, 8] + formList[37][2, 8] + formList[37][3, 8] + formList[37][4, 8] + formList[37][5, 8] + formList[37][6, 8] + formList[37][7, 8] + formList[37][8, 8];
             
             formList[37][9, 9] = formList[37][0, 9] + formList[37][1, 9] + formList[37][2, 9] + formList[37][3, 9] + formList[37][4, 9] + formList[37][5, 9] + formList[37][6, 9] + formList[37][7, 9] + formList[37][8, 9];
             
             // The column-10 total is a sum of per-row minimums. Rows (120, 100) and (80, 100)
             // give 180, whereas the minimum of the column totals 200 and 200 would be 200.
             formList[37][9, 10] = formList[37][0, 10] + formList[37][1, 10] + formList[37][2, 10] + formList[37][3, 10] + formList[37][4, 10] + formList[37][5, 10] + formList[37][6, 10] + formList[37][7, 10] + formList[37][8, 10];
             
             // The column-11 total adds only the non-negative shortfalls, so rows where column 8
             // exceeds column 9 add nothing.
             formList[37][9, 11] = formList[37][0, 11] + formList[37][1, 11] + formList[37][2, 11] + formList[37][3, 11] + formList[37][4, 11] + formList[37][5, 11] + formList[37][6, 11] + formList[37][7, 11] + formList[37][8, 11];
             
             formList[37][9, 12] = formList[37][0, 12] + formList[37][1, 12] + formList[37][2, 12] + formList[37][3, 12] + formList[37][4, 12] + formList[37][5, 12] + formList[37][6, 12] + formList[37][7, 12] + formList[37][8, 12];
             
             formList[37][9, 13] = formList[37][0, 13] + formList[37][1, 13] + formList[37][2, 13] + formList[37][3, 13] + formList[37][4, 13] + formList[37][5, 13] + formList[37][6, 13] + formList[37][7, 13] + formList[37][8, 13];
             
             formList[37][9, 14] = formList[37][0, 14] + formList[37][1, 14] + formList[37][2, 14] + formList[37][3, 14] + formList[37][4, 14] + formList[37][5, 14] + formList[37][6, 14] + formList[37][7, 14] + formList[37][8, 14];
             
             formList[37][9, 15] = formList[37][0, 15] + formList[37][1, 15] + formList[37][2, 15] + formList[37][3, 15] + formList[37][4, 15] + formList[37][5, 15] + formList[37][6, 15] + formList[37][7, 15] + formList[37][8, 15];
             
             formList[37][9, 16] = formList[37][0, 16] + formList[37][1, 16] + formList[37][2, 16] + formList[37][3, 16] + formList[37][4, 16] + formList[37][5, 16] + formList[37][6, 16] + formList[37][7, 16] + formList[37][8, 16];

             // This total is taken after column 17 has been filled for all nine rows, so it
             // matches the sum of the row-9 totals of columns 10, 12 and 16.
             formList[37][9, 17] = formList[37][0, 17] + formList[37][1, 17] + formList[37][2, 17] + formList[37][3, 17] + formList[37][4, 17] + formList[37][5, 17] + formList[37][6, 17] + formList[37][7, 17] + formList[37][8, 17];
            
             #endregion

             #region 计算纳税调整
           
            // Grid 40's column 17 is the excess of grid 37's column 8 over the minimum in column
            // 10, floored at zero. With column 8 = 120 and column 9 = 100 the minimum is 100, so
            // the value is 20. With 80 against 100 the difference is 0, so the else branch writes
            // 0.00m. It mirrors grid 37's column 11, which holds the opposite shortfall, and it
            // must run after column 10 has been set.
            if (formList.ElementAt(37)[0, 8] - formList.ElementAt(37)[0, 10] > 0) {
                formList[40][0, 17] = formList.ElementAt(37)[0, 8] - formList.ElementAt(37)[0, 10];
            } else {
                formList[40][0, 17] = 0.00m;
            }

            if (formList.ElementAt(37)[1, 8] - formList.ElementAt(37)[1, 10] > 0) {
                formList[40][1, 17] = formList.ElementAt(37)[1, 8] - formList.ElementAt(37)[1, 10];
            } else {
                formList[40][1, 17] = 0.00m;
            }

            if (formList.ElementAt(37)[2, 8] - formList.ElementAt(37)[2, 10] > 0) {
                formList[40][2, 17] = formList.ElementAt(37)[2, 8] - formList.ElementAt(37)[2, 10];
            } else {
                formList[40][2, 17] = 0.00m;
            }

            if (formList.ElementAt(37)[3, 8] - formList.ElementAt(37)[3, 10] > 0) {
                formList[40][3, 17] = formList.ElementAt(37)[3, 8] - formList.ElementAt(37)[3, 10];
            } else {
                formList[40][3, 17] = 0.00m;
            }

            if (formList.ElementAt(37)[4, 8] - formList.ElementAt(37)[4, 10] > 0) {
                formList[40][4, 17] = formList.ElementAt(37)[4, 8] - formList.ElementAt(37)[4, 10];
            } else {
                formList[40][4, 17] = 0.00m;
            }

            if (formList.ElementAt(37)[5, 8] - formList.ElementAt(37)[5, 10] > 0) {
                formList[40][5, 17] = formList.ElementAt(37)[5, 8] - formList.ElementAt(37)[5, 10];
            } else {
                formList[40][5, 17] = 0.00m;
            }

            if (formList.ElementAt(37)[6, 8] - formList.ElementAt(37)[6, 10] > 0) {
                formList[40][6, 17] = formList.ElementAt(37)[6, 8] - formList.ElementAt(37)[6, 10];
            } else {
                formList[40][6, 17] = 0.00m;
            }

            if (formList.ElementAt(37)[7, 8] - formList.ElementAt(37)[7, 10] > 0) {
                formList[40][7, 17] = formList.ElementAt(37)[7, 8] - formList.ElementAt(37)[7, 10];
            } else {
                formList[40][7, 17] = 0.00m;
            }

            if (formList.ElementAt(37)[8, 8] - formList.ElementAt(37)[8, 10] > 0) {
                formList[40][8, 17] = formList.ElementAt(37)[8, 8] - formList.ElementAt(37)[8, 10];
            } else {
                formList[40][8, 17] = 0.00m;
            }

             // Column 18 adds the four unclamped differences in columns 13 to 16 and the floored
             // column 17. For example, -30, 10, 0, 5 and 20 give 5.
             formList[40][0, 18] = formList[40][0, 13] + formList[40][0, 14] + formList[40][0, 15] + formList[40][0, 16] + formList[40][0, 17];//Line 87
             formList[40][1, 18] = formList[40][1, 13] + formList[40][1, 14] + formList[40][1, 15] + formList[40][1, 16] + formList[40][1, 17];//Line 87
             formList[40][2, 18] = formList[40][2, 13] + formList[40][2, 14] + formList[40][2, 15] + formList[40][2, 16] + formList[40][2, 17];//Line 87
             formList[40][3, 18] = formList[40][3, 13] + formList[40][3, 14] + formList[40][3, 15] + formList[40][3, 16] + formList[40][3, 17];//Line 87
             formList[40][4, 18] = formList[40][4, 13] + formList[40][4, 14] + formList[40][4, 15] + formList[40][4, 16] + formList[40][4, 17];//Line 87
             formList[40][5, 18] = formList[40][5, 13] + formList[40][5, 14] + formList[40][5, 15] + formList[40][5, 16] + formList[40][5, 17];//Line 87
             formList[40][6, 18] = formList[40][6, 13] + formList[40][6, 14] + formList[40][6, 15] + formList[40][6, 16] + formList[40][6, 17];//Line 87
             formList[40][7, 18] = formList[40][7, 13] + formList[40][7, 14] + formList[40][7, 15] + formList[40][7, 16] + formList[40][7, 17];//Line 87
             formList[40][8, 18] = formList[40][8, 13] + formList[40][8, 14] + formList[40][8, 15] + formList[40][8, 16] + formList[40][8, 17];//Line 87

             // Row 9 totals for columns 17 and 18 are taken last, since those columns are only
             // complete after every detail row has been handled above.
             formList[40][9, 17] = formList[40][0, 17] + formList[40][1, 17] + formList[40][2, 17] + formList[40][3, 17] + formList[40][4, 17] + formList[40][5, 17] + formList[40][6, 17] + formList[40][7, 17] + formList[40][8, 17];//Line 88
             // Column 18's total adds the per-row results, which equals adding the row-9 totals of
             // columns 13 to 17.
             formList[40][9, 18] = formList[40][0, 18] + formList[40][1, 18] + formList[40][2, 18] + formList[40][3, 18] + formList[40][4, 18] + formList[40][5, 18] + formList[40][6, 18] + formList[40][7, 18] + formList[40][8, 18];//Line 88
             #endregion
         }

        #endregion
    }
}
