/*
 * Recomputes the derived cells of four grids held in formList, at indices 13 to 16, which the
 * summaries call tables 14 to 17. Each method reads cells in its own grid, writes the results back
 * in place and returns nothing. No method reads another method's grid. Within a method, the order
 * of the assignments matters, because later lines read cells that earlier lines have just written.
 * CalForm_15 and CalForm_16 also overwrite some cells unconditionally on every call: a descending
 * sequence in column 0 and fixed constants in column 1.
 */
using DevExpress.XtraEditors;
using System.Data.SQLite;
using DAL;
using BLL;
using System.Windows.Forms;

namespace ValdaTor
{
    public partial class DataEntryCal
    {
         #region 表14以后的公式计算

        /// <summary>
        /// 表14
        /// </summary>
         public void CalForm_14()
         {
             // Rows 0 to 8 are per-row data and row 9 holds the totals. Column 2 is column 1 minus
             // column 0; for example, 150 - 100 gives 50.
             formList[13][0, 2] = formList[13][0, 1] - formList[13][0, 0];   
             formList[13][1, 2] = formList[13][1, 1] - formList[13][1, 0]; 
             formList[13][2, 2] = formList[13][2, 1] - formList[13][2, 0];   
             formList[13][3, 2] = formList[13][3, 1] - formList[13][3, 0];   
             formList[13][4, 2] = formList[13][4, 1] - formList[13][4, 0];   
             formList[13][5, 2] = formList[13][5, 1] - formList[13][5, 0];   
             formList[13][6, 2] = formList[13][6, 1] - formList[13][6, 0];   
             formList[13][7, 2] = formList[13][7, 1] - formList[13][7, 0];   
             formList[13][8, 2] = formList[13][8, 1] - formList[13][8, 0];
             
             // Column 7 is column 3 minus column 5; for example, 40 - 10 gives 30.
             formList[13][0, 7] = formList[13][0, 3] - formList[13][0, 5];   
             formList[13][1, 7] = formList[13][1, 3] - formList[13][1, 5]; 	
             formList[13][2, 7] = formList[13][2, 3] - formList[13][2, 5];     
             formList[13][3, 7] = formList[13][3, 3] - formList[13][3, 5];   
             formList[13][4, 7] = formList[13][4, 3] - formList[13][4, 5];   
             formList[13][5, 7] = formList[13][5, 3] - formList[13][5, 5];
             formList[13][6, 7] = formList[13][6, 3] - formList[13][6, 5];
             formList[13][7, 7] = formList[13][7, 3] - formList[13][7, 5];
             formList[13][8, 7] = formList[13][8, 3] - formList[13][8, 5];

             // Column 8 is column 4 minus column 6; for example, 60 - 20 gives 40.
             formList[13][0, 8] = formList[13][0, 4] - formList[13][0, 6];
             formList[13][1, 8] = formList[13][1, 4] - formList[13][1, 6];
             formList[13][2, 8] = formList[13][2, 4] - formList[13][2, 6];
             formList[13][3, 8] = formList[13][3, 4] - formList[13][3, 6];
             formList[13][4, 8] = formList[13][4, 4] - formList[13][4, 6];
             formList[13][5, 8] = formList[13][5, 4] - formList[13][5, 6];
             formList[13][6, 8] = formList[13][6, 4] - formList[13][6, 6];
             formList[13][7, 8] = formList[13][7, 4] - formList[13][7, 6];
             formList[13][8, 8] = formList[13][8, 4] - formList[13][8, 6];

             // This block reads columns 8 and 7, so it must stay after the two blocks above.
             // Continuing the example, 40 - 30 gives 10.
             formList[13][0, 9] = formList[13][0, 8] - formList[13][0, 7];   
             formList[13][1, 9] = formList[13][1, 8] - formList[13][1, 7];   
             formList[13][2, 9] = formList[13][2, 8] - formList[13][2, 7];   
             formList[13][3, 9] = formList[13][3, 8] - formList[13][3, 7];   
             formList[13][4, 9] = formList[13][4, 8] - formList[13][4, 7];   
             formList[13][5, 9] = formList[13][5, 8] - formList[13][5, 7];   
             formList[13][6, 9] = formList[13][6, 8] - formList[13][6, 7];   
             formList[13][7, 9] = formList[13][7, 8] - formList[13][7, 7];
             formList[13][8, 9] = formList[13][8, 8] - formList[13][8, 7];

             // Column 10 adds column 2 and column 9; in the running example, 50 + 10 gives 60. It
             // depends on every block above.
             formList[13][0,10] = formList[13][0,2] + formList[13][0,9];
             formList[13][1,10] = formList[13][1,2] + formList[13][1,9];
             formList[13][2,10] = formList[13][2,2] + formList[13][2,9];
             formList[13][3,10] = formList[13][3,2] + formList[13][3,9];
             formList[13][4,10] = formList[13][4,2] + formList[13][4,9];
             formList[13][5,10] = formList[13][5,2] + formList[13][5,9];
             formList[13][6,10] = formList[13][6,2] + formList[13][6,9];
             formList[13][7,10] = formList[13][7,2] + formList[13][7,9];
             formList[13][8,10] = formList[13][8,2] + formList[13][8,9];
            
           
            
             // Row 9 sums rows 0 to 8 for each of columns 0 to 10. It runs last so that the
             // derived columns are filled before they are totalled.
             formList[13][9,0] = formList[13][0,0]+formList[13][1,0]+formList[13][2,0]+formList[13][3,0]+
                           formList[13][4,0]+formList[13][5,0]+formList[13][6,0]+formList[13][7,0]+formList[13][8,0];

             formList[13][9,1] = formList[13][0,1]+formList[13][1,1]+formList[13][2,1]+formList[13][3,1]+
                           formList[13][4,1]+formList[13][5,1]+formList[13][6,1]+formList[13][7,1]+formList[13][8,1];

             formList[13][9,2] = formList[13][0,2]+formList[13][1,2]+formList[13][2,2]+formList[13][3,2]+
                           formList[13][4,2]+formList[13][5,2]+formList[13][6,2]+formList[13][7,2]+formList[13][8,2];

             formList[13][9,3] = formList[13][0,3]+formList[13][1,3]+formList[13][2,3]+formList[13][3,3]+
                           formList[13][4,3]+formList[13][5,3]+formList[13][6,3]+formList[13][7,3]+formList[13][8,3];

             formList[13][9,4] = formList[13][0,4]+formList[13][1,4]+formList[13][2,4]+formList[13][3,4]+
                           formList[13][4,4]+formList[13][5,4]+formList[13][6,4]+formList[13][7,4]+formList[13][8,4];

             formList[13][9,5] = formList[13][0,5]+formList[13][1,5]+formList[13][2,5]+formList[13][3,5]+
                           formList[13][4,5]+formList[13][5,5]+formList[13][6,5]+formList[13][7,5]+formList[13][8,5];

             formList[13][9,6] = formList[13][0,6]+formList[13][1,6]+formList[13][2,6]+formList[13][3,6]+
                           formList[13][4,6]+formList[13][5,6]+formList[13][6,6]+formList[13][7,6]+formList[13][8,6];

             formList[13][9,7] = formList[13][0,7]+formList[13][1,7]+formList[13][2,7]+formList[13][3,7]+
                           formList[13][4,7]+formList[13][5,7]+formList[13][6,7]+formList[13][7,7]+formList[13][8,7];

             formList[13][9,8] = formList[13][0,8]+formList[13][1,8]+formList[13][2,8]+formList[13][3,8]+
                           formList[13][4,8]+formList[13][5,8]+formList[13][6,8]+formList[13][7,8]+formList[13][8,8];

             formList[13][9,9] = formList[13][0,9]+formList[13][1,9]+formList[13][2,9]+formList[13][3,9]+
                           formList[13][4,9]+formList[13][5,9]+formList[13][6,9]+formList[13][7,9]+formList[13][8,9];

             formList[13][9,10] = formList[13][0,10]+formList[13][1,10]+formList[13][2,10]+
                 formList[13][3,10]+formList[13][4,10]+formList[13][5,10]+
                 formList[13][6,10]+formList[13][7,10]+formList[13][8,10];
         }


         /// <summary>
        /// 表15
        /// </summary>
         public void CalForm_15()
         {	
          // Row 6 totals rows 0 to 5, but only for columns 1, 2, 3, 9, 10, 12 and 13. None of
          // these read column 11, so they can be computed before it.
          formList[14][6,1] = formList[14][0,1] + formList[14][1,1] + 
                        formList[14][2,1] + formList[14][3,1] + 

                        formList[14][4,1] + formList[14][5,1];
		
	 formList[14][6,2] = formList[14][0,2] + formList[14][1,2] + 
				formList[14][2,2] + formList[14][3,2] + 

				formList[14][4,2] + formList[14][5,2];
		
	 formList[14][6,3] = formList[14][0,3] + formList[14][1,3] + 
				formList[14][2,3] + formList[14][3,3] + 

				formList[14][4,3] + formList[14][5,3];
		
	 formList[14][6,9] = formList[14][0,9] + formList[14][1,9] + 
				formList[14][2,9] + formList[14][3,9] + 

				formList[14][4,9] + formList[14][5,9];
		
	 formList[14][6,10] = formList[14][0,10] + formList[14][1,10] + 
				formList[14][2,10] + formList[14][3,10] + 

				formList[14][4,10] + formList[14][5,10];
		
	 formList[14][6,12] = formList[14][0,12] + formList[14][1,12] 

				+ formList[14][2,12] + formList[14][3,12] + 

				formList[14][4,12] + formList[14][5,12];
		
	 formList[14][6,13] = formList[14][0,13] + formList[14][1,13]
		
				+ formList[14][2,13] + formList[14][3,13] + 

				formList[14][4,13] + formList[14][5,13];
					

	 // Column 11 follows a staircase. Each row subtracts from its column 2 the columns from 4 plus
	 // the row index up to 9. Row 0 subtracts columns 4 to 9, row 1 subtracts columns 5 to 9, and
	 // row 5 subtracts only column 9.
	 formList[14][0,11] = formList[14][0,2] - formList[14][0,4] -
		formList[14][0,5] - formList[14][0,6] - formList[14][0,7]
		- formList[14][0,8] - formList[14][0,9]; 

	 formList[14][1,11] = formList[14][1,2] - formList[14][1,5] -
		formList[14][1,6] - formList[14][1,7] - formList[14][1,8]
		- formList[14][1,9];
		
	 formList[14][2,11] = formList[14][2,2] - formList[14][2,6] -
		formList[14][2,7] - formList[14][2,8] - formList[14][2,9];

	 formList[14][3,11] = formList[14][3,2] - formList[14][3,7] -
		formList[14][3,8] - formList[14][3,9];
		
	 formList[14][4,11] = formList[14][4,2] - formList[14][4,8] - 
		formList[14][4,9];

	 formList[14][5,11] = formList[14][5,2] - formList[14][5,9];
		
	 // The column 11 total must come after the six per-row values above, because it sums them.
	 formList[14][6,11] = formList[14][0,11] +
		formList[14][1,11] + formList[14][2,11] + 
		formList[14][3,11] + formList[14][4,11] + 
	
		formList[14][5,11];

           // Column 0 is rebuilt backwards from row 5. When row 5 holds zero, it is seeded with
           // 2016, and each row above gets one less: 2015, 2014 and so on down to 2011 in row 0.
           // Rows 0 to 4 of column 0 are overwritten in both branches.
           if (formList[14][5, 0] == 0 || formList[14][5, 0].ToString() == "" || formList[14][5, 0].ToString() == null)
            {
                formList[14][5, 0] = 2016;
                formList[14][4, 0] = formList[14][5, 0] - 1;
                formList[14][3, 0] = formList[14][4, 0] - 1;
                formList[14][2, 0] = formList[14][3, 0] - 1;
                formList[14][1, 0] = formList[14][2, 0] - 1;
                formList[14][0, 0] = formList[14][1, 0] - 1;
            }
            else
            {			
	        // With an entered row 5 value such as 10, rows 4 to 0 become 9, 8, 7, 6 and 5.
	        formList[14][4,0] = formList[14][5,0] - 1;
		formList[14][3,0] = formList[14][4,0] - 1;
		formList[14][2,0] = formList[14][3,0] - 1;
		formList[14][1,0] = formList[14][2,0] - 1;
		formList[14][0,0] = formList[14][1,0] - 1;
            }


         }

        
         /// <summary>
         /// 表16
         /// </summary>
         public void CalForm_16()
         {
	    // Rows 0 to 12 are used, with row 12 holding totals. Column 4 is column 0 minus column 3
	    // for every row except 3. Row 3 is left out here because its inputs are built from rows 4
	    // and 5 below.
	    formList[15][0,4] = formList[15][0,0] - formList[15][0,3];
	    formList[15][1,4] = formList[15][1,0] - formList[15][1,3];
	    formList[15][2,4] = formList[15][2,0] - formList[15][2,3];
	    formList[15][4,4] = formList[15][4,0] - formList[15][4,3];
	    formList[15][5,4] = formList[15][5,0] - formList[15][5,3];
	    formList[15][6,4] = formList[15][6,0] - formList[15][6,3];
	    formList[15][7,4] = formList[15][7,0] - formList[15][7,3];
	    formList[15][8,4] = formList[15][8,0] - formList[15][8,3];
	    formList[15][9,4] = formList[15][9,0] - formList[15][9,3];
	    formList[15][10,4] = formList[15][10,0] - formList[15][10,3];
	    formList[15][11,4] = formList[15][11,0] - formList[15][11,3];

	    // Row 3 combines rows 4 and 5 in columns 0 and 3, but takes column 2 from row 4 alone.
	    // Example: row 4 has 100, 10 and 30 in columns 0, 2 and 3, and row 5 has 50 and 20 in
	    // columns 0 and 3. Row 3 then gets 150, 10 and 50, giving 110 in column 5 and 100 in
	    // column 4.
	    formList[15][3,0] = formList[15][4,0] + formList[15][5,0];
	    formList[15][3,2] = formList[15][4,2];
	    formList[15][3,3] = formList[15][4,3] + formList[15][5,3];
	    formList[15][3,5] = formList[15][3,0] + formList[15][3,2] - formList[15][3,3];
	    formList[15][3,4] = formList[15][3,0] - formList[15][3,3];
	    // Column 5, which is column 0 plus column 2 minus column 3, is derived only for rows 3, 4
	    // and 11.
	    formList[15][4,5] = formList[15][4,0] + formList[15][4,2] - formList[15][4,3];
	    formList[15][11,5] = formList[15][11,0] + formList[15][11,2] - formList[15][11,3];
	
	    // The totals in columns 0, 3 and 4 add rows 0, 2, 3 and 6 to 11. Rows 4 and 5 enter only
	    // through row 3, and row 1 is not included. The totals in columns 2 and 5 add only rows 3
	    // and 11.
	    formList[15][12,0] = formList[15][0,0] + formList[15][2,0] + formList[15][3,0] + 
		       formList[15][6,0] + formList[15][7,0] + formList[15][8,0] + formList[15][9,0] + formList[15][10,0]
		       + formList[15][11,0];

	    formList[15][12,2] = formList[15][3,2] + formList[15][11,2];
	    formList[15][12,3] = formList[15][0,3] + formList[15][2,3] + formList[15][3,3] + 
		       formList[15][6,3] + formList[15][7,3] + formList[15][8,3] + formList[15][9,3] + 
		       formList[15][10,3] + formList[15][11,3];

	    formList[15][12,4] = formList[15][0,4] + formList[15][2,4] + formList[15][3,4] + 
		       formList[15][6,4] + formList[15][7,4] + formList[15][8,4] + formList[15][9,4] +
		       formList[15][10,4] + formList[15][11,4];

	    formList[15][12,5] = formList[15][3,5] + formList[15][11,5];
	    // Column 1 of rows 2, 4, 5, 6, 9 and 10 is set to fixed decimal constants on every call,
	    // replacing any value already there. None of the sums in this method read column 1.
	    formList[15][2,1] = 0.14m;
	    formList[15][4,1] = 0.025m;
	    formList[15][5,1] = 1.00m;
	    formList[15][6,1] = 0.02m;
	    formList[15][9,1] = 0.05m;
	    formList[15][10,1] = 0.05m;
	
         }
        
         /// <summary>
         /// 表17
         /// </summary>
         public void CalForm_17()
         {
	    // All values sit in column 0. Row 2 is row 0 minus row 1, and row 5 is row 3 times row 4.
	    // Example: 500 - 200 gives 300, and 1000 × 0.2 gives 200.
	    formList[16][2,0] = formList[16][0,0] - formList[16][1,0];
	    formList[16][5,0] = formList[16][3,0] * formList[16][4,0];
	    // Row 6 is how far row 2 exceeds row 5, floored at zero; when the two are equal, the else
	    // branch sets it to 0. In the example, 300 - 200 gives 100.
	    if(formList[16][2,0] > formList[16][5,0])
	    {
	       formList[16][6,0] = formList[16][2,0] - formList[16][5,0];
	    }
	    else
	    {
	       formList[16][6,0] = 0.00m;
	    }


	    // Row 8 is zero when row 2 exceeds row 5. Otherwise it is the smaller of row 7 and the
	    // shortfall, row 5 minus row 2. The else-if is the exact opposite test, so row 8 is always
	    // assigned. Example: with row 2 at 150, row 5 at 200 and row 7 at 80, the shortfall is 50
	    // and row 8 becomes 50.
	    if(formList[16][2,0] > formList[16][5,0]) 
	    {
	      formList[16][8,0] = 0;
	    }
	    else if(formList[16][2,0] <= formList[16][5,0])
	    {
	      if(formList[16][7,0] > (formList[16][5,0] - formList[16][2,0])) 
	      {
		 formList[16][8,0] = formList[16][5,0] - formList[16][2,0];
	      }
	      else
	      {
		 formList[16][8,0] = formList[16][7,0];
	      }
	    }

	    // When row 2 exceeds row 5, the excess is added to row 1; otherwise row 8 is subtracted.
	    // Rows 10 and 11 are added and subtracted in both branches. In the first example, 200 +
	    // 300 - 200 gives 300, before rows 10 and 11 are applied.
	    if(formList[16][2,0] > formList[16][5,0])
	    {
	      formList[16][12,0] = formList[16][1,0] + formList[16][2,0] 
		- formList[16][5,0] + formList[16][10,0] - formList[16][11,0];
	    }
	    else
	    {
	      formList[16][12,0] = formList[16][1,0] + formList[16][10,0] 
		- formList[16][11,0] - formList[16][8,0];
	    }
	
	    // Row 14 combines the results above: row 6 plus row 7 minus row 8. With the shortfall
	    // example, 0 + 80 - 50 gives 30.
	    formList[16][14,0] = formList[16][6,0] + formList[16][7,0] 
		- formList[16][8,0];



         }

         #endregion

    


        
    }
}
