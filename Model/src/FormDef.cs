/*
 * Describes one form and links it to a FormCategory object; since that link is a reference, forms
 * given the same instance share it.
 */
namespace Model
{
	/// <summary>
	/// No constructor is declared, so a new instance has every field at 0 or null, including
	/// Category.
	/// </summary>
	public class FormDef
	{
		private int formId;
		/// <summary>
		/// Stored apart from Category.FiscalYear; nothing here keeps the two equal.
		/// </summary>
		private int fiscalYear;
		private string formCode;
		private string formName;
		private int internalId;
		private string formTitle;
		private FormCategory category;
		private string formComment;

		public int FormId
		{
			get { return formId; }
			set { formId = value; }
		}
		public int FiscalYear
		{
			get { return fiscalYear; }
			set { fiscalYear = value; }
		}
		public string FormCode
		{
			get { return formCode; }
			set { formCode = value; }
		}
		public string FormName
		{
			get { return formName; }
			set { formName = value; }
		}
		public int InternalId
		{
			get { return internalId; }
			set { internalId = value; }
		}
		public FormCategory Category
		{
			get { return category; }
			set { category = value; }
		}
		public string FormTitle
		{
			get { return formTitle; }
			set { formTitle = value; }
		}
		public string FormComment
		{
			get { return formComment; }
			set { formComment = value; }
		}
	}
}
