/*
 * Wraps a native USB-key library through P/Invoke so the program can find an attached key, check
 * it against two 8-character halves stored on it, and read or write a tax ID, a company name, a
 * date string and the key's internal ID. Init must run first, because it is the only method that
 * assigns KeyPath, the device path that every later native call passes. Each text field is stored
 * as a length byte followed by its characters at the next address. Readers therefore fetch the
 * length first and then the string, while writers write the string first and then its length.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors;
using System.Text;
//========================调用加密锁动态库文件的类================================
namespace ValdaTor
{
	public class syunwdr
	{
        [System.Runtime.InteropServices.DllImport("My3l_ex.dll", EntryPoint = "FindPort_3")]
        public static extern int FindPort_3(string filename, int start, StringBuilder KeyPath_2);

        [System.Runtime.InteropServices.DllImport("My3l_ex.dll", EntryPoint = "FindPort_4")]
        public static extern int FindPort_4(string filename, int start, string HKey, string LKey,StringBuilder OutKeyPath);
       
		[System.Runtime.InteropServices.DllImport("My3l_ex.dll", EntryPoint="ReadString")]
		public static extern int ReadString(StringBuilder outstring,int Address,int mylen,StringBuilder KeyPath);
        
		[System.Runtime.InteropServices.DllImport("My3l_ex.dll", EntryPoint="FindPort")]
		public static extern int FindPort(int start,StringBuilder OutKeyPath);
		
		[System.Runtime.InteropServices.DllImport("My3l_ex.dll", EntryPoint="YReadEx")]
		public static extern int YReadEx(int Address,ref byte OutData,StringBuilder KeyPath);
		
		[System.Runtime.InteropServices.DllImport("My3l_ex.dll", EntryPoint="WriteString")]
		public static extern int WriteString(string InString, int Address, StringBuilder KeyPath);

        [System.Runtime.InteropServices.DllImport("My3l_ex.dll", EntryPoint = "YWriteEx")]
		public static extern int YWriteEx(byte indata,int add,StringBuilder KeyPath);

        [System.Runtime.InteropServices.DllImport("My3l_ex.dll", EntryPoint = "GetIDVersionEx")]
        public static extern int GetIDVersionEx(ref uint ID, ref int Version, StringBuilder KeyPath);

		/// <summary>
		/// Static, so all instances share it. Init's loop keeps running while this FindPort result
		/// stays zero.
		/// </summary>
		static long TmpError;
        /// <summary>
        /// Static, and it holds the last FindPort_4 result from Init, which YGetLastError returns.
        /// </summary>
        static long LastError;
        StringBuilder E_Hkey;
        StringBuilder E_Lkey;
        StringBuilder KeyPath;
        string E_Hkey_2 = "" ;
        string E_Lkey_2 = "" ;
        public syunwdr()
        {
            // Creating any instance resets the shared LastError to zero.
            LastError = 0 ; 
        }					
		public bool F_ReadKey()
		{
			//读加密锁上存放的硬盘驱动程序产生的序列号
			byte ucVal=0;
			int i;
			// Both halves are cleared first so that checking another key does not append to the
			// previous key's characters.
			E_Hkey_2 = "";
			E_Lkey_2 = "";
			// Addresses 21 to 28 go into E_Hkey_2 and 29 to 36 into E_Lkey_2, one byte per
			// character, so each half is 8 characters. Any nonzero read result returns false and
			// leaves that half partly built.
			for (i=21;i<29;i++)
			{
				if(YReadEx(i,ref ucVal,KeyPath)!=0)
					return false;
				E_Hkey_2 += Convert.ToChar(ucVal).ToString();
			}
			for (i=29;i<37;i++)
			{
				if(YReadEx(i,ref ucVal,KeyPath)!=0)
					return false;
				E_Lkey_2 += Convert.ToChar(ucVal).ToString();
			}

			return true;
		}
		/// <summary>
		/// Reads the same two 8-byte ranges with ReadString into the StringBuilder fields rather
		/// than byte by byte.
		/// </summary>
		public bool F_ReadKeyold()
		{
			//读加密锁上存放的硬盘驱动程序产生的序列号
			E_Hkey = new StringBuilder("",260);
			E_Lkey = new StringBuilder("",260);
            int result = ReadString(E_Hkey, 21, 8, KeyPath);
            if (result != 0)
			{
				return false;
			}
            result =   ReadString(E_Lkey, 29, 8, KeyPath);
			if (result != 0)
			{
				return false;
			}
			return true;
		}
		public long YGetLastError()
		{
			return LastError; 
		}
        public bool Init()
        {
            TmpError = 0;
            short start = 0;
            KeyPath = new StringBuilder("", 260);
            Console.WriteLine(KeyPath);
            StringBuilder OutKeyPath = new StringBuilder("", 260);
            // Tries each attached key in turn. FindPort writes the path of the key at index start
            // into KeyPath, F_ReadKey reads its halves, and FindPort_4 checks them against the
            // named file, writing into KeyPath. A zero result returns true with KeyPath set to
            // that key, and any other result except -201 moves on to the next index. The loop
            // returns false when FindPort returns nonzero or a key's halves cannot be read.
            while (TmpError == 0)
            {
                TmpError = FindPort(start, KeyPath);
                if (TmpError != 0) break;
                start++;
                if (!F_ReadKey()) break;
                LastError = FindPort_4("syunwdr.Exp", 0, E_Hkey_2.ToString(), E_Lkey_2.ToString(), KeyPath);
                // On -201 the user is told the file is not in the program's directory, and the
                // search stops at once.
                if (LastError == -201)
                {
                    XtraMessageBox.Show("找不到指定的加密文件，请检查加密文件是否在程序的目录下.");
                    return false;
                }
                if (LastError == 0)
                {
                    return true;
                }
            }
            return false;
        }

		/// <summary>
		/// 读取纳税人识别号
		/// </summary>
		/// <returns></returns>
		public string ReadTaxId()
		{
            int result;
			byte len = 0;
			StringBuilder str = new StringBuilder ("",300000);
						
			//得到字符串长度
			result = YReadEx(180,ref len,KeyPath);
			if(result !=0)
			{
				XtraMessageBox.Show("读取纳税人识别号错误，原因请看返回码：" + result);
				return "";
			}
			
			//读字符串
			 result = ReadString(str,181,len,KeyPath);
			if(result == 0)
			{
				return str.ToString();
			}
			//加密锁读取错误
			XtraMessageBox.Show("读取纳税人识别号错误，原因请看返回码：" + result);
			return "";

		}

		/// <summary>
		/// 获取公司名称
		/// </summary>
		/// <returns></returns>
		public string ReadCompanyName()
		{
            int result;
			byte len = 0;
			StringBuilder str = new StringBuilder ("",300000);

			//得到字符串长度
			result = YReadEx(230,ref len,KeyPath);
			if(result !=0)
			{
				XtraMessageBox.Show("读取公司名称错误，原因请看返回码：" + result);
				return "";
			}

			//读字符串
			 result = ReadString(str,231,len,KeyPath);
			if(result == 0)
			{
				return str.ToString();
			}
			//加密锁读取错误
			XtraMessageBox.Show("读取公司名称错误，原因请看返回码：" + result);
			return "";
		}

		/// <summary>
		/// 获取日期
		/// </summary>
		/// <returns></returns>
		public string ReadDate()
		{
            int result;
			byte len = 0;
			StringBuilder str = new StringBuilder ("",300000);

			//得到字符串长度
			result = YReadEx(470,ref len,KeyPath);
			if(result !=0)
			{
				XtraMessageBox.Show("读取公司名称错误，原因请看返回码：" + result);
				return "";
			}

			//读字符串
			 result = ReadString(str,471,len,KeyPath);
			if(result == 0)
			{
				return str.ToString();
			}
			//加密锁读取错误
			XtraMessageBox.Show("读取公司名称错误，原因请看返回码：" + result);
			return "";

		}

		/// <summary>
		/// 写入纳税人识别号
		/// </summary>
		/// <param name="taxId"></param>
		/// <returns></returns>
		public bool WriteTaxId(string taxId)
		{
			 int result;
			// WriteString's return, cast to byte, is used as the number of characters written and
			// becomes the length byte at 180. A result of 0 counts as failure. Because the length
			// is written after the string, a failed string write leaves the old length in place.
			byte len = (byte)WriteString(taxId,181, KeyPath);
			if(len < 1)
			{
				XtraMessageBox.Show("写入纳税人识别号到加密锁EPROM中失败，原因请参看返回码：" + len);
				return false;
			}

			 result = YWriteEx(len,180,KeyPath);
			if (result != 0 )
			{
				XtraMessageBox.Show("写入纳税人识别号到加密锁EPROM中失败，原因请参看返回码：" + result);
				return false;
			}

			return true;
		}

		/// <summary>
		/// 写入公司名称
		/// </summary>
		/// <param name="companyName"></param>
		/// <returns></returns>
		public bool WriteCompanyName(string companyName)
		{
            int result;
			// Uses the same order as WriteTaxId: the text goes to 231 first, then its length to
			// 230.
			byte len = (byte)WriteString(companyName,231,KeyPath);
			if(len < 1)
			{
				XtraMessageBox.Show("写入公司名称到加密锁EPROM中失败，原因请参看返回码：" + len);
				return false;
			}

			 result = YWriteEx(len,230,KeyPath);
			if (result != 0 )
			{
				XtraMessageBox.Show("写入公司名称到加密锁EPROM中失败，原因请参看返回码：" + result);
				return false;
			}

			return true;
		}

		/// <summary>
		/// 写入日期
		/// </summary>
		/// <param name="dateTime"></param>
		/// <returns></returns>
		public bool WriteDate(DateTime dateTime)
		{
            int result;
			byte len;
			//装换成字符串的形式
			string strMonth = dateTime.Month.ToString();
			if(!(strMonth.Length >1))
			{
				strMonth = "0" + strMonth;
			}

			string strDay = dateTime.Day.ToString();
			if(!(strDay.Length >1))
			{
				strDay = "0" + strDay;
			}

			 len = (byte)WriteString(dateTime.Year + strMonth + strDay,471,KeyPath);
			if(len < 1)
			{
				XtraMessageBox.Show("写入日期到加密狗中失败，原因情况返回码：" + len);
				return false;
			}

			 result = YWriteEx(len,470,KeyPath);
			if (result != 0 )
			{
				XtraMessageBox.Show("写入日期到加密狗中失败，原因情况返回码：" + result);
				return false;
			}

			return true;
		}

        /// <summary>
        /// 读取内部的id号
        /// </summary>
        /// <returns></returns>
        public string ReadDogId()
        {
            uint pdwID=0;
            int pdwVersion =0;
            int result;
            // The version output is discarded. Only the ID is returned, as an unsigned decimal
            // string, or "" after the error code is shown.
            result = GetIDVersionEx(ref pdwID,ref pdwVersion,KeyPath);
            if(result !=0)
            {
                XtraMessageBox.Show("读取加密狗的内部id失败，原因请看返回码：" + result);
                return "";
            }
            return pdwID.ToString();

        }
        
    }
}
