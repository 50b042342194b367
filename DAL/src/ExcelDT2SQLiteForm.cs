/*
 * Represents one target cell: FormCode names the form, and ItemValue carries the number as text.
 */
namespace DAL
{
    /// <summary>
    /// 写入SQLite的一个单元格：表单代码、列、行与取值。
    /// </summary>
    public class ExcelDT2SQLiteForm
    {
        public string FormCode { get; set; }
        public int ItemColumn { get; set; }
        public int ItemRow { get; set; }
        public string ItemValue { get; set; }
    }
}
