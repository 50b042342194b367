/*
 * Counterpart of SupFormColumn for rows: an id, an ordinal, a name, a description and an integer
 * FormId, all plain settable values with no checks.
 */
namespace Model
{
	public class SupFormRow
	{
		public SupFormRow(){}

		private int rowId;
		private int formId;
		/// <summary>
		/// Zero until set; duplicate ordinals are not rejected here.
		/// </summary>
		private int rowOrdinal;
		private string rowName;
		private string rowDesc;

		public int RowId
		{
			get { return rowId; }
			set { rowId = value; }
		}
		public int RowOrdinal
		{
			get { return rowOrdinal; }
			set { rowOrdinal = value; }
		}
		public string RowName
		{
			get { return rowName; }
			set { rowName = value; }
		}
		public string RowDesc
		{
			get { return rowDesc; }
			set { rowDesc = value; }
		}
		public int FormId
		{
			get { return formId; }
			set { formId = value; }
		}
	}
}
