/*
 * Holds the numeric cells of up to 44 tax-form grids in memory, stores and clears values entered
 * by cell position, and fills each form's computed total cells from its entered cells. Each entry
 * is routed by item ID: a fixed set of IDs goes to string fields, and every other ID is written
 * into formList[formID - 1] at its Excel row and column minus that form's offsets from
 * etiDataModel.frmLayout, with formID 51 sent to the last array. After entries are saved,
 * calFormulaByFormID runs that form's CalForm routine, which overwrites total cells in place, and
 * formDataGetResult then copies cells back into the entries marked as equations. Errors in saving
 * and clearing are written to the console, or rethrown when globalFlag.debugFlag is set.
 */
using System;
using System.Collections.Generic;

namespace ValdaTor
{
    public partial class DataEntryCal
    {
        /// <summary>
        /// 全局变量。
        /// 事先计算，对A107015表计算税收递延优惠过渡期优惠明细有帮助
        /// </summary>
        public static decimal A107015_D35;
        public static decimal A107015_D37;

        /// <summary>
        /// Like the two fields above, these are static, so one value is shared by every
        /// DataEntryCal instance rather than held per object.
        /// </summary>
        public static decimal A107014_O26;
        public static decimal A107014_S26;

        /// <summary>
        /// Scalar entries whose item IDs saveDataEntry keeps out of the grid; the numeric ones hold
        /// decimal text from valueReal.ToString(), and the text ones hold valueStr as given.
        /// </summary>
        private String str_0000_C7_CB;
        private String str_0000_C8_TB;
        private String str_0000_C9_TB;
        private String str_0000_C6_CB;

        /// <summary>
        /// Decimal text for items 5098 and 5100 to 5103; readDataEntryReal parses these back with
        /// Convert.ToDecimal, so they must hold text in the current culture's number format.
        /// </summary>
        private String str_7050_M13_TB;
        private String str_7050_N14_TB;
        private String str_7050_K15_TB;
        private String str_7050_K16_TB;
        private String str_7050_K17_TB;

        /// <summary>
        /// A6 holds the text of item 5106, while C6, D6, F6 and H6 hold decimal text for items 5107
        /// to 5110 and are read back by readDataEntryReal.
        /// </summary>
        private String str_9010_A6_TB;
        private String str_9010_C6_TB;
        private String str_9010_D6_TB;
        private String str_9010_F6_TB;
        private String str_9010_H6_TB;

        // 表单有效性。
        public bool[] formValid { get; set; } = new bool[51];
        /// <summary>
        /// Each array's dimensions are the row and column counts of one form's calculable block,
        /// and a cell index is the Excel position minus the form's layout offsets. form1 to form3
        /// have no cells, so any grid write for formID 1 to 3 throws IndexOutOfRangeException,
        /// which save and purge catch.
        /// </summary>
        private decimal[,] form1 = new decimal[0, 0];
        private decimal[,] form2 = new decimal[0, 0];
        private decimal[,] form3 = new decimal[0, 0];
        private decimal[,] form4 = new decimal[39, 1];
        private decimal[,] form5 = new decimal[26, 1];
        private decimal[,] form6 = new decimal[42, 1];
        private decimal[,] form7 = new decimal[26, 1];
        private decimal[,] form8 = new decimal[39, 1];
        private decimal[,] form9 = new decimal[28, 1];
        private decimal[,] form10 = new decimal[25, 6];
        private decimal[,] form11 = new decimal[45 , 4];
        private decimal[,] form12 = new decimal[31, 2];
        private decimal[,] form13 = new decimal[14, 6];
        private decimal[,] form14 = new decimal[10, 11];
        private decimal[,] form15 = new decimal[7, 14];
        private decimal[,] form16 = new decimal[13, 6];
        private decimal[,] form17 = new decimal[15, 1];
        private decimal[,] form18 = new decimal[20, 7];
        private decimal[,] form19 = new decimal[27, 10];
        private decimal[,] form20 = new decimal[28, 18];
        private decimal[,] form21 = new decimal[14, 3];
        private decimal[,] form22 = new decimal[20, 6];
        private decimal[,] form23 = new decimal[14, 7];
        private decimal[,] form24 = new decimal[24, 1];
        private decimal[,] form25 = new decimal[30, 3];
        private decimal[,] form26 = new decimal[7, 11];
        private decimal[,] form27 = new decimal[29, 1];
        private decimal[,] form28 = new decimal[10, 16];
        private decimal[,] form29 = new decimal[10, 10];
        private decimal[,] form30 = new decimal[14, 1];
        private decimal[,] form31 = new decimal[10, 19];
        private decimal[,] form32 = new decimal[41, 7];
        private decimal[,] form33 = new decimal[18, 1];
        private decimal[,] form34 = new decimal[50, 1];
        private decimal[,] form35 = new decimal[25, 1];
        private decimal[,] form36 = new decimal[37, 1];
        private decimal[,] form37 = new decimal[8, 12];
        private decimal[,] form38 = new decimal[10, 18];
        private decimal[,] form39 = new decimal[10, 17];
        private decimal[,] form40 = new decimal[10, 19];
        private decimal[,] form41 = new decimal[10, 19];
        private decimal[,] form42 = new decimal[17, 1];
        private decimal[,] form43 = new decimal[27, 7];
        private decimal[,] form44 = new decimal[34, 1];
        private string form1_D11 = string.Empty;
        /// <summary>
        /// Index k holds the array of form k + 1, fixed by the order of the Add calls in
        /// iniComponent. The list holds the same array objects as the form fields, so a write
        /// through either is seen through both; index 43 (form44) also serves formID 51.
        /// </summary>
        public List<decimal[,]> formList = new List<decimal[,]>();
        /// <summary>
        /// Builds formList at construction, so it is ready before any save, read or calculation
        /// call.
        /// </summary>
        public DataEntryCal()
        {
            iniComponent();
        }
        /// <summary>
        /// Appends the 44 arrays in form order so that formList[formID - 1] is that form's array;
        /// inserting or reordering an Add shifts every later form. A second call appends all 44
        /// again, leaving indices 0 to 43 on the same arrays but doubling Count.
        /// </summary>
        public void iniComponent()
        {
            formList.Add(form1);
            formList.Add(form2);
            formList.Add(form3);
            formList.Add(form4);
            formList.Add(form5);
            formList.Add(form6);
            formList.Add(form7);
            formList.Add(form8);
            formList.Add(form9);
            formList.Add(form10);
            formList.Add(form11);
            formList.Add(form12);
            formList.Add(form13);
            formList.Add(form14);
            formList.Add(form15);
            formList.Add(form16);
            formList.Add(form17);
            formList.Add(form18);
            formList.Add(form19);
            formList.Add(form20);
            formList.Add(form21);
            formList.Add(form22);
            formList.Add(form23);
            formList.Add(form24);
            formList.Add(form25);
            formList.Add(form26);
            formList.Add(form27);
            formList.Add(form28);
            formList.Add(form29);
            formList.Add(form30);
            formList.Add(form31);
            formList.Add(form32);
            formList.Add(form33);
            formList.Add(form34);
            formList.Add(form35);
            formList.Add(form36);
            formList.Add(form37);
            formList.Add(form38);
            formList.Add(form39);
            formList.Add(form40);
            formList.Add(form41);
            formList.Add(form42);
            formList.Add(form43);
            formList.Add(form44);
        }
        #region all kinds of calFormula
        /// <summary>
        /// Runs the calculation routine for one form after its entries have been saved. IDs with no
        /// case, including 1 to 3 and 51, change no cell.
        /// </summary>
        public void calFormulaByFormID(int formID)
        {
            switch (formID)
            {
                case 4:
                    CalForm_4();
                    break;
                case 5:
                    CalForm_5();
                    break;
                case 6:
                    CalForm_6();
                    break;
                case 7:
                    CalForm_7();
                    break;
                case 8:
                    CalForm_8();
                    break;
                case 9:
                    CalForm_9();
                    break;
                case 10:
                    CalForm_10();
                    break;
                case 11:
                    CalForm_4();
                    break;
                case 12:
                    CalForm_12();
                    break;
                case 13:
                    CalForm_13();
                    break;
                case 14:
                    CalForm_14();
                    break;
                case 15:
                    CalForm_15();
                    break;
                case 16:
                    CalForm_16();
                    break;
                case 17:
                    CalForm_17();
                    break;
                case 18:
                    CalForm_4();
                    break;
                case 19:
                    CalForm_19();
                    break;
                case 20:
                    CalForm_20();
                    break;
                case 21:
                    CalForm_21();
                    break;
                case 22:
                    CalForm_22();
                    break;
                case 23:
                    CalForm_23();
                    break;
                case 24:
                    CalForm_24();
                    break;
                case 25:
                    CalForm_25();
                    break;
                case 26:
                    CalForm_4();
                    break;
                case 27:
                    CalForm_27();
                    break;
                case 28:
                    CalForm_28();
                    break;
                case 29:
                    CalForm_29();
                    break;
                case 30:
                    CalForm_30();
                    break;
                case 31:
                    CalForm_31();
                    break;
                case 32:
                    CalForm_32();
                    break;
                case 33:
                    CalForm_33();
                    break;
                case 34:
                    CalForm_34();
                    break;
                case 35:
                    CalForm_35();
                    break;
                case 36:
                    CalForm_36();
                    break;
                case 37:
                    CalForm_37();
                    break;
                case 38:
                    CalForm_41();
                    break;
                case 39:
                    CalForm_39();
                    break;
                case 40:
                    CalForm_40();
                    break;
                case 41:
                    CalForm_41();
                    break;
                case 42:
                    CalForm_4();
                    break;
                case 43:
                    CalForm_43();
                    break;
                case 44:
                    CalForm_44();
                    break;

            }
        }
        /// <summary>
        /// Stores one entered value. Item IDs with a case keep their value in a string field, as
        /// valueStr for the text items 1826, 1828 and 5106 or as valueReal.ToString() for the
        /// numeric ones; any other ID writes valueReal into the form's grid. A bad position or form
        /// ID raises an exception that is caught below, so outside debug mode the value is dropped
        /// and only the console line remains.
        /// </summary>
        public void saveDataEntry(int formID, etiForm.itemDataEntry dataEntry)
        {            
            try
            {
                switch (dataEntry.itemID)
                {
                    case 1826:
                        this.str_0000_C6_CB = dataEntry.valueStr;
                        break;

                    case 1828:
                        this.str_0000_C7_CB = dataEntry.valueStr;
                        break;

                    case 1830:
                        this.str_0000_C8_TB = dataEntry.valueReal.ToString();
                        break;

                    case 1832:
                        this.str_0000_C9_TB = dataEntry.valueReal.ToString();
                        break;

                    case 5098:
                        str_7050_M13_TB = dataEntry.valueReal.ToString();
                        break;

                    case 5100:
                        str_7050_N14_TB = dataEntry.valueReal.ToString();
                        break;

                    case 5101:
                        str_7050_K15_TB = dataEntry.valueReal.ToString();
                        break;

                    case 5102:
                        str_7050_K16_TB = dataEntry.valueReal.ToString();
                        break;

                    case 5103:
                        str_7050_K17_TB = dataEntry.valueReal.ToString();
                        break;

                    case 5106:
                        str_9010_A6_TB = dataEntry.valueStr;
                        break;

                    case 5107:
                        str_9010_C6_TB = dataEntry.valueReal.ToString();
                        break;

                    case 5108:
                        str_9010_D6_TB = dataEntry.valueReal.ToString();
                        break;

                    case 5109:
                        str_9010_F6_TB = dataEntry.valueReal.ToString();
                        break;

                    case 5110:
                        str_9010_H6_TB = dataEntry.valueReal.ToString();
                        break;


                    // Turns the entry's absolute Excel position into an index inside the form's
                    // array by subtracting columns 1 and 2 of frmLayout row formID - 1. For
                    // example, with offsets 7 and 3, an entry at Excel row 10, column 5 lands in
                    // cell [3, 2].
                    default:
                        // Form 51 has no array of its own: formID - 8 is 43, the array of form44,
                        // while the offsets still come from layout row 50.
                        if (formID == 51)
                        {
                            this.formList[formID - 8][dataEntry.excelRow - etiDataModel.frmLayout[formID - 1, 1],
                                                   dataEntry.excelCol - etiDataModel.frmLayout[formID - 1, 2]]
                                                   = dataEntry.valueReal;
                        }
                        else
                        {
                            this.formList[formID - 1][dataEntry.excelRow - etiDataModel.frmLayout[formID - 1, 1],
                                                   dataEntry.excelCol - etiDataModel.frmLayout[formID - 1, 2]]
                            = dataEntry.valueReal;
                        }

                        break;
                }
            }
            catch (Exception e)
            {
                // In debug mode the exception goes to the caller with its stack intact; otherwise
                // it is printed and the call returns as if it had succeeded.
                if (globalFlag.debugFlag) throw;
                Console.WriteLine("DataEntryCal:saveDataEntry:" + e.ToString());
            }
        }
        /// <summary>
        /// Clears one entry, mirroring saveDataEntry: the listed numeric IDs reset their string to
        /// "0", which readDataEntryReal parses back as zero, and any other ID sets its grid cell to
        /// 0 with the same position mapping and form 51 redirection.
        /// </summary>
        public void purgeDataEntry(int formID, etiForm.itemDataEntry dataEntry)
        {
            try
            {
                switch (dataEntry.itemID)
                {
                    // The text item 1828 goes back to a fixed default value rather than to an
                    // empty string.
                    case 1828:
                        str_0000_C7_CB = "农业——0100";
                        break;

                    case 1830:
                        this.str_0000_C8_TB = "0";
                        break;

                    case 1832:
                        this.str_0000_C9_TB = "0";
                        break;

                    case 5098:
                        str_7050_M13_TB = "0";
                        break;

                    case 5100:
                        str_7050_N14_TB = "0";
                        break;

                    case 5101:
                        str_7050_K15_TB = "0";
                        break;

                    case 5102:
                        str_7050_K16_TB = "0";
                        break;

                    case 5103:
                        str_7050_K17_TB = "0";
                        break;

                    case 5107:
                        str_9010_C6_TB = "0";
                        break;

                    case 5108:
                        str_9010_D6_TB = "0";
                        break;

                    case 5109:
                        str_9010_F6_TB = "0";
                        break;

                    case 5110:
                        str_9010_H6_TB = "0";
                        break;


                    // Zeroing a cell does not refresh the totals built from it; the form's CalForm
                    // routine has to run again before those change.
                    default:
                        if (formID == 51)
                        {
                            this.formList[formID - 8][dataEntry.excelRow - etiDataModel.frmLayout[formID - 1, 1],
                                                   dataEntry.excelCol - etiDataModel.frmLayout[formID - 1, 2]]
                                                   = 0;
                        }
                        else
                        {
                            this.formList[formID - 1][dataEntry.excelRow - etiDataModel.frmLayout[formID - 1, 1],
                                                   dataEntry.excelCol - etiDataModel.frmLayout[formID - 1, 2]]
                            = 0;
                        }

                        break;
                }
            }
            catch (Exception e)
            {
                if (globalFlag.debugFlag) throw;
                Console.WriteLine("DataEntryCal:purgeDataEntry:" + e.ToString());
            }
        }
        /// <summary>
        /// Returns the current numeric value of an entry, from a string field for the IDs listed
        /// and from the grid for all others. Unlike save and purge it has no try/catch, so a bad
        /// position, or a string field that Convert.ToDecimal cannot parse, throws to the caller.
        /// </summary>
        public decimal readDataEntryReal(int formID, etiForm.itemDataEntry dataEntry)
        {          
            decimal digit = 0;
            switch (dataEntry.itemID)
            {
                case 5098:
                    // Convert.ToDecimal returns 0 for a null string, so a field that was never
                    // saved or purged reads as zero; parsing uses the current culture, matching
                    // the ToString call that stored it.
                    digit = Convert.ToDecimal(str_7050_M13_TB);
                    break;

                case 5100:
                    digit = Convert.ToDecimal(str_7050_N14_TB);
                    break;

                case 5101:
                    digit = Convert.ToDecimal(str_7050_K15_TB);
                    break;

                case 5102:
                    digit = Convert.ToDecimal(str_7050_K16_TB);
                    break;

                case 5103:
                    digit = Convert.ToDecimal(str_7050_K17_TB);
                    break;
                

                case 5107:
                    digit = Convert.ToDecimal(str_9010_C6_TB);
                    break;
                case 5108:
                    digit = Convert.ToDecimal(str_9010_D6_TB);
                    break;
                case 5109:
                    digit = Convert.ToDecimal(str_9010_F6_TB);
                    break;
                case 5110:
                    digit = Convert.ToDecimal(str_9010_H6_TB);
                    break;



                // Uses the same position mapping as saveDataEntry, so a value saved and then read
                // comes back as the same decimal.
                default:
                    if (formID == 51)
                    {
                        digit = this.formList[formID - 8][dataEntry.excelRow - etiDataModel.frmLayout[formID - 1, 1],
                                                   dataEntry.excelCol - etiDataModel.frmLayout[formID - 1, 2]];
                    }
                    else
                    {
                        digit = this.formList[formID - 1][dataEntry.excelRow - etiDataModel.frmLayout[formID - 1, 1],
                                                   dataEntry.excelCol - etiDataModel.frmLayout[formID - 1, 2]];
                    }
                    break;
            }
            return digit;
        }
        /// <summary>
        /// Only item 5106 yields text, and it is taken from the entry passed in rather than from
        /// str_9010_A6_TB; every other ID returns null.
        /// </summary>
        public string readDataEntryString(int formID, etiForm.itemDataEntry dataEntry)
        {
            if (dataEntry.itemID == 5106)
            {
                return dataEntry.valueStr;
            }
            return null;
        }
        // 这是表单获取值。
        public void formDataGetResult(int formID, ref List<etiForm.itemDataEntry> frmDataEntryList)
        {

            // Copies computed cells back into their entries so the caller sees the results of the
            // last CalForm run, while entries not marked typeEquation keep their value. The items
            // change in place through the list, which works because itemDataEntry is a class: a
            // struct element could not be assigned through the foreach variable.
            foreach(etiForm.itemDataEntry i in frmDataEntryList)
            {
                if (i.typeEquation)
                {
                    // Here the cell is found from the 1-based grid-view row and column, not from
                    // the Excel position and layout offsets used when saving, so both coordinate
                    // sets must point at the same cell. Form 51 again maps to index 43;
                    // gridViewRow 3, gridViewCol 2 reads cell [2, 1].
                    i.valueReal = formList[formID == 51 ? formID - 8 : formID - 1][i.gridViewRow - 1, i.gridViewCol - 1];
                }
            }

        }
        /// <summary>
        /// Fills the total rows of form 9's single column: rows 6, 0, 9, 17 and 23 each sum a run
        /// of entered rows.
        /// </summary>
        public void CalForm_9()
        {
            // Row 6 must be computed first because row 0 adds it: with rows 7 and 8 at 40 and 60,
            // row 6 becomes 100 and row 0 is rows 1 to 5 plus 100. Swapping these two lines would
            // add a stale row 6.
            this.formList[8][6, 0] = this.formList[8][7, 0] + this.formList[8][8, 0];
            this.formList[8][0, 0] = this.formList[8][1, 0] + this.formList[8][2, 0] + this.formList[8][3, 0] + this.formList[8][4, 0] + this.formList[8][5, 0] + this.formList[8][6, 0];
            this.formList[8][9, 0] = this.formList[8][10, 0] + this.formList[8][11, 0] + this.formList[8][12, 0] + this.formList[8][13, 0] + this.formList[8][14, 0] + this.formList[8][15, 0] + this.formList[8][16, 0];
            this.formList[8][17, 0] = this.formList[8][18, 0] + this.formList[8][19, 0] + this.formList[8][20, 0] + this.formList[8][21, 0] + this.formList[8][22, 0];
            this.formList[8][23, 0] = this.formList[8][24, 0] + this.formList[8][25, 0] + this.formList[8][26, 0] + this.formList[8][27, 0];
        }



        /// <summary>
        /// Computes form 5's totals: row 1 sums rows 2 and 4 to 7, row 8 sums rows 9 and 11 to 14,
        /// row 15 sums rows 16 to 25, and row 0 adds the two subtotals.
        /// </summary>
        public void CalForm_5()
        {
            this.formList[4][1, 0] = this.formList[4][2, 0] + this.formList[4][4, 0] + this.formList[4][5, 0] + this.formList[4][6, 0] + this.formList[4][7, 0];
            this.formList[4][8, 0] = this.formList[4][9, 0] + this.formList[4][11, 0] + this.formList[4][12, 0] + this.formList[4][13, 0] + this.formList[4][14, 0];
            // Runs after rows 1 and 8 so it adds their new values; row 1 at 500 and row 8 at 200
            // give row 0 = 700.
            this.formList[4][0, 0] = this.formList[4][1, 0] + this.formList[4][8, 0];
            this.formList[4][15, 0] = this.formList[4][16, 0] + this.formList[4][17, 0] + this.formList[4][18, 0] + this.formList[4][19, 0] + this.formList[4][20, 0] + formList[4][21, 0] + formList[4][22, 0] + formList[4][23, 0] + formList[4][24, 0] + formList[4][25, 0];
        }
        /// <summary>
        /// Works bottom-up on form 6: detail sums first (rows 18, 26, 34, 2 and 9), then the
        /// mid-level totals in rows 1 and 17, then the grand total in row 0, which also adds
        /// entered rows 31, 32 and 33. Moving a line above the lines it reads would leave an old
        /// value in the total.
        /// </summary>
        public void CalForm_6()
        {
            this.formList[5][18, 0] = this.formList[5][19, 0] + this.formList[5][20, 0] + this.formList[5][21, 0] + this.formList[5][22, 0] + this.formList[5][23, 0] + this.formList[5][24, 0];
            // A difference rather than a sum: row 26 = row 27 minus rows 29 and 30, so 1000, 200
            // and 50 give 750; row 28 takes no part.
            this.formList[5][26, 0] = this.formList[5][27, 0] - this.formList[5][29, 0] - this.formList[5][30, 0];
            this.formList[5][34, 0] = this.formList[5][35, 0] + this.formList[5][36, 0] + this.formList[5][37, 0] + this.formList[5][38, 0] + this.formList[5][39, 0] + this.formList[5][40, 0] + this.formList[5][41, 0];
            this.formList[5][2, 0] = this.formList[5][3, 0] + this.formList[5][4, 0] + this.formList[5][5, 0] + this.formList[5][6, 0] + this.formList[5][7, 0] + this.formList[5][8, 0];
            this.formList[5][9, 0] = this.formList[5][10, 0] + this.formList[5][11, 0] + this.formList[5][12, 0] + this.formList[5][13, 0] + this.formList[5][14, 0] + this.formList[5][15, 0] + this.formList[5][16, 0];
            this.formList[5][1, 0] = this.formList[5][2, 0] + this.formList[5][9, 0];
            // Row 17 adds the row 18 just computed to row 25, which is entered and not derived
            // here.
            this.formList[5][17, 0] = this.formList[5][18, 0] + this.formList[5][25, 0];
            this.formList[5][0, 0] = this.formList[5][1, 0] + this.formList[5][17, 0] + this.formList[5][31, 0] + this.formList[5][32, 0] + this.formList[5][33, 0];
        }
        /// <summary>
        /// Same row layout as form 5 with row 0 computed last: rows 1 and 8 total rows 2, 4 to 7
        /// and rows 9, 11 to 14, row 15 sums rows 16 to 25, and row 0 adds rows 1 and 8.
        /// </summary>
        public void CalForm_7() 
        {
            this.formList[6][1, 0] = this.formList[6][2, 0] + this.formList[6][4, 0] + this.formList[6][5, 0] + this.formList[6][6, 0] + this.formList[6][7, 0];
            this.formList[6][8, 0] = this.formList[6][9, 0] + formList[6][11, 0] + formList[6][12, 0] + formList[6][13, 0] + formList[6][14, 0];
            this.formList[6][15, 0] = this.formList[6][16, 0] + this.formList[6][17, 0] + this.formList[6][18, 0] + this.formList[6][19, 0] + this.formList[6][20, 0] + this.formList[6][21, 0] + this.formList[6][22, 0] + this.formList[6][23, 0] + this.formList[6][24, 0] + this.formList[6][25, 0];
            // Has to stay after the lines for rows 1 and 8, which it reads.
            this.formList[6][0, 0] = this.formList[6][1, 0] + this.formList[6][8, 0];
        }
        /// <summary>
        /// Computes form 8's subtotals (rows 2, 10, 14, 25, 24 and 32), then row 1 from rows 2 and
        /// 10, then row 0 from rows 1, 14, 24, 30 and 31. Row 32 is computed but feeds no other
        /// total here.
        /// </summary>
        public void CalForm_8()
        {
            this.formList[7][2, 0] = this.formList[7][3, 0] + this.formList[7][4, 0] + this.formList[7][5, 0] + this.formList[7][6, 0] + this.formList[7][7, 0] + this.formList[7][8, 0] + this.formList[7][9, 0];
            this.formList[7][10, 0] = this.formList[7][11, 0] + this.formList[7][12, 0] + this.formList[7][13, 0];
            // Row 14 is a signed sum: rows 17, 19 and 22 are subtracted and the other rows added,
            // so rows 15 to 23 holding 10 each give 60 - 30 = 30.
            this.formList[7][14, 0] = this.formList[7][15, 0] + this.formList[7][16, 0] - this.formList[7][17, 0] + this.formList[7][18, 0] - this.formList[7][19, 0] + this.formList[7][20, 0] + this.formList[7][21, 0] - this.formList[7][22, 0] + this.formList[7][23, 0];
            this.formList[7][25, 0] = this.formList[7][26, 0] + this.formList[7][27, 0] + this.formList[7][28, 0];
            // Row 24 needs the row 25 computed on the line before, plus entered row 29.
            this.formList[7][24, 0] = this.formList[7][25, 0] + this.formList[7][29, 0];
            this.formList[7][32, 0] = this.formList[7][33, 0] + this.formList[7][34, 0] + this.formList[7][35, 0] + this.formList[7][36, 0] + this.formList[7][37, 0] + this.formList[7][38, 0];
            this.formList[7][1, 0] = this.formList[7][2, 0] + this.formList[7][10, 0];
            // Must come last, since it reads rows 1, 14 and 24 as computed above.
            this.formList[7][0, 0] = this.formList[7][1, 0] + this.formList[7][14, 0] + this.formList[7][24, 0] + this.formList[7][30, 0] + this.formList[7][31, 0];
        }
        /// <summary>
        /// Fills total row 24 of form 10 for each of its six columns, and each column sums its own
        /// set of rows: columns 0 and 2 take rows 0 to 19 and 23, columns 1 and 3 only rows 1, 2,
        /// 5, 10, 14, 15, 17, 18 and 23, and columns 4 and 5 take row 5 and rows 20 to 23, with row
        /// 22 left out of column 5.
        /// </summary>
        public void CalForm_10()
        {
            // 合计（24行）＝0（1）行＋1（2）行＋…＋19（20）行＋23（24）行
            this.formList[9][24, 0] = this.formList[9][0, 0] + this.formList[9][1, 0] + this.formList[9][2, 0] + this.formList[9][3, 0] + this.formList[9][4, 0]
                                    + this.formList[9][5, 0] + this.formList[9][6, 0] + this.formList[9][7, 0] + this.formList[9][8, 0] + this.formList[9][9, 0]
                                    + this.formList[9][10, 0] + this.formList[9][11, 0] + this.formList[9][12, 0] + this.formList[9][13, 0] + this.formList[9][14, 0]
                                    + this.formList[9][15, 0] + this.formList[9][16, 0] + this.formList[9][17, 0] + this.formList[9][18, 0] + this.formList[9][19, 0]
                                    + this.formList[9][23, 0];
            // 合计（24行）＝1行＋2行＋5行＋10行＋14行＋15行＋17行＋18行＋23行
            this.formList[9][24, 1] = this.formList[9][1, 1] + this.formList[9][2, 1] + this.formList[9][5, 1] + this.formList[9][10, 1] + this.formList[9][14, 1]
                                    + this.formList[9][15, 1] + this.formList[9][17, 1] + this.formList[9][18, 1] + this.formList[9][23, 1];
            // 第2列
            this.formList[9][24, 2] = this.formList[9][0, 2] + this.formList[9][1, 2] + this.formList[9][2, 2] + this.formList[9][3, 2] + this.formList[9][4, 2]
                                    + this.formList[9][5, 2] + this.formList[9][6, 2] + this.formList[9][7, 2] + this.formList[9][8, 2] + this.formList[9][9, 2]
                                    + this.formList[9][10, 2] + this.formList[9][11, 2] + this.formList[9][12, 2] + this.formList[9][13, 2] + this.formList[9][14, 2]
                                    + this.formList[9][15, 2] + this.formList[9][16, 2] + this.formList[9][17, 2] + this.formList[9][18, 2] + this.formList[9][19, 2]
                                    + this.formList[9][23, 2];

            // Column 3 uses the same row subset as column 1.
            this.formList[9][24, 3] = this.formList[9][1, 3] + this.formList[9][2, 3] + this.formList[9][5, 3] + this.formList[9][10, 3] + this.formList[9][14, 3]
                                    + this.formList[9][15, 3] + this.formList[9][17, 3] + this.formList[9][18, 3] + this.formList[9][23, 3];

            // Only columns 4 and 5 read rows 20 to 22, and column 5 leaves out row 22, so with
            // rows 5, 20, 21, 22 and 23 at 1 each, column 4 totals 5 and column 5 totals 4.
            this.formList[9][24, 4] = this.formList[9][5, 4] + this.formList[9][20, 4] + this.formList[9][21, 4] + this.formList[9][22, 4] + this.formList[9][23, 4];
            this.formList[9][24, 5] = this.formList[9][5, 5] + this.formList[9][20, 5] + this.formList[9][21, 5] + this.formList[9][23, 5];

        }



        /// <summary>
        /// Form 12 has two columns: column 0 holds entered amounts and column 1 is derived from it,
        /// copied for rows 1 to 9, negated for rows 11 to 19, and copied for rows 24, 25, 29 and
        /// 30. Rows 0 and 10 sum their blocks in both columns, and rows 21, 26 and 20 are
        /// differences worked out the same way in each column.
        /// </summary>
        public void CalForm_12()
        {
            this.formList[11][0, 0] = this.formList[11][1, 0] + this.formList[11][2, 0] + this.formList[11][3, 0] + this.formList[11][4, 0] + this.formList[11][5, 0]
                                      + this.formList[11][6, 0] + this.formList[11][7, 0] + this.formList[11][8, 0] + this.formList[11][9, 0];
            // These copies must come before the column 1 total on row 0, which sums them.
            this.formList[11][1, 1] = this.formList[11][1, 0];
            this.formList[11][2, 1] = this.formList[11][2, 0];
            this.formList[11][3, 1] = this.formList[11][3, 0];
            this.formList[11][4, 1] = this.formList[11][4, 0];
            this.formList[11][5, 1] = this.formList[11][5, 0];
            this.formList[11][6, 1] = this.formList[11][6, 0];
            this.formList[11][7, 1] = this.formList[11][7, 0];
            this.formList[11][8, 1] = this.formList[11][8, 0];
            this.formList[11][9, 1] = this.formList[11][9, 0];
            this.formList[11][10, 0] = this.formList[11][11, 0] + this.formList[11][12, 0] + this.formList[11][13, 0] + this.formList[11][14, 0] + this.formList[11][15, 0]
                                     + this.formList[11][16, 0] + this.formList[11][17, 0] + this.formList[11][18, 0] + this.formList[11][19, 0];
            this.formList[11][0, 1] = this.formList[11][1, 1] + this.formList[11][2, 1] + this.formList[11][3, 1] + this.formList[11][4, 1] + this.formList[11][5, 1]
                                      + this.formList[11][6, 1] + this.formList[11][7, 1] + this.formList[11][8, 1] + this.formList[11][9, 1];
            // Negated copies: an entered 300 in row 11 shows as -300 in column 1, so row 10 of
            // column 1 comes out as the negative of row 10 of column 0.
            this.formList[11][11, 1] = - (this.formList[11][11, 0]);
            this.formList[11][12, 1] = - (this.formList[11][12, 0]);
            this.formList[11][13, 1] = - (this.formList[11][13, 0]);
            this.formList[11][14, 1] = - (this.formList[11][14, 0]);
            this.formList[11][15, 1] = - (this.formList[11][15, 0]);
            this.formList[11][16, 1] = - (this.formList[11][16, 0]);
            this.formList[11][17, 1] = - (this.formList[11][17, 0]);
            this.formList[11][18, 1] = - (this.formList[11][18, 0]);
            this.formList[11][19, 1] = - (this.formList[11][19, 0]);
            this.formList[11][10, 1] = this.formList[11][11, 1] + this.formList[11][12, 1] + this.formList[11][13, 1] + this.formList[11][14, 1] + this.formList[11][15, 1]
                                     + this.formList[11][16, 1] + this.formList[11][17, 1] + this.formList[11][18, 1] + this.formList[11][19, 1];
            // Row 21 = row 24 - row 25 and row 26 = row 29 - row 30, then row 20 = row 21 - row
            // 26; with 100, 30, 50 and 10 that gives 70, 40 and 30. Row 20 has to follow both.
            formList[11][21, 0] = formList[11][24, 0] - formList[11][25, 0];
            formList[11][26, 0] = formList[11][29, 0] - formList[11][30, 0];
            formList[11][20, 0] = formList[11][21, 0] - formList[11][26, 0];
            // Column 1 repeats the same chain after copying the four inputs, so both columns of
            // rows 20, 21 and 26 end equal.
            formList[11][24, 1] = formList[11][24, 0];
            formList[11][25, 1] = formList[11][25, 0];
            formList[11][21, 1] = formList[11][24, 1] - formList[11][25, 1];
            formList[11][29, 1] = formList[11][29, 0];
            formList[11][30, 1] = formList[11][30, 0];
            formList[11][26, 1] = formList[11][29, 1] - formList[11][30, 1];
            formList[11][20, 1] = formList[11][21, 1] - formList[11][26, 1];
        }
        /// <summary>
        /// Form 13 is split into three groups, each a header row and three detail rows (0 to 3, 4
        /// to 7, 8 to 11), plus a single row 12 and a total row 13. In each group the header sums
        /// its details in columns 0 to 4, column 5 of each detail is column 3 minus column 1, and
        /// the header's column 5 sums those differences; row 13 then adds the four header rows
        /// column by column.
        /// </summary>
        public void CalForm_13()
        {
            // 第1列的计算。
            this.formList[12][0, 0] = this.formList[12][1, 0] + this.formList[12][2, 0] + this.formList[12][3, 0];
            // 第2列的计算。
            this.formList[12][0, 1] = this.formList[12][1, 1] + this.formList[12][2, 1] + this.formList[12][3, 1];
            // 第3列的计算。
            this.formList[12][0, 2] = this.formList[12][1, 2] + this.formList[12][2, 2] + this.formList[12][3, 2];
            // 第4列的计算。
            this.formList[12][0, 3] = this.formList[12][1, 3] + this.formList[12][2, 3] + this.formList[12][3, 3];
            // 第5列的计算。
            this.formList[12][0, 4] = this.formList[12][1, 4] + this.formList[12][2, 4] + this.formList[12][3, 4];
            // 专项填报。
            this.formList[12][1, 5] = this.formList[12][1, 3] - this.formList[12][1, 1];
            this.formList[12][2, 5] = this.formList[12][2, 3] - this.formList[12][2, 1];
            this.formList[12][3, 5] = this.formList[12][3, 3] - this.formList[12][3, 1];
            // The header's column 5 sums the three differences, so it also equals column 3 minus
            // column 1 of row 0; detail rows holding 80/50, 40/10 and 0/0 give 30 + 30 + 0 = 60.
            this.formList[12][0, 5] = this.formList[12][1, 5] + this.formList[12][2, 5] + this.formList[12][3, 5];
            // 第2项
            this.formList[12][4, 0] = this.formList[12][5, 0] + this.formList[12][6, 0] + this.formList[12][7, 0];
            this.formList[12][4, 1] = this.formList[12][5, 1] + this.formList[12][6, 1] + this.formList[12][7, 1];
            this.formList[12][4, 2] = this.formList[12][5, 2] + this.formList[12][6, 2] + this.formList[12][7, 2];
            this.formList[12][4, 3] = this.formList[12][5, 3] + this.formList[12][6, 3] + this.formList[12][7, 3];
            this.formList[12][4, 4] = this.formList[12][5, 4] + this.formList[12][6, 4] + this.formList[12][7, 4];
            this.formList[12][6, 5] = this.formList[12][6, 3] - this.formList[12][6, 1];
            this.formList[12][7, 5] = this.formList[12][7, 3] - this.formList[12][7, 1];
            this.formList[12][5, 5] = this.formList[12][5, 3] - this.formList[12][5, 1];
            // Runs after rows 5 to 7 of column 5 are set; the order of those three lines among
            // themselves does not matter.
            this.formList[12][4, 5] = this.formList[12][5, 5] + this.formList[12][6, 5] + this.formList[12][7, 5];
            // 第3项
            this.formList[12][8, 0] = this.formList[12][9, 0] + this.formList[12][10, 0] + this.formList[12][11, 0];
            this.formList[12][8, 1] = this.formList[12][9, 1] + this.formList[12][10, 1] + this.formList[12][11, 1];
            this.formList[12][8, 2] = this.formList[12][9, 2] + this.formList[12][10, 2] + this.formList[12][11, 2];
            this.formList[12][8, 3] = this.formList[12][9, 3] + this.formList[12][10, 3] + this.formList[12][11, 3];
            this.formList[12][8, 4] = this.formList[12][9, 4] + this.formList[12][10, 4] + this.formList[12][11, 4];
            this.formList[12][9, 5] = this.formList[12][9, 3] - this.formList[12][9, 1];
            this.formList[12][10, 5] = this.formList[12][10, 3] - this.formList[12][10, 1];
            this.formList[12][11, 5] = this.formList[12][11, 3] - this.formList[12][11, 1];
            this.formList[12][8, 5] = this.formList[12][9, 5] + this.formList[12][10, 5] + this.formList[12][11, 5];
            // 第4项
            this.formList[12][12, 5] = this.formList[12][12, 3] - this.formList[12][12, 1];
            // 合计
            this.formList[12][13, 0] = this.formList[12][0, 0] + this.formList[12][4, 0] + this.formList[12][8, 0] + this.formList[12][12, 0];
            // Row 13 reads row 12 as stored: only row 12's column 5 is derived, and its columns 0
            // to 4 come from entry.
            this.formList[12][13, 1] = this.formList[12][0, 1] + this.formList[12][4, 1] + this.formList[12][8, 1] + this.formList[12][12, 1];
            this.formList[12][13, 2] = this.formList[12][0, 2] + this.formList[12][4, 2] + this.formList[12][8, 2] + this.formList[12][12, 2];
            this.formList[12][13, 3] = this.formList[12][0, 3] + this.formList[12][4, 3] + this.formList[12][8, 3] + this.formList[12][12, 3];
            this.formList[12][13, 4] = this.formList[12][0, 4] + this.formList[12][4, 4] + this.formList[12][8, 4] + this.formList[12][12, 4];
            // Every part added here is a column 3 minus column 1 difference, so the total's column
            // 5 equals column 3 minus column 1 of row 13.
            this.formList[12][13, 5] = this.formList[12][0, 5] + this.formList[12][4, 5] + this.formList[12][8, 5] + this.formList[12][12, 5];
        }
        #endregion
    }
}
