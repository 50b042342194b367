/*
 * Writes one DataSet's values into an XML form file. InsertXml loads the file at xmlPath, finds
 * the form element for formCode through ElementsUtil, fills the part chosen by order from the
 * first table, and saves the file back. Order 1 fills single fields from row 0; it converts
 * display text to codes through GetCode and derives sshy from hymxDm, zcze and cyrs. Orders 2 and
 * 3 treat the gdxx and dwtzxx entries as repeating lists: existing entries are overwritten row by
 * row and any missing ones are appended. Save runs only after the whole switch succeeds, so any
 * exception leaves the file untouched and returns false.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Model;
using System.Data;
using System.Text.RegularExpressions;

namespace DAL
{
    /// <summary>
    /// Has no fields, so every call reloads the file and sees only what earlier calls actually
    /// saved.
    /// </summary>
    public class A000000DAL
    {
        /// <summary>
        /// Returns true once the form element is found and the file is saved. That includes an
        /// order other than 1, 2 or 3, where nothing changes but the file is still rewritten.
        /// Returns false when the element is missing or anything throws, such as a missing column,
        /// an empty table, an absent child element or a number that fails to parse.
        /// </summary>
        public bool InsertXml(DataSet dataset, string[] columns, int order, string formCode, string xmlPath)
        {
            try
            {
                var doc = XDocument.Load(xmlPath);
                var util = new ElementsUtil();
                // A null here means formCode located no element, and the call returns false
                // without saving.
                var ele1 = util.GetElement(doc, formCode);
                if (ele1 != null)
                {
                    switch (order)
                    {
                        case 1:
                            // Only row 0 of the first table is read in this case; further rows are
                            // ignored.
                            foreach (var col in columns)
                            {

                                // sshy is not read from its own cell but derived from hymxDm, zcze
                                // and cyrs, so those three columns must exist in the table.
                                if (col.Equals("sshy"))
                                {
                                    // GetCode on hymxDm keeps the first run of digits, so "0610
                                    // text" gives "0610", which starts with "06". Text with no
                                    // digit gives an empty string and falls to the else branch.
                                    if (GetCode("hymxDm", dataset.Tables[0].Rows[0]["hymxDm"].ToString()).StartsWith("06") || GetCode("hymxDm", dataset.Tables[0].Rows[0]["hymxDm"].ToString()).StartsWith("50"))
                                    {
                                        // Example: code 0610 with zcze 2500 and cyrs 90 passes
                                        // both tests and gives "01", while zcze 3000 fails the
                                        // strict less-than and gives "0". Parse throws on text
                                        // such as an empty cell, which ends the call with false.
                                        if (Double.Parse(dataset.Tables[0].Rows[0]["zcze"].ToString()) < 3000 && int.Parse(dataset.Tables[0].Rows[0]["cyrs"].ToString()) < 100)
                                        {
                                            ele1.Element("sshy").SetValue("01");
                                        }
                                        else
                                        {
                                            ele1.Element("sshy").SetValue("0");
                                        }
                                    }
                                    else
                                    {
                                        // Other codes use the tighter limits 1000 and 80, so zcze
                                        // 800 with cyrs 79 gives "02".
                                        if (Double.Parse(dataset.Tables[0].Rows[0]["zcze"].ToString()) < 1000 && int.Parse(dataset.Tables[0].Rows[0]["cyrs"].ToString()) < 80)
                                        {
                                            ele1.Element("sshy").SetValue("02");
                                        }
                                        else
                                        {
                                            ele1.Element("sshy").SetValue("0");
                                        }
                                    }

                                }
                                else
                                {
                                    // Only leaf elements are written, and a column whose element
                                    // has children is skipped. A listed column with no element of
                                    // that name makes Element return null, and the call fails.
                                    if (ele1.Element(col).Elements().Count() == 0)
                                    {
                                        // A single space, "0" or empty text is written as "0"
                                        // without going through GetCode. A blank sykjzdzeDm
                                        // therefore becomes "0", not the empty string GetCode
                                        // gives for unmatched text.
                                        if (dataset.Tables[0].Rows[0][col].ToString().Equals(" ") || dataset.Tables[0].Rows[0][col].ToString().Equals("0") || (dataset.Tables[0].Rows[0][col].ToString().Equals("")))
                                        {
                                            ele1.Element(col).SetValue("0");
                                        }
                                        else
                                        {
                                            // Other values go through GetCode, and columns it does
                                            // not list are written unchanged.
                                            ele1.Element(col).SetValue(GetCode(col, dataset.Tables[0].Rows[0][col].ToString()));
                                        }
                                    }
                                }
                            }

                            break;
                        case 2:
                            // Each existing gdxx entry is overwritten with the data row at its position.
                            // Rows beyond the count of existing entries are appended afterwards.
                            var ele2 = from f in ele1.Elements("gdxx").Select(f => f) select f;
                            int gdRow = 0;
                            foreach (var se in ele2)
                            {
                                // When entries outnumber rows, the extra entries are filled from
                                // row 0 instead of throwing. Example: 3 existing entries and 2
                                // rows use row indexes 0, 1, 0.
                                int r2 = gdRow < dataset.Tables[0].Rows.Count ? gdRow : 0;
                                gdRow++;
                                foreach (var col in columns)
                                {

                                    if (dataset.Tables[0].Rows[r2][col].ToString().Equals(" ") || dataset.Tables[0].Rows[r2][col].ToString().Equals("0") || (dataset.Tables[0].Rows[r2][col].ToString().Equals("")))
                                    {
                                        // Each existing entry must wrap an inner gdxx element. The
                                        // fields are written there, not on the outer entry.
                                        se.Element("gdxx").Element(col).SetValue(0);
                                    }
                                    else
                                    {
                                        // For zjlxDm, the first keyword found, in the order
                                        // tested, picks code 10, 20, 30 or 40, and any other text
                                        // becomes 90. Text holding two keywords gets the code of
                                        // the one tested first.
                                        if (col.Equals("zjlxDm"))
                                        {
                                            if (dataset.Tables[0].Rows[r2][col].ToString().Contains("身份证"))
                                                se.Element("gdxx").Element(col).SetValue("10");
                                            else if (dataset.Tables[0].Rows[r2][col].ToString().Contains("护照"))
                                                se.Element("gdxx").Element(col).SetValue("20");
                                            else if (dataset.Tables[0].Rows[r2][col].ToString().Contains("军官证"))
                                                se.Element("gdxx").Element(col).SetValue("30");
                                            else if (dataset.Tables[0].Rows[r2][col].ToString().Contains("组织机构代码证"))
                                                se.Element("gdxx").Element(col).SetValue("40");
                                            else
                                                se.Element("gdxx").Element(col).SetValue("90");
                                        }
                                        else
                                        {
                                            // Other columns are written as the raw cell value
                                            // without GetCode; SetValue stores its XML text form.
                                            se.Element("gdxx").Element(col).SetValue(dataset.Tables[0].Rows[r2][col]);
                                        }
                                    }
                                }
                            }
                            // Count re-walks the deferred query over the outer gdxx entries.
                            // Example: 2 entries and 5 rows append rows 2, 3 and 4; with more
                            // entries than rows nothing is appended.
                            int count = ele2.Count();
                            for (; count < dataset.Tables[0].Rows.Count; count++)
                            {
                                var ser = new XElement("gdxx");
                                // New entries go inside the first gdxx element, at the same level
                                // as the inner gdxx of existing entries, and their fields are
                                // added directly in the order of columns.
                                ele1.Element("gdxx").Add(ser);
                                foreach (var col in columns)
                                {
                                    // Here only a single space or "0" becomes 0; an empty cell is
                                    // passed through unchanged.
                                    if (dataset.Tables[0].Rows[count][col].ToString().Equals(" ") || dataset.Tables[0].Rows[count][col].ToString().Equals("0"))
                                    {
                                        var er1 = new XElement(col, 0);
                                        ser.Add(er1);
                                    }
                                    else
                                    {
                                        if (col.Equals("zjlxDm"))
                                        {
                                            if (dataset.Tables[0].Rows[count][col].ToString().Contains("身份证"))
                                            {
                                                var er1 = new XElement(col, "10");
                                                ser.Add(er1);

                                            }

                                            else if (dataset.Tables[0].Rows[count][col].ToString().Contains("护照"))
                                            {
                                                var er1 = new XElement(col, "20");
                                                ser.Add(er1);
                                            }

                                            else if (dataset.Tables[0].Rows[count][col].ToString().Contains("军官证"))
                                            {
                                                var er1 = new XElement(col, "30");
                                                ser.Add(er1);
                                            }

                                            else if (dataset.Tables[0].Rows[count][col].ToString().Contains("组织机构代码证"))
                                            {
                                                var er1 = new XElement(col, "40");
                                                ser.Add(er1);

                                            }

                                            else
                                            {
                                                var er1 = new XElement(col, "90");
                                                ser.Add(er1);
                                            }
                                        }
                                        else
                                        {
                                            var er1 = new XElement(col, dataset.Tables[0].Rows[count][col]);
                                            ser.Add(er1);

                                        }
                                    }

                                }

                            }
                            break;
                        case 3:
                            // Same scheme as case 2 for dwtzxx entries, but without the zjlxDm
                            // mapping. Fields sit in an inner dwtzxx element of each entry, and
                            // row 0 is reused when entries outnumber rows.
                            var ele3 = from f in ele1.Elements("dwtzxx").Select(f => f) select f;
                            int tzRow = 0;
                            foreach (var se in ele3)
                            {
                                int r3 = tzRow < dataset.Tables[0].Rows.Count ? tzRow : 0;
                                tzRow++;
                                foreach (var col in columns)
                                {

                                    if (dataset.Tables[0].Rows[r3][col].ToString().Equals(" ") || dataset.Tables[0].Rows[r3][col].ToString().Equals("0") || (dataset.Tables[0].Rows[r3][col].ToString().Equals("")))
                                    {
                                        se.Element("dwtzxx").Element(col).SetValue(0);
                                    }
                                    else
                                    {
                                        se.Element("dwtzxx").Element(col).SetValue(dataset.Tables[0].Rows[r3][col]);
                                    }

                                }
                            }
                            // Rows past the existing entry count are appended inside the first
                            // dwtzxx element. Both loops here treat a space, "0" or empty text as
                            // 0.
                            int count3 = ele3.Count();
                            for (; count3 < dataset.Tables[0].Rows.Count; count3++)
                            {
                                var ser = new XElement("dwtzxx");
                                ele1.Element("dwtzxx").Add(ser);
                                foreach (var col in columns)
                                {
                                    if (dataset.Tables[0].Rows[count3][col].ToString().Equals(" ") || dataset.Tables[0].Rows[count3][col].ToString().Equals("0") || (dataset.Tables[0].Rows[count3][col].ToString().Equals("")))
                                    {
                                        var er1 = new XElement(col, 0);
                                        ser.Add(er1);
                                    }
                                    else
                                    {
                                        var er1 = new XElement(col, dataset.Tables[0].Rows[count3][col]);
                                        ser.Add(er1);
                                    }

                                }

                            }
                            break;
                    }
                    // Because saving comes after the switch, a failure midway writes nothing. A
                    // successful call overwrites the file at xmlPath in place.
                    doc.Save(xmlPath);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception e)
            {
                // The message only goes to the console; callers see false with no detail of the
                // cause.
                System.Console.WriteLine(e.Message);
                return false;
            }
        }
        /// <summary>
        /// Maps the display text of a column to the code written into the XML. Most cases need an
        /// exact match of the whole value. hymxDm and the two method lists read the digits inside
        /// the value instead, and an unlisted column returns the value unchanged.
        /// </summary>
        public String GetCode(String column, String value)
        {
            String result = "";

            switch (column)
            {
                case "hzNsqylxDm":
                    // Any other text maps to "0".
                    if (value.Equals("是(总机构)"))
                        result = "1";
                    else if (value.Equals("是(按比例缴纳总机构)"))
                        result = "2";
                    else
                        result = "0";
                    break;
                case "hymxDm":
                    // The first run of digits in value becomes the code. Groups[1] is empty when
                    // value has no digit, so the result is then an empty string. Example: "0610
                    // text" gives "0610".
                    var match = Regex.Match(value, @"(\d+)");
                    result = match.Groups[1].Value.ToString();
                    break;
                case "ssgslx":
                    // Anything but the two listed values maps to "3".
                    if (value.Equals("是(境内)"))
                        result = "1";
                    else if (value.Equals("是(境外)"))
                        result = "2";
                    else
                        result = "3";
                    break;
                case "sykjzdzeDm":
                    // This list has no fallback branch, so unmatched text leaves the result as the
                    // empty string.
                    if (value.Equals("企业会计准则"))
                        result = "10";
                    else if (value.Equals("企业会计准则(一般企业)"))
                        result = "51";
                    else if (value.Equals("企业会计准则(银行)"))
                        result = "52";
                    else if (value.Equals("企业会计准则(证券)"))
                        result = "53";
                    else if (value.Equals("企业会计准则(保险)"))
                        result = "54";
                    else if (value.Equals("企业会计准则(担保)"))
                        result = "55";
                    else if (value.Equals("小企业会计准则"))
                        result = "20";
                    else if (value.Equals("事业单位会计准则(事业单位会计制度)"))
                        result = "41";
                    else if (value.Equals("事业单位会计准则(科学事业单位会计制度)"))
                        result = "42";
                    else if (value.Equals("事业单位会计准则(医院会计制度)"))
                        result = "43";
                    else if (value.Equals("事业单位会计准则(高等学校会计制度)"))
                        result = "44";
                    else if (value.Equals("事业单位会计准则(中小学校会计制度)"))
                        result = "45";
                    else if (value.Equals("事业单位会计准则(彩票机构会计制度)"))
                        result = "46";
                    else if (value.Equals("民间非营利组织会计制度"))
                        result = "60";
                    else if (value.Equals("村集体经济组织会计制度"))
                        result = "70";
                    else if (value.Equals("农民专业合作社财务会计制度(试行)"))
                        result = "80";
                    else if (value.Equals("其他"))
                        result = "99";
                    break;
                case "jzbwblx":
                    // Only that exact text gives "1"; every other value gives "0".
                    if (value.Equals("人民币"))
                        result = "1";
                    else
                        result = "0";
                    break;

                case "gdzczjffDm":
                    // value is read character by character. Each digit '1' to '5' adds its code in
                    // the order met, and '5' maps to "09". '1' replaces everything gathered so far
                    // with "01", and any other character replaces it with "0", with later digits
                    // appended after that. Example: "124" gives "01,02,04", while "" leaves the
                    // empty string.
                    foreach (char o in value.ToCharArray())
                    {
                        if (o == ('1'))
                        {
                            result = "01";

                        }

                        else if (o == ('2'))
                        {
                            if (!result.Equals(""))
                                result = result + ",02";
                            else
                                result = "02";
                        }

                        else if (o == ('3'))
                        {
                            if (!result.Equals(""))
                                result = result + ",03";
                            else
                                result = "03";
                        }

                        else if (o == ('4'))
                        {
                            if (!result.Equals(""))
                                result = result + ",04";
                            else
                                result = "04";

                        }
                        else if (o == ('5'))
                        {
                            if (!result.Equals(""))
                                result = result + ",09";
                            else
                                result = "09";
                        }

                        else
                            result = "0";
                    }

                    break;
                case "chcbjjffDm":
                    // Same scheme as gdzczjffDm but with digits '1' to '8', where '8' maps to
                    // "99". Example: "358" gives "03,05,99".
                    foreach (char o in value.ToCharArray())
                    {
                        if (o == ('1'))
                        {
                            result = "01";

                        }

                        else if (o == ('2'))
                        {
                            if (!result.Equals(""))
                                result = result + ",02";
                            else
                                result = "02";
                        }

                        else if (o == ('3'))
                        {
                            if (!result.Equals(""))
                                result = result + ",03";
                            else
                                result = "03";
                        }

                        else if (o == ('4'))
                        {
                            if (!result.Equals(""))
                                result = result + ",04";
                            else
                                result = "04";

                        }
                        else if (o == ('5'))
                        {
                            if (!result.Equals(""))
                                result = result + ",05";
                            else
                                result = "05";
                        }
                        else if (o == ('6'))
                        {
                            if (!result.Equals(""))
                                result = result + ",06";
                            else
                                result = "06";
                        }
                        else if (o == ('7'))
                        {
                            if (!result.Equals(""))
                                result = result + ",07";
                            else
                                result = "07";
                        }
                        else if (o == ('8'))
                        {
                            if (!result.Equals(""))
                                result = result + ",99";
                            else
                                result = "99";
                        }

                        else
                            result = "0";
                    }

                    break;
                case "hzsshsffDm":
                    // Anything other than this exact text maps to "2".
                    if (value.Equals("备抵法"))
                        result = "1";
                    else
                        result = "2";
                    break;
                case "sdsjsffDm":
                    // Unmatched text maps to "9".
                    if (value.Equals("应付税款法"))
                        result = "1";
                    else if (value.Equals("资产负债表债务法"))
                        result = "2";
                    else
                        result = "9";
                    break;
                default:
                    // Unlisted columns pass through unchanged, and case 1 of InsertXml relies on
                    // this for plain fields.
                    result = value;
                    break;
            }
            return result;
        }
    }
}
