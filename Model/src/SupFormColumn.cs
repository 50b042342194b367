/*
 * Holds one column: its id, ordinal, name and description, plus the integer FormId of its form.
 * Nothing here stops that id from naming no form.
 */
namespace Model
{
	public class SupFormColumn
	{
		public SupFormColumn(){}

		private int columnId;
		private int formId;
		/// <summary>
		/// A stored number only; this class enforces no ordering or uniqueness among columns.
		/// </summary>
		private int columnOrdinal;
		private string columnName;
		private string columnDesc;

		public int ColumnId
		{
			get { return columnId; }
			set { columnId = value; }
		}
		public int ColumnOrdinal
		{
			get { return columnOrdinal; }
			set { columnOrdinal = value; }
		}
		public string ColumnName
		{
			get { return columnName; }
			set { columnName = value; }
		}
		public string ColumnDesc
		{
			get { return columnDesc; }
			set { columnDesc = value; }
		}
		public int FormId
		{
			get { return formId; }
			set { formId = value; }
		}
		
	}
}
