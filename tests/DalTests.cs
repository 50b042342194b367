/*
 * Exercises the data-access classes against a throwaway database. Each database test opens a
 * TestDb, writes through one DAL object and reads back through the same or another, so each case
 * checks an insert and a query in one round trip. The two file tests work on temporary files
 * instead. One lets AfterBodyDAL fill empty elements of a skeleton XML, and the other validates
 * two tiny documents against a one-element schema. Each TestDb is disposed at the end of its using
 * block, so no test sees another's rows.
 */
using System.IO;
using System.Linq;
using DAL;
using Model;
using Xunit;

namespace ValdaTor.Tests
{
    public class DalTests
    {
        [Fact]
        public void DatasetIsSavedAndReadBack()
        {
            using (var db = new TestDb())
            {
                var dal = new UserDatasetDAL();
                dal.InsertDataset(db.Con, new UserDataset { FiscalYear = 2017, TaxNumber = "91110000", TaxId = "T1", TaxpayerName = "甲公司" });
                // The insert sets no DatasetId, so the database assigns the next one after the
                // default. Single fails if that row is missing or appears twice.
                var d = dal.QueryDataset(db.Con).Single(x => x.DatasetId == 2);   // 1 is the shipped default
                Assert.Equal(2017, d.FiscalYear);
                Assert.Equal("甲公司", d.TaxpayerName);
            }
        }

        [Fact]
        public void EntriesAreSavedReadBackAndUpdated()
        {
            using (var db = new TestDb())
            {
                // shipped data: item 1 is A100000 line 1 at D4
                var dal = new UserDataEntryDAL();
                // Dataset 7 is never inserted; only its id is carried into the entry row.
                // RetrieveType 1 here is what lets the last check pick out the other row by its
                // type 3.
                dal.InsertDataEntry(db.Con, new UserDataEntry { Dataset = new UserDataset { DatasetId = 7 }, Item = new FormItem { ItemId = 1 }, ItemValue = "100", RetrieveType = 1 });
                Assert.Equal("100", dal.GetDataEntryByItemId(db.Con, 1).ItemValue);
                // Looked up by form code and dataset id, the entry for item 1 comes back as a grid
                // cell. Single checks that no other cell of A100000 in dataset 7 exists.
                var cells = dal.GetDataEntryByFormName(db.Con, "A100000", 7);
                Assert.Equal("100", Assert.Single(cells).CellValue);

                // the Access path inserts once, then updates the same row
                Assert.Equal(1, dal.InsertItemValue(db.Con, "A100000", 4, 4, "200", 7));
                // The second call on the same row and column reports 1 too, because it updates the
                // row written by the first call.
                Assert.Equal(1, dal.InsertItemValue(db.Con, "A100000", 4, 4, "300", 7));
                // Row 9, column 9 matches no item of A100000, so nothing is written and the count
                // is 0.
                Assert.Equal(0, dal.InsertItemValue(db.Con, "A100000", 9, 9, "1", 7));
                var all = dal.QueryDataEntry(db.Con);
                // Two rows in all: the first insert and the one row both InsertItemValue calls
                // share. A second row from the update would make this 3.
                Assert.Equal(2, all.Count);
                Assert.Equal("300", all.Single(e => e.RetrieveType == 3).ItemValue);
            }
        }

        [Fact]
        public void SupplementaryEntriesAreRead()
        {
            using (var db = new TestDb())
            {
                // The row is written with raw SQL because only the query side of
                // UserDataEntrySupDAL is tested. The text value comes back unchanged.
                db.Exec("insert into eti_user_data_entry_sup(dataset_id,item_id,form_id,column_id,row_id,entry_value,retrieval_type) values(1,5,44,2,3,'12.5',1)");
                var e = Assert.Single(new UserDataEntrySupDAL().QueryEntrySup(db.Con));
                Assert.Equal("12.5", e.EntryValue);
            }
        }

        [Fact]
        public void FormDefinitionsAndInstructionsAreRead()
        {
            using (var db = new TestDb())
            {
                var defs = new FormDefDAL();
                // InternalId is expected to become the form id, since the query below finds the
                // definition by FormId 52.
                defs.InsertDef(db.Con, new FormDef { FiscalYear = 2017, FormCode = "A100001", FormName = "主表2", InternalId = 52, Category = new FormCategory { CatId = 3 } });
                Assert.Equal("A100001", defs.QueryDef(db.Con).Single(x => x.FormId == 52).FormCode);
                var ins = new FormInstructionDAL();
                // Single asserts this is the only instruction read, so the test database must
                // start with none.
                ins.InsertInstruction(db.Con, new FormInstruction { Item = new FormItem { ItemId = 1 }, InstructionDesc = "填报营业收入", ProvinceId = 0 });
                Assert.Equal("填报营业收入", Assert.Single(ins.QueryInstruction(db.Con)).InstructionDesc);
            }
        }

        [Fact]
        public void TrailerIsWrittenUnderTheRoot()
        {
            // A random file name keeps repeated or parallel runs from sharing the file.
            string xml = Path.Combine(Path.GetTempPath(), "ab-" + System.Guid.NewGuid().ToString("N") + ".xml");
            // The skeleton already holds every element the trailer sets, each one empty.
            File.WriteAllText(xml, "<taxML><head/><body/><headAffix><sbfsDm/><zsxmDm/><pzzlDm/><lsbBz/><sbrq/></headAffix><sbbQysds2014NdATjSzxxx><hzsbms/><qylxDm/></sbbQysds2014NdATjSzxxx></taxML>");
            // InsertXml takes only the file path and writes in place, so the document is loaded
            // again from disk to check it.
            new AfterBodyDAL().InsertXml(new AfterBody { SbfsDm = "1", ZsxmDm = "10104", PzzlDm = "P", LsbBz = "N", Sbrq = "2018-05-31", Hzsbms = "0", QylxDm = "1" }, xml);
            var root = System.Xml.Linq.XDocument.Load(xml).Root;
            Assert.Equal("2018-05-31", root.Element("headAffix").Element("sbrq").Value);
            Assert.Equal("1", root.Element("sbbQysds2014NdATjSzxxx").Element("qylxDm").Value);
            File.Delete(xml);
        }

        [Fact]
        public void XmlIsCheckedAgainstXsd()
        {
            string dir = Path.Combine(Path.GetTempPath(), "xsd-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string xsd = Path.Combine(dir, "a.xsd"), good = Path.Combine(dir, "good.xml"), bad = Path.Combine(dir, "bad.xml");
            File.WriteAllText(xsd, "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='a' type='xs:int'/></xs:schema>");
            File.WriteAllText(good, "<a>5</a>");
            File.WriteAllText(bad, "<a>x</a>");
            var dal = new XmlDAL();
            // A valid document returns the validator's success message as a string.
            Assert.Equal("这是一个规范的文档。", dal.XmlValidateByXsd(good, xsd));
            // A failure returns some other text, so only the absence of the success message is
            // checked.
            Assert.DoesNotContain("这是一个规范的文档。", dal.XmlValidateByXsd(bad, xsd));
        }
    }
}
