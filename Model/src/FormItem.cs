/*
 * Describes one item of a form: its number and description, where the description sits (row,
 * column, sub column and sub header), where its value sits, a type label and three flags. The
 * owning FormDef is held by reference.
 */
namespace Model
{
	/// <summary>
	/// 基础表格栏目表
	/// </summary>
	public class FormItem
	{
		public FormItem(){}

		private int itemId;
		private string itemNumber;
		/// <summary>
		/// Reaching the category goes through Def.Category, so Def must be set before that chain is
		/// read, or the access throws.
		/// </summary>
		private FormDef def;
		private string itemDesc;
		private int descFormCol;
		private int descFormRow;
		private int descFormSubCol;
		private string descFormSubHeader;
		private string itemDataType;
		/// <summary>
		/// All three flags are false for a new instance until a caller sets them.
		/// </summary>
		private bool valueFlag;
		/// <summary>
		/// These value positions are separate from the Desc position fields, and a value position
		/// of 0 cannot be told apart from an unset one.
		/// </summary>
		private int valueFormCol;
		private int valueFormRow;
		private bool inputFlag;
		private bool equationFlag;

		public int ItemId
		{
			get { return itemId; }
			set { itemId = value; }
		}
		public FormDef Def
		{
			get { return def; }
			set { def = value; }
		}
		public string ItemNumber
		{
			get { return itemNumber; }
			set { itemNumber = value; }
		}
		public string ItemDesc
		{
			get { return itemDesc; }
			set { itemDesc = value; }
		}
		public int DescFormCol
		{
			get { return descFormCol; }
			set { descFormCol = value; }
		}
		public int DescFormRow
		{
			get { return descFormRow; }
			set { descFormRow = value; }
		}
		public int DescFormSubCol
		{
			get { return descFormSubCol; }
			set { descFormSubCol = value; }
		}
		public string DescFormSubHeader
		{
			get { return descFormSubHeader; }
			set { descFormSubHeader = value; }
		}
		public string ItemDataType
		{
			get { return itemDataType; }
			set { itemDataType = value; }
		}
		public bool ValueFlag
		{
			get { return valueFlag; }
			set { valueFlag = value; }
		}
		public int ValueFormCol
		{
			get { return valueFormCol; }
			set { valueFormCol = value; }
		}
		public int ValueFormRow
		{
			get { return valueFormRow; }
			set { valueFormRow = value; }
		}
		public bool InputFlag
		{
			get { return inputFlag; }
			set { inputFlag = value; }
		}
		public bool EquationFlag
		{
			get { return equationFlag; }
			set { equationFlag = value; }
		}
		
	}
}
