/*
 * Computes totals and derived rows for three forms kept in formList, a list of decimal grids whose
 * index is the form number minus one. CalForm_42 writes results back into the main form at
 * formList[3]. CalForm_43 reads rows 11-14 of form 42, which CalForm_42 writes, so it gives
 * current results only after CalForm_42 has run.
 */
using System;

namespace ValdaTor
{
    public partial class DataEntryCal
    {
        /// <summary>
        /// 表34 A107040 减免所得税优惠明细表：末行合计（主表第26行取自 [49,0]）。
        /// 第2行“其中：减半征税”已含在第1行内，不重复计入；倒数第2行为“减：叠加享受减免税优惠”。
        /// </summary>
        public void CalForm_34()
        {
            decimal sum = 0;
            // Indexes 0-47 are rows 1-48, and index 1 is skipped. Index 48 is subtracted below.
            // With row 1 = 100, row 2 = 40, row 3 = 50, row 49 = 30 and every other row 0, the
            // total is 100 + 50 - 30 = 120.
            for (int i = 0; i < 48; i++)
            {
                if (i != 1) sum += formList[33][i, 0];
            }
            formList[33][49, 0] = sum - formList[33][48, 0];
        }

        /// <summary>
        /// 表42 A109000 跨地区经营汇总纳税企业年度分摊企业所得税明细表。
        /// 分摊结果回填主表第34-36行（不汇总纳税的企业本表为 0，主表这三行也为 0）。CalForm_4 最后调用本方法。
        /// </summary>
        public void CalForm_42()
        {
            // 4 = 1-2+3，总机构用于分摊的本年实际应纳所得税
            formList[41][3, 0] = formList[41][0, 0] - formList[41][1, 0] + formList[41][2, 0];
            // 5 = 6+7+8+9，本年累计已预分、已分摊所得税
            formList[41][4, 0] = formList[41][5, 0] + formList[41][6, 0] + formList[41][7, 0] + formList[41][8, 0];
            // 11 = 4-5，按总机构25%、财政集中25%、分支机构50%分摊
            formList[41][10, 0] = formList[41][3, 0] - formList[41][4, 0];
            // Example: if row 11 is 1000, rows 12, 13 and 14 become 250, 250 and 500.
            formList[41][11, 0] = formList[41][10, 0] * 0.25M;
            formList[41][12, 0] = formList[41][10, 0] * 0.25M;
            formList[41][13, 0] = formList[41][10, 0] * 0.50M;
            // 16 = 2-3，17 = 12+13+15+16
            formList[41][15, 0] = formList[41][1, 0] - formList[41][2, 0];
            // Row 15 (index 14) is not computed here; it is taken as entered.
            formList[41][16, 0] = formList[41][11, 0] + formList[41][12, 0] + formList[41][14, 0] + formList[41][15, 0];

            // Main-form rows 34, 35 and 36 receive row 12 + row 16, row 13 and row 15 of this
            // form. Row 14, the branch share, feeds CalForm_43 instead.
            formList[3][33, 0] = formList[41][11, 0] + formList[41][15, 0];
            formList[3][34, 0] = formList[41][12, 0];
            formList[3][35, 0] = formList[41][14, 0];
        }

        /// <summary>
        /// 表43 A109010 企业所得税汇总纳税分支机构所得税分配表。
        /// 表头取 A109000 第11-14行；各分支机构分配比例 = 营业收入、职工薪酬、资产总额占合计的比重
        /// 按 0.35、0.35、0.30 加权，分配所得税额 = 分支机构分摊所得税额 × 分配比例。
        /// 列：0 纳税人识别号，1 名称，2 营业收入，3 职工薪酬，4 资产总额，5 分配比例，6 分配所得税额；第27行为合计。
        /// </summary>
        public void CalForm_43()
        {
            decimal[,] f = formList[42];
            // The last row of the grid is the total row. Every row above it is a branch.
            int last = f.GetLength(0) - 1;

            // The header text boxes receive rows 11-14 of A109000 as plain decimal strings.
            str_9010_C6_TB = formList[41][10, 0].ToString();
            str_9010_D6_TB = formList[41][11, 0].ToString();
            str_9010_F6_TB = formList[41][12, 0].ToString();
            str_9010_H6_TB = formList[41][13, 0].ToString();

            // Column totals for revenue, wages and assets are rebuilt from zero on every call, so
            // earlier results do not accumulate.
            for (int c = 2; c < 5; c++)
            {
                f[last, c] = 0;
                for (int r = 0; r < last; r++) f[last, c] += f[r, c];
            }
            f[last, 5] = 0;
            f[last, 6] = 0;
            for (int r = 0; r < last; r++)
            {
                // Example: a branch with revenue 300 of 1000, wages 100 of 500 and assets 200 of
                // 400 gets 0.35×0.3 + 0.35×0.2 + 0.30×0.5 = 0.325. A zero total drops that term
                // instead of dividing by zero.
                f[r, 5] = (f[last, 2] == 0 ? 0 : 0.35M * f[r, 2] / f[last, 2])
                        + (f[last, 3] == 0 ? 0 : 0.35M * f[r, 3] / f[last, 3])
                        + (f[last, 4] == 0 ? 0 : 0.30M * f[r, 4] / f[last, 4]);
                // With a branch share of 500 and a ratio of 0.325, the result is 162.50.
                // Math.Round without a mode rounds midpoints to the even digit.
                f[r, 6] = Math.Round(formList[41][13, 0] * f[r, 5], 2);
                // The total row adds up the ratios and the already rounded amounts, so its amount
                // can differ from row 14 by a few cents.
                f[last, 5] += f[r, 5];
                f[last, 6] += f[r, 6];
            }
        }
    }
}
