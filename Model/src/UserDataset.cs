/*
 * UserDataEntry and UserDataEntrySup objects point to an instance of this type. It holds only an
 * id, a fiscal year and three strings, with no list of its entries.
 */
namespace Model
{
	/// <summary>
	/// 数据集表
	/// </summary>
	public class UserDataset
	{
		public UserDataset(){}

		private int datasetId;
		private int fiscalYear;
		private string taxNumber;
		private string taxId;
		private string taxpayerName;

		public int DatasetId
		{
			get { return datasetId; }
			set { datasetId = value; }
		}
		public string TaxNumber
		{
			get { return taxNumber; }
			set { taxNumber = value; }
		}
		public string TaxId
		{
			get { return taxId; }
			set { taxId = value; }
		}
		public string TaxpayerName
		{
			get { return taxpayerName; }
			set { taxpayerName = value; }
		}
		public int FiscalYear
		{
			get { return fiscalYear; }
			set { fiscalYear = value; }
		}
	}
}
