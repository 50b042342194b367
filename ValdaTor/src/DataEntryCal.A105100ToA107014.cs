/*
 * Fills the derived cells of several decimal grids held in the shared formList from the cells
 * entered on screen, each grid addressed as [row, column]. Every CalForm_N method writes only into
 * formList[N-1], and inside each method the statements are ordered so that a difference or
 * subtotal is written before any later line reads it. The rules used are per-row differences,
 * group subtotals and grand totals, the smaller of two cells, fixed-rate products and a
 * conditional half. CalForm_31 also reads formList[43] and ends by copying four results into
 * fields of the class.
 */
using System.Data.SQLite;

// 新增加的 --2013  11--26
namespace ValdaTor
{
    /// <summary>
    ///  此文件计算申报中需要显示的表的数据要用到的类，用list列表存储不同列的表的数组。
    /// </summary>
    public partial class DataEntryCal
    {
        /// <summary>
        /// 用于根据界面输入的数据计算 term
        /// </summary>
        public void CalForm_23()
        {
            // Column 2 of rows 0 to 6 is column 1 minus column 0, so a row with 500 in column 0
            // and 800 in column 1 gets 300; a negative result is kept as it is, with no clamping.
            formList[22][0, 2] = formList[22][0, 1] - formList[22][0, 0];
            formList[22][1, 2] = formList[22][1, 1] - formList[22][1, 0];
            formList[22][2, 2] = formList[22][2, 1] - formList[22][2, 0];
            formList[22][3, 2] = formList[22][3, 1] - formList[22][3, 0];
            formList[22][4, 2] = formList[22][4, 1] - formList[22][4, 0];
            formList[22][5, 2] = formList[22][5, 1] - formList[22][5, 0];
            formList[22][6, 2] = formList[22][6, 1] - formList[22][6, 0];

            // Column 5 repeats the same rule one column pair to the right: column 4 minus column 3
            // for rows 0 to 6.
            formList[22][0, 5] = formList[22][0, 4] - formList[22][0, 3];
            formList[22][1, 5] = formList[22][1, 4] - formList[22][1, 3];
            formList[22][2, 5] = formList[22][2, 4] - formList[22][2, 3];
            formList[22][3, 5] = formList[22][3, 4] - formList[22][3, 3];
            formList[22][4, 5] = formList[22][4, 4] - formList[22][4, 3];
            formList[22][5, 5] = formList[22][5, 4] - formList[22][5, 3];
            formList[22][6, 5] = formList[22][6, 4] - formList[22][6, 3];

            // Column 6 adds the two differences just written, so it must run after both blocks
            // above; with 300 in column 2 and -50 in column 5 the row gets 250.
            formList[22][0, 6] = formList[22][0, 2] + formList[22][0, 5];
            formList[22][1, 6] = formList[22][1, 2] + formList[22][1, 5];
            formList[22][2, 6] = formList[22][2, 2] + formList[22][2, 5];
            formList[22][3, 6] = formList[22][3, 2] + formList[22][3, 5];
            formList[22][4, 6] = formList[22][4, 2] + formList[22][4, 5];
            formList[22][5, 6] = formList[22][5, 2] + formList[22][5, 5];
            formList[22][6, 6] = formList[22][6, 2] + formList[22][6, 5];

            // Row 7 is a subtotal of rows 8 and 9 for the four entered columns 0, 1, 3 and 4;
            // column 2, 5 and 6 of row 7 are filled further down, once rows 8 and 9 have their own
            // differences.
            formList[22][7, 0] = formList[22][8, 0] + formList[22][9, 0];
            formList[22][7, 1] = formList[22][8, 1] + formList[22][9, 1];
            formList[22][7, 3] = formList[22][8, 3] + formList[22][9, 3];
            formList[22][7, 4] = formList[22][8, 4] + formList[22][9, 4];

            // Rows 8 to 12 get the same column 1 minus column 0 difference as rows 0 to 6; these
            // must exist before row 7 column 2 is summed from rows 8 and 9.
            formList[22][8, 2] = formList[22][8, 1] - formList[22][8, 0];
            formList[22][9, 2] = formList[22][9, 1] - formList[22][9, 0];
            formList[22][10, 2] = formList[22][10, 1] - formList[22][10, 0];
            formList[22][11, 2] = formList[22][11, 1] - formList[22][11, 0];
            formList[22][12, 2] = formList[22][12, 1] - formList[22][12, 0];
            // Row 7 column 2 is built from the children's differences rather than from row 7's own
            // columns; because row 7 columns 0 and 1 are themselves sums of rows 8 and 9, both
            // ways give the same number, e.g. (800-500)+(200-100)=400=(1000-600).
            formList[22][7, 2] = formList[22][8, 2] + formList[22][9, 2];

            // Column 5 for rows 8 to 12 is column 4 minus column 3, the second difference pair,
            // needed before column 6 and before row 7 column 5.
            formList[22][8, 5] = formList[22][8, 4] - formList[22][8, 3];
            formList[22][9, 5] = formList[22][9, 4] - formList[22][9, 3];
            formList[22][10, 5] = formList[22][10, 4] - formList[22][10, 3];
            formList[22][11, 5] = formList[22][11, 4] - formList[22][11, 3];
            formList[22][12, 5] = formList[22][12, 4] - formList[22][12, 3];

            // Column 6 for rows 8 to 12 adds that row's two differences, mirroring the rule used
            // for rows 0 to 6.
            formList[22][8, 6] = formList[22][8, 2] + formList[22][8, 5];
            formList[22][9, 6] = formList[22][9, 2] + formList[22][9, 5];
            formList[22][10, 6] = formList[22][10, 2] + formList[22][10, 5];
            formList[22][11, 6] = formList[22][11, 2] + formList[22][11, 5];
            formList[22][12, 6] = formList[22][12, 2] + formList[22][12, 5];

            // Row 7 columns 5 and 6 are filled last for that row because they read rows 8 and 9
            // columns 5 and 6, which were only written in the two blocks just above.
            formList[22][7, 5] = formList[22][8, 5] + formList[22][9, 5];
            formList[22][7, 6] = formList[22][8, 6] + formList[22][9, 6];

            // Row 13 totals rows 0, 3, 5, 7, 10 and 11 in every column 0 to 6; rows 1, 2, 4, 6, 8,
            // 9 and 12 are left out, and rows 8 and 9 reach the total only through their subtotal
            // in row 7. This block has to come last because it reads every derived column written
            // above.
            formList[22][13, 0] = formList[22][0, 0] + formList[22][3, 0] + formList[22][5, 0] + formList[22][7, 0] + formList[22][10, 0] + formList[22][11, 0];
            formList[22][13, 1] = formList[22][0, 1] + formList[22][3, 1] + formList[22][5, 1] + formList[22][7, 1] + formList[22][10, 1] + formList[22][11, 1];
            formList[22][13, 2] = formList[22][0, 2] + formList[22][3, 2] + formList[22][5, 2] + formList[22][7, 2] + formList[22][10, 2] + formList[22][11, 2];
            formList[22][13, 3] = formList[22][0, 3] + formList[22][3, 3] + formList[22][5, 3] + formList[22][7, 3] + formList[22][10, 3] + formList[22][11, 3];
            formList[22][13, 4] = formList[22][0, 4] + formList[22][3, 4] + formList[22][5, 4] + formList[22][7, 4] + formList[22][10, 4] + formList[22][11, 4];
            formList[22][13, 5] = formList[22][0, 5] + formList[22][3, 5] + formList[22][5, 5] + formList[22][7, 5] + formList[22][10, 5] + formList[22][11, 5];
            formList[22][13, 6] = formList[22][0, 6] + formList[22][3, 6] + formList[22][5, 6] + formList[22][7, 6] + formList[22][10, 6] + formList[22][11, 6];
            
        }

        /// <summary>
        /// 用于根据界面输入的数据计算 term
        /// </summary>
        public void CalForm_24()
        {
            // Only column 0 is used here; rows 1, 9 and 17 are first built as subtotals of the
            // rows beneath them (2 to 6, 10 to 14 and 18 to 20), since the lines below read these
            // subtotals.
            formList[23][1, 0] = formList[23][2, 0] + formList[23][3, 0] + formList[23][4, 0] + formList[23][5, 0] + formList[23][6, 0];
            formList[23][9, 0] = formList[23][10, 0] + formList[23][11, 0] + formList[23][12, 0] + formList[23][13, 0] + formList[23][14, 0];
            formList[23][17, 0] = formList[23][18, 0] + formList[23][19, 0] + formList[23][20, 0];
            // Row 0 adds subtotal row 1 and the entered row 7, and row 8 adds subtotal row 9 and
            // the entered row 15; both need the subtotals from the three lines above.
            formList[23][0, 0] = formList[23][1, 0] + formList[23][7, 0];
            formList[23][8, 0] = formList[23][9, 0] + formList[23][15, 0];
            // Row 16 is row 0 minus row 8, so it depends on both sums just written; e.g. row 0 =
            // 1000 and row 8 = 700 give 300.
            formList[23][16, 0] = formList[23][0, 0] - formList[23][8, 0];
            // Row 23 takes rows 21 and 22 off the subtotal in row 17, e.g. 500 - 120 - 30 = 350; a
            // result below zero is stored as is.
            formList[23][23, 0] = formList[23][17, 0] - formList[23][21, 0] - formList[23][22, 0];
        }

        /// <summary>
        /// 用于根据界面输入的数据计算 term
        /// </summary>
        public void CalForm_25()
        {
            // Column 2 is column 0 minus column 1 for each row; rows 1 and 3 to 9 are done first
            // so the totals below can add them up. Row 2 is skipped here because its columns 0 and
            // 1 are not yet summed.
            formList[24][1, 2] = formList[24][1, 0] - formList[24][1, 1];
            formList[24][3, 2] = formList[24][3, 0] - formList[24][3, 1];
            formList[24][4, 2] = formList[24][4, 0] - formList[24][4, 1];
            formList[24][5, 2] = formList[24][5, 0] - formList[24][5, 1];
            formList[24][6, 2] = formList[24][6, 0] - formList[24][6, 1];
            formList[24][7, 2] = formList[24][7, 0] - formList[24][7, 1];
            formList[24][8, 2] = formList[24][8, 0] - formList[24][8, 1];
            formList[24][9, 2] = formList[24][9, 0] - formList[24][9, 1];

            // Row 2 is the sum of rows 3 and 4 in columns 0 and 1; its column 2 is then taken as
            // its own column 0 minus column 1, which equals the sum of the two children's
            // differences.
            formList[24][2, 0] = formList[24][3, 0] + formList[24][4, 0];
            formList[24][2, 1] = formList[24][3, 1] + formList[24][4, 1];
            formList[24][2, 2] = formList[24][2, 0] - formList[24][2, 1];

            // Row 0 sums rows 1, 2 and 5 to 9 in each of the three columns; rows 3 and 4 are
            // counted only through row 2, so adding them here as well would count them twice.
            formList[24][0, 0] = formList[24][1, 0] + formList[24][2, 0] + formList[24][5, 0] + formList[24][6, 0] + formList[24][7, 0] + formList[24][8, 0] + formList[24][9, 0];
            formList[24][0, 1] = formList[24][1, 1] + formList[24][2, 1] + formList[24][5, 1] + formList[24][6, 1] + formList[24][7, 1] + formList[24][8, 1] + formList[24][9, 1];
            formList[24][0, 2] = formList[24][1, 2] + formList[24][2, 2] + formList[24][5, 2] + formList[24][6, 2] + formList[24][7, 2] + formList[24][8, 2] + formList[24][9, 2];

            // Rows 10, 15, 20 and 24 each head a group: columns 0 and 1 are sums of the entered
            // child rows, each child gets its own column 0 minus column 1, and the head's column 2
            // is the sum of those children's differences, so each head's column 2 is written after
            // its children's.
            formList[24][10, 0] = formList[24][11, 0] + formList[24][12, 0] + formList[24][13, 0] + formList[24][14, 0];
            formList[24][10, 1] = formList[24][11, 1] + formList[24][12, 1] + formList[24][13, 1] + formList[24][14, 1];
            // Row 10's children are rows 11 to 14; for example children with (400, 150) and (200,
            // 50) give 250 and 150, and row 10 column 2 becomes 400 plus the other two children.
            formList[24][11, 2] = formList[24][11, 0] - formList[24][11, 1];
            formList[24][12, 2] = formList[24][12, 0] - formList[24][12, 1];
            formList[24][13, 2] = formList[24][13, 0] - formList[24][13, 1];
            formList[24][14, 2] = formList[24][14, 0] - formList[24][14, 1];
            formList[24][10, 2] = formList[24][11, 2] + formList[24][12, 2] + formList[24][13, 2] + formList[24][14, 2];
            // Row 15 heads rows 16 to 19 in the same way as row 10.
            formList[24][15, 0] = formList[24][16, 0] + formList[24][17, 0] + formList[24][18, 0] + formList[24][19, 0];
            formList[24][15, 1] = formList[24][16, 1] + formList[24][17, 1] + formList[24][18, 1] + formList[24][19, 1];
            formList[24][16, 2] = formList[24][16, 0] - formList[24][16, 1];
            formList[24][17, 2] = formList[24][17, 0] - formList[24][17, 1];
            formList[24][18, 2] = formList[24][18, 0] - formList[24][18, 1];
            formList[24][19, 2] = formList[24][19, 0] - formList[24][19, 1];
            formList[24][15, 2] = formList[24][16, 2] + formList[24][17, 2] + formList[24][18, 2] + formList[24][19, 2];
            // Row 20 heads rows 21 to 23, with the same sum-then-difference order.
            formList[24][20, 0] = formList[24][21, 0] + formList[24][22, 0] + formList[24][23, 0];
            formList[24][20, 1] = formList[24][21, 1] + formList[24][22, 1] + formList[24][23, 1];
            formList[24][21, 2] = formList[24][21, 0] - formList[24][21, 1];
            formList[24][22, 2] = formList[24][22, 0] - formList[24][22, 1];
            formList[24][23, 2] = formList[24][23, 0] - formList[24][23, 1];
            formList[24][20, 2] = formList[24][21, 2] + formList[24][22, 2] + formList[24][23, 2];
            // Row 24 heads rows 25 to 27, again summing columns 0 and 1 before the children's
            // differences.
            formList[24][24, 0] = formList[24][25, 0] + formList[24][26, 0] + formList[24][27, 0];
            formList[24][24, 1] = formList[24][25, 1] + formList[24][26, 1] + formList[24][27, 1];
            formList[24][25, 2] = formList[24][25, 0] - formList[24][25, 1];
            formList[24][26, 2] = formList[24][26, 0] - formList[24][26, 1];
            formList[24][27, 2] = formList[24][27, 0] - formList[24][27, 1];
            // Row 28 stands alone, with no child rows, so it only gets its column 0 minus column 1
            // difference; it is written here so the grand total below can read it.
            formList[24][28, 2] = formList[24][28, 0] - formList[24][28, 1];
            // Row 24 column 2 sums the differences of rows 25 to 27 only; row 28 is not part of
            // this group.
            formList[24][24, 2] = formList[24][25, 2] + formList[24][26, 2] + formList[24][27, 2];
            // Row 29 is the grand total of the group heads 0, 10, 15, 20 and 24 plus the
            // standalone row 28, in all three columns; it reads every head, so it has to stay
            // after all the group blocks.
            formList[24][29, 0] = formList[24][0, 0] + formList[24][10, 0] + formList[24][15, 0] + formList[24][20, 0] + formList[24][24, 0] + formList[24][28, 0];
            formList[24][29, 1] = formList[24][0, 1] + formList[24][10, 1] + formList[24][15, 1] + formList[24][20, 1] + formList[24][24, 1] + formList[24][28, 1];
            formList[24][29, 2] = formList[24][0, 2] + formList[24][10, 2] + formList[24][15, 2] + formList[24][20, 2] + formList[24][24, 2] + formList[24][28, 2];
            
        }




        /// <summary>
        /// 用于根据界面输入的数据计算 term
        /// </summary>
        public void CalForm_28()
        {
            // Column 8 takes the smaller of columns 6 and 7 for rows 0 to 8; when they are equal
            // the else branch picks column 6, which is the same value. Example: 300 and 200 give
            // 200.
            if (formList[27][0, 6] > formList[27][0, 7]) formList[27][0, 8] = formList[27][0, 7];
            else formList[27][0, 8] = formList[27][0, 6];
            if (formList[27][1, 6] > formList[27][1, 7]) formList[27][1, 8] = formList[27][1, 7];
            else formList[27][1, 8] = formList[27][1, 6];
            if (formList[27][2, 6] > formList[27][2, 7]) formList[27][2, 8] = formList[27][2, 7];
            else formList[27][2, 8] = formList[27][2, 6];
            if (formList[27][3, 6] > formList[27][3, 7]) formList[27][3, 8] = formList[27][3, 7];
            else formList[27][3, 8] = formList[27][3, 6];
            if (formList[27][4, 6] > formList[27][4, 7]) formList[27][4, 8] = formList[27][4, 7];
            else formList[27][4, 8] = formList[27][4, 6];
            if (formList[27][5, 6] > formList[27][5, 7]) formList[27][5, 8] = formList[27][5, 7];
            else formList[27][5, 8] = formList[27][5, 6];
            if (formList[27][6, 6] > formList[27][6, 7]) formList[27][6, 8] = formList[27][6, 7];
            else formList[27][6, 8] = formList[27][6, 6];
            if (formList[27][7, 6] > formList[27][7, 7]) formList[27][7, 8] = formList[27][7, 7];
            else formList[27][7, 8] = formList[27][7, 6];
            if (formList[27][8, 6] > formList[27][8, 7]) formList[27][8, 8] = formList[27][8, 7];
            else formList[27][8, 8] = formList[27][8, 6];

            // Column 11 is column 2 times column 10 for each row, e.g. 1000 × 0.25 = 250; decimal
            // multiplication keeps the full result without rounding here.
            formList[27][0, 11] = formList[27][0, 2] * formList[27][0, 10];
            formList[27][1, 11] = formList[27][1, 2] * formList[27][1, 10];
            formList[27][2, 11] = formList[27][2, 2] * formList[27][2, 10];
            formList[27][3, 11] = formList[27][3, 2] * formList[27][3, 10];
            formList[27][4, 11] = formList[27][4, 2] * formList[27][4, 10];
            formList[27][5, 11] = formList[27][5, 2] * formList[27][5, 10];
            formList[27][6, 11] = formList[27][6, 2] * formList[27][6, 10];
            formList[27][7, 11] = formList[27][7, 2] * formList[27][7, 10];
            formList[27][8, 11] = formList[27][8, 2] * formList[27][8, 10];
            // Column 12 is column 9 minus the product just stored, so it must run after column 11
            // is filled; with 400 in column 9 and 250 in column 11 the row gets 150, and it can go
            // below zero.
            formList[27][0, 12] = formList[27][0, 9] - formList[27][0, 11];
            formList[27][1, 12] = formList[27][1, 9] - formList[27][1, 11];
            formList[27][2, 12] = formList[27][2, 9] - formList[27][2, 11];
            formList[27][3, 12] = formList[27][3, 9] - formList[27][3, 11];
            formList[27][4, 12] = formList[27][4, 9] - formList[27][4, 11];
            formList[27][5, 12] = formList[27][5, 9] - formList[27][5, 11];
            formList[27][6, 12] = formList[27][6, 9] - formList[27][6, 11];
            formList[27][7, 12] = formList[27][7, 9] - formList[27][7, 11];
            formList[27][8, 12] = formList[27][8, 9] - formList[27][8, 11];
            // Column 14 is the smaller of column 12 and column 13, the same min rule used for
            // column 8; with 150 and 100 it stores 100, and a negative column 12 passes through
            // unchanged because it is the smaller value.
            if (formList[27][0, 12] > formList[27][0, 13]) formList[27][0, 14] = formList[27][0, 13];
            else formList[27][0, 14] = formList[27][0, 12];
            if (formList[27][1, 12] > formList[27][1, 13]) formList[27][1, 14] = formList[27][1, 13];
            else formList[27][1, 14] = formList[27][1, 12];
            if (formList[27][2, 12] > formList[27][2, 13]) formList[27][2, 14] = formList[27][2, 13];
            else formList[27][2, 14] = formList[27][2, 12];
            if (formList[27][3, 12] > formList[27][3, 13]) formList[27][3, 14] = formList[27][3, 13];
            else formList[27][3, 14] = formList[27][3, 12];
            if (formList[27][4, 12] > formList[27][4, 13]) formList[27][4, 14] = formList[27][4, 13];
            else formList[27][4, 14] = formList[27][4, 12];
            if (formList[27][5, 12] > formList[27][5, 13]) formList[27][5, 14] = formList[27][5, 13];
            else formList[27][5, 14] = formList[27][5, 12];
            if (formList[27][6, 12] > formList[27][6, 13]) formList[27][6, 14] = formList[27][6, 13];
            else formList[27][6, 14] = formList[27][6, 12];
            if (formList[27][7, 12] > formList[27][7, 13]) formList[27][7, 14] = formList[27][7, 13];
            else formList[27][7, 14] = formList[27][7, 12];
            if (formList[27][8, 12] > formList[27][8, 13]) formList[27][8, 14] = formList[27][8, 13];
            else formList[27][8, 14] = formList[27][8, 12];
            // Column 15 adds column 5 and the two minimums from columns 8 and 14, so it needs both
            // min blocks above; continuing the example, 50 + 200 + 100 = 350.
            formList[27][0, 15] = formList[27][0, 5] + formList[27][0, 8] + formList[27][0, 14];
            formList[27][1, 15] = formList[27][1, 5] + formList[27][1, 8] + formList[27][1, 14];
            formList[27][2, 15] = formList[27][2, 5] + formList[27][2, 8] + formList[27][2, 14];
            formList[27][3, 15] = formList[27][3, 5] + formList[27][3, 8] + formList[27][3, 14];
            formList[27][4, 15] = formList[27][4, 5] + formList[27][4, 8] + formList[27][4, 14];
            formList[27][5, 15] = formList[27][5, 5] + formList[27][5, 8] + formList[27][5, 14];
            formList[27][6, 15] = formList[27][6, 5] + formList[27][6, 8] + formList[27][6, 14];
            formList[27][7, 15] = formList[27][7, 5] + formList[27][7, 8] + formList[27][7, 14];
            formList[27][8, 15] = formList[27][8, 5] + formList[27][8, 8] + formList[27][8, 14];
            // Row 9 totals rows 0 to 8 only in columns 5, 8, 14 and 15; its other columns are not
            // written by this method.
            formList[27][9, 5] = formList[27][0, 5] + formList[27][1, 5] + formList[27][2, 5] + formList[27][3, 5] + formList[27][4, 5] + formList[27][5, 5] + formList[27][6, 5] + formList[27][7, 5] + formList[27][8, 5];
            formList[27][9, 8] = formList[27][0, 8] + formList[27][1, 8] + formList[27][2, 8] + formList[27][3, 8] + formList[27][4, 8] + formList[27][5, 8] + formList[27][6, 8] + formList[27][7, 8] + formList[27][8, 8];
            formList[27][9, 14] = formList[27][0, 14] + formList[27][1, 14] + formList[27][2, 14] + formList[27][3, 14] + formList[27][4, 14] + formList[27][5, 14] + formList[27][6, 14] + formList[27][7, 14] + formList[27][8, 14];
            formList[27][9, 15] = formList[27][0, 15] + formList[27][1, 15] + formList[27][2, 15] + formList[27][3, 15] + formList[27][4, 15] + formList[27][5, 15] + formList[27][6, 15] + formList[27][7, 15] + formList[27][8, 15];
        }
        /// <summary>
        /// 用于根据界面输入的数据计算 term
        /// </summary>
        public void CalForm_29()
        {
            // Column 9 is column 8 multiplied by 0.10 for rows 0 to 8, e.g. 1234.56 gives 123.456;
            // no rounding is applied to the stored value.
            formList[28][0, 9] = formList[28][0, 8] * 0.10m;
            formList[28][1, 9] = formList[28][1, 8] * 0.10m;
            formList[28][2, 9] = formList[28][2, 8] * 0.10m;
            formList[28][3, 9] = formList[28][3, 8] * 0.10m;
            formList[28][4, 9] = formList[28][4, 8] * 0.10m;
            formList[28][5, 9] = formList[28][5, 8] * 0.10m;
            formList[28][6, 9] = formList[28][6, 8] * 0.10m;
            formList[28][7, 9] = formList[28][7, 8] * 0.10m;
            formList[28][8, 9] = formList[28][8, 8] * 0.10m;
            // Row 9 column 9 adds the nine products just written, so it must stay after them; it
            // is not recomputed from row 9 column 8.
            formList[28][9, 9] = formList[28][0, 9] + formList[28][1, 9] + formList[28][2, 9] + formList[28][3, 9] + formList[28][4, 9] + formList[28][5, 9] + formList[28][6, 9] + formList[28][7, 9] + formList[28][8, 9];
        }
        /// <summary>
        /// 用于根据界面输入的数据计算 term
        /// </summary>
        public void CalForm_30()
        {
            // Only column 0 is used; row 2 is row 1 times 0.10, so an entry of 5000 gives 500.
            formList[29][2, 0] = formList[29][1, 0] * 0.10m;
            // Row 4 is row 5 plus row 6 minus row 7, e.g. 800 + 200 - 100 = 900; it must be
            // written before row 8 reads it.
            formList[29][4, 0] = formList[29][5, 0] + formList[29][6, 0] - formList[29][7, 0];
            // Row 8 applies the same 0.10 factor to the row 4 result, so with 900 in row 4 it
            // stores 90.
            formList[29][8, 0] = formList[29][4, 0] * 0.10m;
            // Row 12 is row 11 times 0.10, computed on its own from the entered row 11.
            formList[29][12, 0] = formList[29][11, 0] * 0.10m;
            // Row 13 adds the three 0.10 products from rows 2, 8 and 12; with the values above and
            // 300 in row 11 it gets 500 + 90 + 30 = 620.
            formList[29][13, 0] = formList[29][2, 0] + formList[29][8, 0] + formList[29][12, 0];
        }
        /// <summary>
        /// 用于根据界面输入的数据计算 term
        /// </summary>
        public void CalForm_31()
        {
            // Column 9 adds columns 1 to 8 for each of rows 0 to 8; column 0 is not part of the
            // sum.
            formList[30][0, 9] = formList[30][0, 1] + formList[30][0, 2] + formList[30][0, 3] + formList[30][0, 4] + formList[30][0, 5] + formList[30][0, 6] + formList[30][0, 7] + formList[30][0, 8];
            formList[30][1, 9] = formList[30][1, 1] + formList[30][1, 2] + formList[30][1, 3] + formList[30][1, 4] + formList[30][1, 5] + formList[30][1, 6] + formList[30][1, 7] + formList[30][1, 8];
            formList[30][2, 9] = formList[30][2, 1] + formList[30][2, 2] + formList[30][2, 3] + formList[30][2, 4] + formList[30][2, 5] + formList[30][2, 6] + formList[30][2, 7] + formList[30][2, 8];
            formList[30][3, 9] = formList[30][3, 1] + formList[30][3, 2] + formList[30][3, 3] + formList[30][3, 4] + formList[30][3, 5] + formList[30][3, 6] + formList[30][3, 7] + formList[30][3, 8];
            formList[30][4, 9] = formList[30][4, 1] + formList[30][4, 2] + formList[30][4, 3] + formList[30][4, 4] + formList[30][4, 5] + formList[30][4, 6] + formList[30][4, 7] + formList[30][4, 8];
            formList[30][5, 9] = formList[30][5, 1] + formList[30][5, 2] + formList[30][5, 3] + formList[30][5, 4] + formList[30][5, 5] + formList[30][5, 6] + formList[30][5, 7] + formList[30][5, 8];
            formList[30][6, 9] = formList[30][6, 1] + formList[30][6, 2] + formList[30][6, 3] + formList[30][6, 4] + formList[30][6, 5] + formList[30][6, 6] + formList[30][6, 7] + formList[30][6, 8];
            formList[30][7, 9] = formList[30][7, 1] + formList[30][7, 2] + formList[30][7, 3] + formList[30][7, 4] + formList[30][7, 5] + formList[30][7, 6] + formList[30][7, 7] + formList[30][7, 8];
            formList[30][8, 9] = formList[30][8, 1] + formList[30][8, 2] + formList[30][8, 3] + formList[30][8, 4] + formList[30][8, 5] + formList[30][8, 6] + formList[30][8, 7] + formList[30][8, 8];
            // Column 11 is that row sum minus column 10, and it is the limit used in the
            // comparison below, so it must be filled first.
            formList[30][0, 11] = formList[30][0, 9] - formList[30][0, 10];
            formList[30][1, 11] = formList[30][1, 9] - formList[30][1, 10];
            formList[30][2, 11] = formList[30][2, 9] - formList[30][2, 10];
            formList[30][3, 11] = formList[30][3, 9] - formList[30][3, 10];
            formList[30][4, 11] = formList[30][4, 9] - formList[30][4, 10];
            formList[30][5, 11] = formList[30][5, 9] - formList[30][5, 10];
            formList[30][6, 11] = formList[30][6, 9] - formList[30][6, 10];
            formList[30][7, 11] = formList[30][7, 9] - formList[30][7, 10];
            formList[30][8, 11] = formList[30][8, 9] - formList[30][8, 10];
            // Column 13 is half of column 12 when column 12 does not exceed column 11, and zero
            // otherwise; e.g. with 1000 in column 11, 600 in column 12 gives 300, while 1200 gives
            // 0. If column 11 is negative, any non-negative column 12 falls to zero, and equal
            // values still take the half.
            if (formList[30][0, 12] <= formList[30][0, 11]) formList[30][0, 13] = formList[30][0, 12] * (decimal)0.5;
            else formList[30][0, 13] = (decimal)0;
            if (formList[30][1, 12] <= formList[30][1, 11]) formList[30][1, 13] = formList[30][1, 12] * (decimal)0.5;
            else formList[30][1, 13] = (decimal)0;
            if (formList[30][2, 12] <= formList[30][2, 11]) formList[30][2, 13] = formList[30][2, 12] * (decimal)0.5;
            else formList[30][2, 13] = (decimal)0;
            if (formList[30][3, 12] <= formList[30][3, 11]) formList[30][3, 13] = formList[30][3, 12] * (decimal)0.5;
            else formList[30][3, 13] = (decimal)0;
            if (formList[30][4, 12] <= formList[30][4, 11]) formList[30][4, 13] = formList[30][4, 12] * (decimal)0.5;
            else formList[30][4, 13] = (decimal)0;
            if (formList[30][5, 12] <= formList[30][5, 11]) formList[30][5, 13] = formList[30][5, 12] * (decimal)0.5;
            else formList[30][5, 13] = (decimal)0;
            if (formList[30][6, 12] <= formList[30][6, 11]) formList[30][6, 13] = formList[30][6, 12] * (decimal)0.5;
            else formList[30][6, 13] = (decimal)0;
            if (formList[30][7, 12] <= formList[30][7, 11]) formList[30][7, 13] = formList[30][7, 12] * (decimal)0.5;
            else formList[30][7, 13] = (decimal)0;
            if (formList[30][8, 12] <= formList[30][8, 11]) formList[30][8, 13] = formList[30][8, 12] * (decimal)0.5;
            else formList[30][8, 13] = (decimal)0;
            // Column 17 is column 15 plus column 16, entered values that do not depend on the
            // blocks above.
            formList[30][0, 17] = formList[30][0, 15] + formList[30][0, 16];
            formList[30][1, 17] = formList[30][1, 15] + formList[30][1, 16];
            formList[30][2, 17] = formList[30][2, 15] + formList[30][2, 16];
            formList[30][3, 17] = formList[30][3, 15] + formList[30][3, 16];
            formList[30][4, 17] = formList[30][4, 15] + formList[30][4, 16];
            formList[30][5, 17] = formList[30][5, 15] + formList[30][5, 16];
            formList[30][6, 17] = formList[30][6, 15] + formList[30][6, 16];
            formList[30][7, 17] = formList[30][7, 15] + formList[30][7, 16];
            formList[30][8, 17] = formList[30][8, 15] + formList[30][8, 16];
            // Column 18 adds the conditional half in column 13 and the sum in column 17, so both
            // must be written before this block; with 300 and 150 the row gets 450.
            formList[30][0, 18] = formList[30][0, 13] + formList[30][0, 17];
            formList[30][1, 18] = formList[30][1, 13] + formList[30][1, 17];
            formList[30][2, 18] = formList[30][2, 13] + formList[30][2, 17];
            formList[30][3, 18] = formList[30][3, 13] + formList[30][3, 17];
            formList[30][4, 18] = formList[30][4, 13] + formList[30][4, 17];
            formList[30][5, 18] = formList[30][5, 13] + formList[30][5, 17];
            formList[30][6, 18] = formList[30][6, 13] + formList[30][6, 17];
            formList[30][7, 18] = formList[30][7, 13] + formList[30][7, 17];
            formList[30][8, 18] = formList[30][8, 13] + formList[30][8, 17];
            // Row 9 totals rows 0 to 8 for every column 1 to 18, including the derived ones, so it
            // must run after all per-row blocks; column 13 here is the sum of the per-row halves,
            // not half of the summed column 12.
            formList[30][9, 1] = formList[30][0, 1] + formList[30][1, 1] + formList[30][2, 1] + formList[30][3, 1] + formList[30][4, 1] + formList[30][5, 1] + formList[30][6, 1] + formList[30][7, 1] + formList[30][8, 1];
            formList[30][9, 2] = formList[30][0, 2] + formList[30][1, 2] + formList[30][2, 2] + formList[30][3, 2] + formList[30][4, 2] + formList[30][5, 2] + formList[30][6, 2] + formList[30][7, 2] + formList[30][8, 2];
            formList[30][9, 3] = formList[30][0, 3] + formList[30][1, 3] + formList[30][2, 3] + formList[30][3, 3] + formList[30][4, 3] + formList[30][5, 3] + formList[30][6, 3] + formList[30][7, 3] + formList[30][8, 3];
            formList[30][9, 4] = formList[30][0, 4] + formList[30][1, 4] + formList[30][2, 4] + formList[30][3, 4] + formList[30][4, 4] + formList[30][5, 4] + formList[30][6, 4] + formList[30][7, 4] + formList[30][8, 4];
            formList[30][9, 5] = formList[30][0, 5] + formList[30][1, 5] + formList[30][2, 5] + formList[30][3, 5] + formList[30][4, 5] + formList[30][5, 5] + formList[30][6, 5] + formList[30][7, 5] + formList[30][8, 5];
            formList[30][9, 6] = formList[30][0, 6] + formList[30][1, 6] + formList[30][2, 6] + formList[30][3, 6] + formList[30][4, 6] + formList[30][5, 6] + formList[30][6, 6] + formList[30][7, 6] + formList[30][8, 6];
            formList[30][9, 7] = formList[30][0, 7] + formList[30][1, 7] + formList[30][2, 7] + formList[30][3, 7] + formList[30][4, 7] + formList[30][5, 7] + formList[30][6, 7] + formList[30][7, 7] + formList[30][8, 7];
            formList[30][9, 8] = formList[30][0, 8] + formList[30][1, 8] + formList[30][2, 8] + formList[30][3, 8] + formList[30][4, 8] + formList[30][5, 8] + formList[30][6, 8] + formList[30][7, 8] + formList[30][8, 8];
            formList[30][9, 9] = formList[30][0, 9] + formList[30][1, 9] + formList[30][2, 9] + formList[30][3, 9] + formList[30][4, 9] + formList[30][5, 9] + formList[30][6, 9] + formList[30][7, 9] + formList[30][8, 9];
            formList[30][9, 10] = formList[30][0, 10] + formList[30][1, 10] + formList[30][2, 10] + formList[30][3, 10] + formList[30][4, 10] + formList[30][5, 10] + formList[30][6, 10] + formList[30][7, 10] + formList[30][8, 10];
            formList[30][9, 11] = formList[30][0, 11] + formList[30][1, 11] + formList[30][2, 11] + formList[30][3, 11] + formList[30][4, 11] + formList[30][5, 11] + formList[30][6, 11] + formList[30][7, 11] + formList[30][8, 11];
            formList[30][9, 12] = formList[30][0, 12] + formList[30][1, 12] + formList[30][2, 12] + formList[30][3, 12] + formList[30][4, 12] + formList[30][5, 12] + formList[30][6, 12] + formList[30][7, 12] + formList[30][8, 12];
            formList[30][9, 13] = formList[30][0, 13] + formList[30][1, 13] + formList[30][2, 13] + formList[30][3, 13] + formList[30][4, 13] + formList[30][5, 13] + formList[30][6, 13] + formList[30][7, 13] + formList[30][8, 13];
            formList[30][9, 14] = formList[30][0, 14] + formList[30][1, 14] + formList[30][2, 14] + formList[30][3, 14] + formList[30][4, 14] + formList[30][5, 14] + formList[30][6, 14] + formList[30][7, 14] + formList[30][8, 14];
            formList[30][9, 15] = formList[30][0, 15] + formList[30][1, 15] + formList[30][2, 15] + formList[30][3, 15] + formList[30][4, 15] + formList[30][5, 15] + formList[30][6, 15] + formList[30][7, 15] + formList[30][8, 15];
            formList[30][9, 16] = formList[30][0, 16] + formList[30][1, 16] + formList[30][2, 16] + formList[30][3, 16] + formList[30][4, 16] + formList[30][5, 16] + formList[30][6, 16] + formList[30][7, 16] + formList[30][8, 16];
            formList[30][9, 17] = formList[30][0, 17] + formList[30][1, 17] + formList[30][2, 17] + formList[30][3, 17] + formList[30][4, 17] + formList[30][5, 17] + formList[30][6, 17] + formList[30][7, 17] + formList[30][8, 17];
            formList[30][9, 18] = formList[30][0, 18] + formList[30][1, 18] + formList[30][2, 18] + formList[30][3, 18] + formList[30][4, 18] + formList[30][5, 18] + formList[30][6, 18] + formList[30][7, 18] + formList[30][8, 18];

            // Two cells of formList[43] are copied into fields as they stand when this method
            // runs; this method does not fill formList[43] itself.
            A107015_D35 = formList[43][30, 0];
            // The total row 9's column 13 (sum of conditional halves) and column 17 (sum of
            // columns 15 and 16) are copied to fields after the totals above have been written;
            // reading them earlier would give stale values.
            A107014_O26 = formList[30][9, 13];
            A107015_D37 = formList[43][32, 0];
            A107014_S26 = formList[30][9, 17];
        }

    }
}
