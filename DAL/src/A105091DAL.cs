/*
 * Fills four repeating sections of one XML form from the first table of a DataSet and saves the
 * file. order picks the section under FBA105091MXxx: 1 is Hbzcss/HbzcssMx, 2 is Fhbzcss/FhbzcssMx,
 * 3 is Tzss/TzssMx and 4 is Qt/QtMx. Every case runs the same two steps, overwriting entries that
 * exist and then adding new ones. Each call handles one section and loads and saves the file
 * itself.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Data;

namespace DAL
{
    public class A105091DAL
    {
        /// <summary>
        /// Returns false when the form element is missing or any step throws. Otherwise it returns
        /// true after saving, also for an order outside 1 to 4, which rewrites the file unchanged.
        /// </summary>
        public bool InsertXml(DataSet dataset, string[] columns, int order, string formCode, string xmlPath)
        {
            try
            {
                var doc = XDocument.Load(xmlPath);
                var util = new ElementsUtil();
                // A null result ends the call with false and leaves the file as it was.
                var ele1 = util.GetElement(doc, formCode);

                if (ele1 != null)
                {
                    switch (order)
                    {
                        case 1:
                            // Every existing detail entry is overwritten with the data row at its
                            // position. Entries beyond the existing count are then appended from
                            // the later rows.
                            var ele2 = from f in ele1.Elements("FBA105091MXxx").Elements("Hbzcss").Elements("HbzcssMx").Select(f => f) select f;
                            // row2 advances once per entry with no fallback, so the table needs at
                            // least as many rows as there are existing entries. Otherwise indexing
                            // throws and the call returns false with nothing saved.
                            int row2 = 0;
                            foreach (var se in ele2)
                            {
                                foreach (var col in columns)
                                {

                                    // Fields with child elements are skipped. A listed column
                                    // missing from the entry makes Element return null, and the
                                    // call fails.
                                    if (se.Element(col).Elements().Count() == 0)
                                    {
                                        // A single space or empty text becomes 0; "0" and all
                                        // other values are stored as they are.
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
                            // ele2 is a deferred query over every FBA105091MXxx element, so Count
                            // walks the tree again; it is taken before anything is appended.
                            // Example: 2 entries and 4 rows append rows 2 and 3, while 4 entries
                            // and 4 rows append none.
                            int count = ele2.Count();
                            for (; count < dataset.Tables[0].Rows.Count; count++)
                            {
                                var ser = new XElement("HbzcssMx");
                                // New entries go into the Hbzcss section of the first
                                // FBA105091MXxx element, with fields in the order of columns.
                                ele1.Element("FBA105091MXxx").Element("Hbzcss").Add(ser);
                                foreach (var col in columns)
                                {
                                    if (dataset.Tables[0].Rows[count][col].ToString().Equals(" ") || dataset.Tables[0].Rows[count][col].ToString().Equals(""))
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
                            // Same two steps as case 1, for the Fhbzcss section and its FhbzcssMx
                            // entries.
                            var ele3 = from f in ele1.Elements("FBA105091MXxx").Elements("Fhbzcss").Elements("FhbzcssMx").Select(f => f) select f;
                            int row3 = 0;
                            foreach (var se in ele3)
                            {
                                foreach (var col in columns)
                                {

                                    if (se.Element(col).Elements().Count() == 0)
                                    {
                                        if (dataset.Tables[0].Rows[row3][col].ToString().Equals(" ") || dataset.Tables[0].Rows[row3][col].ToString().Equals(""))
                                        {
                                            se.Element(col).SetValue(0);
                                        }
                                        else
                                        {
                                            se.Element(col).SetValue(dataset.Tables[0].Rows[row3][col]);
                                        }
                                    }
                                }
                                row3++;
                            }
                            // Example: 1 entry and 3 rows append rows 1 and 2 to the first Fhbzcss
                            // section.
                            int count3 = ele3.Count();
                            for (; count3 < dataset.Tables[0].Rows.Count; count3++)
                            {
                                var ser = new XElement("FhbzcssMx");
                                ele1.Element("FBA105091MXxx").Element("Fhbzcss").Add(ser);
                                foreach (var col in columns)
                                {
                                    if (dataset.Tables[0].Rows[count3][col].ToString().Equals(" ") || dataset.Tables[0].Rows[count3][col].ToString().Equals(""))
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
                        case 3:
                            // Same two steps for the Tzss section and its TzssMx entries; row4
                            // again needs a row for every existing entry.
                            var ele4 = from f in ele1.Elements("FBA105091MXxx").Elements("Tzss").Elements("TzssMx").Select(f => f) select f;
                            int row4 = 0;
                            foreach (var se in ele4)
                            {
                                foreach (var col in columns)
                                {

                                    if (se.Element(col).Elements().Count() == 0)
                                    {
                                        if (dataset.Tables[0].Rows[row4][col].ToString().Equals(" ") || dataset.Tables[0].Rows[row4][col].ToString().Equals(""))
                                        {
                                            se.Element(col).SetValue(0);
                                        }
                                        else
                                        {
                                            se.Element(col).SetValue(dataset.Tables[0].Rows[row4][col]);
                                        }
                                    }
                                }
                                row4++;
                            }
                            int count4 = ele4.Count();
                            for (; count4 < dataset.Tables[0].Rows.Count; count4++)
                            {
                                var ser = new XElement("TzssMx");
                                // Appended TzssMx entries go into the Tzss section of the first
                                // FBA105091MXxx element.
                                ele1.Element("FBA105091MXxx").Element("Tzss").Add(ser);
                                foreach (var col in columns)
                                {
                                    if (dataset.Tables[0].Rows[count4][col].ToString().Equals(" ") || dataset.Tables[0].Rows[count4][col].ToString().Equals(""))
                                    {
                                        var er1 = new XElement(col, 0);
                                        ser.Add(er1);
                                    }
                                    else
                                    {
                                        var er1 = new XElement(col, dataset.Tables[0].Rows[count4][col]);
                                        ser.Add(er1);
                                    }

                                }

                            }
                            break;
                        case 4:
                            // Same two steps for the Qt section and its QtMx entries.
                            var ele5 = from f in ele1.Elements("FBA105091MXxx").Elements("Qt").Elements("QtMx").Select(f => f) select f;
                            int row5 = 0;
                            foreach (var se in ele5)
                            {
                                foreach (var col in columns)
                                {

                                    if (se.Element(col).Elements().Count() == 0)
                                    {
                                        if (dataset.Tables[0].Rows[row5][col].ToString().Equals(" ") || dataset.Tables[0].Rows[row5][col].ToString().Equals(""))
                                        {
                                            se.Element(col).SetValue(0);
                                        }
                                        else
                                        {
                                            se.Element(col).SetValue(dataset.Tables[0].Rows[row5][col]);
                                        }
                                    }
                                }
                                row5++;
                            }
                            // Rows from the existing QtMx count onward become new entries. With an
                            // empty table and no entries, nothing changes, but the file is still
                            // saved.
                            int count5 = ele5.Count();
                            for (; count5 < dataset.Tables[0].Rows.Count; count5++)
                            {
                                var ser = new XElement("QtMx");
                                ele1.Element("FBA105091MXxx").Element("Qt").Add(ser);
                                foreach (var col in columns)
                                {
                                    if (dataset.Tables[0].Rows[count5][col].ToString().Equals(" ") || dataset.Tables[0].Rows[count5][col].ToString().Equals(""))
                                    {
                                        var er1 = new XElement(col, 0);
                                        ser.Add(er1);
                                    }
                                    else
                                    {
                                        var er1 = new XElement(col, dataset.Tables[0].Rows[count5][col]);
                                        ser.Add(er1);
                                    }

                                }

                            }
                            break;
                    }
                    // Saving comes after the switch, so a failure in any case leaves the file on
                    // disk unchanged.
                    doc.Save(xmlPath);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception e)
            {
                // Only the message is printed; the caller receives false without the cause.
                System.Console.WriteLine(e.Message);
                return false;
            }
        }
    }
}
