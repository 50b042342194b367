/*
 * Writes DataSet rows into repeating XML records, and checks XML files against an XSD. InsertXml
 * finds the section for formCode through ElementsUtil.GetElement and treats each direct child as
 * one record, matched to the row of table 0 with the same index. It appends new records when the
 * table has more rows than the section has children, then saves over the file. XmlValidateByXsd
 * reads a file through a validating reader and returns the collected error text.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml;
using System.Data;
using System.Xml.Schema;

namespace DAL
{
    public class XmlDAL
    {

        public bool InsertXml(DataSet dataset,string[] columns,string formCode,string xmlPath)
        {
            try
            {
                XDocument xDoc = XDocument.Load(xmlPath);
                ElementsUtil elementUtil = new ElementsUtil();
                XElement root1 = elementUtil.GetElement(xDoc, formCode);
                if (root1 != null)
                {
                    // The query is deferred, so the Count() and First() calls below re-enumerate
                    // the current children.
                    var childNodes = from node in root1.Elements() select node;
                    int j = 0;
                    foreach (var item in childNodes)
                    {
                        foreach (string column in columns)
                        {
                            // Only leaf elements are written. If a record has no element named
                            // after the column, this throws, and the call returns false before
                            // anything is saved.
                            if (item.Element(column).Elements().Count() == 0)
                            {
                                // Record j takes row j, and a blank or single-space cell becomes
                                // 0. With more records than rows, Rows[j] throws and the file
                                // stays unchanged.
                                if (dataset.Tables[0].Rows[j][column].ToString().Equals(" ") || dataset.Tables[0].Rows[j][column].ToString().Equals(""))
                                {
                                    item.Element(column).SetValue(0);
                                }
                                else
                                {
                                    item.Element(column).SetValue(dataset.Tables[0].Rows[j][column]);
                                }
                            }
                               
                        }
                        j++;
                    }
                    int childCount=childNodes.Count();
                    // Extra rows become new records named like the first one. For example, with 2
                    // records and 5 rows, rows 0–1 update the records and rows 2–4 are appended. A
                    // section with no children and a non-empty table makes First() throw.
                    for(;childCount<dataset.Tables[0].Rows.Count;childCount++)
                    {
                        XElement child = new XElement(childNodes.First().Name);
                        root1.Add(child);
                        foreach (string column in columns)
                        {
                            if (dataset.Tables[0].Rows[childCount][column].ToString().Equals(" ") || dataset.Tables[0].Rows[childCount][column].ToString().Equals(""))
                            {
                                XElement child1 = new XElement(column, 0);
                                child.Add(child1);
                            }
                            else
                            {
                                XElement child1 = new XElement(column, dataset.Tables[0].Rows[childCount][column]);
                                child.Add(child1);
                            }
                        }
                    }
                    xDoc.Save(xmlPath);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns text, not a flag: the success sentence when no schema error was found,
        /// otherwise the errors alone.
        /// </summary>
        public string XmlValidateByXsd(string xmlPath, string xsdPath)
        {
            StringBuilder sb = new StringBuilder();
            XmlSchemaSet schemaSet = new XmlSchemaSet();
            // A null namespace makes the set take the target namespace from the schema file.
            // Errors while loading the schema are not caught here.
            schemaSet.Add(null, xsdPath);
            XmlReaderSettings xmlSettings = new XmlReaderSettings();
            xmlSettings.ValidationType = ValidationType.Schema;
            xmlSettings.Schemas = schemaSet;
            xmlSettings.ValidationEventHandler += delegate(object sender, ValidationEventArgs e)
            {
                // Each message is appended with no separator, so several errors run together in
                // the result.
                sb.AppendFormat("{0}", e.Message);
            };
            using (XmlReader reader = XmlReader.Create(xmlPath, xmlSettings))
            {
                try
                {
                    // Reading to the end is what drives validation; the loop body needs nothing
                    // else.
                    while (reader.Read())
                    {
                        ;
                    }
                }
                catch (XmlException ex)
                {
                    // A well-formedness error ends the read, so problems later in the file are not
                    // reported.
                    sb.AppendFormat("{0}", ex.Message);
                }
            }
            if (sb.Length == 0) sb.AppendFormat("这是一个规范的文档。");
            string resultInfo = sb.ToString();
            return resultInfo;
        }
    }
}
