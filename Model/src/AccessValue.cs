/*
 * Mutable holder of six string values, each exposed through a get/set property over a private
 * field with no checks, so every value starts null and holds whatever the caller last assigned.
 */
namespace Model
{
	public class AccessValue
	{
		public AccessValue(){}

		private string sfKmBm;
		public string SfKmBm
		{
			get {return sfKmBm;}
			set {sfKmBm = value;}
		}
		private string newKmbm;
		public string NewKmbm
		{
			get {return newKmbm;}
			set {newKmbm = value;}
		}
		private string jffse;
		public string Jffse
		{
			get {return jffse;}
			set {jffse = value;}
		}
		private string dffse;
		public string Dffse
		{
			get {return dffse;}
			set {dffse = value;}
		}
		private string qcye;
		public string Qcye
		{
			get {return qcye;}
			set {qcye = value;}
		}
		private string qmye;
		public string Qmye
		{
			get {return qmye;}
			set {qmye = value;}
		}
	}
}
