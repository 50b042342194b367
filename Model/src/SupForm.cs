/*
 * Holds one form definition as an id, a name and a description. SupFormColumn and SupFormRow carry
 * an integer FormId rather than a SupForm reference.
 */
namespace Model
{
	
	/// <summary>
	/// 补充表格定义表
	/// </summary>
	public class SupForm
	{
		public SupForm(){}

		private int formId;
		private string formName;
		private string formDesc;

		public int FormId
		{
			get { return formId; }
			set { formId = value; }
		}
		public string FormName
		{
			get { return formName; }
			set { formName = value; }
		}
		public string FormDesc
		{
			get { return formDesc; }
			set { formDesc = value; }
		}
	}
}
