/*
 * Describes one cell with plain values: a table name, an item id, a row and column position, the
 * cell text and a type label, with no object references.
 */
namespace Model
{
	public class ExcelCellInfo
	{
		public ExcelCellInfo(){}

		private string tableName;
		private int itemId;
		/// <summary>
		/// Row and column default to 0, so an unset position cannot be told apart from position 0.
		/// </summary>
		private int valueRow;
		private int valueCol;
		private string cellValue;
		private string itemDataType;

		public string TableName
		{
			get {return tableName;}
			set {tableName = value;}
		}
		public int ValueRow
		{
			get {return valueRow;}
			set {valueRow = value;}
		}
		public int ValueCol
		{
			get {return valueCol;}
			set {valueCol = value;}
		}
		public string CellValue
		{
			get {return cellValue;}
			set {cellValue = value;}
		}
		public int ItemId
		{
			get { return itemId; }
			set { itemId = value; }
		}
		public string ItemDataType
		{
			get { return itemDataType; }
			set { itemDataType = value; }
		}
	}
}
