/*
 * Fills in the computed cells of two numeric grids in the class's formList member, addressed as
 * [row, column]. It adds and subtracts cells that must already hold entered values. CalForm_20
 * fills grid 19 block by block: each total row gets the sum of its two detail rows in columns
 * 0–11, columns 12 and 15 take the even and odd column sums, and columns 16 and 17 take
 * differences; rows 6, 13 and 27 then add whole block totals. CalForm_22 fills grid 21, columns
 * 0–5, deriving columns 4 and 5 per row before summing subtotals and a grand total in row 19.
 * Statements run top to bottom, and later ones read cells written by earlier ones, so steps can't
 * be freely reordered. Neither method writes an input cell, so a second call on unchanged inputs
 * gives the same result.
 */
namespace ValdaTor
{
    /// <summary>
    /// 计算表34的栏次的函数
    /// </summary>
    public partial class DataEntryCal
    {
        /// <summary>
        /// Addresses formList[19] from row 0 to row 27 and from column 0 to column 17. Eight blocks
        /// share one pattern, each being a total row followed by two detail rows: (0,1,2), (3,4,5),
        /// (7,8,9), (10,11,12), (15,16,17), (18,19,20), (21,22,23) and (24,25,26). Rows 6, 13 and
        /// 27 are then built from those block totals.
        /// </summary>
        public void CalForm_20()
        {
            //1、第37行=第38+39行
            formList[19][0, 0] = formList[19][1, 0] + formList[19][2, 0];
            // Columns 0–11 of the detail rows are input cells, and the total row holds their plain
            // sum; for example 40 in row 1 and 60 in row 2 give 100 in row 0.
            formList[19][0, 1] = formList[19][1, 1] + formList[19][2, 1];
            formList[19][0, 2] = formList[19][1, 2] + formList[19][2, 2];
            formList[19][0, 3] = formList[19][1, 3] + formList[19][2, 3];
            formList[19][0, 4] = formList[19][1, 4] + formList[19][2, 4];
            formList[19][0, 5] = formList[19][1, 5] + formList[19][2, 5];
            formList[19][0, 6] = formList[19][1, 6] + formList[19][2, 6];
            formList[19][0, 7] = formList[19][1, 7] + formList[19][2, 7];
            formList[19][0, 8] = formList[19][1, 8] + formList[19][2, 8];
            formList[19][0, 9] = formList[19][1, 9] + formList[19][2, 9];
            formList[19][0, 10] = formList[19][1, 10] + formList[19][2, 10];
            formList[19][0, 11] = formList[19][1, 11] + formList[19][2, 11];
            // Column 12 of a detail row adds that row's six even columns 0, 2, 4, 6, 8 and 10;
            // values 1, 2, 3, 4, 5 and 6 there give 21. Column 15 further down does the same for
            // the odd columns 1–11.
            formList[19][1, 12] = formList[19][1, 0] + formList[19][1, 2] + formList[19][1, 4] + formList[19][1, 6] + formList[19][1, 8] + formList[19][1, 10];
            formList[19][2, 12] = formList[19][2, 0] + formList[19][2, 2] + formList[19][2, 4] + formList[19][2, 6] + formList[19][2, 8] + formList[19][2, 10];
            // Row 0's column 12 adds the two detail rows' column 12 rather than its own even
            // columns. Both give the same number, because row 0's columns 0–11 were just set to
            // the detail sums.
            formList[19][0, 12] = formList[19][1, 12] + formList[19][2, 12];
            // The total row takes column 13 from the second detail row only and column 14 from the
            // first detail row only. A value in row 1 column 13 or row 2 column 14 never reaches
            // the total row or the differences below.
            formList[19][0, 13] = formList[19][2, 13];
            formList[19][0, 14] = formList[19][1, 14];
            formList[19][1, 15] = formList[19][1, 1] + formList[19][1, 3] + formList[19][1, 5] + formList[19][1, 7] + formList[19][1, 9] + formList[19][1, 11];
            formList[19][2, 15] = formList[19][2, 1] + formList[19][2, 3] + formList[19][2, 5] + formList[19][2, 7] + formList[19][2, 9] + formList[19][2, 11];
            formList[19][0, 15] = formList[19][1, 15] + formList[19][2, 15];
            // Column 16 is computed only for the second detail row, as its odd-column sum minus
            // its column 13; for example 500 − 120 = 380. Row 1's column 16 is not written.
            formList[19][2, 16] = formList[19][2, 15] - formList[19][2, 13];
            // The total row repeats the same subtraction instead of copying row 2, so it ends up
            // equal to row 2's column 16. Later blocks copy the detail value instead, with the
            // same result.
            formList[19][0, 16] = formList[19][2, 15] - formList[19][2, 13];
            // Column 17 mirrors column 16 for the first detail row: its odd-column sum minus its
            // column 14. Row 2's column 17 is not written, and row 0 copies row 1's result.
            formList[19][1, 17] = formList[19][1, 15] - formList[19][1, 14];
            formList[19][0, 17] = formList[19][1, 17];
            //2、第41行=42行+43行
            formList[19][3, 0] = formList[19][4, 0] + formList[19][5, 0];
            formList[19][3, 1] = formList[19][4, 1] + formList[19][5, 1];
            formList[19][3, 2] = formList[19][4, 2] + formList[19][5, 2];
            formList[19][3, 3] = formList[19][4, 3] + formList[19][5, 3];
            formList[19][3, 4] = formList[19][4, 4] + formList[19][5, 4];
            formList[19][3, 5] = formList[19][4, 5] + formList[19][5, 5];
            formList[19][3, 6] = formList[19][4, 6] + formList[19][5, 6];
            formList[19][3, 7] = formList[19][4, 7] + formList[19][5, 7];
            formList[19][3, 8] = formList[19][4, 8] + formList[19][5, 8];
            formList[19][3, 9] = formList[19][4, 9] + formList[19][5, 9];
            formList[19][3, 10] = formList[19][4, 10] + formList[19][5, 10];
            formList[19][3, 11] = formList[19][4, 11] + formList[19][5, 11];
            // Rows 4 and 5 get their own even-column sums in column 12 before row 3 adds them. If
            // the order were swapped, row 3 would pick up whatever column 12 held before.
            formList[19][4, 12] = formList[19][4, 0] + formList[19][4, 2] + formList[19][4, 4] + formList[19][4, 6] + formList[19][4, 8] + formList[19][4, 10];
            formList[19][5, 12] = formList[19][5, 0] + formList[19][5, 2] + formList[19][5, 4] + formList[19][5, 6] + formList[19][5, 8] + formList[19][5, 10];
            formList[19][3, 12] = formList[19][4, 12] + formList[19][5, 12];
            // As in the first block, the total row takes column 13 from the second detail row (5)
            // and column 14 from the first (4).
            formList[19][3, 13] = formList[19][5, 13];
            formList[19][3, 14] = formList[19][4, 14];
            formList[19][4, 15] = formList[19][4, 1] + formList[19][4, 3] + formList[19][4, 5] + formList[19][4, 7] + formList[19][4, 9] + formList[19][4, 11];
            formList[19][5, 15] = formList[19][5, 1] + formList[19][5, 3] + formList[19][5, 5] + formList[19][5, 7] + formList[19][5, 9] + formList[19][5, 11];
            formList[19][3, 15] = formList[19][4, 15] + formList[19][5, 15];
            // Row 3's column 16 copies the value row 5 receives on this line, so these two lines
            // must keep their order.
            formList[19][5, 16] = formList[19][5, 15] - formList[19][5, 13];
            formList[19][3, 16] = formList[19][5, 16];
            formList[19][4, 17] = formList[19][4, 15] - formList[19][4, 14];
            formList[19][3, 17] = formList[19][4, 17];
            //3、第44行=45+46行
            formList[19][7, 0] = formList[19][8, 0] + formList[19][9, 0];
            formList[19][7, 1] = formList[19][8, 1] + formList[19][9, 1];
            formList[19][7, 2] = formList[19][8, 2] + formList[19][9, 2];
            formList[19][7, 3] = formList[19][8, 3] + formList[19][9, 3];
            formList[19][7, 4] = formList[19][8, 4] + formList[19][9, 4];
            formList[19][7, 5] = formList[19][8, 5] + formList[19][9, 5];
            formList[19][7, 6] = formList[19][8, 6] + formList[19][9, 6];
            formList[19][7, 7] = formList[19][8, 7] + formList[19][9, 7];
            formList[19][7, 8] = formList[19][8, 8] + formList[19][9, 8];
            formList[19][7, 9] = formList[19][8, 9] + formList[19][9, 9];
            formList[19][7, 10] = formList[19][8, 10] + formList[19][9, 10];
            formList[19][7, 11] = formList[19][8, 11] + formList[19][9, 11];
            formList[19][8, 12] = formList[19][8, 0] + formList[19][8, 2] + formList[19][8, 4] + formList[19][8, 6] + formList[19][8, 8] + formList[19][8, 10];
            formList[19][9, 12] = formList[19][9, 0] + formList[19][9, 2] + formList[19][9, 4] + formList[19][9, 6] + formList[19][9, 8] + formList[19][9, 10];
            formList[19][7, 12] = formList[19][8, 12] + formList[19][9, 12];
            formList[19][7, 13] = formList[19][9, 13];
            formList[19][7, 14] = formList[19][8, 14];
            formList[19][8, 15] = formList[19][8, 1] + formList[19][8, 3] + formList[19][8, 5] + formList[19][8, 7] + formList[19][8, 9] + formList[19][8, 11];
            formList[19][9, 15] = formList[19][9, 1] + formList[19][9, 3] + formList[19][9, 5] + formList[19][9, 7] + formList[19][9, 9] + formList[19][9, 11];
            formList[19][7, 15] = formList[19][8, 15] + formList[19][9, 15];
            formList[19][9, 16] = formList[19][9, 15] - formList[19][9, 13];
            formList[19][7, 16] = formList[19][9, 16];
            formList[19][8, 17] = formList[19][8, 15] - formList[19][8, 14];
            formList[19][7, 17] = formList[19][8, 17];
            //4、47行=48+49行
            formList[19][10, 0] = formList[19][11, 0] + formList[19][12, 0];
            formList[19][10, 1] = formList[19][11, 1] + formList[19][12, 1];
            formList[19][10, 2] = formList[19][11, 2] + formList[19][12, 2];
            formList[19][10, 3] = formList[19][11, 3] + formList[19][12, 3];
            formList[19][10, 4] = formList[19][11, 4] + formList[19][12, 4];
            formList[19][10, 5] = formList[19][11, 5] + formList[19][12, 5];
            formList[19][10, 6] = formList[19][11, 6] + formList[19][12, 6];
            formList[19][10, 7] = formList[19][11, 7] + formList[19][12, 7];
            formList[19][10, 8] = formList[19][11, 8] + formList[19][12, 8];
            formList[19][10, 9] = formList[19][11, 9] + formList[19][12, 9];
            formList[19][10, 10] = formList[19][11, 10] + formList[19][12, 10];
            formList[19][10, 11] = formList[19][11, 11] + formList[19][12, 11];
            formList[19][11, 12] = formList[19][11, 0] + formList[19][11, 2] + formList[19][11, 4] + formList[19][11, 6] + formList[19][11, 8] + formList[19][11, 10];
            formList[19][12, 12] = formList[19][12, 0] + formList[19][12, 2] + formList[19][12, 4] + formList[19][12, 6] + formList[19][12, 8] + formList[19][12, 10];
            formList[19][10, 12] = formList[19][11, 12] + formList[19][12, 12];
            formList[19][10, 13] = formList[19][12, 13];
            formList[19][10, 14] = formList[19][11, 14];
            formList[19][11, 15] = formList[19][11, 1] + formList[19][11, 3] + formList[19][11, 5] + formList[19][11, 7] + formList[19][11, 9] + formList[19][11, 11];
            formList[19][12, 15] = formList[19][12, 1] + formList[19][12, 3] + formList[19][12, 5] + formList[19][12, 7] + formList[19][12, 9] + formList[19][12, 11];
            formList[19][10, 15] = formList[19][11, 15] + formList[19][12, 15];
            formList[19][12, 16] = formList[19][12, 15] - formList[19][12, 13];
            formList[19][10, 16] = formList[19][12, 16];
            formList[19][11, 17] = formList[19][11, 15] - formList[19][11, 14];
            formList[19][10, 17] = formList[19][11, 17];
            //5、50行=51行+55行
            formList[19][6, 0] = formList[19][7, 0] + formList[19][10, 0];
            formList[19][6, 1] = formList[19][7, 1] + formList[19][10, 1];
            formList[19][6, 2] = formList[19][7, 2] + formList[19][10, 2];
            formList[19][6, 3] = formList[19][7, 3] + formList[19][10, 3];
            formList[19][6, 4] = formList[19][7, 4] + formList[19][10, 4];
            formList[19][6, 5] = formList[19][7, 5] + formList[19][10, 5];
            formList[19][6, 6] = formList[19][7, 6] + formList[19][10, 6];
            formList[19][6, 7] = formList[19][7, 7] + formList[19][10, 7];
            formList[19][6, 8] = formList[19][7, 8] + formList[19][10, 8];
            formList[19][6, 9] = formList[19][7, 9] + formList[19][10, 9];
            formList[19][6, 10] = formList[19][7, 10] + formList[19][10, 10];
            formList[19][6, 11] = formList[19][7, 11] + formList[19][10, 11];
            formList[19][6, 12] = formList[19][7, 12] + formList[19][10, 12];
            // Column 13 here adds two block totals that each hold only their second detail row's
            // column 13. Column 14 likewise carries only first-detail-row values.
            formList[19][6, 13] = formList[19][7, 13] + formList[19][10, 13];
            formList[19][6, 14] = formList[19][7, 14] + formList[19][10, 14];
            formList[19][6, 15] = formList[19][7, 15] + formList[19][10, 15];
            formList[19][6, 16] = formList[19][7, 16] + formList[19][10, 16];
            formList[19][6, 17] = formList[19][7, 17] + formList[19][10, 17];
            //6、52行合计=37+41+50行
            formList[19][13, 0] = formList[19][0, 0] + formList[19][3, 0] + formList[19][6, 0];
            formList[19][13, 1] = formList[19][0, 1] + formList[19][3, 1] + formList[19][6, 1];
            formList[19][13, 2] = formList[19][0, 2] + formList[19][3, 2] + formList[19][6, 2];
            formList[19][13, 3] = formList[19][0, 3] + formList[19][3, 3] + formList[19][6, 3];
            formList[19][13, 4] = formList[19][0, 4] + formList[19][3, 4] + formList[19][6, 4];
            formList[19][13, 5] = formList[19][0, 5] + formList[19][3, 5] + formList[19][6, 5];
            formList[19][13, 6] = formList[19][0, 6] + formList[19][3, 6] + formList[19][6, 6];
            formList[19][13, 7] = formList[19][0, 7] + formList[19][3, 7] + formList[19][6, 7];
            formList[19][13, 8] = formList[19][0, 8] + formList[19][3, 8] + formList[19][6, 8];
            formList[19][13, 9] = formList[19][0, 9] + formList[19][3, 9] + formList[19][6, 9];
            formList[19][13, 10] = formList[19][0, 10] + formList[19][3, 10] + formList[19][6, 10];
            formList[19][13, 11] = formList[19][0, 11] + formList[19][3, 11] + formList[19][6, 11];
            // Each of the three column 12 values is already a sum of even columns. Row 13 column
            // 12 therefore also equals the sum of row 13's own columns 0, 2, 4, 6, 8 and 10.
            formList[19][13, 12] = formList[19][0, 12] + formList[19][3, 12] + formList[19][6, 12];
            formList[19][13, 13] = formList[19][0, 13] + formList[19][3, 13] + formList[19][6, 13];
            formList[19][13, 14] = formList[19][0, 14] + formList[19][3, 14] + formList[19][6, 14];
            formList[19][13, 15] = formList[19][0, 15] + formList[19][3, 15] + formList[19][6, 15];
            // Column 16 of row 13 is the sum of the blocks' own differences, not a fresh
            // subtraction. For example, block values of 380, 0 and −50 give 330.
            formList[19][13, 16] = formList[19][0, 16] + formList[19][3, 16] + formList[19][6, 16];
            formList[19][13, 17] = formList[19][0, 17] + formList[19][3, 17] + formList[19][6, 17];
            //7、83行=84行+85行
            formList[19][15, 0] = formList[19][16, 0] + formList[19][17, 0];
            formList[19][15, 1] = formList[19][16, 1] + formList[19][17, 1];
            formList[19][15, 2] = formList[19][16, 2] + formList[19][17, 2];
            formList[19][15, 3] = formList[19][16, 3] + formList[19][17, 3];
            formList[19][15, 4] = formList[19][16, 4] + formList[19][17, 4];
            formList[19][15, 5] = formList[19][16, 5] + formList[19][17, 5];
            formList[19][15, 6] = formList[19][16, 6] + formList[19][17, 6];
            formList[19][15, 7] = formList[19][16, 7] + formList[19][17, 7];
            formList[19][15, 8] = formList[19][16, 8] + formList[19][17, 8];
            formList[19][15, 9] = formList[19][16, 9] + formList[19][17, 9];
            formList[19][15, 10] = formList[19][16, 10] + formList[19][17, 10];
            formList[19][15, 11] = formList[19][16, 11] + formList[19][17, 11];
            formList[19][16, 12] = formList[19][16, 0] + formList[19][16, 2] + formList[19][16, 4] + formList[19][16, 6] + formList[19][16, 8] + formList[19][16, 10];
            formList[19][17, 12] = formList[19][17, 0] + formList[19][17, 2] + formList[19][17, 4] + formList[19][17, 6] + formList[19][17, 8] + formList[19][17, 10];
            formList[19][15, 12] = formList[19][16, 12] + formList[19][17, 12];
            formList[19][15, 13] = formList[19][17, 13];
            formList[19][15, 14] = formList[19][16, 14];
            formList[19][16, 15] = formList[19][16, 1] + formList[19][16, 3] + formList[19][16, 5] + formList[19][16, 7] + formList[19][16, 9] + formList[19][16, 11];
            formList[19][17, 15] = formList[19][17, 1] + formList[19][17, 3] + formList[19][17, 5] + formList[19][17, 7] + formList[19][17, 9] + formList[19][17, 11];
            formList[19][15, 15] = formList[19][16, 15] + formList[19][17, 15];
            // Here, as in every later block, the total row copies the second detail row's column
            // 16 and the first detail row's column 17 instead of repeating the subtraction.
            formList[19][17, 16] = formList[19][17, 15] - formList[19][17, 13];
            formList[19][15, 16] = formList[19][17, 16];
            formList[19][16, 17] = formList[19][16, 15] - formList[19][16, 14];
            formList[19][15, 17] = formList[19][16, 17];
            //8、第86行=87+88行
            formList[19][18, 0] = formList[19][19, 0] + formList[19][20, 0];
            formList[19][18, 1] = formList[19][19, 1] + formList[19][20, 1];
            formList[19][18, 2] = formList[19][19, 2] + formList[19][20, 2];
            formList[19][18, 3] = formList[19][19, 3] + formList[19][20, 3];
            formList[19][18, 4] = formList[19][19, 4] + formList[19][20, 4];
            formList[19][18, 5] = formList[19][19, 5] + formList[19][20, 5];
            formList[19][18, 6] = formList[19][19, 6] + formList[19][20, 6];
            formList[19][18, 7] = formList[19][19, 7] + formList[19][20, 7];
            formList[19][18, 8] = formList[19][19, 8] + formList[19][20, 8];
            formList[19][18, 9] = formList[19][19, 9] + formList[19][20, 9];
            formList[19][18, 10] = formList[19][19, 10] + formList[19][20, 10];
            formList[19][18, 11] = formList[19][19, 11] + formList[19][20, 11];
            formList[19][19, 12] = formList[19][19, 0] + formList[19][19, 2] + formList[19][19, 4] + formList[19][19, 6] + formList[19][19, 8] + formList[19][19, 10];
            formList[19][20, 12] = formList[19][20, 0] + formList[19][20, 2] + formList[19][20, 4] + formList[19][20, 6] + formList[19][20, 8] + formList[19][20, 10];
            formList[19][18, 12] = formList[19][19, 12] + formList[19][20, 12];
            formList[19][18, 13] = formList[19][20, 13];
            formList[19][18, 14] = formList[19][19, 14];
            formList[19][19, 15] = formList[19][19, 1] + formList[19][19, 3] + formList[19][19, 5] + formList[19][19, 7] + formList[19][19, 9] + formList[19][19, 11];
            formList[19][20, 15] = formList[19][20, 1] + formList[19][20, 3] + formList[19][20, 5] + formList[19][20, 7] + formList[19][20, 9] + formList[19][20, 11];
            formList[19][18, 15] = formList[19][19, 15] + formList[19][20, 15];
            formList[19][20, 16] = formList[19][20, 15] - formList[19][20, 13];
            formList[19][18, 16] = formList[19][20, 16];
            formList[19][19, 17] = formList[19][19, 15] - formList[19][19, 14];
            formList[19][18, 17] = formList[19][19, 17];
            //9、第89行=90+91行
            formList[19][21, 0] = formList[19][22, 0] + formList[19][23, 0];
            formList[19][21, 1] = formList[19][22, 1] + formList[19][23, 1];
            formList[19][21, 2] = formList[19][22, 2] + formList[19][23, 2];
            formList[19][21, 3] = formList[19][22, 3] + formList[19][23, 3];
            formList[19][21, 4] = formList[19][22, 4] + formList[19][23, 4];
            formList[19][21, 5] = formList[19][22, 5] + formList[19][23, 5];
            formList[19][21, 6] = formList[19][22, 6] + formList[19][23, 6];
            formList[19][21, 7] = formList[19][22, 7] + formList[19][23, 7];
            formList[19][21, 8] = formList[19][22, 8] + formList[19][23, 8];
            formList[19][21, 9] = formList[19][22, 9] + formList[19][23, 9];
            formList[19][21, 10] = formList[19][22, 10] + formList[19][23, 10];
            formList[19][21, 11] = formList[19][22, 11] + formList[19][23, 11];
            formList[19][22, 12] = formList[19][22, 0] + formList[19][22, 2] + formList[19][22, 4] + formList[19][22, 6] + formList[19][22, 8] + formList[19][22, 10];
            formList[19][23, 12] = formList[19][23, 0] + formList[19][23, 2] + formList[19][23, 4] + formList[19][23, 6] + formList[19][23, 8] + formList[19][23, 10];
            formList[19][21, 12] = formList[19][22, 12] + formList[19][23, 12];
            formList[19][21, 13] = formList[19][23, 13];
            formList[19][21, 14] = formList[19][22, 14];
            formList[19][22, 15] = formList[19][22, 1] + formList[19][22, 3] + formList[19][22, 5] + formList[19][22, 7] + formList[19][22, 9] + formList[19][22, 11];
            formList[19][23, 15] = formList[19][23, 1] + formList[19][23, 3] + formList[19][23, 5] + formList[19][23, 7] + formList[19][23, 9] + formList[19][23, 11];
            formList[19][21, 15] = formList[19][22, 15] + formList[19][23, 15];
            formList[19][23, 16] = formList[19][23, 15] - formList[19][23, 13];
            formList[19][21, 16] = formList[19][23, 16];
            formList[19][22, 17] = formList[19][22, 15] - formList[19][22, 14];
            formList[19][21, 17] = formList[19][22, 17];
            //10、第92行=93行+94行
            formList[19][24, 0] = formList[19][25, 0] + formList[19][26, 0];
            formList[19][24, 1] = formList[19][25, 1] + formList[19][26, 1];
            formList[19][24, 2] = formList[19][25, 2] + formList[19][26, 2];
            formList[19][24, 3] = formList[19][25, 3] + formList[19][26, 3];
            formList[19][24, 4] = formList[19][25, 4] + formList[19][26, 4];
            formList[19][24, 5] = formList[19][25, 5] + formList[19][26, 5];
            formList[19][24, 6] = formList[19][25, 6] + formList[19][26, 6];
            formList[19][24, 7] = formList[19][25, 7] + formList[19][26, 7];
            formList[19][24, 8] = formList[19][25, 8] + formList[19][26, 8];
            formList[19][24, 9] = formList[19][25, 9] + formList[19][26, 9];
            formList[19][24, 10] = formList[19][25, 10] + formList[19][26, 10];
            formList[19][24, 11] = formList[19][25, 11] + formList[19][26, 11];
            formList[19][25, 12] = formList[19][25, 0] + formList[19][25, 2] + formList[19][25, 4] + formList[19][25, 6] + formList[19][25, 8] + formList[19][25, 10];
            formList[19][26, 12] = formList[19][26, 0] + formList[19][26, 2] + formList[19][26, 4] + formList[19][26, 6] + formList[19][26, 8] + formList[19][26, 10];
            formList[19][24, 12] = formList[19][25, 12] + formList[19][26, 12];
            formList[19][24, 13] = formList[19][26, 13];
            formList[19][24, 14] = formList[19][25, 14];
            formList[19][25, 15] = formList[19][25, 1] + formList[19][25, 3] + formList[19][25, 5] + formList[19][25, 7] + formList[19][25, 9] + formList[19][25, 11];
            formList[19][26, 15] = formList[19][26, 1] + formList[19][26, 3] + formList[19][26, 5] + formList[19][26, 7] + formList[19][26, 9] + formList[19][26, 11];
            formList[19][24, 15] = formList[19][25, 15] + formList[19][26, 15];
            formList[19][26, 16] = formList[19][26, 15] - formList[19][26, 13];
            formList[19][24, 16] = formList[19][26, 16];
            formList[19][25, 17] = formList[19][25, 15] - formList[19][25, 14];
            formList[19][24, 17] = formList[19][25, 17];
            //11、97行=83+86+89+92行
            formList[19][27, 0] = formList[19][15, 0] + formList[19][18, 0] + formList[19][21, 0] + formList[19][24, 0];
            formList[19][27, 1] = formList[19][15, 1] + formList[19][18, 1] + formList[19][21, 1] + formList[19][24, 1];
            formList[19][27, 2] = formList[19][15, 2] + formList[19][18, 2] + formList[19][21, 2] + formList[19][24, 2];
            formList[19][27, 3] = formList[19][15, 3] + formList[19][18, 3] + formList[19][21, 3] + formList[19][24, 3];
            formList[19][27, 4] = formList[19][15, 4] + formList[19][18, 4] + formList[19][21, 4] + formList[19][24, 4];
            formList[19][27, 5] = formList[19][15, 5] + formList[19][18, 5] + formList[19][21, 5] + formList[19][24, 5];
            formList[19][27, 6] = formList[19][15, 6] + formList[19][18, 6] + formList[19][21, 6] + formList[19][24, 6];
            formList[19][27, 7] = formList[19][15, 7] + formList[19][18, 7] + formList[19][21, 7] + formList[19][24, 7];
            formList[19][27, 8] = formList[19][15, 8] + formList[19][18, 8] + formList[19][21, 8] + formList[19][24, 8];
            formList[19][27, 9] = formList[19][15, 9] + formList[19][18, 9] + formList[19][21, 9] + formList[19][24, 9];
            formList[19][27, 10] = formList[19][15, 10] + formList[19][18, 10] + formList[19][21, 10] + formList[19][24, 10];
            formList[19][27, 11] = formList[19][15, 11] + formList[19][18, 11] + formList[19][21, 11] + formList[19][24, 11];
            // As with row 13, columns 12 and 15 here equal row 27's own even-column and odd-column
            // sums, because every step feeding them is addition.
            formList[19][27, 12] = formList[19][15, 12] + formList[19][18, 12] + formList[19][21, 12] + formList[19][24, 12];
            formList[19][27, 13] = formList[19][15, 13] + formList[19][18, 13] + formList[19][21, 13] + formList[19][24, 13];
            formList[19][27, 14] = formList[19][15, 14] + formList[19][18, 14] + formList[19][21, 14] + formList[19][24, 14];
            formList[19][27, 15] = formList[19][15, 15] + formList[19][18, 15] + formList[19][21, 15] + formList[19][24, 15];
            formList[19][27, 16] = formList[19][15, 16] + formList[19][18, 16] + formList[19][21, 16] + formList[19][24, 16];
            formList[19][27, 17] = formList[19][15, 17] + formList[19][18, 17] + formList[19][21, 17] + formList[19][24, 17];
        }

        /// <summary>
        /// 汇总无下属表的表34行次
        /// </summary>
        public void CalForm_22()
        {
            #region "小微企业1"
            //第1行=第2+3+4+5
            formList[21][0, 0] = formList[21][1, 0] + formList[21][2, 0] + formList[21][3, 0] + formList[21][4, 0];
            formList[21][0, 1] = formList[21][1, 1] + formList[21][2, 1] + formList[21][3, 1] + formList[21][4, 1];
            formList[21][0, 2] = formList[21][1, 2] + formList[21][2, 2] + formList[21][3, 2] + formList[21][4, 2];
            formList[21][0, 3] = formList[21][1, 3] + formList[21][2, 3] + formList[21][3, 3] + formList[21][4, 3];

            //第1行税款所属期的3列=五月、六月、七月-二月-三月
            formList[21][0, 4] = formList[21][0, 3] - formList[21][0, 1] - formList[21][0, 2];
            formList[21][1, 4] = formList[21][1, 3] - formList[21][1, 1] - formList[21][1, 2];
            formList[21][2, 4] = formList[21][2, 3] - formList[21][2, 1] - formList[21][2, 2];
            formList[21][3, 4] = formList[21][3, 3] - formList[21][3, 1] - formList[21][3, 2];
            formList[21][4, 4] = formList[21][4, 3] - formList[21][4, 1] - formList[21][4, 2];

            //第1行应实际缴纳的5列 = 应纳的0列-减免的4列
            formList[21][0, 5] = formList[21][0, 0] - formList[21][0, 4];
            formList[21][1, 5] = formList[21][1, 0] - formList[21][1, 4];
            formList[21][2, 5] = formList[21][2, 0] - formList[21][2, 4];
            formList[21][3, 5] = formList[21][3, 0] - formList[21][3, 4];
            formList[21][4, 5] = formList[21][4, 0] - formList[21][4, 4];

            //第6行=7行+8行+9行+10行
            formList[21][5, 0] = formList[21][6, 0] + formList[21][7, 0] + formList[21][8, 0] + formList[21][9, 0];
            formList[21][5, 1] = formList[21][6, 1] + formList[21][7, 1] + formList[21][8, 1] + formList[21][9, 1];
            formList[21][5, 2] = formList[21][6, 2] + formList[21][7, 2] + formList[21][8, 2] + formList[21][9, 2];
            formList[21][5, 3] = formList[21][6, 3] + formList[21][7, 3] + formList[21][8, 3] + formList[21][9, 3];

            //第6行税款所属期的3列=五月、六月、七月-二月-三月
            formList[21][6, 4] = formList[21][6, 3] - formList[21][6, 1] - formList[21][6, 2];
            formList[21][7, 4] = formList[21][7, 3] - formList[21][7, 1] - formList[21][7, 2];
            formList[21][8, 4] = formList[21][8, 3] - formList[21][8, 1] - formList[21][8, 2];
            formList[21][9, 4] = formList[21][9, 3] - formList[21][9, 1] - formList[21][9, 2];

            //第6行应实际缴纳的5列 = 应纳的0列-减免的4列
            formList[21][6, 5] = formList[21][6, 0] - formList[21][6, 4];
            formList[21][7, 5] = formList[21][7, 0] - formList[21][7, 4];
            formList[21][8, 5] = formList[21][8, 0] - formList[21][8, 4];
            formList[21][9, 5] = formList[21][9, 0] - formList[21][9, 4];

            // These two sums read columns 4 and 5 of rows 6–9, so they must come after both blocks
            // above. Detail column 4 values of 10, 20, 0 and 5 give 35 in row 5.
            formList[21][5, 4] = formList[21][6, 4] + formList[21][7, 4] + formList[21][8, 4] + formList[21][9, 4];
            formList[21][5, 5] = formList[21][6, 5] + formList[21][7, 5] + formList[21][8, 5] + formList[21][9, 5];

            //第11行=12+13+14+15
            formList[21][10, 0] = formList[21][11, 0] + formList[21][12, 0] + formList[21][13, 0] + formList[21][14, 0];
            formList[21][10, 1] = formList[21][11, 1] + formList[21][12, 1] + formList[21][13, 1] + formList[21][14, 1];
            formList[21][10, 2] = formList[21][11, 2] + formList[21][12, 2] + formList[21][13, 2] + formList[21][14, 2];
            formList[21][10, 3] = formList[21][11, 3] + formList[21][12, 3] + formList[21][13, 3] + formList[21][14, 3];

            //第11行税款所属期的3列=五月、六月、七月-二月-三月
            formList[21][11, 4] = formList[21][11, 3] - formList[21][11, 1] - formList[21][11, 2];
            formList[21][12, 4] = formList[21][12, 3] - formList[21][12, 1] - formList[21][12, 2];
            formList[21][13, 4] = formList[21][13, 3] - formList[21][13, 1] - formList[21][13, 2];
            formList[21][14, 4] = formList[21][14, 3] - formList[21][14, 1] - formList[21][14, 2];

            //第11行应实际缴纳的5列 = 应纳的0列-减免的4列
            formList[21][11, 5] = formList[21][11, 0] - formList[21][11, 4];
            formList[21][12, 5] = formList[21][12, 0] - formList[21][12, 4];
            formList[21][13, 5] = formList[21][13, 0] - formList[21][13, 4];
            formList[21][14, 5] = formList[21][14, 0] - formList[21][14, 4];

            // As for row 5, these sums must follow the derived columns of rows 11–14.
            formList[21][10, 4] = formList[21][11, 4] + formList[21][12, 4] + formList[21][13, 4] + formList[21][14, 4];
            formList[21][10, 5] = formList[21][11, 5] + formList[21][12, 5] + formList[21][13, 5] + formList[21][14, 5];

            //第16行=17+18+19
            formList[21][15, 0] = formList[21][16, 0] + formList[21][17, 0] + formList[21][18, 0];
            formList[21][15, 1] = formList[21][16, 1] + formList[21][17, 1] + formList[21][18, 1];
            formList[21][15, 2] = formList[21][16, 2] + formList[21][17, 2] + formList[21][18, 2];
            formList[21][15, 3] = formList[21][16, 3] + formList[21][17, 3] + formList[21][18, 3];

            //第16行税款所属期的3列=五月、六月、七月-二月-三月
            formList[21][16, 4] = formList[21][16, 3] - formList[21][16, 1] - formList[21][16, 2];
            formList[21][17, 4] = formList[21][17, 3] - formList[21][17, 1] - formList[21][17, 2];
            formList[21][18, 4] = formList[21][18, 3] - formList[21][18, 1] - formList[21][18, 2];

            //第16行应实际缴纳的5列 = 应纳的0列-减免的4列
            formList[21][16, 5] = formList[21][16, 0] - formList[21][16, 4];
            formList[21][17, 5] = formList[21][17, 0] - formList[21][17, 4];
            formList[21][18, 5] = formList[21][18, 0] - formList[21][18, 4];

            // Row 15's columns 4 and 5 add the three detail rows' derived values, which are set
            // just above.
            formList[21][15, 4] = formList[21][16, 4] + formList[21][17, 4] + formList[21][18, 4];
            formList[21][15, 5] = formList[21][16, 5] + formList[21][17, 5] + formList[21][18, 5];

            //第20行=1+6+11+16
            formList[21][19, 0] = formList[21][0, 0] + formList[21][5, 0] + formList[21][10, 0] + formList[21][15, 0];
            formList[21][19, 1] = formList[21][0, 1] + formList[21][5, 1] + formList[21][10, 1] + formList[21][15, 1];
            formList[21][19, 2] = formList[21][0, 2] + formList[21][5, 2] + formList[21][10, 2] + formList[21][15, 2];
            formList[21][19, 3] = formList[21][0, 3] + formList[21][5, 3] + formList[21][10, 3] + formList[21][15, 3];
            formList[21][19, 4] = formList[21][0, 4] + formList[21][5, 4] + formList[21][10, 4] + formList[21][15, 4];
            // Column 5 of row 19 is the sum of the subtotals' column 5; for example 100, 0, 40 and
            // 60 give 200. It also equals row 19 column 0 minus row 19 column 4.
            formList[21][19, 5] = formList[21][0, 5] + formList[21][5, 5] + formList[21][10, 5] + formList[21][15, 5];
            #endregion

        }
    }
}
