/*
 * Holds one positioned entry with an id, a row and column, a description, a form code string and a
 * merged flag. It names its form by code string rather than by a FormDef reference.
 */
namespace Model
{
	/// <summary>
	/// 种子文档表
	/// </summary>
	public class ExlForm
	{
		public ExlForm(){}

		private int exlId;
		private int exlRow;
		private int exlCol;
		private string exlDesc;
		private string formCode;
		private bool isMerged;

		public int ExlId
		{
			get { return exlId; }
			set { exlId = value; }
		}
		public int ExlRow
		{
			get { return exlRow; }
			set { exlRow = value; }
		}
		public int ExlCol
		{
			get { return exlCol; }
			set { exlCol = value; }
		}
		public string ExlDesc
		{
			get { return exlDesc; }
			set { exlDesc = value; }
		}
		public string FormCode
		{
			get { return formCode; }
			set { formCode = value; }
		}
		public bool IsMerged
		{
			get { return isMerged; }
			set { isMerged = value; }
		}
		
	}
}
