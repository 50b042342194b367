/*
 * Typed data set whose only table is named eti_form_item; no columns are declared, so filling the
 * table defines them.
 */
namespace ValdaTor
{
    /// <summary>
    /// 类型化数据集，只含 eti_form_itemTableAdapter 填充的 eti_form_item 表；列在填充时按查询结果建立。
    /// </summary>
    public partial class dbtaxDataSet : global::System.Data.DataSet
    {
        public partial class eti_form_itemDataTable : global::System.Data.DataTable
        {
            public eti_form_itemDataTable()
            {
                TableName = "eti_form_item";
            }
        }
    }
}
