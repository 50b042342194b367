/*
 * Holds one DataRow as thirteen string fields plus an integer Id. The static initData copies the
 * row's first thirteen cells, by position, into a new instance. The properties then read and write
 * those fields directly, with no validation or conversion.
 */
using System.Data;

namespace Model
{
    public class ExcelDataTable
    {
        #region 成员变量
        /// <summary>
        /// Not filled by initData, so it stays 0 until the Id setter is called.
        /// </summary>
        private int id;
        private string ybzkmbm;
        private string xbzkmbm;
        private string bzkmmc;
        private string qj;
        private string jdfx;
        private string jc;
        private string sfkmbm;
        private string sfkmmc;
        private string sbbhmc;
        private string hc;
        private string lc;
        private string realXY;
        private string desc;
        #endregion
        #region 构造函数
        /// <summary>
        /// Builds an instance from a row by column index, not column name, so the source table's
        /// column order decides which value lands in which field. The row needs at least thirteen
        /// columns (indexes 0 to 12). Fewer makes the indexer throw IndexOutOfRangeException. Extra
        /// columns are ignored.
        /// </summary>
        public static ExcelDataTable initData(DataRow row)
        {
            ExcelDataTable result = new ExcelDataTable();
            // ToString turns every cell into text. A DBNull cell becomes an empty string rather
            // than null, and a numeric cell such as 12.5 becomes its culture-formatted text.
            result.ybzkmbm = row[0].ToString();
            result.xbzkmbm = row[1].ToString();
            result.bzkmmc = row[2].ToString();
            result.qj = row[3].ToString();
            result.jdfx = row[4].ToString();
            result.jc = row[5].ToString();
            result.sfkmbm = row[6].ToString();
            result.sfkmmc = row[7].ToString();
            result.sbbhmc = row[8].ToString();
            result.hc = row[9].ToString();
            result.lc = row[10].ToString();
            result.realXY = row[11].ToString();
            result.desc = row[12].ToString();
            return result;
        }
        #endregion
        #region 属性
        public string Ybzkmbm
        {
            get { return ybzkmbm; }
            set { ybzkmbm = value; }
        }
        public string Xbzkmbm
        {
            get { return xbzkmbm; }
            set { xbzkmbm = value; }
        }
        public string Bzkmmc
        {
            get { return bzkmmc; }
            set { bzkmmc = value; }
        }
        public string Qj
        {
            get { return qj; }
            set { qj = value; }
        }
        public string Jdfx
        {
            get { return jdfx; }
            set { jdfx = value; }
        }
        public string Jc
        {
            get { return jc; }
            set { jc = value; }
        }
        public string Sfkmbm
        {
            get { return sfkmbm; }
            set { sfkmbm = value; }
        }

        public string Sfkmmc
        {
            get { return sfkmmc; }
            set { sfkmmc = value; }
        }
        public string Sbbhmc
        {
            get { return sbbhmc; }
            set { sbbhmc = value; }
        }
        public string Hc
        {
            get { return hc; }
            set { hc = value; }
        }
        public string Lc
        {
            get { return lc; }
            set { lc = value; }
        }

        public string RealXY
        {
            get { return realXY; }
            set { realXY = value; }
        }
        public string Desc
        {
            get { return desc; }
            set { desc = value; }
        }
        /// <summary>
        /// Unlike the other properties, this one has no matching column in initData.
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        #endregion
    }
}
