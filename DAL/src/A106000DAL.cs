/*
 * Fills one group of elements in a form's XML file with values from the first row of a DataSet,
 * then saves the file back in place. ElementsUtil.GetElement finds the form's node from the form
 * code. The order number picks which child element name to fill. Each name in columns serves as
 * both a DataTable column and a child element name. Blank values become 0, and the method returns
 * true only after a save; an unknown form node or any exception yields false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Linq;
using System.Xml.Linq;

namespace DAL
{
    /// <summary>
    /// Has no fields, so InsertXml keeps no state between calls and a fresh instance per call
    /// behaves the same.
    /// </summary>
    public class A106000DAL
    {
        /// <summary>
        /// 向0650000_2014_fabf_20150529_v1.0.xml文档中写入数据
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="columns"></param>
        /// <param name="order"></param>
        /// <param name="formCode"></param>
        /// <param name="xmlPath"></param>
        /// <returns></returns>
        public bool InsertXml(DataSet dataset, string[] columns, int order, string formCode, string xmlPath)
        {
            // A missing column (ArgumentException), a missing child element
            // (NullReferenceException), an empty DataSet or table (IndexOutOfRangeException) or an
            // unreadable file all end in the catch below, and the method returns false.
            try
            {
                // The whole document is held in memory and written back only by the Save at the
                // end, so the file changes only if every step before it succeeds.
                XDocument xdoc = XDocument.Load(xmlPath);
                ElementsUtil elemutil = new ElementsUtil();
                // For a form code GetElement does not handle, it prints a message and returns
                // null. Control then falls through to the final return false without touching the
                // file.
                XElement xi = elemutil.GetElement(xdoc, formCode);
                if (xi != null)
                {
                    //根节点下的各个资产元素
                    switch (order)
                    {
                        // Every case reads only Rows[0] of Tables[0], so when several qwn elements
                        // exist, each one receives the same values.
                        case 1:
                            //取根节点下的qwn元素
                            IEnumerable<XElement> qwn = from f in xi.Elements("qwn") select f;

                            //遍历qwn元素
                            foreach (XElement x1 in qwn)
                            {
                                //取xml文件字段进行赋值
                                foreach (string sname in columns)
                                {
                                    // Case 1 writes only leaf elements. A column whose element has
                                    // child elements is skipped, so a grouping element keeps its
                                    // children instead of having them replaced by a single text
                                    // value.
                                    if (x1.Element(sname).Elements().Count() == 0)
                                    {
                                        // A value that is empty or exactly one space becomes 0;
                                        // DBNull also gives "" from ToString, so nulls become 0
                                        // too. Two spaces or other whitespace are written as they
                                        // are. Example: "" gives 0, " " gives 0, "12.5" gives
                                        // 12.5.
                                        if (dataset.Tables[0].Rows[0][sname].ToString().Equals(" ") || dataset.Tables[0].Rows[0][sname].ToString().Equals(""))
                                        {
                                            x1.Element(sname).SetValue(0);
                                        }
                                        else
                                        {
                                            // SetValue receives the cell object itself, so LINQ to
                                            // XML turns it into text with XML formatting rules
                                            // rather than the current culture.
                                            x1.Element(sname).SetValue(dataset.Tables[0].Rows[0][sname]);
                                        }
                                    }


                                }
                            }
                            break;
                        // Cases 2 to 6 differ from case 1 only in the element name and in skipping
                        // the child-element check, so a column whose element has children has them
                        // replaced by one value.
                        case 2:
                            //取根节点下的qsn元素
                            IEnumerable<XElement> qsn = from f in xi.Elements("qsn") select f;

                            //取xml文件字段进行赋值
                            foreach (XElement x1 in qsn)
                            {
                                //取xml文件字段进行赋值
                                foreach (string sname in columns)
                                {
                                    if (dataset.Tables[0].Rows[0][sname].ToString().Equals(" ") || dataset.Tables[0].Rows[0][sname].ToString().Equals(""))
                                    {
                                        x1.Element(sname).SetValue(0);
                                    }
                                    else
                                    {
                                        x1.Element(sname).SetValue(dataset.Tables[0].Rows[0][sname]);
                                    }

                                }
                            }
                            break;

                        // The qsann, qen, qyn and bn cases repeat the case 2 pattern unchanged
                        // apart from the element name they select.
                        case 3:
                            //取根节点下的qsann元素
                            IEnumerable<XElement> qsann = from f in xi.Elements("qsann") select f;
                            //取xml文件字段进行赋值
                            foreach (XElement x3 in qsann)
                            {
                                //取xml文件字段进行赋值
                                foreach (string sname in columns)
                                {
                                    if (dataset.Tables[0].Rows[0][sname].ToString().Equals(" ") || dataset.Tables[0].Rows[0][sname].ToString().Equals(""))
                                    {
                                        x3.Element(sname).SetValue(0);
                                    }
                                    else
                                    {
                                        x3.Element(sname).SetValue(dataset.Tables[0].Rows[0][sname]);
                                    }

                                }
                            }
                            break;
                        case 4:
                            //取根节点下的qen元素
                            IEnumerable<XElement> qen = from f in xi.Elements("qen") select f;
                            //取xml文件字段进行赋值
                            foreach (XElement x4 in qen)
                            {
                                //取xml文件字段进行赋值
                                foreach (string sname in columns)
                                {
                                    if (dataset.Tables[0].Rows[0][sname].ToString().Equals(" ") || dataset.Tables[0].Rows[0][sname].ToString().Equals(""))
                                    {
                                        x4.Element(sname).SetValue(0);
                                    }
                                    else
                                    {
                                        x4.Element(sname).SetValue(dataset.Tables[0].Rows[0][sname]);
                                    }

                                }
                            }
                            break;
                        case 5:
                            //取根节点下的qyn元素
                            IEnumerable<XElement> qyn = from f in xi.Elements("qyn") select f;
                            //取xml文件字段进行赋值
                            foreach (XElement x5 in qyn)
                            {
                                //取xml文件字段进行赋值
                                foreach (string sname in columns)
                                {
                                    if (dataset.Tables[0].Rows[0][sname].ToString().Equals(" ") || dataset.Tables[0].Rows[0][sname].ToString().Equals(""))
                                    {
                                        x5.Element(sname).SetValue(0);
                                    }
                                    else
                                    {
                                        x5.Element(sname).SetValue(dataset.Tables[0].Rows[0][sname]);
                                    }

                                }
                            }
                            break;
                        case 6:
                            //取根节点下的bn元素
                            IEnumerable<XElement> bn = from f in xi.Elements("bn") select f;
                            //取xml文件字段进行赋值
                            foreach (XElement x6 in bn)
                            {
                                //取xml文件字段进行赋值
                                foreach (string sname in columns)
                                {
                                    if (dataset.Tables[0].Rows[0][sname].ToString().Equals(" ") || dataset.Tables[0].Rows[0][sname].ToString().Equals(""))
                                    {
                                        x6.Element(sname).SetValue(0);
                                    }
                                    else
                                    {
                                        x6.Element(sname).SetValue(dataset.Tables[0].Rows[0][sname]);
                                    }

                                }
                            }
                            break;
                        // Case 7 writes into each selected kjzYhndmbKsehj element itself, not into
                        // a child. Each column in turn replaces the element's whole content, so
                        // after the loop it holds the last column's value. Example: columns
                        // {"a","b"} with values 5 and "" leave the element at 0.
                        case 7:
                            //取根节点下的kjzYhndmbKsehj元素
                            IEnumerable<XElement> kj = from f in xi.Elements("kjzYhndmbKsehj") select f;
                            //取xml文件字段进行赋值
                            foreach (XElement x7 in kj)
                            {
                                //取xml文件字段进行赋值
                                foreach (string sname in columns)
                                {
                                    if (dataset.Tables[0].Rows[0][sname].ToString().Equals(" ") || dataset.Tables[0].Rows[0][sname].ToString().Equals(""))
                                    {
                                        x7.SetValue(0);
                                    }
                                    else
                                    {
                                        x7.SetValue(dataset.Tables[0].Rows[0][sname]);
                                    }

                                }
                            }
                            break;
                    }

                    // Also reached when order matches no case; the file is then saved unchanged
                    // and true is returned.
                    xdoc.Save(xmlPath);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message goes to the console; the caller sees just false.
                Console.WriteLine(ex.Message);
                return false;
            }
            // Reached only when GetElement returned null.
            return false;
        }
    }
}
