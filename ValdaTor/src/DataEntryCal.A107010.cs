/*
 * Recomputes column 0 of formList[26] by copying cells from formList[27] through formList[30],
 * summing rows into subtotals at rows 0, 15 and 21, and adding those into a total at row 28.
 */
using System.Windows.Forms;


namespace ValdaTor
{
    public partial class DataEntryCal
    {
        public void CalForm_27()
        {
            formList[26][2, 0] = formList[27][9, 15];

            formList[26][5, 0] = formList[26][6, 0] + formList[26][7, 0] + formList[26][8, 0] + formList[26][9, 0] + formList[26][10, 0] + formList[26][11, 0] + formList[26][12, 0] + formList[26][13, 0] + formList[26][14, 0];

            // Reads rows 2 and 5, so it must run after they are set above.
            formList[26][0, 0] = formList[26][1, 0] + formList[26][2, 0] + formList[26][4, 0] + formList[26][5, 0];

    //17-----------------------------------

            formList[26][16, 0] = formList[28][9, 9];

            formList[26][18, 0] = formList[29][13, 0];

            formList[26][17, 0] = formList[26][18, 0] + formList[26][19, 0] + formList[26][20, 0];

            // Depends on row 17, which depends on the copied row 18.
            formList[26][15, 0] = formList[26][16, 0] + formList[26][17, 0];

    //22---------------------------------

            formList[26][22, 0] = formList[30][9, 18];

            formList[26][24, 0] = formList[26][25, 0] + formList[26][26, 0];

            formList[26][21, 0] = formList[26][22, 0] + formList[26][24, 0] + formList[26][27, 0];

            // Must run last, after all three subtotals are computed.
            formList[26][28, 0] = formList[26][0, 0] + formList[26][15, 0] + formList[26][21, 0];
        }
    }
}
