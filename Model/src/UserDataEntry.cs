/*
 * Records one string value for one FormItem inside one UserDataset, holding both by object
 * reference. RetrieveType is a plain integer whose values are not constrained here.
 */
namespace Model
{
	public class UserDataEntry
	{
		public UserDataEntry(){}

		private int entryId;
		private UserDataset dataset;
		private FormItem item;
		private string itemValue;
		private int retrieveType;
		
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
		public string ItemValue
		{
			get { return itemValue; }
			set { itemValue = value; }
		}
		public int RetrieveType
		{
			get { return retrieveType; }
			set { retrieveType = value; }
		}
	}
}
