/*
 * Links one guide text to a FormItem object, with its own id and an integer province id; it has
 * the same shape as FormInstruction but is a separate type.
 */
namespace Model
{
	public class FormItemGuide
	{
		public FormItemGuide(){}

		private int guideId;
		private FormItem item;
		private string guideDesc;
		private int provinceId;

		public int GuideId
		{
			get { return guideId; }
			set { guideId = value; }
		}
		public FormItem Item
		{
			get { return item; }
			set { item = value; }
		}
		public string GuideDesc
		{
			get { return guideDesc; }
			set { guideDesc = value; }
		}
		public int ProvinceId
		{
			get { return provinceId; }
			set { provinceId = value; }
		}
	}
}
