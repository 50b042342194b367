/*
 * Records one string value at a row and column of a SupForm, tied to a UserDataset and a FormItem.
 * All five links are object references.
 */
namespace Model
{
	
	/// <summary>
	/// 补表录入表
	/// </summary>
	public class UserDataEntrySup
	{
		public UserDataEntrySup(){}

		private int entryId;
		private UserDataset dataset;
		private FormItem item;
		private SupForm form;
		/// <summary>
		/// Column and Row are set independently of Form, so nothing here checks that their FormId
		/// equals Form.FormId.
		/// </summary>
		private SupFormColumn column;
		private SupFormRow row;
		private string entryValue;
		private int retrievalType;

		public int EntryId
		{
			get { return entryId; }
			set { entryId = value; }
		}
		public UserDataset Dataset
		{
			get { return dataset; }
			set { dataset = value; }
		}
		public FormItem Item
		{
			get { return item; }
			set { item = value; }
		}
		public SupForm Form
		{
			get { return form; }
			set { form = value; }
		}
		public SupFormColumn Column
		{
			get { return column; }
			set { column = value; }
		}
		public SupFormRow Row
		{
			get { return row; }
			set { row = value; }
		}
		public string EntryValue
		{
			get { return entryValue; }
			set { entryValue = value; }
		}
		public int RetrievalType
		{
			get { return retrievalType; }
			set { retrievalType = value; }
		}
	}
}
