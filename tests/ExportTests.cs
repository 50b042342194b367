/*
 * Exercises the Excel and XML export layers on a small database that NewDb builds from the shipped
 * one. A workbook is exported, read cell by cell, edited, imported as a second dataset and
 * compared with an edited copy. An XML package is zipped and checked entry by entry, and staff
 * rows are written into a template workbook. The BLL methods report through message strings or
 * booleans, which the tests compare directly. Each test builds its own TestDb in a using block.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BLL;
using DAL;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace ValdaTor.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// The shipped Sources folder next to the test binaries, which holds the templates the BLL
        /// methods read.
        /// </summary>
        static readonly string Sources = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sources");

        /// <summary>A database with forms A000000 (industry 0150), A100000 (saved), A106000 (ignored) and 2015-List, and values of dataset 1.</summary>
        static TestDb NewDb()
        {
            var db = new TestDb();
            db.Exec("delete from eti_form_category; delete from eti_form_def where form_id<>2; delete from eti_form_item where form_id<>2");   // of the shipped forms A000000 only
            // The category named here is the one ExportExlByCatName selects below.
            db.Exec("insert into eti_form_category(cat_id,cat_name) values(3,'主表类')");
            db.Exec("insert into eti_form_def(form_id,fiscal_year,form_code,form_name,cat_id) values(1,2017,'2015-A','2015-A',1),(3,2017,'2015-List','2015-List',2),(4,2017,'A100000','A100000',3),(26,2017,'A106000','A106000',6)");
            db.Exec("insert into eti_form_item(item_id,form_id,value_flag,value_form_row,value_form_col) values(1,4,1,5,4),(2,4,1,6,4),(3,26,1,5,2)");
            db.Exec("insert into eti_user_data_entry(dataset_id,item_id,item_value) values(1,1,'100'),(1,3,'7'),(1,1826,''),(1,1828,'0150'),(1,1830,'0'),(1,1832,'0')");
            db.Exec("update eti_user_dataset set tax_number='91110000X' where dataset_id=1; insert into eti_user_form_valid(dataset_id,form_id,form_valid) values(1,2,1),(1,4,2),(1,26,0)");
            return db;
        }

        [Fact]
        public void ExportsImportsAndComparesWorkbooks()
        {
            using (var db = NewDb())
            {
                var bll = new ExcelBLL();
                string exl = db.Dir + "\\out\\申报表.xls", exl2 = db.Dir + "\\out\\申报表2.xls";
                Assert.Equal("导出成功", bll.SqliteToExcel(Sources, exl, db.Path_, 1));
                Assert.Equal("100", bll.GetCellValue(exl, 5, 4, "A100000"));
                Assert.Equal("0150", bll.GetCellValue(exl, 7, 3, "A000000"));
                // A missing workbook yields the string "ERROR" instead of an exception.
                Assert.Equal("ERROR", bll.GetCellValue(exl + ".none", 5, 4, "A100000"));
                bll.ExportExlByCatName(Sources, exl2, db.Path_, 1, "主表类");
                Assert.Equal("100", bll.GetCellValue(exl2, 5, 4, "A100000"));

                // one cell written, then the workbook imported as dataset 2
                Assert.True(bll.InsertCellValue(exl, 6, 4, "A100000", "250"));
                Assert.Equal("250", bll.GetCellValue(exl, 6, 4, "A100000"));
                bll.ExcelToSqlite(exl, db.Path_, 2);
                Assert.Equal("100", db.Scalar("select item_value from eti_user_data_entry where dataset_id=2 and item_id=1"));
                Assert.Equal("250", db.Scalar("select item_value from eti_user_data_entry where dataset_id=2 and item_id=2"));

                // The copy differs from exl only at row 5, column 4 (100 against 300), so the
                // report should hold exactly one difference line.
                File.Copy(exl, exl2, true);
                bll.InsertCellValue(exl2, 5, 4, "A100000", "300");
                // the report goes to D:\temp\Error.txt, under Mono the folder "D:/temp" in the current folder
                string report = Path.Combine(Directory.CreateDirectory(Path.Combine("D:", "temp")).FullName, "Error.txt");
                // Item 4 points at row 300, which neither workbook has; the check must still
                // finish and report only the real difference.
                db.Exec("insert into eti_form_item(item_id,form_id,value_flag,value_form_row,value_form_col) values(4,4,1,300,4)");   // a row neither workbook has
                Assert.Equal("检查完毕!", bll.ExcelCheck(exl, exl2, db.Path_));
                string[] lines = File.ReadAllLines(report);
                // The failing check must leave Console.Out as it found it, which Assert.Same
                // verifies by reference.
                TextWriter console = Console.Out;
                Assert.Equal("ERROR", bll.ExcelCheck(exl + ".none", exl2, db.Path_));
                Assert.Same(console, Console.Out);
                // Deletes the "D:" folder made in the current directory, which is the parent of
                // temp.
                Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(report)), true);
                Assert.Equal("A100000----行号：5;列号：4；表格1中的内容：100；表格2中的内容：300", Assert.Single(lines, l => l.Contains("----行号")));
                // Writing to the console after the checks shows that output still works.
                Console.WriteLine("the console is the program's own again");
            }
        }

        [Fact]
        public void BuildsTheXmlPackage()
        {
            using (var db = NewDb())
            {
                string dest = db.Dir + "\\xml", zip = db.Dir + "\\申报.zip";
                // the sources folder ends in a backslash, as GetURL.getsourcesPath() gives it
                Assert.Equal("导出成功", new XmlBLL().SqliteToXml(Sources + "\\", db.Path_, 1, dest, zip));
                using (var z = new ZipFile(zip))
                {
                    Func<string, XDocument> xml = name => XDocument.Load(z.GetInputStream(z.GetEntry(name)));
                    // All four entries must be present, compared in ordinal name order, so no
                    // extra file may slip in.
                    Assert.Equal(new[] { "A000000.xml", "A100000.xml", "A106000.xml", "企业所得税年度纳税申报表填报表单(002).xml" }, z.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n, StringComparer.Ordinal));
                    XDocument a100000 = xml("A100000.xml");
                    Assert.Equal("91110000X", a100000.Descendants("nsrsbh").Single().Value);
                    Assert.Equal("2016", a100000.Descendants("ssnd").Single().Value);
                    Assert.Equal("0150", xml("A000000.xml").Descendants("hymxDm").Single().Value);
                    Assert.Equal("100", a100000.Descendants("l1").Single().Value);
                    // Item 2 has no dataset-1 value, so its line l2 is exported as 0.
                    Assert.Equal("0", a100000.Descendants("l2").Single().Value);
                    // Form 26's value 7 is exported even though the form's validity is 0, while
                    // the listing below marks it with sftb 0.
                    Assert.Equal("7", xml("A106000.xml").Descendants("qwn").Single().Element("c1").Value);
                    Func<string, string> sftb = code => xml("企业所得税年度纳税申报表填报表单(002).xml").Descendants("bd").First(b => b.Element("bdbh").Value == code).Element("sftb").Value;
                    Assert.Equal("1", sftb("A100000"));
                    Assert.Equal("0", sftb("A106000"));
                }
                // An absent database file makes the export return its failure message instead of
                // throwing.
                Assert.Equal("导出XML失败", new XmlBLL().SqliteToXml(Sources, db.Dir + "\\none.db", 1, dest, zip));
            }
        }

        [Fact]
        public void InsertsStaffRowsThroughTheExcelStandIn()
        {
            using (var db = NewDb())
            {
                // Two staff rows for dataset 1 that the partial export writes into the template
                // workbook.
                db.Exec("insert into eti_data_assist(dataset_id,no,project,accrual) values(1,'1','张三',1200.5),(1,'2','李四',300)");
                string exl = Path.Combine(db.Dir, "part.xls");
                // A missing template makes SqlitePartToExcel return false.
                Assert.False(new ExcelBLL().SqlitePartToExcel(Path.Combine(Sources, "none.xls"), exl, db.Path_, 1));
                Assert.True(new ExcelBLL().SqlitePartToExcel(Path.Combine(Sources, "Excel样表.xls"), exl, db.Path_, 1));
                // Sheet index 31 receives the rows: the two staff rows at row indexes 30 and 31,
                // then the total line at 32, whose merged cells are the workbook's second merged
                // region.
                var sheet = new ExcelDAL().LoadExcel(exl).GetSheetAt(31);
                Assert.Equal("张三", sheet.GetRow(30).GetCell(1).StringCellValue);
                Assert.Equal(1200.5, sheet.GetRow(30).GetCell(3).NumericCellValue);
                Assert.Equal("李四", sheet.GetRow(31).GetCell(1).StringCellValue);
                Assert.Equal("合计", sheet.GetRow(32).GetCell(0).StringCellValue);
                Assert.Equal("B32:C32", sheet.GetMergedRegion(1).FormatAsString());
            }
        }
    }
}
