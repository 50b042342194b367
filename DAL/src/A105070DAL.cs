/*
 * Copies the first table of a DataSet into the detail or total entries of one XML form and saves
 * the file. InsertXml finds the form element for formCode with ElementsUtil. Order 1 fills the
 * repeating FBA105070MXxx detail entries row by row and appends rows they lack, while order 2
 * copies row 0 into every FBA105070HJxx element. The file is saved only if the whole update
 * succeeds; otherwise false is returned.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Data;

namespace DAL
{
    public class A105070DAL
    {
        public bool InsertXml(DataSet dataset, string[] columns, int order, string formCode, string xmlPath)
        {
            try
            {
                var doc = XDocument.Load(xmlPath);
                var util = new ElementsUtil();
                var ele1 = util.GetElement(doc, formCode);
                if (ele1 != null)
                {
                    switch (order)
                    {
                        case 1:
                            // Existing detail entries each get the data row at their position. Later
                            // rows are appended under the first FBA105070MX element.
                            var ele2 = from f in ele1.Elements("FBA105070MX").Elements("FBA105070MXxx").Select(f => f) select f;
                            // row2 has no fallback: if existing entries outnumber rows, Rows[row2]
                            // throws, the call returns false and nothing is saved.
                            int row2 = 0;
                            foreach (var se in ele2)
                            {
                                foreach (var col in columns)
                                {

                                    // Only leaf fields are written. A single space or empty text
                                    // becomes 0, while "0" and other values are stored as they
                                    // are.
                                    if (se.Element(col).Elements().Count() == 0)
                                    {
                                        if (dataset.Tables[0].Rows[row2][col].ToString().Equals(" ") || dataset.Tables[0].Rows[row2][col].ToString().Equals(""))
                                        {
                                            se.Element(col).SetValue(0);
                                        }
                                        else
                                        {
                                            se.Element(col).SetValue(dataset.Tables[0].Rows[row2][col]);
                                        }
                                    }
                                }
                                row2++;
                            }
                            // Example: 3 existing entries and 5 rows append rows 3 and 4.
                            int count = ele2.Count();
                            for (; count < dataset.Tables[0].Rows.Count; count++)
                            {
                                var ser = new XElement("FBA105070MXxx");
                                ele1.Element("FBA105070MX").Add(ser);
                                foreach (var col in columns)
                                {
                                    // Here only a single space becomes 0; an empty cell is passed
                                    // through unchanged.
                                    if (dataset.Tables[0].Rows[count][col].ToString().Equals(" "))
                                    {
                                        var er1 = new XElement(col, 0);
                                        ser.Add(er1);
                                    }
                                    else
                                    {
                                        var er1 = new XElement(col, dataset.Tables[0].Rows[count][col]);
                                        ser.Add(er1);
                                    }

                                }

                            }
                            break;
                        case 2:
                            // Every totals element gets the same values from row 0, since no row
                            // index advances. An empty table throws and returns false.
                            var ele3 = from f in ele1.Elements("FBA105070HJxx").Select(f => f) select f;
                            foreach (var se in ele3)
                            {
                                foreach (var col in columns)
                                {

                                    if (dataset.Tables[0].Rows[0][col].ToString().Equals(" ")||dataset.Tables[0].Rows[0][col].ToString().Equals(""))
                                    {
                                        se.Element(col).SetValue(0);
                                    }
                                    else
                                    {
                                        se.Element(col).SetValue(dataset.Tables[0].Rows[0][col]);
                                    }
                                }
                            }
                            break;
                    }
                    // An order other than 1 or 2 changes nothing but still rewrites the file and
                    // returns true.
                    doc.Save(xmlPath);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                return false;
            }
        }
    }
}
