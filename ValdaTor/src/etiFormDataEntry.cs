/*
 * Holds the in-memory model for tax form data entry. A category owns a list of forms, and each
 * form owns single-cell entry items, a DataTable backing the user's grid, layout numbers and label
 * arrays. Forms and categories are built with identifying fields only. The category lookups search
 * its form list by ID or code and return -1 on no match. A static debug flag decides whether a
 * failed lookup rethrows or is logged to the console.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

using BLL;

namespace ValdaTor
{
    /// <summary>
    /// debugging flag
    /// </summary>
    public class globalFlag
    {
        /// <summary>
        /// When true, the category lookups rethrow the caught exception instead of logging it and
        /// returning -1.
        /// </summary>
        static public bool debugFlag = false;
    }
    
    /// <summary>
    /// a tax eti user data entry form
    /// </summary>
    public class etiForm
    {
        /// <summary>
        /// a single cell data entry item
        /// </summary>
        public class itemDataEntry
        {
            /// <summary>
            /// item ID,  note: may NOT be unique across as each form will have their own itemID
            /// </summary>
            public int itemID;
            /// <summary>
            /// the cell guide text read from DM
            /// </summary>
            public string itemGuide;
            public string formInstruction;
            public string itemDesc;
            /// <summary>
            /// Selects which of valueReal, valueStr or valueBool is meant to carry this item's
            /// value.
            /// </summary>
            public itemDataTypeEnum dataType;
            public decimal valueReal;
            public string valueStr;
            public bool valueBool;
            /// <summary>
            /// Position in the on-screen grid, kept apart from the spreadsheet position in excelRow
            /// and excelCol.
            /// </summary>
            public int gridViewRow;
            public int gridViewCol;
            public int excelRow;
            public int excelCol;
            /// <summary>
            /// Starts false for every new item; nothing in this class sets it.
            /// </summary>
            public bool updated = false;
            public int retrieveType = 1;
            //xType
            public bool typeValue;
            public bool typeInput;
            public bool typeEquation;

            /// <summary>
            /// overload the "ToString" for display and debug
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                string x;
                // Prints ten fields, each on its own line, and leaves out the values and
                // descriptions; item 5 with guide "A1" starts "itemID= 5: " then "itemGuide= A1:
                // ".
                x = string.Format(
                "itemID= {0}: \n" +
                "itemGuide= {1}: \n" +
                "dataType= {2}: \n" +
                "gridViewRow= {3}: \n" +
                "gridViewCol= {4}: \n" +
                "excelRow= {5}: \n" +
                "excelCol= {6}: \n" +
                "typeValue= {7}: \n" +
                "typeInput= {8}: \n" +
                "typeEquation= {9}",
                itemID, itemGuide, dataType, gridViewRow, gridViewCol, excelRow, excelCol, typeValue, typeInput, typeEquation);
                return x;
            }
        }

        /// <summary>
        /// Being a struct, a copy taken from a form is independent, so edits to the copy do not
        /// reach the form.
        /// </summary>
        public struct formLayout {
            public int rowIni;
            public int colIni;
            public int rowTotal;
            public int colTotal;
        }

        /// <summary>
        /// Not created by the constructor, so both arrays are null until assigned.
        /// </summary>
        public int[] formRowLbls;
        public int[] formColLbls;
        public enum itemDataTypeEnum
        {
            valueReal,
            valuePercent,
            valueStr,
            valueBool,
        }

        /// <summary>
        /// A public field rather than a property, so its members can be set in place; all four
        /// start at zero.
        /// </summary>
        public formLayout layOut;

        public int formID { get; set; }
        public string formCode { get; set; }
        public string formName { get; set; }
        public string formTitle { get; set; }
        public string formDesc { get; set; }
        public string formInstruction { get; set; }
        public int formDesign { get; set; } //form design code
        /// <summary>
        /// New forms start as valid and user-selected unless a caller changes them.
        /// </summary>
        public etiDataModel.formValidEnum formValid { get; set; } = etiDataModel.formValidEnum.valid;
        public etiDataModel.formSelectionEnum formSelection { get; set; } = etiDataModel.formSelectionEnum.userSelect;

        //data entry list
        public List<itemDataEntry> dataEntryList;
        public List<itemDataEntry> descEntryList;

        public DataTable userDataEntryGridViewDT; //用户输入表的datatable数据存储

        //CONSTRUCTORS
        /// <summary>
        /// initialize this eti user tax form object with main parameters only,
        /// but without data!
        /// </summary>
        /// <param name="frmID"></param>
        /// <param name="fCode"></param>
        /// <param name="fName"></param>
        /// <param name="fTitle"></param>
        public etiForm(int frmID, string fCode, string fName, string fTitle)
        {
            // The table and both lists are created here so callers can add to them at once. Every
            // other member keeps its default.
            setBasic(frmID, fCode, fName, fTitle);
            userDataEntryGridViewDT = new DataTable();
            dataEntryList = new List<itemDataEntry>();
            descEntryList = new List<itemDataEntry>();
        }
        /// <summary>
        /// set the form basic info
        /// </summary>
        /// <param name="frmID"></param>
        /// <param name="fCode"></param>
        /// <param name="fName"></param>
        /// <param name="fTitle"></param>
        private void setBasic(int frmID, string fCode, string fName, string fTitle)
        {
            this.formID = frmID;
            this.formCode = fCode;
            this.formName = fName;
            this.formTitle = fTitle;
        }
    }

    public class etiFormCategory {
        public int catID { get; set; }
        public string catCode { get; set; }
        public string catName { get; set; }
        public int catFiscalYear { get; set; }
        public string formDesc { get; set; }

        public List<etiForm> etiForms;
        /// <summary>
        /// Starts false for every new category.
        /// </summary>
        public bool formSelectionConfirm = false;
        /// <summary>
        /// Does not create etiForms, so it must be assigned before either lookup can find anything.
        /// </summary>
        public etiFormCategory(int cID, string cCode, string cName, int cFiscalYear) {
            setBasic(cID, cCode, cName, cFiscalYear);
        }
        private void setBasic(int cID, string cCode, string cName, int cFiscalYear) {
            this.catID = cID;
            this.catCode = cCode;
            this.catName = cName;
            this.catFiscalYear = cFiscalYear;
        }

        public int getFrmIdxByFrmID(int frmID) {
            // -1 means no match. With debug off it also covers a lookup that threw, such as when
            // etiForms is still null.
            int idx = -1;
            try {
                // FindIndex returns the first match, so if two forms share ID 7 at indexes 2 and
                // 5, the result is 2.
                idx = this.etiForms.FindIndex(x => x.formID == frmID);
            } catch (Exception e) {
                // A bare throw keeps the original stack trace.
                if (globalFlag.debugFlag) throw;
                Console.WriteLine("etiDataModel:getFrmIdxByFrmID:" + e.ToString());
            }
            return idx;
        }
        public int getFrmIdxByFrmCode(string formCode) {
            int idx = -1;
            try {
                // String == is an ordinal, case-sensitive match, so "A1" does not find "a1". A
                // null code matches a form whose code is null.
                idx = this.etiForms.FindIndex(x => x.formCode == formCode);
            } catch (Exception e) {

                if (globalFlag.debugFlag) throw;
                Console.WriteLine("etiDataModel:getFrmIdxByFrmCode:" + e.ToString());
            }
            return idx;
        }
    }
}
