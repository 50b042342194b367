/*
 * Attaches one instruction text to a FormItem object, with its own id and an integer province id;
 * the item is held by reference and stays null until set.
 */
namespace Model
{
	/// <summary>
	/// 填报说明表
	/// </summary>
	public class FormInstruction
	{
		public FormInstruction(){}

		private int instructionId;
		private FormItem item;
		private string instructionDesc;
		private int provinceId;

		public int InstructionId
		{
			get { return instructionId; }
			set { instructionId = value; }
		}		
		public string InstructionDesc
		{
			get { return instructionDesc; }
			set { instructionDesc = value; }
		}
		public FormItem Item
		{
			get { return item; }
			set { item = value; }
		}
		public int ProvinceId
		{
			get { return provinceId; }
			set { provinceId = value; }
		}
	}
}
