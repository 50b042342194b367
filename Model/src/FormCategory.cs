/*
 * Holds one category row: an id, a name, a code, an ordering number and a fiscal year, all
 * settable with no checks. FormDef points to an instance through its Category property.
 */
namespace Model
{
	
	/// <summary>
	/// 报表类别表
	/// </summary>
	public class FormCategory
	{
		public FormCategory(){}

		private int catId;
		private string catName;
		private string catCode;
		private int catOrder;
		private int fiscalYear;

		public string CatCode
		{
			get { return catCode; }
			set { catCode = value; }
		}
		public int CatId
		{
			get { return catId; }
			set { catId = value; }
		}
		public string CatName
		{
			get { return catName; }
			set { catName = value; }
		}
		public int CatOrder
		{
			get { return catOrder; }
			set { catOrder = value; }
		}

		public int FiscalYear
		{
			get { return fiscalYear; }
			set { fiscalYear = value; }
		}
	}
}
