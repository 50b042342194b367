/*
 * Recalculates the derived cells of several worksheets held in formList, each addressed by a sheet
 * index and a [row, column] position, by writing sums, differences, ratios, minimums and
 * fixed-rate products back into the same grids. Each CalForm method works on one sheet in place:
 * it reads that sheet's input cells and overwrites its computed cells, so whatever those cells
 * held before the call is lost. Within a method, statements run top to bottom, and later formulas
 * read cells that earlier statements have just written, which is why subtotals are filled before
 * the totals that add them. CalForm_44 also reads two cells of sheet 30 and copies values into
 * class fields, and CalForm_37 publishes two totals as strings, so those values reflect the
 * sheets' contents at the moment of the call.
 */
using System;


namespace ValdaTor
{
    public partial class DataEntryCal
    {
        #region Form44
        /// <summary>
        /// Works only on column 0 of sheet 43. It builds five group subtotals, a grand total in row
        /// 28, a derived share in row 29 and an average in row 33. The group subtotals are captured
        /// in locals from the chained assignments, so the grand total uses the values just written
        /// rather than rereading the grid.
        /// </summary>
        public void CalForm_44()
        {
            // Row 0 is the subtotal of rows 1 to 3, and the chained assignment stores it in the
            // sheet and in F12 in one step. Example: 10, 20 and 30 give 60 in both places.
            decimal F12 = this.formList[43][0, 0] = this.formList[43][1, 0] + this.formList[43][2, 0] + this.formList[43][3, 0];
            // Row 4 adds rows 5 through 12, and rows 13, 16 and 20 below follow the same pattern
            // over their own ranges. As a result, every non-subtotal row from 1 to 24 feeds
            // exactly one subtotal.
            decimal F25 = this.formList[43][4, 0] = this.formList[43][5, 0] + this.formList[43][6, 0] + this.formList[43][7, 0] +
                this.formList[43][8, 0] + this.formList[43][9, 0] + this.formList[43][10, 0] + this.formList[43][11, 0] + this.formList[43][12, 0];
            decimal F14 = this.formList[43][13, 0] = this.formList[43][14, 0] + this.formList[43][15, 0];
            decimal F19 = this.formList[43][16, 0] = this.formList[43][17, 0] + this.formList[43][18, 0] + this.formList[43][19, 0];
            decimal F24 = this.formList[43][20, 0] = this.formList[43][21, 0] + this.formList[43][22, 0] + this.formList[43][23, 0] + this.formList[43][24, 0];

            // These field copies read rows 30 and 32 of sheet 43, and cells of sheet 30, as they
            // stand on entry. Nothing in this method computes rows 30 or 32, so they are taken as
            // entered, and sheet 30 is read as whatever ran earlier left it.
            A107015_D35 = this.formList[43][30, 0];
            A107014_O26 = this.formList[30][9, 13];

            A107015_D37 = this.formList[43][32, 0];
            A107014_S26 = this.formList[30][9, 17];


            // Row 28 is the grand total of the five subtotals. It is kept in the28 so the next
            // line can reuse it without another grid lookup.
            decimal the28 = this.formList[43][28, 0] = F12 + F25 + F14 + F19 + F24;
            // Row 29 is the grand total times 0.1 divided by 0.90, which is one ninth of row 28: a
            // total of 900 gives 900 × 0.1 / 0.9 = 100. Decimal division is exact for multiples of
            // 9 and rounds to decimal precision otherwise.
            this.formList[43][29, 0] = the28 * 0.1M / 0.90M;
            // Row 33 is the average of rows 30 and 32; for example, 40 and 60 give 50. It does not
            // depend on any of the totals above.
            this.formList[43][33, 0] = (this.formList[43][30, 0] + this.formList[43][32, 0]) * 0.5M;
        }
        #endregion

        /// <summary>
        /// Recomputes sheet 31, a grid with columns 0 to 6, in which column 5 of each detail row is
        /// a balance: column 0 minus columns 1, 2 and 3, plus column 4. Detail rows roll up into
        /// section rows 1, 12, 16, 26 and 36, and rows 1 and 12 roll up into row 0. Row 40 adds
        /// sections 0, 16, 26, 33 and 36. Statement order matters because several totals read cells
        /// written earlier in the same call.
        /// </summary>
        public void CalForm_32()
        {

                // This first pass fills row 0 from rows 1 and 12 as they stand on entry, before
                // either of them is recomputed below. The second pass further down overwrites
                // these results, so only the later values remain after the call.
                this.formList[31][0, 0] = this.formList[31][1, 0] + this.formList[31][12, 0];
                this.formList[31][0, 1] = this.formList[31][1, 1] + this.formList[31][12, 1];
                this.formList[31][0, 2] = this.formList[31][1, 2] + this.formList[31][12, 2];
                this.formList[31][0, 3] = this.formList[31][1, 3] + this.formList[31][12, 3];
                this.formList[31][0, 4] = this.formList[31][1, 4] + this.formList[31][12, 4];
                this.formList[31][0, 5] = this.formList[31][1, 5] + this.formList[31][12, 5];
                this.formList[31][0, 6] = this.formList[31][1, 6] + this.formList[31][12, 6];

                // Row 1 adds rows 2 to 8, 10 and 11 in each column. Row 9 is not part of this sum,
                // even though its balance is computed below.
                this.formList[31][1, 0] = this.formList[31][2, 0] + this.formList[31][3, 0] + this.formList[31][4, 0] + this.formList[31][5, 0] + this.formList[31][6, 0] + this.formList[31][7, 0] + this.formList[31][8, 0] + this.formList[31][10, 0] + formList[31][11, 0];
                this.formList[31][1, 1] = this.formList[31][2, 1] + this.formList[31][3, 1] + this.formList[31][4, 1] + this.formList[31][5, 1] + this.formList[31][6, 1] + this.formList[31][7, 1] + this.formList[31][8, 1] + this.formList[31][10, 1] + formList[31][11, 1];
                this.formList[31][1, 2] = this.formList[31][2, 2] + this.formList[31][3, 2] + this.formList[31][4, 2] + this.formList[31][5, 2] + this.formList[31][6, 2] + this.formList[31][7, 2] + this.formList[31][8, 2] + this.formList[31][10, 2] + formList[31][11, 2];
                this.formList[31][1, 3] = this.formList[31][2, 3] + this.formList[31][3, 3] + this.formList[31][4, 3] + this.formList[31][5, 3] + this.formList[31][6, 3] + this.formList[31][7, 3] + this.formList[31][8, 3] + this.formList[31][10, 3] + formList[31][11, 3];
                this.formList[31][1, 4] = this.formList[31][2, 4] + this.formList[31][3, 4] + this.formList[31][4, 4] + this.formList[31][5, 4] + this.formList[31][6, 4] + this.formList[31][7, 4] + this.formList[31][8, 4] + this.formList[31][10, 4] + formList[31][11, 4];
                this.formList[31][1, 5] = this.formList[31][2, 5] + this.formList[31][3, 5] + this.formList[31][4, 5] + this.formList[31][5, 5] + this.formList[31][6, 5] + this.formList[31][7, 5] + this.formList[31][8, 5] + this.formList[31][10, 5] + formList[31][11, 5];
                this.formList[31][1, 6] = this.formList[31][2, 6] + this.formList[31][3, 6] + this.formList[31][4, 6] + this.formList[31][5, 6] + this.formList[31][6, 6] + this.formList[31][7, 6] + this.formList[31][8, 6] + this.formList[31][10, 6] + formList[31][11, 6];


                // Balance for each detail row: column 0 minus columns 1, 2 and 3, plus column 4.
                // Example: 100, 10, 5, 5 and 20 give 100 − 10 − 5 − 5 + 20 = 100.
                this.formList[31][2, 5] = this.formList[31][2, 0] - this.formList[31][2, 1] - this.formList[31][2, 2] - this.formList[31][2, 3] + this.formList[31][2, 4];
                this.formList[31][3, 5] = this.formList[31][3, 0] - this.formList[31][3, 1] - this.formList[31][3, 2] - this.formList[31][3, 3] + this.formList[31][3, 4];
                this.formList[31][4, 5] = this.formList[31][4, 0] - this.formList[31][4, 1] - this.formList[31][4, 2] - this.formList[31][4, 3] + this.formList[31][4, 4];
                this.formList[31][5, 5] = this.formList[31][5, 0] - this.formList[31][5, 1] - this.formList[31][5, 2] - this.formList[31][5, 3] + this.formList[31][5, 4];
                this.formList[31][6, 5] = this.formList[31][6, 0] - this.formList[31][6, 1] - this.formList[31][6, 2] - this.formList[31][6, 3] + this.formList[31][6, 4];
                this.formList[31][7, 5] = this.formList[31][7, 0] - this.formList[31][7, 1] - this.formList[31][7, 2] - this.formList[31][7, 3] + this.formList[31][7, 4];
                this.formList[31][8, 5] = this.formList[31][8, 0] - this.formList[31][8, 1] - this.formList[31][8, 2] - this.formList[31][8, 3] + this.formList[31][8, 4];
                this.formList[31][9, 5] = this.formList[31][9, 0] - this.formList[31][9, 1] - this.formList[31][9, 2] - this.formList[31][9, 3] + this.formList[31][9, 4];
                this.formList[31][10, 5] = this.formList[31][10, 0] - this.formList[31][10, 1] - this.formList[31][10, 2] - this.formList[31][10, 3] + this.formList[31][10, 4];
                this.formList[31][11, 5] = this.formList[31][11, 0] - this.formList[31][11, 1] - this.formList[31][11, 2] - this.formList[31][11, 3] + this.formList[31][11, 4];
                // Row 1, column 5 is rebuilt from the balances just computed, replacing the value
                // written by the column sum above. After this line, the section's balance equals
                // the sum of its detail balances.
                this.formList[31][1, 5] = this.formList[31][2, 5] + this.formList[31][3, 5] + this.formList[31][4, 5] + this.formList[31][5, 5] + this.formList[31][6, 5] + this.formList[31][7, 5] + this.formList[31][8, 5] + this.formList[31][10, 5] + formList[31][11, 5];

                // Row 12 adds rows 13 to 15 in every column except 5. Its column 5 total is taken
                // from the row balances once they have been computed.
                this.formList[31][12, 0] = this.formList[31][13, 0] + this.formList[31][14, 0] + this.formList[31][15, 0];
                this.formList[31][12, 1] = this.formList[31][13, 1] + this.formList[31][14, 1] + this.formList[31][15, 1];
                this.formList[31][12, 2] = this.formList[31][13, 2] + this.formList[31][14, 2] + this.formList[31][15, 2];
                this.formList[31][12, 3] = this.formList[31][13, 3] + this.formList[31][14, 3] + this.formList[31][15, 3];
                this.formList[31][12, 4] = this.formList[31][13, 4] + this.formList[31][14, 4] + this.formList[31][15, 4];
                this.formList[31][12, 6] = this.formList[31][13, 6] + this.formList[31][14, 6] + this.formList[31][15, 6];

                this.formList[31][13, 5] = this.formList[31][13, 0] - this.formList[31][13, 1] - this.formList[31][13, 2] - this.formList[31][13, 3] + this.formList[31][13, 4];
                this.formList[31][14, 5] = this.formList[31][14, 0] - this.formList[31][14, 1] - this.formList[31][14, 2] - this.formList[31][14, 3] + this.formList[31][14, 4];
                this.formList[31][15, 5] = this.formList[31][15, 0] - this.formList[31][15, 1] - this.formList[31][15, 2] - this.formList[31][15, 3] + this.formList[31][15, 4];
                // Row 12, column 5 is summed only after rows 13 to 15 have fresh balances.
                this.formList[31][12, 5] = this.formList[31][13, 5] + this.formList[31][14, 5] + this.formList[31][15, 5];

                // Second pass over row 0: rows 1 and 12 now hold their recomputed totals, so these
                // are the values that remain. Without this pass, row 0 would keep the sums built
                // from the inputs as they were on entry.
                this.formList[31][0, 0] = this.formList[31][1, 0] + this.formList[31][12, 0];
                this.formList[31][0, 1] = this.formList[31][1, 1] + this.formList[31][12, 1];
                this.formList[31][0, 2] = this.formList[31][1, 2] + this.formList[31][12, 2];
                this.formList[31][0, 3] = this.formList[31][1, 3] + this.formList[31][12, 3];
                this.formList[31][0, 4] = this.formList[31][1, 4] + this.formList[31][12, 4];
                this.formList[31][0, 5] = this.formList[31][1, 5] + this.formList[31][12, 5];
                this.formList[31][0, 6] = this.formList[31][1, 6] + this.formList[31][12, 6];

                // Row 16 adds rows 18 to 25; row 17 is not included. Column 5 is set here from the
                // balances as entered, then replaced below once rows 18 to 25 have been
                // recomputed.
                this.formList[31][16, 0] = this.formList[31][18, 0] + this.formList[31][19, 0] + this.formList[31][20, 0] + this.formList[31][21, 0] + this.formList[31][22, 0] + this.formList[31][23, 0] + this.formList[31][24, 0] + this.formList[31][25, 0];
                this.formList[31][16, 1] = this.formList[31][18, 1] + this.formList[31][19, 1] + this.formList[31][20, 1] + this.formList[31][21, 1] + this.formList[31][22, 1] + this.formList[31][23, 1] + this.formList[31][24, 1] + this.formList[31][25, 1];
                this.formList[31][16, 2] = this.formList[31][18, 2] + this.formList[31][19, 2] + this.formList[31][20, 2] + this.formList[31][21, 2] + this.formList[31][22, 2] + this.formList[31][23, 2] + this.formList[31][24, 2] + this.formList[31][25, 2];
                this.formList[31][16, 3] = this.formList[31][18, 3] + this.formList[31][19, 3] + this.formList[31][20, 3] + this.formList[31][21, 3] + this.formList[31][22, 3] + this.formList[31][23, 3] + this.formList[31][24, 3] + this.formList[31][25, 3];
                this.formList[31][16, 4] = this.formList[31][18, 4] + this.formList[31][19, 4] + this.formList[31][20, 4] + this.formList[31][21, 4] + this.formList[31][22, 4] + this.formList[31][23, 4] + this.formList[31][24, 4] + this.formList[31][25, 4];
                this.formList[31][16, 5] = this.formList[31][18, 5] + this.formList[31][19, 5] + this.formList[31][20, 5] + this.formList[31][21, 5] + this.formList[31][22, 5] + this.formList[31][23, 5] + this.formList[31][24, 5] + this.formList[31][25, 5];
                this.formList[31][16, 6] = this.formList[31][18, 6] + this.formList[31][19, 6] + this.formList[31][20, 6] + this.formList[31][21, 6] + this.formList[31][22, 6] + this.formList[31][23, 6] + this.formList[31][24, 6] + this.formList[31][25, 6];

                this.formList[31][18, 5] = this.formList[31][18, 0] - this.formList[31][18, 1] - this.formList[31][18, 2] - this.formList[31][18, 3] + this.formList[31][18, 4];
                this.formList[31][19, 5] = this.formList[31][19, 0] - this.formList[31][19, 1] - this.formList[31][19, 2] - this.formList[31][19, 3] + this.formList[31][19, 4];
                this.formList[31][20, 5] = this.formList[31][20, 0] - this.formList[31][20, 1] - this.formList[31][20, 2] - this.formList[31][20, 3] + this.formList[31][20, 4];
                this.formList[31][21, 5] = this.formList[31][21, 0] - this.formList[31][21, 1] - this.formList[31][21, 2] - this.formList[31][21, 3] + this.formList[31][21, 4];
                this.formList[31][22, 5] = this.formList[31][22, 0] - this.formList[31][22, 1] - this.formList[31][22, 2] - this.formList[31][22, 3] + this.formList[31][22, 4];
                this.formList[31][23, 5] = this.formList[31][23, 0] - this.formList[31][23, 1] - this.formList[31][23, 2] - this.formList[31][23, 3] + this.formList[31][23, 4];
                this.formList[31][24, 5] = this.formList[31][24, 0] - this.formList[31][24, 1] - this.formList[31][24, 2] - this.formList[31][24, 3] + this.formList[31][24, 4];
                this.formList[31][25, 5] = this.formList[31][25, 0] - this.formList[31][25, 1] - this.formList[31][25, 2] - this.formList[31][25, 3] + this.formList[31][25, 4];
                // Replaces row 16, column 5 with the sum of the freshly computed balances of rows
                // 18 to 25.
                this.formList[31][16, 5] = this.formList[31][18, 5] + this.formList[31][19, 5] + this.formList[31][20, 5] + this.formList[31][21, 5] + this.formList[31][22, 5] + this.formList[31][23, 5] + this.formList[31][24, 5] + this.formList[31][25, 5];


                // Row 26 adds rows 27 to 32 in every column except 5, which is summed after the
                // balances.
                this.formList[31][26, 0] = this.formList[31][27, 0] + this.formList[31][28, 0] + this.formList[31][29, 0] + this.formList[31][30, 0] + this.formList[31][31, 0] + this.formList[31][32, 0];
                this.formList[31][26, 1] = this.formList[31][27, 1] + this.formList[31][28, 1] + this.formList[31][29, 1] + this.formList[31][30, 1] + this.formList[31][31, 1] + this.formList[31][32, 1];
                this.formList[31][26, 2] = this.formList[31][27, 2] + this.formList[31][28, 2] + this.formList[31][29, 2] + this.formList[31][30, 2] + this.formList[31][31, 2] + this.formList[31][32, 2];
                this.formList[31][26, 3] = this.formList[31][27, 3] + this.formList[31][28, 3] + this.formList[31][29, 3] + this.formList[31][30, 3] + this.formList[31][31, 3] + this.formList[31][32, 3];
                this.formList[31][26, 4] = this.formList[31][27, 4] + this.formList[31][28, 4] + this.formList[31][29, 4] + this.formList[31][30, 4] + this.formList[31][31, 4] + this.formList[31][32, 4];
                this.formList[31][26, 6] = this.formList[31][27, 6] + this.formList[31][28, 6] + this.formList[31][29, 6] + this.formList[31][30, 6] + this.formList[31][31, 6] + this.formList[31][32, 6];

                this.formList[31][27, 5] = this.formList[31][27, 0] - this.formList[31][27, 1] - this.formList[31][27, 2] - this.formList[31][27, 3] + this.formList[31][27, 4];
                this.formList[31][28, 5] = this.formList[31][28, 0] - this.formList[31][28, 1] - this.formList[31][28, 2] - this.formList[31][28, 3] + this.formList[31][28, 4];
                this.formList[31][29, 5] = this.formList[31][29, 0] - this.formList[31][29, 1] - this.formList[31][29, 2] - this.formList[31][29, 3] + this.formList[31][29, 4];
                this.formList[31][30, 5] = this.formList[31][30, 0] - this.formList[31][30, 1] - this.formList[31][30, 2] - this.formList[31][30, 3] + this.formList[31][30, 4];
                this.formList[31][31, 5] = this.formList[31][31, 0] - this.formList[31][31, 1] - this.formList[31][31, 2] - this.formList[31][31, 3] + this.formList[31][31, 4];
                this.formList[31][32, 5] = this.formList[31][32, 0] - this.formList[31][32, 1] - this.formList[31][32, 2] - this.formList[31][32, 3] + this.formList[31][32, 4];

                // Row 33 gets no subtotal in columns 0 to 4 here. Its balance omits the column 4
                // term used by the other rows, its column 6 is the sum of rows 34 and 35, and rows
                // 34 and 35 get no balance of their own.
                this.formList[31][33, 5] = this.formList[31][33, 0] - this.formList[31][33, 1] - this.formList[31][33, 2] - this.formList[31][33, 3];
                this.formList[31][33, 6] = this.formList[31][34, 6] + this.formList[31][35, 6];

                this.formList[31][26, 5] = this.formList[31][27, 5] + this.formList[31][28, 5] + this.formList[31][29, 5] + this.formList[31][30, 5] + this.formList[31][31, 5] + this.formList[31][32, 5];

                // Section row 36 follows the same pattern over rows 37 to 39: sums in columns 0 to
                // 4 and 6, a balance per row, and then the column 5 total.
                this.formList[31][36, 0] = this.formList[31][37, 0] + this.formList[31][38, 0] + this.formList[31][39, 0];
                this.formList[31][36, 1] = this.formList[31][37, 1] + this.formList[31][38, 1] + this.formList[31][39, 1];
                this.formList[31][36, 2] = this.formList[31][37, 2] + this.formList[31][38, 2] + this.formList[31][39, 2];
                this.formList[31][36, 3] = this.formList[31][37, 3] + this.formList[31][38, 3] + this.formList[31][39, 3];
                this.formList[31][36, 4] = this.formList[31][37, 4] + this.formList[31][38, 4] + this.formList[31][39, 4];
                this.formList[31][36, 6] = this.formList[31][37, 6] + this.formList[31][38, 6] + this.formList[31][39, 6];
                this.formList[31][37, 5] = this.formList[31][37, 0] - this.formList[31][37, 1] - this.formList[31][37, 2] - this.formList[31][37, 3] + this.formList[31][37, 4];
                this.formList[31][38, 5] = this.formList[31][38, 0] - this.formList[31][38, 1] - this.formList[31][38, 2] - this.formList[31][38, 3] + this.formList[31][38, 4];
                this.formList[31][39, 5] = this.formList[31][39, 0] - this.formList[31][39, 1] - this.formList[31][39, 2] - this.formList[31][39, 3] + this.formList[31][39, 4];
                this.formList[31][36, 5] = this.formList[31][37, 5] + this.formList[31][38, 5] + this.formList[31][39, 5];

                // Row 40 is the overall total of section rows 0, 16, 26, 33 and 36. Every section
                // must be final before these lines run, which is why they come last.
                this.formList[31][40, 0] = this.formList[31][0, 0] + this.formList[31][16, 0] + this.formList[31][26, 0] + this.formList[31][33, 0] + this.formList[31][36, 0];
                this.formList[31][40, 1] = this.formList[31][0, 1] + this.formList[31][16, 1] + this.formList[31][26, 1] + this.formList[31][33, 1] + this.formList[31][36, 1];
                this.formList[31][40, 2] = this.formList[31][0, 2] + this.formList[31][16, 2] + this.formList[31][26, 2] + this.formList[31][33, 2] + this.formList[31][36, 2];
                this.formList[31][40, 3] = this.formList[31][0, 3] + this.formList[31][16, 3] + this.formList[31][26, 3] + this.formList[31][33, 3] + this.formList[31][36, 3];
                this.formList[31][40, 4] = this.formList[31][0, 4] + this.formList[31][16, 4] + this.formList[31][26, 4] + this.formList[31][33, 4] + this.formList[31][36, 4];
                this.formList[31][40, 5] = this.formList[31][0, 5] + this.formList[31][16, 5] + this.formList[31][26, 5] + this.formList[31][33, 5] + this.formList[31][36, 5];
                this.formList[31][40, 6] = this.formList[31][0, 6] + this.formList[31][16, 6] + this.formList[31][26, 6] + this.formList[31][33, 6] + this.formList[31][36, 6];
        }

        #region 收入上年040
        /// <summary>
        /// Fills column 0 of sheet 32 with a product, two sums and two capped splits. Rows 7 and 14
        /// hold the smaller of two values, rows 8 and 15 hold what lies between them, and row 17
        /// adds the two capped amounts.
        /// </summary>
        public void CalForm_33()
        {
                // Row 3 is row 1 times row 2, and row 5 then adds row 4 to it. Row 5 must exist
                // before the comparison against row 6 below.
                this.formList[32][3, 0] = this.formList[32][1, 0] * this.formList[32][2, 0];
                this.formList[32][5, 0] = this.formList[32][3, 0] + this.formList[32][4, 0];
                // Row 13 is the limit that row 10 is compared with in the next two blocks.
                this.formList[32][13, 0] = this.formList[32][11, 0] + this.formList[32][12, 0];

                // Row 14 is the smaller of row 10 and row 13; on a tie, both branches give the
                // same value. Example: row 10 = 80 and row 13 = 100 give 80.
                if (this.formList[32][10, 0] <= this.formList[32][13, 0])
                {
                    this.formList[32][14, 0] = this.formList[32][10, 0];
                }
                else
                {
                    this.formList[32][14, 0] = this.formList[32][13, 0];
                }

                // Row 15 is the room left under the limit: row 13 minus row 10 when row 10 does
                // not exceed it, and zero otherwise, so it is never negative. With 80 and 100 it
                // is 20; with 120 and 100 it is 0.
                if (this.formList[32][10, 0] <= this.formList[32][13, 0])
                {
                    this.formList[32][15, 0] = this.formList[32][13, 0] - this.formList[32][10, 0];
                }
                else
                {
                    this.formList[32][15, 0] = 0.00M;
                }

                // Row 7 is the smaller of row 5 and row 6, using the same comparison pattern as
                // row 14.
                if (this.formList[32][5, 0] <= this.formList[32][6, 0])
                {
                    this.formList[32][7, 0] = this.formList[32][5, 0];
                }
                else
                {
                    this.formList[32][7, 0] = this.formList[32][6, 0];
                }

                // Row 8 is the part of row 5 above row 6, the opposite direction to row 15. In
                // this branch row 7 equals row 6, so the result is row 5 minus row 6. Example: 120
                // and 100 give row 7 = 100 and row 8 = 20; with 90 and 100, row 8 is 0.
                if (this.formList[32][5, 0] > this.formList[32][6, 0])
                {
                    this.formList[32][8, 0] = this.formList[32][5, 0] - this.formList[32][7, 0];
                }
                else
                {
                    this.formList[32][8, 0] = 0M;
                }

                // Row 17 adds the two capped amounts, rows 7 and 14, so both comparisons above
                // must run first.
                this.formList[32][17, 0] = this.formList[32][7, 0] + this.formList[32][14, 0];
        }
        #endregion

        /// <summary>
        /// Fills column 0 of sheet 34: a sum in row 0, three guarded ratios in rows 4, 8 and 9, and
        /// a two-level total in rows 10, 11 and 20. Each ratio is set to zero when its divisor is
        /// zero, instead of letting decimal division throw DivideByZeroException.
        /// </summary>
        public void CalForm_35()
        {

                // Row 0 must be written before row 4 divides it by row 3.
                formList[34][0, 0] = formList[34][1, 0] + formList[34][2, 0];

                if (formList[34][3, 0] != 0)
                {
                    // Example: row 0 = 300 and row 3 = 4 give 75.
                    formList[34][4, 0] = formList[34][0, 0] / formList[34][3, 0];
                }
                else
                {
                    formList[34][4, 0] = 0.00M;
                }

                // Rows 8 and 9 share row 7 as their divisor, so both become zero together when row
                // 7 is zero.
                if (formList[34][7, 0] != 0)
                {
                    formList[34][8, 0] = formList[34][5, 0] / formList[34][7, 0];
                }
                else
                {
                    formList[34][8, 0] = 0.00M;
                }

                if (formList[34][7, 0] != 0)
                {
                    formList[34][9, 0] = formList[34][6, 0] / formList[34][7, 0];
                }
                else
                {
                    formList[34][9, 0] = 0.00M;
                }

                // Row 11 adds rows 12 to 17 and row 19; row 18 is not part of it.
                formList[34][11, 0] = formList[34][12, 0] + formList[34][13, 0] + formList[34][14, 0] + formList[34][15, 0] + formList[34][16, 0] + formList[34][17, 0] + formList[34][19, 0];

                formList[34][20, 0] = formList[34][21, 0] + formList[34][22, 0];

                // Row 10 is computed last because it reads rows 11 and 20, both written just
                // above.
                formList[34][10, 0] = formList[34][11, 0] + formList[34][20, 0];
        }

        /// <summary>
        /// Fills ratio cells of sheet 35, column 0, each as one cell divided by another, with the
        /// result set to zero when the divisor is zero so that a blank divisor never throws. Row 6
        /// is the divisor for seven of the ratios and row 30 for two; the rest divide by rows 0, 2,
        /// 21, 26 and 29. No ratio reads another ratio's output, so the blocks do not depend on
        /// each other's order.
        /// </summary>
        public void CalForm_36()
        {

                if (formList[35][2, 0] != 0)
                {
                    // Row 3 is row 1 over row 2, while row 5 below is row 2 over row 0. Row 2
                    // therefore appears once as a divisor and once as a dividend.
                    formList[35][3, 0] = formList[35][1, 0] / formList[35][2, 0];
                }
                else
                {
                    formList[35][3, 0] = 0.00M;
                }

                // Example: row 2 = 50 and row 0 = 200 give 0.25; with row 0 at zero, the cell is
                // 0.
                if (formList[35][0, 0] != 0.00M)
                {
                    formList[35][5, 0] = formList[35][2, 0] / formList[35][0, 0];
                }
                else
                {
                    formList[35][5, 0] = 0M;
                }

                if (formList[35][6, 0] != 0)
                {
                    formList[35][8, 0] = formList[35][7, 0] / formList[35][6, 0];
                }
                else
                {
                    formList[35][8, 0] = 0M;
                }

                if (formList[35][6, 0] != 0)
                {
                    formList[35][11, 0] = formList[35][9, 0] / formList[35][6, 0];
                }
                else
                {
                    formList[35][11, 0] = 0M;
                }

                if (formList[35][6, 0] != 0)
                {
                    formList[35][12, 0] = formList[35][10, 0] / formList[35][6, 0];
                }
                else
                {
                    formList[35][12, 0] = 0M;
                }

                if (formList[35][6, 0] != 0)
                {
                    formList[35][17, 0] = formList[35][13, 0] / formList[35][6, 0];
                }
                else
                {
                    formList[35][17, 0] = 0M;
                }

                if (formList[35][6, 0] != 0)
                {
                    formList[35][18, 0] = formList[35][14, 0] / formList[35][6, 0];
                }
                else
                {
                    formList[35][18, 0] = 0M;
                }

                if (formList[35][6, 0] != 0)
                {
                    formList[35][19, 0] = formList[35][15, 0] / formList[35][6, 0];
                }
                else
                {
                    formList[35][19, 0] = 0M;
                }

                if (formList[35][6, 0] != 0)
                {
                    formList[35][20, 0] = formList[35][16, 0] / formList[35][6, 0];
                }
                else
                {
                    formList[35][20, 0] = 0M;
                }


                if (formList[35][21, 0] != 0)
                {
                    formList[35][24, 0] = formList[35][22, 0] / formList[35][21, 0];
                }
                else
                {
                    formList[35][24, 0] = 0M;
                }

                if (formList[35][26, 0] != 0)
                {
                    formList[35][28, 0] = formList[35][27, 0] / formList[35][26, 0];
                }
                else
                {
                    formList[35][28, 0] = 0M;
                }

                // Row 30 is the dividend here and the divisor in the next two ratios. A zero in
                // row 30 therefore yields 0 in row 32 by arithmetic, and 0 in rows 33 and 35
                // through their guards.
                if (formList[35][29, 0] != 0)
                {
                    formList[35][32, 0] = formList[35][30, 0] / formList[35][29, 0];
                }
                else
                {
                    formList[35][32, 0] = 0M;
                }

                if (formList[35][30, 0] != 0)
                {
                    formList[35][33, 0] = formList[35][31, 0] / formList[35][30, 0];
                }
                else
                {
                    formList[35][33, 0] = 0M;
                }

                if (formList[35][30, 0] != 0)
                {
                    formList[35][35, 0] = formList[35][34, 0] / formList[35][30, 0];
                }
                else
                {
                    formList[35][35, 0] = 0M;
                }
        }

        #region 三、事业费收入明细表37
        /// <summary>
        /// Works on sheet 36, a table of rows 0 to 5 with totals in rows 6 and 7. It takes a tenth
        /// of column 2 into column 3, sums a narrowing set of columns into column 9, and computes
        /// remainders in column 11. It then publishes two totals as strings and numbers column 0
        /// downward from row 5.
        /// </summary>
        public void CalForm_37()
        {
              #region funcAggregate
              #region row 1
              // Column 3 is 10% of column 2 for each of rows 0 to 5. Example: 5000 gives 500.
              this.formList[36][0, 3] = this.formList[36][0, 2] * 0.10M;
              this.formList[36][1, 3] = this.formList[36][1, 2] * 0.10M;
              this.formList[36][2, 3] = this.formList[36][2, 2] * 0.10M;
              this.formList[36][3, 3] = this.formList[36][3, 2] * 0.10M;
              this.formList[36][4, 3] = this.formList[36][4, 2] * 0.10M;
              this.formList[36][5, 3] = this.formList[36][5, 2] * 0.10M; 
              #endregion
            
              // Column 9 sums a range that starts one column later on each row: row 0 adds columns
              // 4 to 8, row 1 adds columns 5 to 8, and so on down to row 4 with column 8 alone.
              // Row 5 gets no column 9 value here.
              this.formList[36][0, 9] = this.formList[36][0, 4] + this.formList[36][0, 5] + this.formList[36][0, 6] + this.formList[36][0, 7] + this.formList[36][0, 8];
              this.formList[36][1, 9] = this.formList[36][1, 5] + this.formList[36][1, 6] + this.formList[36][1, 7] + this.formList[36][1, 8];
              this.formList[36][2, 9] = this.formList[36][2, 6] + this.formList[36][2, 7] + this.formList[36][2, 8];
              this.formList[36][3, 9] = this.formList[36][3, 7] + this.formList[36][3, 8];
              this.formList[36][4, 9] = this.formList[36][4, 8];

            //=SUM(M13,-SUM(M$14)
            //M13
              this.formList[36][6, 10] = this.formList[36][0, 10] + this.formList[36][1, 10] + this.formList[36][2, 10] + this.formList[36][3, 10] + this.formList[36][4, 10] + this.formList[36][5, 10];
              // Stores as text the row 6, column 10 total, which is the sum of column 10 over rows
              // 0 to 5 written just above. Convert.ToString formats the decimal with the current
              // culture, so the decimal separator can vary by machine.
              this.str_7050_M13_TB = Convert.ToString(this.formList[36][6, 10]);
              //N13:N18
              this.formList[36][1, 11] = this.formList[36][1, 3] - this.formList[36][1, 9] - this.formList[36][1, 10];
              // Column 11 is column 3 minus columns 9 and 10; for example, 500, 200 and 100 give
              // 200. Row 0 gets no column 11 value here, and row 5 subtracts only column 10.
              this.formList[36][2, 11] = this.formList[36][2, 3] - this.formList[36][2, 9] - this.formList[36][2, 10];
              this.formList[36][3, 11] = this.formList[36][3, 3] - this.formList[36][3, 9] - this.formList[36][3, 10];
              this.formList[36][4, 11] = this.formList[36][4, 3] - this.formList[36][4, 9] - this.formList[36][4, 10];
              this.formList[36][5, 11] = this.formList[36][5, 3] - this.formList[36][5, 10];
            //=SUM(N13,-SUM(N$14)
              this.formList[36][7, 11] = this.formList[36][1, 11] + this.formList[36][2, 11] + this.formList[36][3, 11] + this.formList[36][4, 11] + this.formList[36][5, 11];
              // Row 7, column 11 totals column 11 over rows 1 to 5, leaving out row 0, and is
              // published as text in the same way as the column 10 total.
              this.str_7050_N14_TB = Convert.ToString(this.formList[36][7, 11]);
                
                //Row 2016
                if (this.formList[36][5, 0] == 0 || this.formList[36][5, 0].ToString() == "" | this.formList[36][5, 0].ToString() == null)
                {
                    // When row 5, column 0 is zero, it is given a fixed default, and rows 4 down
                    // to 0 are then filled by counting down by one from it.
                    this.formList[36][5, 0] = 2016;
                    this.formList[36][4, 0] = this.formList[36][5, 0] - 1;
                    this.formList[36][3, 0] = this.formList[36][4, 0] - 1;
                    this.formList[36][2, 0] = this.formList[36][3, 0] - 1;
                    this.formList[36][1, 0] = this.formList[36][2, 0] - 1;
                    this.formList[36][0, 0] = this.formList[36][1, 0] - 1;

                }
                else
                {
                    // Otherwise the entered row 5 value is kept, and rows 4 down to 0 count down
                    // from it: if row 5 holds N, row 0 ends at N − 5. These cells are written
                    // after columns 3 to 11 are computed, but none of those formulas read column
                    // 0, so the order does not affect them.
                    this.formList[36][4, 0] = this.formList[36][5, 0] - 1;
                    this.formList[36][3, 0] = this.formList[36][4, 0] - 1;
                    this.formList[36][2, 0] = this.formList[36][3, 0] - 1;
                    this.formList[36][1, 0] = this.formList[36][2, 0] - 1;
                    this.formList[36][0, 0] = this.formList[36][1, 0] - 1;

                }

                #endregion

        }

        #endregion
    }
}
