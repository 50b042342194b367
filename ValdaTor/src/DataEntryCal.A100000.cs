using System;
using System.Linq;
using System.Linq.Expressions;

namespace ValdaTor
{
    public partial class DataEntryCal
    {
        /// <summary>
        /// Computes the main return sheet (formList[3]) and the adjustment summary (formList[10])
        /// from the supporting schedules, then calls CalForm_42. Statement order matters: each
        /// block reads cells that earlier blocks have just written, so moving a block can make it
        /// read stale values.
        /// </summary>
        public void CalForm_4()
        {
            formList[3][0, 0] = formList[4][0, 0];
            formList[3][1, 0] = formList[6][0, 0];

            formList[3][3, 0] = formList[9][24, 0];
            formList[3][4, 0] = formList[9][24, 2];
            formList[3][5, 0] = formList[9][24, 4];

            // Lines 2, 6, 7 and 8 are read as they already stand and are not computed in this
            // method.
            formList[3][9, 0] = formList[3][0, 0] - formList[3][1, 0] - formList[3][2, 0] - formList[3][3, 0] - formList[3][4, 0] - formList[3][5, 0] - formList[3][6, 0] + formList[3][7, 0] + formList[3][8, 0];

            formList[3][10, 0] = formList[4][15, 0];

            formList[3][11, 0] = formList[6][15, 0];

            // Line 12 must be final before the 12% limit below reads it.
            formList[3][12, 0] = formList[3][9, 0] + formList[3][10, 0] - formList[3][11, 0];

            // Sums rows 0 to 18 of column 1 into the total row 19. Row 19's columns 4 and 6 are
            // computed here from a column 3 that is only set further down, and they are recomputed
            // once it is.
            formList[17][19, 1] = formList[17][0, 1] + formList[17][1, 1] + formList[17][2, 1] + formList[17][3, 1] + formList[17][4, 1] + formList[17][5, 1] + formList[17][6, 1] + formList[17][7, 1] + formList[17][8, 1] + formList[17][9, 1] + formList[17][10, 1] + formList[17][11, 1] + formList[17][12, 1] + formList[17][13, 1] + formList[17][14, 1] + formList[17][15, 1] + formList[17][16, 1] + formList[17][17, 1] + formList[17][18, 1];
            
            formList[17][19, 4] = formList[17][19, 1] - formList[17][19, 3];

            formList[17][19, 5] = formList[17][0, 5] + formList[17][1, 5] + formList[17][2, 5] + formList[17][3, 5] + formList[17][4, 5] + formList[17][5, 5] + formList[17][6, 5] + formList[17][7, 5] + formList[17][8, 5] + formList[17][9, 5] + formList[17][10, 5] + formList[17][11, 5] + formList[17][12, 5] + formList[17][13, 5] + formList[17][14, 5] + formList[17][15, 5] + formList[17][16, 5] + formList[17][17, 5] + formList[17][18, 5];
            
            formList[17][19, 6] = formList[17][19, 4] + formList[17][19, 5];

            // The limit is 12% of line 12 and is never negative. Example: a line 12 of 1,000,000
            // gives a limit of 120,000, and a loss gives 0.
            if (formList[3][12, 0] * 0.12M > 0)
            {
                formList[17][19, 2] = formList[3][12, 0] * 0.12M;
            }
            else
            {
                formList[17][19, 2] = 0M;
            }
            // The allowed amount is the smaller of the claimed total and the 12% limit. The excess
            // becomes [19,4], and [19,6] adds column 5 to it.
            formList[17][19, 3] = Math.Min(formList[17][19, 1], formList[17][19, 2]);

            formList[17][19, 4] = formList[17][19, 1] - formList[17][19, 3];

            formList[17][19, 6] = formList[17][19, 4] + formList[17][19, 5];


            formList[10][1, 1] = formList[11][0, 0];
            formList[10][1, 2] = formList[11][0, 1];

            // Each source figure is split by sign: a non-negative value goes to column 2 and a
            // negative one goes to column 3 as its absolute value, so at most one of the two is
            // non-zero.
            formList[10][2, 0] = formList[12][13, 1];
            formList[10][2, 1] = formList[12][13, 3];
            if (formList[12][13, 5] >= 0)
            {
                formList[10][2, 2] = formList[12][13, 5];
            }
            else
            {
                formList[10][2, 2] = 0;
            }

            if (formList[12][13, 5] < 0)
            {
                formList[10][2, 3] = Math.Abs(formList[12][13, 5]);
            }
            else
            {
                formList[10][2, 3] = 0;
            }

            formList[10][3, 0] = formList[13][9, 0] + formList[13][9, 7];
            formList[10][3, 1] = formList[13][9, 1] + formList[13][9, 8];
            if (formList[13][9, 10] >= 0)
            {
                formList[10][3, 2] = formList[13][9, 10];
            }
            else
            {
                formList[10][3, 2] = 0;
            }

            if (formList[13][9, 10] < 0)
            {
                formList[10][3, 3] = Math.Abs(formList[13][9, 10]);
            }
            else
            {
                formList[10][3, 3] = 0;
            }

            formList[10][8, 2] = formList[14][6, 13];
            formList[10][8, 3] = formList[14][6, 3];

            formList[10][13, 1] = formList[11][10, 0];
            // Column 3 takes the absolute value of the source cell whatever its sign.
            formList[10][13, 3] = Math.Abs(formList[11][10, 1]);

            formList[10][14, 0] = formList[15][12, 0];
            formList[10][14, 1] = formList[15][12, 3];
            if (formList[15][12, 4] >= 0)
            {
                formList[10][14, 2] = formList[15][12, 4];
            }
            else
            {
                formList[10][14, 2] = 0;
            }

            // The first three sheets are tested in order, and a later non-zero sheet overwrites an
            // earlier result. The allowance is the lesser of 60% of [15,0] and 0.05% of the income
            // base. Example: 10,000 spent and a base of 1,000,000 give min(6,000, 500) = 500.
            if (formList.ElementAt<decimal[,]>(4)[0, 0] != 0M)
            {
                formList[10][15, 1] = Math.Min(formList[10][15, 0] * 0.6M, (formList.ElementAt<decimal[,]>(4)[0, 0] + formList[11][0, 0] + formList[11][23, 0] - formList[11][28, 0]) * 0.0005M);
            }
            if (formList.ElementAt<decimal[,]>(5)[0, 0] != 0M)
            {
                formList[10][15, 1] = Math.Min(formList[10][15, 0] * 0.6M, (formList.ElementAt<decimal[,]>(5)[0, 0] + formList[11][0, 0]) * 0.0005M);
            }
            if (formList.ElementAt<decimal[,]>(8)[0, 0] != 0M)
            {
                formList[10][15, 1] = Math.Min(formList[10][15, 0] * 0.6M, (formList.ElementAt<decimal[,]>(8)[0, 0] + formList.ElementAt<decimal[,]>(8)[9, 0] + formList[11][0, 0]) * 0.0005M);
            }

            // Column 2 of row 15 is whatever part of [15,0] is not allowed.
            formList[10][15, 2] = formList[10][15, 0] - formList[10][15, 1];

            if (formList[15][12, 4] < 0)
            {
                formList[10][14, 3] = Math.Abs(formList[15][12, 4]);
            }
            else
            {
                formList[10][14, 3] = 0;
            }

            if (formList[16][12, 0] >= 0)
            {
                formList[10][16, 2] = formList[16][12, 0];
            }
            else
            {
                formList[10][16, 2] = 0;
            }
            // The test here is <= 0 and not < 0, but a zero still yields 0 in both columns.
            if (formList[16][12, 0] <= 0)
            {
                formList[10][16, 3] = Math.Abs(formList[16][12, 0]);
            }
            else
            {
                formList[10][16, 3] = 0;
            }

            formList[10][17, 0] = formList[17][19, 1] + formList[17][19, 5];
            formList[10][17, 1] = formList[17][19, 3];
            formList[10][17, 2] = formList[17][19, 6];

            formList[10][25, 2] = formList[14][6, 10];

            formList[10][32, 0] = formList[18][26, 1];
            formList[10][32, 1] = formList[18][26, 4] + formList[18][26, 5];

            // A negative [6,0] goes to column 2 as a positive amount; a positive one goes to
            // column 3 (set further down).
            if (formList[10][6, 0] < 0)
                formList[10][6, 2] = -formList[10][6, 0];
            else
                formList[10][6, 2] = 0.00M;

            // For paired rows, a non-negative column 0 minus column 1 goes to column 2, and a
            // negative difference goes to column 3 as a positive amount. The row-10 pair writes
            // column 3 for the positive side and column 2 for the negative side.
            if (formList[10][9, 0] - formList[10][9, 1] >= 0)
                formList[10][9, 2] = formList[10][9, 0] - formList[10][9, 1];
            else
                formList[10][9, 2] = 0.00M;

            if (formList[10][10, 0] - formList[10][10, 1] >= 0)
                formList[10][10, 3] = formList[10][10, 0] - formList[10][10, 1];
            else
                formList[10][10, 3] = 0.00M;

            if (formList[10][10, 0] - formList[10][10, 1] < 0)
                formList[10][10, 2] = formList[10][10, 1] - formList[10][10, 0];
            else
                formList[10][10, 2] = 0.00M;

            // Only one of rows 7 and 8 enters the column-2 total, chosen by comparing their
            // column-2 values; row 4 never enters it.
            if (formList[10][7, 2] < formList[10][8, 2])
            {
                formList[10][0, 2] = formList[10][1, 2] + formList[10][2, 2] + formList[10][3, 2] + formList[10][5, 2] + formList[10][6, 2] + formList[10][8, 2] + formList[10][9, 2] + formList[10][10, 2];
            }
            else
            {
                formList[10][0, 2] = formList[10][1, 2] + formList[10][2, 2] + formList[10][3, 2] + formList[10][5, 2] + formList[10][6, 2] + formList[10][7, 2] + formList[10][9, 2] + formList[10][10, 2];
            }

            if (formList[10][6, 0] >= 0)
                formList[10][6, 3] = formList[10][6, 0];
            else
                formList[10][6, 3] = 0.00M;

            if (formList[10][9, 0] - formList[10][9, 1] < 0)
                formList[10][9, 3] = formList[10][9, 1] - formList[10][9, 0];
            else
                formList[10][9, 3] = 0.00M;


            // The same either-or choice between rows 7 and 8 applies to column 3, compared on
            // column 3. Row 1 and row 5 are left out of this total.
            if (formList[10][7, 3] > formList[10][8, 3])
            {
                formList[10][0, 3] = formList[10][2, 3] + formList[10][3, 3] + formList[10][4, 3] + formList[10][6, 3] + formList[10][7, 3] + formList[10][9, 3] + formList[10][10, 3];
            }
            else
            {
                formList[10][0, 3] = formList[10][2, 3] + formList[10][3, 3] + formList[10][4, 3] + formList[10][6, 3] + formList[10][8, 3] + formList[10][9, 3] + formList[10][10, 3];
            }

            if (formList[18][26, 8] >= 0)
            {
                formList[10][32, 2] = formList[18][26, 8];
            }
            else
            {
                formList[10][32, 2] = 0;
            }

            if (formList[18][26, 8] < 0)
            {
                formList[10][32, 3] = Math.Abs(formList[18][26, 8]);
            }
            else
            {
                formList[10][32, 3] = 0;
            }

            if (formList[10][18, 0] - formList[10][18, 1] >= 0)
                formList[10][18, 2] = formList[10][18, 0] - formList[10][18, 1];
            else
                formList[10][18, 2] = 0.00M;

            formList[10][19, 2] = formList[10][19, 0];

            formList[10][20, 2] = formList[10][20, 0];

            formList[10][21, 2] = formList[10][21, 0];

            if (formList[10][22, 0] - formList[10][22, 1] >= 0)
                formList[10][22, 2] = formList[10][22, 0] - formList[10][22, 1];
            else
                formList[10][22, 2] = 0.00M;

            // Row 23 keeps the signed difference and is not split.
            formList[10][23, 2] = formList[10][23, 0] - formList[10][23, 1];

            if (formList[10][27, 0] - formList[10][27, 1] >= 0)
                formList[10][27, 2] = formList[10][27, 0] - formList[10][27, 1];
            else
                formList[10][27, 2] = 0.00M;

            formList[10][28, 2] = formList[10][28, 0];

            formList[10][29, 2] = formList[38][9, 14] + formList[38][9, 15];

            if (formList[10][30, 0] - formList[10][30, 1] >= 0)
                formList[10][30, 2] = formList[10][30, 0] - formList[10][30, 1];
            else
                formList[10][30, 2] = 0.00M;


            // The column-2 subtotal includes row 24, which is not set in this method. Rows 26 and
            // 31 onwards are left out.
            formList[10][11, 2] = formList[10][14, 2] + formList[10][15, 2] + formList[10][16, 2] + formList[10][17, 2] + formList[10][18, 2] + formList[10][19, 2] + formList[10][20, 2] + formList[10][21, 2] + formList[10][22, 2] + formList[10][23, 2] + formList[10][24, 2] + formList[10][25, 2] + formList[10][27, 2] + formList[10][28, 2] + formList[10][29, 2] + formList[10][30, 2];

            if (formList[10][18, 0] - formList[10][18, 1] < 0)
                formList[10][18, 3] = formList[10][18, 1] - formList[10][18, 0];
            else
                formList[10][18, 3] = 0.00M;

            if (formList[10][22, 0] - formList[10][22, 1] < 0)
                formList[10][22, 3] = formList[10][22, 1] - formList[10][22, 0];
            else
                formList[10][22, 3] = 0.00M;

            if (formList[10][27, 0] - formList[10][27, 1] < 0)
                formList[10][27, 3] = formList[10][27, 1] - formList[10][27, 0];
            else
                formList[10][27, 3] = 0.00M;

            if (formList[10][30, 0] - formList[10][30, 1] < 0)
                formList[10][30, 3] = formList[10][30, 1] - formList[10][30, 0];
            else
                formList[10][30, 3] = 0.00M;

            // The column-3 subtotal takes only the rows split above plus row 13.
            formList[10][11, 3] = formList[10][13, 3] + formList[10][14, 3] + formList[10][16, 3] + formList[10][18, 3] + formList[10][22, 3] + formList[10][27, 3] + formList[10][30, 3];

            formList[10][34, 0] = formList[20][13, 0];
            formList[10][34, 1] = formList[20][13, 1];

            if (formList[20][13, 2] >= 0)
            {
                formList[10][34, 2] = formList[20][13, 2];
            }
            else
            {
                formList[10][34, 2] = 0;
            }

            if (formList[20][13, 2] < 0)
            {
                formList[10][34, 3] = Math.Abs(formList[20][13, 2]);
            }
            else
            {
                formList[10][34, 3] = 0;
            }

            if (formList[10][33, 0] >= 0)
                formList[10][33, 2] = formList[10][33, 0];
            else
                formList[10][33, 2] = 0.00M;

            if (formList[10][35, 0] - formList[10][35, 1] >= 0)
                formList[10][35, 2] = formList[10][35, 0] - formList[10][35, 1];
            else
                formList[10][35, 2] = 0.00M;

            formList[10][31, 2] = formList[10][32, 2] + formList[10][33, 2] + formList[10][34, 2] + formList[10][35, 2];

            if (formList[10][33, 0] < 0)
                formList[10][33, 3] = -formList[10][33, 0];
            else
                formList[10][33, 3] = 0.00M;

            if (formList[10][35, 0] - formList[10][35, 1] < 0)
                formList[10][35, 3] = formList[10][35, 1] - formList[10][35, 0];
            else
                formList[10][35, 3] = 0.00M;

            formList[10][31, 3] = formList[10][32, 3] + formList[10][33, 3] + formList[10][34, 3] + formList[10][35, 3];

            formList[10][37, 0] = formList[22][13, 0] + formList[22][13, 3];
            formList[10][37, 1] = formList[22][13, 1] + formList[22][13, 4];

            if (formList[23][23, 0] >= 0)
            {
                formList[10][38, 2] = formList[23][23, 0];
            }
            else
            {
                formList[10][38, 2] = 0;
            }

            if (formList[23][23, 0] < 0)
            {
                formList[10][38, 3] = Math.Abs(formList[23][23, 0]);
            }
            else
            {
                formList[10][38, 3] = 0;
            }

            formList[10][39, 0] = formList[24][29, 0];
            formList[10][39, 1] = formList[24][29, 1];

            if (formList[24][29, 2] >= 0)
            {
                formList[10][39, 2] = formList[24][29, 2];
            }
            else
            {
                formList[10][39, 2] = 0;
            }

            if (formList[24][29, 2] < 0)
            {
                formList[10][39, 3] = Math.Abs(formList[24][29, 2]);
            }
            else
            {
                formList[10][39, 3] = 0;
            }

            formList[10][40, 1] = formList[11][20, 0];

            if (formList[11][20, 1] >= 0)
            {
                formList[10][40, 2] = formList[11][20, 1];
            }
            else
            {
                formList[10][40, 2] = 0;
            }

            if (formList[11][20, 1] < 0)
            {
                formList[10][40, 3] = Math.Abs(formList[11][20, 1]);
            }
            else
            {
                formList[10][40, 3] = 0;
            }

            if (formList[22][13, 6] >= 0)
            {
                formList[10][37, 2] = formList[22][13, 6];
            }
            else
            {
                formList[10][37, 2] = 0;
            }

            if (formList[22][13, 6] < 0)
            {
                formList[10][37, 3] = Math.Abs(formList[22][13, 6]);
            }
            else
            {
                formList[10][37, 3] = 0;
            }

            // Row 41, like rows 42 and 43 below, is read but not computed here, so it keeps
            // whatever value it already holds.
            formList[10][36, 2] = formList[10][37, 2] + formList[10][38, 2] + formList[10][39, 2] + formList[10][40, 2] + formList[10][41, 2];
            formList[10][36, 3] = formList[10][37, 3] + formList[10][38, 3] + formList[10][39, 3] + formList[10][40, 3] + formList[10][41, 3];

            // The grand totals of the adjustment sheet feed lines 14 and 15 of the main return.
            formList[10][44, 2] = formList[10][0, 2] + formList[10][11, 2] + formList[10][31, 2] + formList[10][36, 2] + formList[10][42, 2] + formList[10][43, 2];
            formList[10][44, 3] = formList[10][0, 3] + formList[10][11, 3] + formList[10][31, 3] + formList[10][36, 3] + formList[10][42, 3] + formList[10][43, 3];

            formList[3][13, 0] = formList[38][9, 12] - formList[38][9, 9];

            formList[3][14, 0] = formList[10][44, 2];

            formList[3][15, 0] = formList[10][44, 3];

            formList[3][16, 0] = formList[26][28, 0];

            // Line 17 is filled from sheet 37 only when the running result would be negative
            // without it.
            if (formList[3][12, 0] - formList[3][13, 0] + formList[3][14, 0] - formList[3][15, 0] - formList[3][16, 0] >= 0)
            {
                formList[3][17, 0] = 0;
            }
            else
            {
                formList[3][17, 0] = formList.ElementAt<decimal[,]>(37)[9, 4];
            }

            formList[3][18, 0] = formList[3][12, 0] - formList[3][13, 0] + formList[3][14, 0] - formList[3][15, 0] - formList[3][16, 0] + formList[3][17, 0];

            // A negative source value gives 0 on line 19.
            if (formList.ElementAt<decimal[,]>(31)[40, 6] < 0)
            {
                formList[3][19, 0] = 0;
            }
            else
            {
                formList[3][19, 0] = formList.ElementAt<decimal[,]>(31)[40, 6];
            }

            formList[3][20, 0] = formList.ElementAt<decimal[,]>(32)[17, 0];

            // The current-year figure for the loss schedule subtracts [3][19] and [3][20] only
            // when line 18 is not negative. A negative line 18 passes through unchanged and
            // becomes this year's loss.
            if (formList[3][18, 0] >= 0)
            {
                if (formList[3][19, 0] >= 0)
                {
                    formList[25][5, 1] = formList[3][18, 0] - formList[3][19, 0] - formList[3][20, 0];
                }
                else
                {
                    formList[25][5, 1] = formList[3][18, 0] - formList[3][20, 0];
                }
            }
            else
            {
                formList[25][5, 1] = formList[3][18, 0];
            }

            // For each of the six years, column 3 is the net loss after adding the adjustment in
            // column 2. It is 0 when the year's base in column 1 is positive, or when a positive
            // adjustment turns the year into income. Otherwise it keeps the negative sum, e.g. -50
            // + 20 gives -30.
            if (formList[25][0, 1] <= 0)
            {
                if (formList[25][0, 2] > 0)
                {
                    if (formList[25][0, 1] + formList[25][0, 2] >= 0)
                    {
                        formList[25][0, 3] = 0.00M;
                    }
                    else
                    {
                        formList[25][0, 3] = formList[25][0, 1] + formList[25][0, 2];
                    }
                }
                else
                {
                    formList[25][0, 3] = formList[25][0, 1] + formList[25][0, 2];
                }
            }
            else
            {
                formList[25][0, 3] = 0.00M;
            }


            if (formList[25][1, 1] <= 0)
            {
                if (formList[25][1, 2] > 0)
                {
                    if (formList[25][1, 1] + formList[25][1, 2] >= 0)
                    {
                        formList[25][1, 3] = 0.00M;
                    }
                    else
                    {
                        formList[25][1, 3] = formList[25][1, 1] + formList[25][1, 2];
                    }
                }
                else
                {
                    formList[25][1, 3] = formList[25][1, 1] + formList[25][1, 2];
                }
            }
            else
            {
                formList[25][1, 3] = 0.00M;
            }

            if (formList[25][2, 1] <= 0)
            {
                if (formList[25][2, 2] > 0)
                {
                    if (formList[25][2, 1] + formList[25][2, 2] >= 0)
                    {
                        formList[25][2, 3] = 0.00M;
                    }
                    else
                    {
                        formList[25][2, 3] = formList[25][2, 1] + formList[25][2, 2];
                    }
                }
                else
                {
                    formList[25][2, 3] = formList[25][2, 1] + formList[25][2, 2];
                }
            }
            else
            {
                formList[25][2, 3] = 0.00M;
            }
            if (formList[25][3, 1] <= 0)
            {
                if (formList[25][3, 2] > 0)
                {
                    if (formList[25][3, 1] + formList[25][3, 2] >= 0)
                    {
                        formList[25][3, 3] = 0.00M;
                    }
                    else
                    {
                        formList[25][3, 3] = formList[25][3, 1] + formList[25][3, 2];
                    }
                }
                else
                {
                    formList[25][3, 3] = formList[25][3, 1] + formList[25][3, 2];
                }
            }
            else
            {
                formList[25][3, 3] = 0.00M;
            }
            if (formList[25][4, 1] <= 0)
            {
                if (formList[25][4, 2] > 0)
                {
                    if (formList[25][4, 1] + formList[25][4, 2] >= 0)
                    {
                        formList[25][4, 3] = 0.00M;
                    }
                    else
                    {
                        formList[25][4, 3] = formList[25][4, 1] + formList[25][4, 2];
                    }
                }
                else
                {
                    formList[25][4, 3] = formList[25][4, 1] + formList[25][4, 2];
                }
            }
            else
            {
                formList[25][4, 3] = 0.00M;
            }

            if (formList[25][5, 1] <= 0)
            {
                if (formList[25][5, 2] > 0)
                {
                    if (formList[25][5, 1] + formList[25][5, 2] >= 0)
                    {
                        formList[25][5, 3] = 0.00M;
                    }
                    else
                    {
                        formList[25][5, 3] = formList[25][5, 1] + formList[25][5, 2];
                    }
                }
                else
                {
                    formList[25][5, 3] = formList[25][5, 1] + formList[25][5, 2];
                }
            }
            else
            {
                formList[25][5, 3] = 0.00M;
            }

            formList[25][0, 8] = formList[25][0, 4] + formList[25][0, 5] + formList[25][0, 6] + formList[25][0, 7];
            formList[25][1, 8] = formList[25][1, 4] + formList[25][1, 5] + formList[25][1, 6] + formList[25][1, 7];
            formList[25][2, 8] = formList[25][2, 4] + formList[25][2, 5] + formList[25][2, 6] + formList[25][2, 7];
            formList[25][3, 8] = formList[25][3, 4] + formList[25][3, 5] + formList[25][3, 6] + formList[25][3, 7];

            // Earliest year first: each year's offset is capped by its remaining loss (absolute
            // loss less column 8) and by whatever of the current income in [5,1] the earlier years
            // have not used. Example: income 100, year-0 loss 60 with 0 already used gives 60, and
            // a year-1 loss of 80 then gets only 40.
            if (formList[25][5, 1] > 0 && formList[25][0, 3] < 0)
            {
                // Unlike the following years, this row takes the absolute value of column 8 as
                // well as of the loss, so a negative entry in column 8 is still subtracted here.
                if (Math.Abs(formList[25][0, 3]) - Math.Abs(formList[25][0, 8]) < formList[25][5, 1])
                {
                    formList[25][0, 9] = Math.Abs(formList[25][0, 3]) - Math.Abs(formList[25][0, 8]);
                }
                else
                {
                    formList[25][0, 9] = formList[25][5, 1];
                }
            }
            else
            {
                formList[25][0, 9] = 0.00M;
            }

            if (formList[25][5, 1] > 0 && formList[25][1, 3] < 0)
            {
                if (Math.Abs(formList[25][1, 3]) - formList[25][1, 8] < formList[25][5, 1] - formList[25][0, 9])
                {
                    formList[25][1, 9] = Math.Abs(formList[25][1, 3]) - formList[25][1, 8];
                }
                else
                {
                    formList[25][1, 9] = formList[25][5, 1] - formList[25][0, 9];
                }
            }
            else
            {
                formList[25][1, 9] = 0.00M;
            }

            if (formList[25][5, 1] > 0 && formList[25][2, 3] < 0)
            {
                if (Math.Abs(formList[25][2, 3]) - Math.Abs(formList[25][2, 8]) < formList[25][5, 1] - (formList[25][0, 9] + formList[25][1, 9]))
                {
                    formList[25][2, 9] = Math.Abs(formList[25][2, 3]) - formList[25][2, 8];
                }
                else
                {
                    formList[25][2, 9] = formList[25][5, 1] - (formList[25][0, 9] + formList[25][1, 9]);
                }
            }
            else
            {
                formList[25][2, 9] = 0.00M;
            }

            if (formList[25][5, 1] > 0 && formList[25][3, 3] < 0)
            {
                if (Math.Abs(formList[25][3, 3]) - formList[25][3, 8] < formList[25][5, 1] - (formList[25][0, 9] + formList[25][1, 9] + formList[25][2, 9]))
                {
                    formList[25][3, 9] = Math.Abs(formList[25][3, 3]) - formList[25][3, 8];
                }
                else
                {
                    formList[25][3, 9] = formList[25][5, 1] - (formList[25][0, 9] + formList[25][1, 9] + formList[25][2, 9]);
                }
            }
            else
            {
                formList[25][3, 9] = 0.00M;
            }

            if (formList[25][5, 1] > 0 && formList[25][4, 3] < 0)
            {
                // This row does not subtract column 8, so its whole loss counts against the
                // remaining income.
                if (Math.Abs(formList[25][4, 3]) < formList[25][5, 1] - (formList[25][0, 9] + formList[25][1, 9] + formList[25][2, 9] + formList[25][3, 9]))
                {
                    formList[25][4, 9] = Math.Abs(formList[25][4, 3]);
                }
                else
                {
                    formList[25][4, 9] = formList[25][5, 1] - (formList[25][0, 9] + formList[25][1, 9] + formList[25][2, 9] + formList[25][3, 9]);
                }
            }
            else
            {
                formList[25][4, 9] = 0.00M;
            }

            // The total offset never exceeds the current income in [5,1]; when [5,1] is zero or
            // negative the result is 0.
            if (formList[25][0, 9] + formList[25][1, 9] + formList[25][2, 9] + formList[25][3, 9] + formList[25][4, 9] <= formList[25][5, 1])
            {
                formList[25][5, 9] = formList[25][0, 9] + formList[25][1, 9] + formList[25][2, 9] + formList[25][3, 9] + formList[25][4, 9];
            }
            else
            {
                if (formList[25][5, 1] > 0)
                {
                    formList[25][5, 9] = formList[25][5, 1];
                }
                else
                {
                    formList[25][5, 9] = 0.00M;
                }
            }

            // Carry-forward left after this year, per row: remaining loss less column 8 and this
            // year's offset, floored at 0. Row 0 is not carried, so only rows 1 to 5 feed the
            // total in [6,10].
            if (formList[25][1, 3] < 0)
            {
                if (Math.Abs(formList[25][1, 3]) - formList[25][1, 8] - formList[25][1, 9] >= 0)
                {
                    formList[25][1, 10] = Math.Abs(formList[25][1, 3]) - formList[25][1, 8] - formList[25][1, 9];
                }
                else
                {
                    formList[25][1, 10] = 0.00M;
                }
            }
            else
            {
                formList[25][1, 10] = 0.00M;
            }
            if (formList[25][2, 3] < 0)
            {
                if (Math.Abs(formList[25][2, 3]) - formList[25][2, 8] - formList[25][2, 9] >= 0)
                {
                    formList[25][2, 10] = Math.Abs(formList[25][2, 3]) - formList[25][2, 8] - formList[25][2, 9];
                }
                else
                {
                    formList[25][2, 10] = 0.00M;
                }
            }
            else
            {
                formList[25][2, 10] = 0.00M;
            }
            if (formList[25][3, 3] < 0)
            {
                if (Math.Abs(formList[25][3, 3]) - formList[25][3, 8] - formList[25][3, 9] >= 0)
                {
                    formList[25][3, 10] = Math.Abs(formList[25][3, 3]) - formList[25][3, 8] - formList[25][3, 9];
                }
                else
                {
                    formList[25][3, 10] = 0.00M;
                }
            }
            else
            {
                formList[25][3, 10] = 0.00M;
            }
            if (formList[25][4, 3] < 0)
            {
                if (Math.Abs(formList[25][4, 3]) - formList[25][4, 8] - formList[25][4, 9] >= 0)
                {
                    formList[25][4, 10] = Math.Abs(formList[25][4, 3]) - formList[25][4, 8] - formList[25][4, 9];
                }
                else
                {
                    formList[25][4, 10] = 0.00M;
                }
            }
            else
            {
                formList[25][4, 10] = 0.00M;
            }
            // A current-year loss (negative [5,3]) is carried forward in full as a positive
            // amount.
            if (formList[25][5, 3] >= 0)
            {
                formList[25][5, 10] = 0.00M;
            }
            else
            {
                formList[25][5, 10] = Math.Abs(formList[25][5, 3]);
            }

            formList[25][6, 10] = formList[25][1, 10] + formList[25][2, 10] + formList[25][3, 10] + formList[25][4, 10] + formList[25][5, 10];

            // An unset year cell defaults to 2016. The five earlier rows are always rewritten as
            // consecutive prior years, e.g. 2016 gives 2011 to 2015 in rows 0 to 4. The ToString
            // comparisons never hold for a decimal, so only the zero test has any effect.
            if (formList[25][5, 0] == 0 || formList[25][5, 0].ToString() == "" || formList[25][5, 0].ToString() == null)
            {
                formList[25][5, 0] = 2016;
                formList[25][4, 0] = formList[25][5, 0] - 1;
                formList[25][3, 0] = formList[25][4, 0] - 1;
                formList[25][2, 0] = formList[25][3, 0] - 1;
                formList[25][1, 0] = formList[25][2, 0] - 1;
                formList[25][0, 0] = formList[25][1, 0] - 1;
            }
            else
            {
                formList[25][4, 0] = formList[25][5, 0] - 1;
                formList[25][3, 0] = formList[25][4, 0] - 1;
                formList[25][2, 0] = formList[25][3, 0] - 1;
                formList[25][1, 0] = formList[25][2, 0] - 1;
                formList[25][0, 0] = formList[25][1, 0] - 1;
            }


            formList[3][21, 0] = formList[25][5, 9];

            // Taxable income, line 22, never drops below 0.
            if (formList[3][18, 0] - formList[3][19, 0] - formList[3][20, 0] - formList[3][21, 0] < 0)
            {
                formList[3][22, 0] = 0;
            }
            else
            {
                formList[3][22, 0] = formList[3][18, 0] - formList[3][19, 0] - formList[3][20, 0] - formList[3][21, 0];
            }

            // Tax rate 25%, e.g. a taxable income of 400,000 gives 100,000 on line 24.
            formList[3][23, 0] = 0.25M;

            formList[3][24, 0] = formList[3][22, 0] * formList[3][23, 0];

            formList[3][25, 0] = formList.ElementAt<decimal[,]>(33)[49, 0];

            formList[3][26, 0] = formList.ElementAt<decimal[,]>(36)[6, 10];

            // Tax payable is the gross tax less the two credits, and it can be negative.
            formList[3][27, 0] = formList[3][24, 0] - formList[3][25, 0] - formList[3][26, 0];

            formList[3][28, 0] = formList.ElementAt<decimal[,]>(37)[9, 7];

            formList[3][29, 0] = formList.ElementAt<decimal[,]>(37)[9, 17];

            formList[3][30, 0] = formList[3][27, 0] + formList[3][28, 0] - formList[3][29, 0];

            // Line 31 is not computed here, so the final line uses its existing value.
            formList[3][32, 0] = formList[3][30, 0] - formList[3][31, 0];

            // This call must come last because it runs on the values computed above.
            CalForm_42();
        }
    }
}
