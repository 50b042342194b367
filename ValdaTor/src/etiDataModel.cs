/*
 * Loads one user dataset from a SQLite file into memory for the screens that share this instance:
 * its categories, their forms, each form's value and description items, a string grid per form,
 * and a calculator fed with the numeric items. Screens change items and form states in memory,
 * then call the save methods, which write inside transactions under dbLock; methods that save or
 * clear item data also refresh that form's grid. Forms are addressed by the list indices catIdx
 * and frmIdx, which are found from a form ID or code. The auxiliary-calculation rows of one item
 * pass through itemMemoDT between a load and an update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using DAL;
using Model;
using ValdaTor.dbtaxDataSetTableAdapters;

namespace ValdaTor
{
    /// <summary>
    /// 申报表数据模型：一个用户数据集（dataset）的全部类别、表单和数据项。
    /// 构造时从 dbtax.db 整体读入，各界面共享同一个实例并就地修改；保存方法写回数据库。
    /// 每个写库方法自开连接并加锁，因为它们也会在后台线程上运行。
    /// </summary>
    public class etiDataModel
    {
        /// <summary>notValid 必须为 0：调用方把它当作 bool（未选）使用。</summary>
        public enum formValidEnum { notValid = 0, valid = 1, saved = 2 }
        /// <summary>
        /// Parsed from eti_form_def.form_selection by integer value: 0 is mustNotSelect, 1 is
        /// userSelect and 2 is mustSelect.
        /// </summary>
        public enum formSelectionEnum { mustNotSelect, userSelect, mustSelect }

        /// <summary>
        /// 每行 {formID, Excel起始行, Excel起始列, 表格行数, 数值列数}，行下标 = formID-1。
        /// 数据项的 Excel 行列减去起始行列即为 DataEntryCal 网格位置；表格第1、2列是行次和项目名称。
        /// </summary>
        public static int[,] frmLayout = {
            {1,4,3,0,0}, {2,6,3,4,1}, {3,4,3,0,0}, {4,4,4,39,1}, {5,4,3,26,1}, {6,4,3,42,1}, {7,4,3,26,1},
            {8,4,3,39,1}, {9,4,3,28,1}, {10,4,3,25,6}, {11,4,3,45,4}, {12,4,3,31,2}, {13,4,3,14,6}, {14,4,3,10,11},
            {15,4,3,7,14}, {16,4,3,13,6}, {17,4,3,15,1}, {18,4,3,20,7}, {19,4,3,27,10}, {20,4,3,28,18}, {21,4,3,14,3},
            {22,4,3,20,6}, {23,4,3,14,7}, {24,4,3,24,1}, {25,4,3,30,3}, {26,4,3,7,11}, {27,4,3,29,1}, {28,4,3,10,16},
            {29,4,3,10,10}, {30,4,3,14,1}, {31,17,2,10,19}, {32,4,3,41,7}, {33,4,3,18,1}, {34,4,3,50,1}, {35,4,3,25,1},
            {36,4,3,37,1}, {37,7,3,8,12}, {38,4,3,10,18}, {39,4,3,10,17}, {40,4,3,10,19}, {41,4,3,10,19}, {42,4,3,17,1},
            {43,9,3,27,7}, {44,4,3,16,2}, {45,4,3,16,2}, {46,4,3,16,2}, {47,4,3,16,2}, {48,4,3,15,2}, {49,4,3,5,2},
            {50,4,3,9,3}, {51,5,4,34,1} };

        /// <summary>辅助计算表（Form_Memo）的列标题，第 0 项不用。</summary>
        private static readonly string[] memoCaption = { "", "序号", "项目", "数据集", "类型", "行次", "日期", "凭证字号", "摘要", "金额", "备注" };

        /// <summary>
        /// 列宽 [formID-1][列+1]（第 0 项不用）；第 50 行是辅助计算表，第 51 行是表 51（A107015）。
        /// </summary>
        public static int[][] dgvColumnWidth = Enumerable.Range(0, 52).Select(i =>
            i == 50 ? new[] { 0, 50, 50, 50, 50, 50, 90, 90, 200, 120, 150 }
            : i == 42 ? new[] { 0, 50, 300, 152, 152, 77, 77, 77, 77, 152 }   // A109010: Panel_A109010_BT 的列宽（各加 Inset 边框 2）
                    : new[] { 0, 50, 300 }.Concat(Enumerable.Repeat(frmLayout[i == 51 ? 50 : i, 4] > 6 ? 100 : 140, 20)).ToArray()).ToArray();

        /// <summary>列标题 [formID-1][列+1]；只有第 50 行（辅助计算表）有内容，其余表的栏目名称由 buildGridTable 取自数据项。</summary>
        public static string[][] tblColCaption = Enumerable.Range(0, 51).Select(i => i == 50 ? memoCaption : new string[0]).ToArray();

        /// <summary>
        /// 双击打开辅助计算表的数据项 {formID, itemID, ...}：A105000 第16行“业务招待费支出”账载金额；
        /// A107015 第26行（第7类，Form_7015）。
        /// </summary>
        public static int[][] sFormItemList = { new[] { 11, 979 }, new[] { 51, 6459 } };

        /// <summary>隐藏的表格行 {formID, 行(1起), 表格行数须大于}：主表第 39 行未使用。</summary>
        public static int[][] hideLineNo = { new[] { 4, 39, 38 } };

        /// <summary>
        /// Index k holds the category with cat_id k+1. Categories are read in cat_id order and
        /// forms are placed at CatId-1, so cat_id values must run 1, 2, 3 without gaps.
        /// </summary>
        public List<etiFormCategory> etiFormCat = new List<etiFormCategory>();
        /// <summary>
        /// Receives the real and percent items of category indices 2 to 8; setValidByFormIndex
        /// purges a cleared form's items from it.
        /// </summary>
        public DataEntryCal dataEntryCal = new DataEntryCal();
        public int dataSetID;
        public string taxPayerID;
        public int fiscalYear;
        /// <summary>
        /// Stored as the form_id 0 row of eti_user_form_valid; it is true when that row holds
        /// anything other than "0".
        /// </summary>
        public bool formSelectionConfirm;
        /// <summary>
        /// Shared scratch table: getItemMemoByItemID replaces it, the caller edits it, and
        /// updateItemMemoDT writes it back for the same item ID.
        /// </summary>
        public DataTable itemMemoDT;

        private readonly string dbPath;
        /// <summary>
        /// Taken around each database write so that writes on this instance from different threads
        /// do not interleave; the database reads do not take it.
        /// </summary>
        private readonly object dbLock = new object();

        /// <summary>
        /// 读入 dbPath 数据库中数据集 dataSetID 的全部表单、数据项和用户数据。
        /// </summary>
        public etiDataModel(string dbPath, int dataSetID)
        {
            this.dbPath = dbPath;
            this.dataSetID = dataSetID;
            using (SQLiteConnection con = openConnection())
            {
                // First throws when no dataset has the requested ID, so construction fails rather
                // than yielding an empty model.
                UserDataset ds = new UserDatasetDAL().QueryDataset(con).First(x => x.DatasetId == dataSetID);
                taxPayerID = ds.TaxNumber;
                fiscalYear = ds.FiscalYear;

                SQLiteCommand cmd = new SQLiteCommand("select cat_id,cat_code,cat_name,fiscal_year from eti_form_category order by cat_id", con);
                using (SQLiteDataReader dr = cmd.ExecuteReader())
                    while (dr.Read())
                        etiFormCat.Add(new etiFormCategory(Convert.ToInt32(dr["cat_id"]), dr["cat_code"].ToString(), dr["cat_name"].ToString(), Convert.ToInt32(dr["fiscal_year"])) { etiForms = new List<etiForm>() });

                // Forms are appended in InternalId order, and that order becomes their frmIdx
                // within the category.
                foreach (FormDef fd in new FormDefDAL().QueryDef(con).OrderBy(x => x.InternalId))
                    etiFormCat[fd.Category.CatId - 1].etiForms.Add(new etiForm(fd.FormId, fd.FormCode, fd.FormName, fd.FormTitle) { formDesc = fd.FormComment });

                Dictionary<int, string> guides = queryText(con, "select item_id,guide_desc from eti_form_item_guide");
                Dictionary<int, string> instructions = new Dictionary<int, string>();
                foreach (FormInstruction fi in new FormInstructionDAL().QueryInstruction(con))
                    instructions[fi.Item.ItemId] = fi.InstructionDesc;
                Dictionary<int, UserDataEntry> values = new Dictionary<int, UserDataEntry>();
                // Keeps only this dataset's entries, keyed by item ID; a later entry for the same
                // item replaces an earlier one.
                foreach (UserDataEntry ue in new UserDataEntryDAL().QueryDataEntry(con).Where(x => x.Dataset.DatasetId == dataSetID))
                    values[ue.Item.ItemId] = ue;
                // States are text keyed by form ID, and include the special form_id 0 row.
                Dictionary<int, string> valid = queryText(con, "select form_id,form_valid from eti_user_form_valid where dataset_id=@datasetId", new SQLiteParameter("@datasetId", dataSetID));
                Dictionary<int, string> selection = queryText(con, "select form_id,form_selection from eti_form_def");

                eti_form_itemTableAdapter adapter = new eti_form_itemTableAdapter();
                adapter.Connection = con;
                // Grouped by form_id, so a form with no items gets an empty group rather than an
                // error.
                ILookup<long, DataRow> itemRows = adapter.GetData().AsEnumerable().ToLookup(r => Convert.ToInt64(r["form_id"]));

                string confirm;
                formSelectionConfirm = valid.TryGetValue(0, out confirm) && confirm != "0";
                for (int c = 0; c < etiFormCat.Count; c++)
                    foreach (etiForm f in etiFormCat[c].etiForms)
                    {
                        string v;
                        // A form with no stored state keeps the formValid it already had.
                        if (valid.TryGetValue(f.formID, out v)) f.formValid = (formValidEnum)Convert.ToInt32(v);
                        f.formSelection = (formSelectionEnum)Convert.ToInt32(selection[f.formID]);
                        // Taking items in item_id order fixes their order in dataEntryList and
                        // descEntryList.
                        foreach (DataRow r in itemRows[f.formID].OrderBy(x => Convert.ToInt64(x["item_id"])))
                        {
                            etiForm.itemDataEntry item = newItem(f.formID, r);
                            guides.TryGetValue(item.itemID, out item.itemGuide);
                            instructions.TryGetValue(item.itemID, out item.formInstruction);
                            // Description items take no stored value; they only fill the fixed
                            // text cells of the grid.
                            if (!item.typeValue) { f.descEntryList.Add(item); continue; }
                            UserDataEntry ue;
                            if (values.TryGetValue(item.itemID, out ue))
                            {
                                setItemValue(item, ue.ItemValue);
                                item.retrieveType = ue.RetrieveType;
                            }
                            f.dataEntryList.Add(item);
                            // 与 FormFillinUC 一致：类别 3-9 的数值项送入计算器
                            if (c >= 2 && c <= 8 && (item.dataType == etiForm.itemDataTypeEnum.valueReal || item.dataType == etiForm.itemDataTypeEnum.valuePercent))
                                dataEntryCal.saveDataEntry(f.formID, item);
                        }
                        // Built after the items so that both the description text and the loaded
                        // values land in the grid.
                        buildGridTable(f, itemRows[f.formID]);
                    }
            }
        }

        #region 查询
        public string[] getFormCatList()
        {
            return etiFormCat.Select(x => x.catName).ToArray();
        }

        /// <summary>树节点文字 "formID.简称(表号)"，简称取自 form_comment（如 "10.附表3(A104000)"）。</summary>
        public string[] getFormListByCatID(int catID)
        {
            // catID is 1-based here: catID 1 reads etiFormCat[0].
            return etiFormCat[catID - 1].etiForms.Select(x => string.Format("{0}.{1}({2})", x.formID, x.formDesc, x.formCode)).ToArray();
        }

        public DataTable getFormDefByCatIDWithOrder(int catID)
        {
            DataTable dt = new DataTable();
            using (SQLiteConnection con = openConnection())
            {
                // Reads from the database, not from the loaded model, so the result reflects
                // eti_form_def as it is stored.
                SQLiteCommand cmd = new SQLiteCommand("select form_id,form_code,form_title from eti_form_def where cat_id=@catId order by internal_id", con);
                cmd.Parameters.Add(new SQLiteParameter("@catId", catID));
                new SQLiteDataAdapter(cmd).Fill(dt);
            }
            return dt;
        }

        public void getFrmIdxByFrmID(int frmID, out int catIdx, out int frmIdx)
        {
            catIdx = -1; frmIdx = -1;
            // Stops at the first category that reports a non-negative form index. catIdx is the
            // last category tried, so check frmIdx before relying on catIdx.
            for (int i = 0; i < etiFormCat.Count && frmIdx < 0; i++)
            {
                frmIdx = etiFormCat[i].getFrmIdxByFrmID(frmID);
                catIdx = i;
            }
        }

        public void getFrmIdxByFrmCode(string code, out int catIdx, out int frmIdx)
        {
            catIdx = -1; frmIdx = -1;
            for (int i = 0; i < etiFormCat.Count && frmIdx < 0; i++)
            {
                // Same search as getFrmIdxByFrmID, keyed by form code; the questionnaire uses it
                // to find A000000.
                frmIdx = etiFormCat[i].getFrmIdxByFrmCode(code);
                catIdx = i;
            }
        }

        public etiForm.itemDataEntry getItemDataEntryByItemID(int itemID)
        {
            // Searches only value items (dataEntryList), form by form in load order, and returns
            // null when nothing matches.
            return etiFormCat.SelectMany(c => c.etiForms).SelectMany(f => f.dataEntryList).FirstOrDefault(x => x.itemID == itemID);
        }

        public etiForm.itemDataEntry getItemDataEntryByItemID(int catIdx, int itemID)
        {
            return etiFormCat[catIdx].etiForms.SelectMany(f => f.dataEntryList).FirstOrDefault(x => x.itemID == itemID);
        }

        public etiForm.itemDataEntry getItemDataEntryByItemID(int catIdx, int frmIdx, int itemID)
        {
            // Indexes etiFormCat and etiForms directly, so out-of-range indices throw; only a
            // missing itemID yields null.
            return etiFormCat[catIdx].etiForms[frmIdx].dataEntryList.FirstOrDefault(x => x.itemID == itemID);
        }
        #endregion

        #region 修改与保存
        public void setItemValueByItemID(decimal value, int itemID)
        {
            etiForm.itemDataEntry item = getItemDataEntryByItemID(itemID);
            // Sets the real value whatever the item's type, and only in memory;
            // updateUserDataEntryByFormIndex persists it.
            item.valueReal = value;
            item.updated = true;
        }

        /// <summary>
        /// 设置表单状态；notValid（未选择）时清除该表的全部用户数据：数据项、表格、计算器和数据库中的记录。
        /// </summary>
        public void setValidByFormIndex(int catIdx, int frmIdx, formValidEnum v)
        {
            etiForm f = etiFormCat[catIdx].etiForms[frmIdx];
            f.formValid = v;
            // Only notValid clears anything; valid and saved just record the state.
            if (v != formValidEnum.notValid) return;
            foreach (etiForm.itemDataEntry item in f.dataEntryList)
            {
                item.valueReal = 0;
                item.valueStr = "";
                item.valueBool = false;
                item.updated = false;
                // Uses the same category range the constructor used when feeding the calculator.
                if (catIdx >= 2 && catIdx <= 8) dataEntryCal.purgeDataEntry(f.formID, item);
            }
            // Rewrites the grid from the cleared items, so numeric cells show 0.00 and text cells
            // show nothing.
            fillGridValues(f);
            lock (dbLock)
                using (SQLiteConnection con = openConnection())
                {
                    // The subquery covers every item of the form, description items included, for
                    // this dataset only.
                    SQLiteCommand cmd = new SQLiteCommand("delete from eti_user_data_entry where dataset_id=@datasetId and item_id in (select item_id from eti_form_item where form_id=@formId)", con);
                    cmd.Parameters.Add(new SQLiteParameter("@datasetId", dataSetID));
                    cmd.Parameters.Add(new SQLiteParameter("@formId", f.formID));
                    cmd.ExecuteNonQuery();
                }
        }

        /// <summary>
        /// 保存一张表的全部数值项（含计算项）到 eti_user_data_entry，并刷新其表格数据。
        /// </summary>
        public void updateUserDataEntryByFormIndex(int catIdx, int frmIdx)
        {
            etiForm f = etiFormCat[catIdx].etiForms[frmIdx];
            lock (dbLock)
                using (SQLiteConnection con = openConnection())
                using (SQLiteTransaction tr = con.BeginTransaction())
                {
                    UserDataEntryDAL dal = new UserDataEntryDAL();
                    // Every value item is written, not only those marked updated, and each item's
                    // flag is reset after its write.
                    foreach (etiForm.itemDataEntry item in f.dataEntryList)
                    {
                        dal.InsertDataEntryByAccess(con, new UserDataEntry
                        {
                            Dataset = new UserDataset { DatasetId = dataSetID },
                            Item = new FormItem { ItemId = item.itemID },
                            ItemValue = itemValueText(item),
                            RetrieveType = item.retrieveType
                        });
                        item.updated = false;
                    }
                    // Disposing the transaction without Commit rolls it back, so a failure leaves
                    // the stored form unchanged.
                    tr.Commit();
                }
            fillGridValues(f);
        }

        /// <summary>保存各表的选择状态（form_id 0 行存放“申报表选择确认”）。</summary>
        public void saveFormValidDataEntry()
        {
            lock (dbLock)
                using (SQLiteConnection con = openConnection())
                using (SQLiteTransaction tr = con.BeginTransaction())
                {
                    // Deleting and then inserting inside one transaction replaces the whole set of
                    // states at once, so the table never holds a partial list.
                    SQLiteCommand del = new SQLiteCommand("delete from eti_user_form_valid where dataset_id=@datasetId", con);
                    del.Parameters.Add(new SQLiteParameter("@datasetId", dataSetID));
                    del.ExecuteNonQuery();
                    SQLiteCommand ins = new SQLiteCommand("insert into eti_user_form_valid(dataset_id,form_id,form_valid) values(@datasetId,@formId,@formValid)", con);
                    ins.Parameters.Add(new SQLiteParameter("@datasetId", dataSetID));
                    ins.Parameters.Add(new SQLiteParameter("@formId"));
                    ins.Parameters.Add(new SQLiteParameter("@formValid"));
                    // One command is reused; only the form ID and state parameters change for each
                    // form.
                    foreach (etiForm f in etiFormCat.SelectMany(c => c.etiForms))
                    {
                        ins.Parameters["@formId"].Value = f.formID;
                        ins.Parameters["@formValid"].Value = (int)f.formValid;
                        ins.ExecuteNonQuery();
                    }
                    // Row 0 carries formSelectionConfirm, which the constructor reads back from
                    // the same key.
                    ins.Parameters["@formId"].Value = 0;
                    ins.Parameters["@formValid"].Value = formSelectionConfirm ? 1 : 0;
                    ins.ExecuteNonQuery();
                    tr.Commit();
                }
        }
        #endregion

        #region 辅助计算表
        /// <summary>读入数据项 itemID 在本数据集中的辅助计算表行到 itemMemoDT。</summary>
        public void getItemMemoByItemID(int itemID)
        {
            itemMemoDT = new DataTable();
            // Integer columns come first, then text columns, in the same order as the select list,
            // so the positions from GetValues fill the matching columns; amount is kept as text.
            foreach (string c in new[] { "memo_id", "item_id", "dataset_id", "data_type", "line_no" })
                itemMemoDT.Columns.Add(c, typeof(int));
            foreach (string c in new[] { "book_date", "pz_type", "brief", "amount", "remark" })
                itemMemoDT.Columns.Add(c, typeof(string));
            using (SQLiteConnection con = openConnection())
            {
                SQLiteCommand cmd = new SQLiteCommand("select memo_id,item_id,dataset_id,data_type,line_no,book_date,pz_type,brief,amount,remark from eti_user_item_memo where item_id=@itemId and dataset_id=@datasetId order by line_no", con);
                cmd.Parameters.Add(new SQLiteParameter("@itemId", itemID));
                cmd.Parameters.Add(new SQLiteParameter("@datasetId", dataSetID));
                using (SQLiteDataReader dr = cmd.ExecuteReader())
                    while (dr.Read())
                    {
                        // Ten values per row, one for each declared column; Rows.Add converts each
                        // value to its column's type.
                        object[] row = new object[10];
                        dr.GetValues(row);
                        itemMemoDT.Rows.Add(row);
                    }
            }
        }

        /// <summary>以 itemMemoDT 替换数据项 itemID 的辅助计算表行；Form_Memo 追加的合计行（memo_id -1）不保存。</summary>
        public void updateItemMemoDT(int itemID)
        {
            lock (dbLock)
                using (SQLiteConnection con = openConnection())
                using (SQLiteTransaction tr = con.BeginTransaction())
                {
                    // All stored rows for this item and dataset are removed first, then the
                    // table's rows are inserted again.
                    SQLiteCommand del = new SQLiteCommand("delete from eti_user_item_memo where item_id=@itemId and dataset_id=@datasetId", con);
                    del.Parameters.Add(new SQLiteParameter("@itemId", itemID));
                    del.Parameters.Add(new SQLiteParameter("@datasetId", dataSetID));
                    del.ExecuteNonQuery();
                    foreach (DataRow r in itemMemoDT.Rows)
                    {
                        if (Convert.ToInt32(r["memo_id"]) == -1) continue;
                        SQLiteCommand ins = new SQLiteCommand("insert into eti_user_item_memo(item_id,dataset_id,data_type,line_no,book_date,pz_type,brief,amount,remark) values(@itemId,@datasetId,@dataType,@lineNo,@bookDate,@pzType,@brief,@amount,@remark)", con);
                        ins.Parameters.Add(new SQLiteParameter("@itemId", itemID));
                        ins.Parameters.Add(new SQLiteParameter("@datasetId", dataSetID));
                        ins.Parameters.Add(new SQLiteParameter("@dataType", r["data_type"]));
                        ins.Parameters.Add(new SQLiteParameter("@lineNo", r["line_no"]));
                        ins.Parameters.Add(new SQLiteParameter("@bookDate", r["book_date"]));
                        ins.Parameters.Add(new SQLiteParameter("@pzType", r["pz_type"]));
                        ins.Parameters.Add(new SQLiteParameter("@brief", r["brief"]));
                        ins.Parameters.Add(new SQLiteParameter("@amount", r["amount"]));
                        ins.Parameters.Add(new SQLiteParameter("@remark", r["remark"]));
                        ins.ExecuteNonQuery();
                    }
                    tr.Commit();
                }
        }
        #endregion

        #region 内部
        private SQLiteConnection openConnection()
        {
            // The caller owns the returned open connection and disposes of it with using.
            SQLiteConnection con = new SQLiteConnection("Data Source=" + dbPath);
            con.Open();
            return con;
        }

        private static Dictionary<int, string> queryText(SQLiteConnection con, string sql, params SQLiteParameter[] parameters)
        {
            Dictionary<int, string> d = new Dictionary<int, string>();
            SQLiteCommand cmd = new SQLiteCommand(sql, con);
            cmd.Parameters.AddRange(parameters);
            // Column 0 must convert to an integer key and column 1 becomes text; when a key
            // repeats, the last row wins.
            using (SQLiteDataReader dr = cmd.ExecuteReader())
                while (dr.Read()) d[Convert.ToInt32(dr[0])] = dr[1].ToString();
            return d;
        }

        /// <summary>由 eti_form_item 行建数据项；表格位置 = Excel 位置 - frmLayout 起点（+1 起算，数值列前有行次、名称两列）。</summary>
        private static etiForm.itemDataEntry newItem(int formID, DataRow r)
        {
            etiForm.itemDataEntry item = new etiForm.itemDataEntry();
            item.itemID = Convert.ToInt32(r["item_id"]);
            item.itemDesc = r["item_desc"].ToString();
            string type = r["item_data_type"].ToString();
            // An empty type means valueReal; any other text must name an itemDataTypeEnum member
            // exactly, or Enum.Parse throws.
            item.dataType = type == "" ? etiForm.itemDataTypeEnum.valueReal : (etiForm.itemDataTypeEnum)Enum.Parse(typeof(etiForm.itemDataTypeEnum), type);
            item.typeValue = Convert.ToBoolean(r["value_flag"]);
            item.typeInput = Convert.ToBoolean(r["input_flag"]);
            item.typeEquation = Convert.ToBoolean(r["equation_falg"]);
            if (item.typeValue)
            {
                item.excelRow = Convert.ToInt32(r["value_form_row"]);
                item.excelCol = Convert.ToInt32(r["value_form_col"]);
                // Example for form 2 (start row 6, start column 3): an item at Excel row 7, column
                // 3 gets gridViewRow 7-6+1 = 2 and gridViewCol 3-3+3 = 3. That is table column c2,
                // the first value column after the line number and the name.
                item.gridViewRow = item.excelRow - frmLayout[formID - 1, 1] + 1;
                item.gridViewCol = item.excelCol - frmLayout[formID - 1, 2] + 3;
            }
            else
            {
                // 说明项：desc_form_col 即表格列（1 行次，2 项目名称）
                item.excelRow = Convert.ToInt32(r["desc_form_row"]);
                item.excelCol = Convert.ToInt32(r["desc_form_col"]);
                item.gridViewRow = item.excelRow - frmLayout[formID - 1, 1] + 1;
                item.gridViewCol = item.excelCol;
                // The description doubles as the cell text that buildGridTable writes.
                item.valueStr = item.itemDesc;
            }
            return item;
        }

        private static void setItemValue(etiForm.itemDataEntry item, string text)
        {
            switch (item.dataType)
            {
                case etiForm.itemDataTypeEnum.valueStr:
                    item.valueStr = text;
                    break;
                case etiForm.itemDataTypeEnum.valueBool:
                    // Only the exact text "True" reads as true, matching bool.ToString in
                    // itemValueText; anything else, null included, gives false.
                    item.valueBool = text == "True";
                    break;
                default:
                    // Parsed with the invariant culture, the same culture itemValueText writes
                    // with; text that does not parse sets valueReal to 0.
                    decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out item.valueReal);
                    break;
            }
        }

        private static string itemValueText(etiForm.itemDataEntry item)
        {
            switch (item.dataType)
            {
                case etiForm.itemDataTypeEnum.valueStr: return item.valueStr;
                case etiForm.itemDataTypeEnum.valueBool: return item.valueBool.ToString();
                // Percent items also fall here, so they are stored as fractions, for example 0.125
                // rather than 12.5.
                default: return item.valueReal.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 表格：第 0 列行次、第 1 列项目名称、其后为数值列，均为字符串列（表格写入带格式的文本）。
        /// 数值列以表单的栏目名称为标题（数据项的 desc_form_sub_header，desc_form_sub_col 为其列号），无则以列号为标题。
        /// </summary>
        private static void buildGridTable(etiForm f, IEnumerable<DataRow> itemRows)
        {
            int l = f.formID - 1;
            DataTable dt = f.userDataEntryGridViewDT;
            dt.Columns.Add("c0", typeof(string)).Caption = "行次";
            dt.Columns.Add("c1", typeof(string)).Caption = "项目";
            // Example for form 10 (25 rows, 6 value columns): the table gets columns c0 to c7, and
            // value columns are captioned "1" to "6" until a sub-header replaces a caption.
            for (int i = 1; i <= frmLayout[l, 4]; i++)
                dt.Columns.Add("c" + (i + 1), typeof(string)).Caption = i.ToString();
            foreach (DataRow r in itemRows)
                if (!r.IsNull("desc_form_sub_header"))
                    dt.Columns[Convert.ToInt32(r["desc_form_sub_col"]) + 1].Caption = r["desc_form_sub_header"].ToString();
            for (int i = 0; i < frmLayout[l, 3]; i++)
                dt.Rows.Add(dt.NewRow());
            // Description items outside the form's row range are skipped rather than added as new
            // rows.
            foreach (etiForm.itemDataEntry d in f.descEntryList)
                if (d.gridViewRow >= 1 && d.gridViewRow <= dt.Rows.Count)
                    dt.Rows[d.gridViewRow - 1][d.gridViewCol - 1] = d.valueStr;
            fillGridValues(f);
        }

        /// <summary>按 FormFillinUC 的显示格式把数据项的值写入表格。</summary>
        private static void fillGridValues(etiForm f)
        {
            DataTable dt = f.userDataEntryGridViewDT;
            foreach (etiForm.itemDataEntry item in f.dataEntryList)
            {
                // Items whose position falls outside the table are skipped, so a layout mismatch
                // leaves the cell empty instead of throwing.
                if (item.gridViewRow < 1 || item.gridViewRow > dt.Rows.Count || item.gridViewCol > dt.Columns.Count) continue;
                string text;
                switch (item.dataType)
                {
                    // Percent values are fractions: 0.125 shows as "12.50%".
                    case etiForm.itemDataTypeEnum.valuePercent: text = (item.valueReal * 100).ToString("N2") + "%"; break;
                    case etiForm.itemDataTypeEnum.valueStr: text = item.valueStr; break;
                    case etiForm.itemDataTypeEnum.valueBool: text = item.valueBool.ToString(); break;
                    // N2 uses the current culture; for example, 1234.5 shows as "1,234.50" where
                    // the comma is the group separator.
                    default: text = item.valueReal.ToString("N2"); break;
                }
                dt.Rows[item.gridViewRow - 1][item.gridViewCol - 1] = text;
            }
        }
        #endregion
    }
}
