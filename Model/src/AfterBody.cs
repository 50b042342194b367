/*
 * Flat holder of seven string properties, each passing straight through to its private field;
 * nothing is parsed or validated, and a new instance has all seven null.
 */
namespace Model
{
	/// <summary>
	/// 流水Body
	/// </summary>
	public class AfterBody
	{
		public AfterBody(){}

		private string sbfsDm;
		public string SbfsDm
		{
			get {return sbfsDm;}
			set {sbfsDm = value;}
		}
		private string zsxmDm;
		public string ZsxmDm
		{
			get {return zsxmDm;}
			set {zsxmDm = value;}
		}
		private string pzzlDm;
		public string PzzlDm
		{
			get {return pzzlDm;}
			set {pzzlDm = value;}
		}
		private string lsbBz;
		public string LsbBz
		{
			get {return lsbBz;}
			set {lsbBz = value;}
		}
		/// <summary>
		/// Kept as a string with no format enforced here, so anyone reading it must parse it
		/// themselves.
		/// </summary>
		private string sbrq;
		public string Sbrq
		{
			get {return sbrq;}
			set {sbrq = value;}
		}
		private string hzsbms;
		public string Hzsbms
		{
			get {return hzsbms;}
			set {hzsbms = value;}
		}
		private string qylxDm;
		public string QylxDm
		{
			get {return qylxDm;}
			set {qylxDm = value;}
		}
	}
}
