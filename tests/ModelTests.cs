/*
 * Checks etiDataModel on its own, with no window. Each test builds a fresh model on dataset 1 of a
 * new TestDb, sets item values, runs calculate the way the fill screen does, and reads results by
 * form and grid position through form and cell. Other tests save through one model and reload
 * through another, showing that entries, form validity and memo rows persist.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace ValdaTor.Tests
{
    /// <summary>etiDataModel on a database made from the shipped SQL; calculations as FormFillinUC runs them.</summary>
    public class ModelTests : IDisposable
    {
        private readonly TestDb db = new TestDb();
        private readonly etiDataModel dm;

        public ModelTests() { dm = new etiDataModel(db.Path_, 1); }
        public void Dispose() { db.Dispose(); }

        private etiForm form(int formID)
        {
            int c, f;
            // getFrmIdxByFrmID turns a form ID into the category and form indexes that etiFormCat
            // needs.
            dm.getFrmIdxByFrmID(formID, out c, out f);
            return dm.etiFormCat[c].etiForms[f];
        }

        private etiForm.itemDataEntry cell(int formID, int row, int col)
        {
            // row and col are 0-based over the data columns, which begin at gridViewCol 3. For
            // example, cell(4, 23, 0) is the item with gridViewRow 24 and gridViewCol 3.
            return form(formID).dataEntryList.First(x => x.gridViewRow == row + 1 && x.gridViewCol == col + 3);
        }

        /// <summary>FormFillinUC.dataEntryCalculateByFormlua: push categories 3-9, calculate, pull the equation items.</summary>
        private void calculate(int formID)
        {
            // Category indexes 2 to 8 are pushed. Only real and percent items go to dataEntryCal;
            // string items are skipped.
            for (int i = 2; i < 9; i++)
                foreach (etiForm f in dm.etiFormCat[i].etiForms)
                    foreach (etiForm.itemDataEntry it in f.dataEntryList)
                        if (it.dataType == etiForm.itemDataTypeEnum.valueReal || it.dataType == etiForm.itemDataTypeEnum.valuePercent)
                            dm.dataEntryCal.saveDataEntry(f.formID, it);
            // Form 51 has no formulas of its own here, so form 44's are run in its place.
            dm.dataEntryCal.calFormulaByFormID(formID == 51 ? 44 : formID);
            // Reads back computed values for equation items only, skipping string items, so values
            // that were entered stay as they were.
            foreach (etiForm.itemDataEntry it in form(formID).dataEntryList.Where(x => x.typeEquation && x.dataType != etiForm.itemDataTypeEnum.valueStr))
                it.valueReal = dm.dataEntryCal.readDataEntryReal(formID, it);
        }

        [Fact]
        public void LoadsCategoriesFormsAndItems()
        {
            string[] cats = dm.getFormCatList();
            Assert.Equal(10, cats.Length);
            Assert.All(cats, c => Assert.True(c.Length >= 8 && !c.Contains(".")));
            Assert.Contains("10.附表3(A104000)", dm.getFormListByCatID(4));
            // 51 forms in all; form 51 is the last form of category index 6.
            Assert.Equal(51, dm.etiFormCat.Sum(c => c.etiForms.Count));
            Assert.Equal(51, dm.etiFormCat[6].etiForms.Last().formID);
            Assert.Equal(new[] { 42, 43 }, dm.getFormDefByCatIDWithOrder(9).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["form_id"])));

            DataTable dt = form(16).userDataEntryGridViewDT;
            Assert.Equal(13, dt.Rows.Count);
            Assert.Equal(8, dt.Columns.Count);
            Assert.Equal("1", dt.Rows[0][0]);
            Assert.Equal("一、工资薪金支出", dt.Rows[0][1]);
            Assert.Equal("0.00", dt.Rows[0][2]);
            Assert.Equal(78, form(16).dataEntryList.Count);
            // cell(16, 0, 3) is the fourth data column of the first row, which is item 875.
            Assert.Equal(875, cell(16, 0, 3).itemID);
            Assert.Equal(16, form(15).userDataEntryGridViewDT.Columns.Count);
            Assert.True(form(51).userDataEntryGridViewDT.Rows.Count >= 26);

            etiForm.itemDataEntry i23 = dm.getItemDataEntryByItemID(23);
            Assert.Equal(26, i23.excelRow);
            Assert.True(i23.typeEquation);
            Assert.Equal(etiForm.itemDataTypeEnum.valuePercent, cell(4, 23, 0).dataType);
            foreach (int id in new[] { 1, 872, 911, 5098, 5100, 5103, 5106, 5110, 5306, 5346, 5956, 5957 })
                Assert.NotNull(dm.getItemDataEntryByItemID(id));
            Assert.Equal(12, form(44).dataEntryList.Count);
        }

        [Fact]
        public void A105000GridHasLineNamesAndColumnCaptions()
        {
            DataTable dt = form(11).userDataEntryGridViewDT;
            Assert.Equal("（一）视同销售收入（填写A105010）", dt.Rows[1][1]);
            Assert.Equal("（三）业务招待费支出", dt.Rows[15][1]);
            Assert.Equal(new[] { "行次", "项目", "账载金额", "税收金额", "调增金额", "调减金额" },
                dt.Columns.Cast<DataColumn>().Select(c => c.Caption));
        }

        [Fact]
        public void MainFormComputesItsLines()
        {
            cell(5, 0, 0).valueReal = 10000m;   // A101010 营业收入
            cell(4, 2, 0).valueReal = 100m;     // 营业税金及附加
            cell(4, 8, 0).valueReal = 1000m;    // 投资收益
            cell(4, 31, 0).valueReal = 50m;     // 已预缴
            calculate(4);
            Assert.Equal(10000m, cell(4, 0, 0).valueReal);
            Assert.Equal(10900m, cell(4, 9, 0).valueReal);
            Assert.Equal(10900m, dm.getItemDataEntryByItemID(23).valueReal);
            Assert.Equal(0.25m, cell(4, 23, 0).valueReal);
            Assert.Equal(2725m, cell(4, 24, 0).valueReal);
            Assert.Equal(2675m, cell(4, 32, 0).valueReal);
            Assert.Equal(0m, cell(4, 33, 0).valueReal);
        }

        [Fact]
        public void A105000Line11IncreaseEntersItsTotalAndTheMainForm()
        {
            // Tax 300 minus book 100 gives an increase of 200, which reaches main-form row 14.
            cell(11, 10, 0).valueReal = 100m;   // 其他: 账载金额
            cell(11, 10, 1).valueReal = 300m;   // 税收金额
            calculate(4);
            Assert.Equal(200m, cell(4, 14, 0).valueReal);
        }

        [Fact]
        public void A107040TotalLeavesOutItsSubLineAndFeedsTheMainForm()
        {
            // 100 + 30 − 10 = 120. Item 5957's 50 is a sub-line of 5956 and must not be added
            // again.
            dm.setItemValueByItemID(100m, 5956);
            dm.setItemValueByItemID(50m, 5957);  // 其中：减半征税
            cell(34, 2, 0).valueReal = 30m;
            cell(34, 48, 0).valueReal = 10m;     // 减：叠加享受
            calculate(34);
            Assert.Equal(120m, cell(34, 49, 0).valueReal);
            calculate(4);
            Assert.Equal(120m, cell(4, 25, 0).valueReal);
        }

        [Fact]
        public void A109000SharesTheTaxAndFillsMainLines34To36()
        {
            cell(42, 0, 0).valueReal = 1000m;
            cell(42, 1, 0).valueReal = 200m;
            cell(42, 2, 0).valueReal = 100m;
            cell(42, 5, 0).valueReal = 100m;
            calculate(42);
            Assert.Equal(new[] { 900m, 100m, 800m, 200m, 200m, 400m, 100m, 500m },
                new[] { 3, 4, 10, 11, 12, 13, 15, 16 }.Select(r => cell(42, r, 0).valueReal));
            calculate(4);
            // After A109000 is computed, main-form rows 33 and 34 take 300 and 200 from it.
            Assert.Equal(300m, cell(4, 33, 0).valueReal);
            Assert.Equal(200m, cell(4, 34, 0).valueReal);
        }

        [Fact]
        public void A109010SplitsTheBranchShareByTheThreeFactors()
        {
            cell(42, 0, 0).valueReal = 1000m;
            calculate(42);                       // 分支机构分摊 = 1000 × 50%
            decimal[] a = { 600m, 300m, 500m }, b = { 400m, 700m, 500m };
            for (int c = 0; c < 3; c++) { cell(43, 0, c + 2).valueReal = a[c]; cell(43, 1, c + 2).valueReal = b[c]; }
            calculate(43);
            // The asserts fit weights 0.35, 0.35 and 0.30 on the three factors: 0.35×0.6 +
            // 0.35×0.3 + 0.30×0.5 = 0.465, and 500 × 0.465 = 232.50. The second branch gets
            // 267.50, and the total row 26 is 500.
            Assert.Equal(0.465m, cell(43, 0, 5).valueReal);
            Assert.Equal(232.50m, cell(43, 0, 6).valueReal);
            Assert.Equal(267.50m, cell(43, 1, 6).valueReal);
            Assert.Equal(500m, cell(43, 26, 6).valueReal);
            Assert.Equal(500m, dm.getItemDataEntryByItemID(5110).valueReal);
            Assert.Equal(250m, dm.getItemDataEntryByItemID(5108).valueReal);
        }

        [Fact]
        public void SavedEntriesReloadAndNotValidClearsThem()
        {
            dm.getItemDataEntryByItemID(872).valueReal = 1234.5m;
            // Saves form index 5 of category index 4, which holds item 872; a new model on the
            // same file must load the value and show it formatted in the grid.
            dm.updateUserDataEntryByFormIndex(4, 5);
            etiDataModel again = new etiDataModel(db.Path_, 1);
            Assert.Equal(1234.5m, again.getItemDataEntryByItemID(872).valueReal);
            Assert.Equal("1,234.50", again.etiFormCat[4].etiForms[5].userDataEntryGridViewDT.Rows[0][2]);

            // Marking the form not valid and saving clears its values in the model and deletes the
            // stored entries for items 872 to 949.
            dm.setValidByFormIndex(4, 5, etiDataModel.formValidEnum.notValid);
            dm.saveFormValidDataEntry();
            Assert.Equal(0m, dm.getItemDataEntryByItemID(872).valueReal);
            Assert.Equal(0L, db.Scalar("select count(*) from eti_user_data_entry where item_id between 872 and 949"));
            etiDataModel third = new etiDataModel(db.Path_, 1);
            Assert.Equal(etiDataModel.formValidEnum.notValid, third.etiFormCat[4].etiForms[5].formValid);
            Assert.Equal(0m, third.getItemDataEntryByItemID(872).valueReal);
        }

        [Fact]
        public void MemoRowsSaveWithoutTheTotalRow()
        {
            // Loads item 979's memo rows into itemMemoDT, which starts empty.
            dm.getItemMemoByItemID(979);
            Assert.Equal(0, dm.itemMemoDT.Rows.Count);
            dm.itemMemoDT.Rows.Add(new object[] { 0, 979, 1, 1, 1, "2016-1-5", "记", "招待", "300.00", "" });
            dm.itemMemoDT.Rows.Add(new object[] { 1, 979, 1, 1, 2, "2016-2-5", "记", "招待", "200.00", "" });
            // A row with ID -1 marked as the total row; updateItemMemoDT must leave it out, so
            // only the two real amounts reload.
            dm.itemMemoDT.Rows.Add(new object[] { -1, 979, 1, 1, 3, "*", "*", "合计：", "500.00", "*" });
            dm.updateItemMemoDT(979);
            etiDataModel again = new etiDataModel(db.Path_, 1);
            again.getItemMemoByItemID(979);
            Assert.Equal(new[] { "300.00", "200.00" }, again.itemMemoDT.Rows.Cast<DataRow>().Select(r => (string)r["amount"]));
        }
    }
}
