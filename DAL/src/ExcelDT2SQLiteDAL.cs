/*
 * Turns account amounts into form cells. For each mapping row, the amounts with a matching SfKmBm
 * are summed and placed at the mapping's form, row and column. ScreenDataList then drops zero
 * cells before storage.
 */
using System.Collections.Generic;
using System.Linq;
using Model;

namespace DAL
{
    /// <summary>
    /// 把Access读出的科目金额按对应关系转成申报表单元格。
    /// </summary>
    public class ExcelDT2SQLiteDAL
    {
        /// <summary>
        /// 每条对应关系取税法科目编码相同的金额之和；qj指明取哪一项（QC期初、QM期末、J0S借方、D0S贷方）。
        /// 没有金额的对应关系不产生单元格，顺序同对应关系。
        /// </summary>
        public List<ExcelDT2SQLiteForm> transForAccess(List<ExcelDataTable> excels, List<AccessValue> accessValues)
        {
            List<ExcelDT2SQLiteForm> list = new List<ExcelDT2SQLiteForm>();
            foreach (ExcelDataTable excel in excels)
            {
                // A mapping with no matching amounts is skipped instead of being written as zero.
                List<AccessValue> avs = accessValues.Where(av => av.SfKmBm == excel.Sfkmbm).ToList();
                if (avs.Count == 0)
                    continue;
                double sum = 0;
                foreach (AccessValue av in avs)
                {
                    // Qj selects the field, and any value other than QC, QM or J0S falls through
                    // to Dffse. Empty strings count as 0 and other text goes through double.Parse;
                    // for example, Qmye values "100" and "" under QM sum to 100.
                    string value = excel.Qj == "QC" ? av.Qcye : excel.Qj == "QM" ? av.Qmye : excel.Qj == "J0S" ? av.Jffse : av.Dffse;
                    sum += value == "" ? 0 : double.Parse(value);
                }
                ExcelDT2SQLiteForm form = new ExcelDT2SQLiteForm();
                form.FormCode = excel.Sbbhmc;
                // Hc and Lc must parse as integers, or int.Parse throws.
                form.ItemRow = int.Parse(excel.Hc);
                form.ItemColumn = int.Parse(excel.Lc);
                form.ItemValue = sum.ToString();
                list.Add(form);
            }
            return list;
        }

        /// <summary>
        /// 去掉金额为0的单元格，不写入。
        /// </summary>
        public List<ExcelDT2SQLiteForm> ScreenDataList(List<ExcelDT2SQLiteForm> list)
        {
            // ItemValue is parsed back with double.Parse, so it must stay numeric text.
            return list.Where(f => double.Parse(f.ItemValue) != 0).ToList();
        }
    }
}
