/*
 * Fills the zjgxx or fzjgxx elements of a form's XML file from a DataSet and saves the file back
 * in place, using the same load, locate, fill and save path as A106000DAL. Order 1 copies the
 * first row into every zjgxx element. Order 2 pairs rows with existing fzjgxx elements one by one
 * and appends new fzjgxx elements for rows left over. Blank values become 0, and any exception or
 * unknown form code yields false.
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
    public class A109010DAL
    {
        /// <summary>
        /// 向0659999_2014_fabf_20150529_v1.0.xml文档中写入数据
        /// </summary>
        /// <param name="dataset">数据集</param>
        /// <param name="columns">列名数组</param>
        /// <param name="order">序列</param>
        /// <param name="formCode">表单编码</param>
        /// <param name="xmlPath">Xml文档路径</param>
        /// <returns></returns>
        public bool InsertXml(DataSet dataset, string[] columns, int order, string formCode, string xmlPath)
        {
            // Exceptions such as a missing column or child element are caught below before Save
            // runs, so changes made up to that point stay in memory only and are lost.
            try
            {
                XDocument xdoc = XDocument.Load(xmlPath);
                ElementsUtil elemutil = new ElementsUtil();
                XElement xi = elemutil.GetElement(xdoc, formCode);
                // A null node means GetElement did not recognise the form code; the method then
                // returns false without saving.
                if (xi != null)
                {
                    //根节点下的各个资产元素
                    switch (order)
                    {
                        case 1:
                            //取根节点下的zjgxx元素
                            IEnumerable<XElement> zjgxx = from f in xi.Elements("zjgxx") select f;

                            //遍历乙类资产元素
                            foreach (XElement x1 in zjgxx)
                            {
                                //取xml文件字段进行赋值
                                foreach (string sname in columns)
                                {
                                    // Only leaf elements receive values; elements that have
                                    // children are left as they are.
                                    if (x1.Element(sname).Elements().Count() == 0)
                                    {
                                        // "" (which DBNull also gives) and a single space are
                                        // written as 0; anything else is written as the cell
                                        // value.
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
                            }
                            break;
                        case 2:
                            //取根节点下的fzzjgxx 丁类资产元素
                            IEnumerable<XElement> fzjgxx = from f in xi.Elements("fzjgxx") select f;

                            //遍历丁类资产元素
                            int r = 0;
                            // r pairs rows with existing fzjgxx elements, so the k-th element in
                            // document order receives row k.
                            foreach (XElement x1 in fzjgxx)
                            {
                                // Stops once the rows run out, so surplus existing elements keep
                                // their old contents; with an empty table nothing is written.
                                if (r >= dataset.Tables[0].Rows.Count)
                                {
                                    break;
                                }
                                //取xml文件字段进行赋值
                                foreach (string sname in columns)
                                {
                                    if (x1.Element(sname).Elements().Count() == 0)
                                    {
                                        if (dataset.Tables[0].Rows[r][sname].ToString().Equals(" ") || dataset.Tables[0].Rows[r][sname].ToString().Equals(""))
                                        {
                                            x1.Element(sname).SetValue(0);
                                        }
                                        else
                                        {
                                            x1.Element(sname).SetValue(dataset.Tables[0].Rows[r][sname]);
                                        }
                                    }


                                }
                                r++;
                            }

                            // fzjgxx is a lazy query, so Count walks the document again here,
                            // before anything is added, and yields the number of existing
                            // elements. Example: with 2 elements and 5 rows, rows 0 and 1 went
                            // into them above and rows 2, 3 and 4 get new elements below. With 5
                            // elements and 2 rows this loop does not run.
                            int dcount = fzjgxx.Count();
                            for (int i = dcount; i < dataset.Tables[0].Rows.Count; i++)
                            {
                                XElement xe = null;
                                xe = new XElement("fzjgxx");
                                // New elements are appended as the last children of the form node.
                                // Each gets one child per column, in the order of the columns
                                // array.
                                xi.Add(xe);
                                //取xml文件字段进行赋值
                                foreach (string sname in columns)
                                {
                                    // Same blank rule as above: "" or " " produces a child with 0.
                                    if (dataset.Tables[0].Rows[i][sname].ToString().Equals(" ") || dataset.Tables[0].Rows[i][sname].ToString().Equals(""))
                                    {
                                        XElement xm = new XElement(sname, 0);
                                        xe.Add(xm);
                                    }
                                    else
                                    {
                                        XElement xm1 = new XElement(sname, dataset.Tables[0].Rows[i][sname]);
                                        xe.Add(xm1);
                                    }

                                }
                            }
                            break;
                    }

                    // Also saves and returns true when order is neither 1 nor 2, leaving the
                    // contents unchanged.
                    xdoc.Save(xmlPath);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
            return false;
        }
    }
}
