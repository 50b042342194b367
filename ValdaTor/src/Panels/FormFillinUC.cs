/*
 * A user control for filling in tax forms. It switches between a form list page (dpFormList) and a
 * grid page (dpGridForm) that binds one form's DataTable from formDM. The host calls setDataModel
 * before Load, then iniPanelLayout for a category. tvFormCatNodeSelected opens a form: it picks
 * the banner panels and binds the grid, fills values, lays out, then styles cells. Cell edits are
 * checked in CellValidating and reformatted in CellValidated, which recalculates: grid to entries,
 * calculator, and computed values back to the grid. Saving persists the model. The handlers share
 * frmCatSelected/frmIdxSelected, 1-based positions in formDM.etiFormCat.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DAL;

namespace ValdaTor.Panels
{
    public partial class FormFillinUC : UserControl
    {
        /// <summary>
        /// The form list page. Load creates it and docks it inside dpFormList. formListUpdate,
        /// iniPanelLayout and the category branch of tvFormCatNodeSelected all call into it, so
        /// none of them may run before Load.
        /// </summary>
        private FormFillinFrontPanelUC frmFillinFrontPanelUC;
        /// <summary>
        /// Per-form banner panels. Load creates each one once, and they are reused on every visit.
        /// loadFormItemsDTByFormIndex puts them into pnlTopBanner, pnlGridViewBanner or
        /// pnlBottomBanner. Several also read and write their form's entries in place of the grid:
        /// see loadUserDataByFrmIndex and dataEntryListUpdate.
        /// </summary>
        private Forms.Panel_A107041T panel_A107041T;
        private Forms.Panel_A107042T panel_A107042T;
        private Forms.Panel_A107050_BA panel_A107050BA;
        private Forms.Panel_A107050_B panel_A107050B;
        private Forms.Panel_A108000T panel_A108000T;
        private Forms.Panel_A105040T panel_A105040T;
        private Forms.Panel_A105070T panel_A105070T;
        private Forms.Panel_A105080T panel_A105080T;
        private Forms.Panel_A105081T panel_A105081T;
        private Forms.Panel_A105100T panel_A105100T;
        private Forms.Panel_A106000T panel_A106000T;
        private Forms.Panel_A107011T panel_A107011T;
        private Forms.Panel_A108010T panel_A108010T;
        private Forms.Panel_A108020T panel_A108020T;
        private Forms.Panel_A108030T panel_A108030T;
        private Forms.Panel_A107015 panel_A107015T;
        private Forms.Panel_A109010 panel_A109010;
        private string exlPath = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"synorex.xls";

        /// <summary>
        /// A single guide window, shared by every instance of this control because the field is
        /// static. lblItemGuide_Click creates it lazily on the first double click of a guide label
        /// and reuses it afterwards.
        /// </summary>
        public static ValdaTor.Panels.FormFillin.FormGuide fg;
        /// <summary>
        /// These dialogs are built together with the control. Load gives each one the data model.
        /// The cell click and double-click handlers then reuse the same instances, reloading their
        /// content before each ShowDialog.
        /// </summary>
        private Forms.Form_MiniCorp frmMiniCorp = new Forms.Form_MiniCorp();
        private Forms.Form_Sup_T1 frmSup1 = new Forms.Form_Sup_T1();
        private Forms.Form_Sup_T2 frmSup2 = new Forms.Form_Sup_T2();
        private Forms.Form_Memo frmMemo = new Forms.Form_Memo();
        private Forms.Form_7015 frm7015 = new Forms.Form_7015();
        /// <summary>
        /// The shared tax data model. It must be set through setDataModel before Load runs, because
        /// Load passes it on to the list page and the dialogs and reads the category names from it.
        /// </summary>
        private etiDataModel formDM;
        /// <summary>
        /// Used as an index of the selected category's forms. The root node holds the category
        /// name. Each child's text has the form "ID.title(code)", and tvFormCatNodeSelected parses
        /// that text to find the form to open.
        /// </summary>
        private System.Windows.Forms.TreeView tvFormCat;

        /// <summary>
        /// Category names from formDM.getFormCatList. They are indexed by menuCatSelected - 1 for
        /// the tree root and the list title.
        /// </summary>
        private string[] catList;
        /// <summary>
        /// The 1-based category whose form list is shown. It starts at 3, and iniPanelLayout
        /// replaces it.
        /// </summary>
        public int menuCatSelected = 3;
        /// <summary>
        /// The 1-based category and form index of the form in the grid. tvFormCatNodeSelected sets
        /// them from the model's 0-based indices plus 1, and every handler subtracts 1 again before
        /// indexing etiFormCat/etiForms.
        /// </summary>
        public int frmCatSelected = 1;
        public int frmIdxSelected = 1;

        public static decimal A107015_D35;
        public static decimal A107015_D37;
        public static decimal A107014_O26;
        public static decimal A107014_S26;
        List<string[]> formListByAll = new List<string[]>();

        /// <summary>
        /// Only the designer controls are built here. The sub-panels, the dialogs' data model and
        /// the list page wait for Load, when formDM is expected to be set.
        /// </summary>
        public FormFillinUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This must be called before the control loads. Load reads formDM.getFormCatList and hands
        /// formDM to the list page and the four dialogs, so a null model at that point fails there.
        /// </summary>
        public void setDataModel(etiDataModel _formDM)
        {
            formDM = _formDM;
        }

        private void FormFillinUC_Load(object sender, EventArgs e)
        {
            // The list page is created here rather than in the constructor so that it receives the
            // model set through setDataModel.
            frmFillinFrontPanelUC = new FormFillinFrontPanelUC();
            tvFormCat = new System.Windows.Forms.TreeView();

            frmFillinFrontPanelUC.setDataModel(formDM);

            // The three banner areas start with no height, so until a form gives one of them a
            // panel, the grid area sits directly below the title. Each branch of
            // loadFormItemsDTByFormIndex resets the heights it does not use to 0 again.
            pnlTopBanner.Height =0;
            pnlGridViewBanner.Height = 0;
            pnlBottomBanner.Height = 0;

            // Every banner panel is created once, whether or not its form is ever opened.
            // Switching forms then only moves these same instances between the banner containers,
            // so values they hold persist across visits.
            panel_A107041T = new Forms.Panel_A107041T();
            panel_A107042T = new Forms.Panel_A107042T();
            panel_A107050BA = new Forms.Panel_A107050_BA();
            panel_A107050B = new Forms.Panel_A107050_B();
            panel_A108000T = new Forms.Panel_A108000T();
            panel_A105040T = new Forms.Panel_A105040T();
            panel_A105070T = new Forms.Panel_A105070T();
            panel_A105080T = new Forms.Panel_A105080T();
            panel_A105081T = new Forms.Panel_A105081T();
            panel_A105100T = new Forms.Panel_A105100T();
            panel_A106000T = new Forms.Panel_A106000T();
            panel_A107011T = new Forms.Panel_A107011T();
            panel_A108010T = new Forms.Panel_A108010T();
            panel_A108020T = new Forms.Panel_A108020T();
            panel_A108030T = new Forms.Panel_A108030T();
            panel_A109010 = new Forms.Panel_A109010();
            panel_A107015T = new Forms.Panel_A107015();

            // The supplementary dialogs (frmSup1/frmSup2), the memo dialog and the 7015 dialog
            // share the same model. Values they save are what the click handlers later read
            // through formDM.getItemDataEntryByItemID or the supplementary categories.
            frmSup1.setDataModel(formDM);
            frmSup2.setDataModel(formDM);
            frmMemo.setDataModel(formDM);
            frm7015.setDataModel(formDM);

            //创建小型微利企业
            frmMiniCorp.setDataModel(formDM);

            // The list page is docked into the list document; iniPanelLayout later activates and
            // sizes it.
            dpFormList.Controls.Add(frmFillinFrontPanelUC);
            dpFormList.BackColor = Color.FromArgb(250, 250, 250);

            // The array allocated first is replaced at once by the model's list. Later code
            // indexes this array with menuCatSelected - 1, so the model must provide at least that
            // many names.
            catList = new string[9];
            catList = formDM.getFormCatList();
        }

        /// <summary>
        /// Rebuilds the form tree for menuCatSelected. The root is the category name and each child
        /// is one form string from the model. The list title is then set from the first 8
        /// characters of the category name, so a shorter name would throw in Substring.
        /// </summary>
        public void formListUpdate()
        {
            
            // Nodes are cleared first, so repeated calls do not pile up children and index lookups
            // by position stay valid for the current category.
            tvFormCat.Nodes.Clear();

            //加一个目录下所有的表单
            tvFormCat.Nodes.Add(catList[menuCatSelected - 1]);

            string[] formList;
            // Category 3 also lists category 4's forms, ahead of its own. For example, with
            // menuCatSelected 3 the children are every form of category 4 followed by every form
            // of category 3. tvFormCatNodeSelected(string) searches all of them.
            if(menuCatSelected ==3){
                formList = formDM.getFormListByCatID(4);
                foreach (string str in formList)
                {
                    tvFormCat.Nodes[0].Nodes.Add(str);
                }                
            }
            // The selected category's own forms follow. For category 3 they come after the
            // category 4 entries added above, so child indices shift by the number of category 4
            // forms.
            formList = formDM.getFormListByCatID(menuCatSelected);
            foreach (string str in formList)
            {
                tvFormCat.Nodes[0].Nodes.Add(str);
            }

            // ini FormFillinPanelFrontUC panel
            frmFillinFrontPanelUC.setFormListTitle(String.Format("需要填列的{0}申报表单：", catList[menuCatSelected - 1].Substring(0, 8)));

        }

        /// <summary>
        /// Entry point when the user picks a category. It records the category, rebuilds the tree
        /// and the list page, brings the list document to the front, hides the grid document, and
        /// sizes the list page to the dock height.
        /// </summary>
        public void iniPanelLayout(int catSelected)
        {
            // ini TreeView
            menuCatSelected = catSelected;

            formListUpdate();

            //ini FormFillinFrontPanelUC
            frmFillinFrontPanelUC.iniTableLayoutPanelByCatID(menuCatSelected);

            //ini layout

            dpFormList.Show(); 
            // The tabbed view has its tab headers turned off in the designer, so the user cannot
            // switch pages. Activating the document here, and in tvFormCatNodeSelected, is what
            // brings the list or the grid page forward.
            documentManager1.View.ActivateDocument(dpFormList);
            this.dpGridForm.Hide();

            // The height is applied after Show, so the list page takes the height of the dock as
            // it is displayed now. dpFormList_SizeChanged keeps it current afterwards.
            frmFillinFrontPanelUC.setPanelHeight(dpFormList.Height);
        }

        /// <summary>
        /// Maps a tree click onto the level/index overload; level 0 is the category root, level 1 a
        /// form.
        /// </summary>
        private void tvFormCat_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            tvFormCatNodeSelected(e.Node.Level, e.Node.Index);
        }

        /// <summary>
        /// Event: select next form 
        /// </summary>
        public void tvFormCatNodeSelected(string frmCode)
        {
            // The index stays 0 when no child text contains the code, so an unknown code opens the
            // first form of the list. When several children match, the loop keeps the last one.
            int frmIdx = 0;
            for (int i = 0; i < tvFormCat.Nodes[0].Nodes.Count; i++) {
                if (tvFormCat.Nodes[0].Nodes[i].Text.Contains(frmCode)) {
                    frmIdx = i;
                }
            }
            // Level 1 makes the overload look the index up among the root's children, i.e. open a
            // form rather than the list.
            this.tvFormCatNodeSelected(1, frmIdx);

            tvFormCat.ShowNodeToolTips = true;
            // This shows the guide column again, which hideGuide may have hidden.
            this.panelContainer1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
        }
        /// <summary>
        /// Event: select next form 
        /// </summary>
        public void tvFormCatNodeSelected(int nodeLvl, int nodeIdx)
        {
            //form number index
            int fCatIdx = 0;
            int fFrmIdx = 0;

            //Load Form according to TreeNode is selected
            TreeNode tnCurrentNode;
            // Level 0 selects the category root. Any other level is read as a child of the root at
            // nodeIdx, so deeper levels are not told apart.
            if (nodeLvl == 0)
            {
                tnCurrentNode = tvFormCat.Nodes[nodeLvl];
            }
            else
            {
                tnCurrentNode = tvFormCat.Nodes[0].Nodes[nodeIdx];
            }

            // Form nodes read "ID.title", so a text without a dot is the category root, and the
            // list page is shown again instead of a form.
            if (!tnCurrentNode.Text.Contains(".")) // Category & Mainpage
            {
                try
                {
                    // The list page is rebuilt for the current category each time it is returned
                    // to. This is the path that save and back-to-list take through
                    // tvFormCatNodeSelected(0, 0).
                    frmFillinFrontPanelUC.iniTableLayoutPanelByCatID(menuCatSelected);

                    frmFillinFrontPanelUC.setPanelHeight(dpFormList.Height);
                    dpFormList.Show();
                    documentManager1.View.ActivateDocument(dpFormList);
                    this.dpGridForm.Hide();
                }
                catch (Exception err)
                {
                    // This pattern recurs throughout the control: with the debug flag set the
                    // exception propagates; otherwise it is written to the console and the control
                    // carries on with whatever state was reached.
                    if (globalFlag.debugFlag) throw;
                    System.Console.WriteLine("FormFillinUC:tvFormCatNodeSelected:"+err.ToString());
                }

            }
            else // form detail panel defined through TreeNode "*.Text"
            {

                // The text before the first dot is the form ID. For example, "10.附表3(A104000)"
                // gives 10. A non-numeric prefix makes Convert.ToInt32 throw, and nothing catches
                // that at this level.
                string[] nodeStrings = tnCurrentNode.Text.Split('.');
                int frmID = Convert.ToInt32(nodeStrings[0]);
                // The model turns the form ID into 0-based category and form indices, which every
                // loader below uses.
                formDM.getFrmIdxByFrmID(frmID, out fCatIdx,out fFrmIdx);
                
                // These are stored 1-based; the grid event handlers subtract 1 when they index the
                // model.
                this.frmIdxSelected = fFrmIdx +1;
                this.frmCatSelected = fCatIdx + 1;
                //ini form title
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"(?is)(?<=\()[^\)]+(?=\))");
                // The regex takes the text between a pair of parentheses. The loop keeps the last
                // match, so "10.附表3(A104000)" yields "A104000". Without parentheses the default
                // placeholder title text stays.
                System.Text.RegularExpressions.MatchCollection mc = regex.Matches(tnCurrentNode.Text);
                string frmTitleInBracket = "表格标题";
                foreach (System.Text.RegularExpressions.Match ma in mc)
                {
                    frmTitleInBracket =ma.Value;
                }
                

                // The title shown above the grid is the model's form title followed by the code in
                // parentheses.
                lblFormTitle.Text = formDM.etiFormCat[fCatIdx].etiForms[fFrmIdx].formTitle + "(" + frmTitleInBracket +")";

                // The grid document's caption follows the 0-based category. For example, 4 gives
                // "纳税调整" (tax adjustment) and 6 gives "税收优惠" (tax incentives). Categories below 3
                // or above 8 get the generic "表单详细" (form details).
                switch (fCatIdx)
                {
                    case 3:
                        {
                            dpGridForm.Text="会计数据";
                            break;
                        }
                    case 4:
                        {
                            dpGridForm.Text="纳税调整";
                            break;
                        }
                    case 5:
                        {
                            dpGridForm.Text="弥补亏损";
                            break;
                        }
                    case 6:
                        {
                            dpGridForm.Text="税收优惠";
                            break;
                        }
                    case 7:
                        {
                            dpGridForm.Text="境外所得";
                            break;
                        }
                    case 8:
                        {
                            dpGridForm.Text="汇总纳税";
                            break;
                        }
                    default:
                        {
                            dpGridForm.Text="表单详细";
                            break;
                        }

                }

                //Initialize form items
                loadFormItemsDTByFormIndex(fCatIdx, fFrmIdx);

                //Load grid values
                loadUserDataByFrmIndex(fCatIdx, fFrmIdx);
                
                //Show form panel
                try
                {
                    // The grid page is shown only after its table has been bound and filled above.
                    // The show/activate/hide order mirrors the list branch, so exactly one of the
                    // two documents is visible.
                    this.dpGridForm.Show();
                    documentManager1.View.ActivateDocument(dpGridForm);
                    this.dpFormList.Hide();
                }
                catch (Exception err)
                {
                    if (globalFlag.debugFlag) throw;
                    System.Console.WriteLine("FormFillinUC:tvFormCatNodeSelected:" + err.ToString());
                }
                // Each newly opened form starts scrolled to the top-left, the grid too: Mono keeps its
                // offset from the form shown before, also where this one needs no scroll bar.
                pnlDataGridView.AutoScrollPosition = new Point(0, 0);
                // The guard keeps an empty form from indexing a missing cell; otherwise the
                // top-left cell becomes current.
                if (dgvFormFillin.Rows.Count > 0) dgvFormFillin.CurrentCell = dgvFormFillin[0, 0];
                // Mono starts editing the current cell when the table is bound, before its column is made
                // read-only; as on .NET, no editor stands open until a cell is entered.
                dgvFormFillin.EndEdit();
                
                // The grid and its banner are placed by hand, as FormPreview does: the area raises no
                // SizeChanged when this form's size equals the last one's.
                pnlDataGridView_SizeChanged(null, null);
                // pnlDataGridView_SizeChanged runs first to place the banner and the grid from the
                // grid's width. dpGridForm_SizeChanged then sizes the scroll area from the grid's
                // height and the banner heights that loadFormItemsDTByFormIndex set.
                dpGridForm_SizeChanged(null, null);
                
                // Called directly to hide configured lines, fit the grid height, install the
                // drop-down cells and emphasis styles for specific forms, and run one calculation.
                // That calculation reloads grid values from the model.
                dgvFormFillin_VisibleChanged(null, null);
                
                // This replaces the banner width set from its panel in loadFormItemsDTByFormIndex
                // with the grid's width plus 5, so banner and grid line up in the scroll area.
                pnlGridViewBanner.Width = dgvFormFillin.Width +5;
                // Formatting comes last. It writes the description texts and colours into cells
                // that the value loading and the calculation above have already filled, so those
                // texts are not overwritten.
                formatItemsDTByFormIndex(fCatIdx, fFrmIdx);
                

                // The guide labels are cleared so that hints from the previous form's cell do not
                // stay on screen until the next cell click.
                lblItemGuide.Text = "";
                lblFormInstruction.Text = "";

                // The red hint label belongs to a single node text, matched exactly. Any other
                // node hides it again.
                if (tnCurrentNode.Text.Equals("10.附表3(A104000)"))
                {
                    lblA104000.Visible = true;
                }
                else
                {
                    lblA104000.Visible = false;
                }

            }
        }


        /// <summary>
        /// Sub1:yearly busniness information
        /// Sub2:event:funtion by selecting form button
        /// </summary>
        /// <param name="catIndex"></param>
        /// <param name="formIndex"></param>
        private void loadFormItemsDTByFormIndex(int catIndex, int formIndex)
        {
            //Form35 for pnlTopBanner
            if ((catIndex + 1 == 7) && (formIndex + 1 == 9))
            {
                //ini dgv
                foreach (Control pnlTopBannerCollection in pnlBottomBanner.Controls)
                {
                    // Prepares the grid page for one form. Each branch empties all three banner
                    // containers and zeroes their heights. It then places the form's own panel,
                    // binds and sizes the grid through a form-specific loader, and decides whether
                    // the grid shows its own column headers. Indices are 0-based, so catIndex + 1
                    // == 7 && formIndex + 1 == 9 means etiFormCat[6].etiForms[8], the table
                    // loadFormItemsDT35 binds.
                    pnlBottomBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlBottomBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlGridViewBanner.Controls)
                {
                    pnlGridViewBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlGridViewBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlTopBanner.Controls)
                {
                    pnlTopBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlTopBanner.Height = 0;

                // This form's panel goes in the top banner, between the title and the scroll area,
                // so it does not scroll with the grid.
                pnlTopBanner.Controls.Add(panel_A107041T);
                // The container is 4 pixels taller and 2 wider than its panel.
                // dpGridForm_SizeChanged later subtracts this height when it sizes the scroll
                // area.
                pnlTopBanner.Height = panel_A107041T.Height + 4;
                pnlTopBanner.Width = panel_A107041T.Width + 2;

                //after ini gridview width is defined, gridview can be located
                loadFormItemsDT35();

                // With a fixed panel above the scroll area, the grid keeps its own column headers.
                this.dgvFormFillin.ColumnHeadersVisible = true;
            }
            //after A105040, pnlTopBanner height = 0, from pnlDataGridView down to the table bottom
            else if ((catIndex + 1 == 5) && (formIndex + 1 == 5))
            {
                //ini dgv
                foreach (Control pnlTopBannerCollection in pnlBottomBanner.Controls)
                {
                    pnlBottomBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlBottomBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlGridViewBanner.Controls)
                {
                    pnlGridViewBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlGridViewBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlTopBanner.Controls)
                {
                    pnlTopBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlTopBanner.Height = 0;

                // Here the panel goes into pnlGridViewBanner, which pnlDataGridView_SizeChanged
                // places at the top of the scroll area just above the grid, so it scrolls sideways
                // together with the grid.
                pnlGridViewBanner.Controls.Add(panel_A105040T);
                pnlGridViewBanner.Height = panel_A105040T.Height + 4;
                pnlGridViewBanner.Width = panel_A105040T.Width + 2;
                //after ini gridview width is defined, gridview can be located
                loadFormItemsDT15();

                // The banner panel stands in the header row's place, so the grid's own headers are
                // hidden. The branches that use pnlGridViewBanner below do the same.
                this.dgvFormFillin.ColumnHeadersVisible = false;
            }
            else if ((catIndex + 1 == 5) && (formIndex + 1 == 8))
            {
                //ini dgv
                foreach (Control pnlTopBannerCollection in pnlBottomBanner.Controls)
                {
                    pnlBottomBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlBottomBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlGridViewBanner.Controls)
                {
                    pnlGridViewBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlGridViewBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlTopBanner.Controls)
                {
                    pnlTopBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlTopBanner.Height = 0;

                pnlGridViewBanner.Controls.Add(panel_A105070T);
                pnlGridViewBanner.Height = panel_A105070T.Height + 4;
                pnlGridViewBanner.Width = panel_A105070T.Width + 2;
                loadFormItemsDT18();
                this.dgvFormFillin.ColumnHeadersVisible = false;
            }
            else if ((catIndex + 1 == 5) && (formIndex + 1 == 9))
            {
                //ini dgv
                foreach (Control pnlTopBannerCollection in pnlBottomBanner.Controls)
                {
                    pnlBottomBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlBottomBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlGridViewBanner.Controls)
                {
                    pnlGridViewBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlGridViewBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlTopBanner.Controls)
                {
                    pnlTopBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlTopBanner.Height = 0;

                pnlGridViewBanner.Controls.Add(panel_A105080T);
                pnlGridViewBanner.Height = panel_A105080T.Height + 4;
                pnlGridViewBanner.Width = panel_A105080T.Width + 2;
                loadFormItemsDT19();
                this.dgvFormFillin.ColumnHeadersVisible = false;
            }
            else if ((catIndex + 1 == 5) && (formIndex + 1 == 10))
            {
                //ini dgv
                foreach (Control pnlTopBannerCollection in pnlBottomBanner.Controls)
                {
                    pnlBottomBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlBottomBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlGridViewBanner.Controls)
                {
                    pnlGridViewBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlGridViewBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlTopBanner.Controls)
                {
                    pnlTopBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlTopBanner.Height = 0;

                pnlGridViewBanner.Controls.Add(panel_A105081T);
                pnlGridViewBanner.Height = panel_A105081T.Height + 4;
                pnlGridViewBanner.Width = panel_A105081T.Width + 2;
                loadFormItemsDT20();
                this.dgvFormFillin.ColumnHeadersVisible = false;
            }
            else if ((catIndex + 1 == 5) && (formIndex + 1 == 13))
            {
                //ini dgv
                foreach (Control pnlTopBannerCollection in pnlBottomBanner.Controls)
                {
                    pnlBottomBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlBottomBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlGridViewBanner.Controls)
                {
                    pnlGridViewBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlGridViewBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlTopBanner.Controls)
                {
                    pnlTopBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlTopBanner.Height = 0;

                pnlGridViewBanner.Controls.Add(panel_A105100T);
                pnlGridViewBanner.Height = panel_A105100T.Height + 4;
                pnlGridViewBanner.Width = panel_A105100T.Width + 2;
                loadFormItemsDT23();
                this.dgvFormFillin.ColumnHeadersVisible = false;
            }

            else if ((catIndex + 1 == 6) && (formIndex + 1 == 1))
            {
                //ini dgv
                foreach (Control pnlTopBannerCollection in pnlBottomBanner.Controls)
                {
                    pnlBottomBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlBottomBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlGridViewBanner.Controls)
                {
                    pnlGridViewBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlGridViewBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlTopBanner.Controls)
                {
                    pnlTopBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlTopBanner.Height = 0;

                pnlGridViewBanner.Controls.Add(panel_A106000T);
                pnlGridViewBanner.Height = panel_A106000T.Height + 4;
                pnlGridViewBanner.Width = panel_A106000T.Width + 2;
                loadFormItemsDT26();
                this.dgvFormFillin.ColumnHeadersVisible = false;
            }
            else if ((catIndex + 1 == 7) && (formIndex + 1 == 2))
            {
                //ini dgv
                foreach (Control pnlTopBannerCollection in pnlBottomBanner.Controls)
                {
                    pnlBottomBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlBottomBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlGridViewBanner.Controls)
                {
                    pnlGridViewBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlGridViewBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlTopBanner.Controls)
                {
                    pnlTopBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlTopBanner.Height = 0;

                pnlGridViewBanner.Controls.Add(panel_A107011T);
                pnlGridViewBanner.Height = panel_A107011T.Height + 4;
                pnlGridViewBanner.Width = panel_A107011T.Width + 2;
                loadFormItemsDT28();
                this.dgvFormFillin.ColumnHeadersVisible = false;
            }
                //Form36 for pnlTopBanner
            else if ((catIndex + 1 == 7) && (formIndex + 1 == 10))
            {
                //ini dgv
                foreach (Control pnlTopBannerCollection in pnlBottomBanner.Controls)
                {
                    pnlBottomBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlBottomBanner.Height = 0;
                
                foreach (Control pnlTopBannerCollection in pnlGridViewBanner.Controls)
                {
                    pnlGridViewBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlGridViewBanner.Height = 0;

                // The top banner is explicitly enabled and made visible for this form before its
                // panel is added. The other branches leave these properties as they are.
                pnlTopBanner.Enabled = true;

                foreach (Control pnlTopBannerCollection in pnlTopBanner.Controls)
                {
                    pnlTopBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlTopBanner.Height = 0;
                pnlTopBanner.Controls.Add(panel_A107042T);
                pnlTopBanner.Height = panel_A107042T.Height + 4;
                pnlTopBanner.Width = panel_A107042T.Width + 2;
                pnlTopBanner.Visible = true;
                
                //after ini gridview width is defined, gridview can be located
                loadFormItemsDT36();
                // As with the top-banner form above, the grid keeps its headers.
                this.dgvFormFillin.ColumnHeadersVisible = true;

            }
                //Form37 for pnlBottomBanner
            else if ((catIndex + 1 == 7) && (formIndex + 1 == 11))
            {
                foreach (Control pnlTopBannerCollection in pnlTopBanner.Controls)
                {
                    pnlTopBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlTopBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlGridViewBanner.Controls)
                {
                    pnlGridViewBanner.Controls.Remove(pnlTopBannerCollection);
                }
                // This form uses two panels: one above the grid inside the scroll area, and one in
                // the bottom banner, which dpGridForm_SizeChanged places under the scroll area.
                pnlGridViewBanner.Controls.Add(panel_A107050BA);
                pnlGridViewBanner.Height = panel_A107050BA.Height + 4;
                pnlGridViewBanner.Width = panel_A107050BA.Width + 2;

                foreach (Control pnlTopBannerCollection in pnlBottomBanner.Controls)
                {
                    pnlBottomBanner.Controls.Remove(pnlTopBannerCollection);
                }

                pnlBottomBanner.Controls.Add(panel_A107050B);
                pnlBottomBanner.Height = panel_A107050B.Height + 4;
                pnlBottomBanner.Width = panel_A107050B.Width + 2;

                // loadFormItemsDT37 leaves the header row out of the grid height, matching the
                // hidden headers set next.
                loadFormItemsDT37();
                this.dgvFormFillin.ColumnHeadersVisible = false;
            }

            else if ((catIndex + 1 == 7) && (formIndex + 1 == 12))
            {
                foreach (Control pnlTopBannerCollection in pnlTopBanner.Controls)
                {
                    pnlTopBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlTopBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlGridViewBanner.Controls)
                {
                    pnlGridViewBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlGridViewBanner.Controls.Add(panel_A107015T);
                pnlGridViewBanner.Height = panel_A107015T.Height + 4;
                pnlGridViewBanner.Width = panel_A107015T.Width + 2;


                foreach (Control pnlTopBannerCollection in pnlBottomBanner.Controls)
                {
                    pnlBottomBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlBottomBanner.Height = 0;
                
                //display grid
            try
            {
                // The grid is first bound to an empty table. Assigning the same table that is
                // already bound would be ignored, so this forces the columns to be rebuilt from
                // the form's table.
                DataTable dgvDT=new DataTable();
                dgvFormFillin.DataSource = dgvDT;
                dgvFormFillin.DataSource = formDM.etiFormCat[catIndex].etiForms[formIndex].userDataEntryGridViewDT;

                // Column 0 is centred and column 1 left-aligned; every other column takes the grid
                // default, right-aligned. A table with fewer than two columns throws here, and the
                // catch below logs it.
                dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvFormFillin.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvFormFillin.ColumnHeadersVisible = true;
                dgvFormFillin.AutoResizeColumnHeadersHeight();

                // Column widths come from the static width table, one row per form, with element 0
                // of a row skipped. For example, formID 20 takes row 19, and column 0 gets
                // dgvColumnWidth[19][1]. Form 51 is the exception and reads row 51 itself.
                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    //A105081T
                    if (formDM.etiFormCat[catIndex].etiForms[formIndex].formID == 51) {
                          dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[catIndex].etiForms[formIndex].formID][i+1];
                        }else
                          dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[catIndex].etiForms[formIndex].formID - 1][i + 1];
                    
                }
                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    // Headers show the DataTable column captions. Sorting is disabled so rows stay
                    // in the form's line order, which the gridViewRow positions of the entries
                    // depend on.
                    dgvFormFillin.Columns[i].HeaderText = formDM.etiFormCat[catIndex].etiForms[formIndex].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:loadFormItemsDTByFormIndex:" + err.ToString());
            }
                //back to UC size
                int cellWidth = 25;
                // The width starts at 25, the row header width set in the designer, adds every
                // column, then 2 more. For example, columns of 50, 300 and 120 give 495 + 2 = 497.
                // The height uses 30 per row (the row template height) plus the header row plus 3.
                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    cellWidth += dgvFormFillin.Columns[i].Width;
                }
                dgvFormFillin.Width = cellWidth + 2;
                dgvFormFillin.Height = dgvFormFillin.Rows.Count * 30 + dgvFormFillin.ColumnHeadersHeight + 3;

            }
            else if ((catIndex + 1 == 8) && (formIndex + 1 == 1))
            {
                //ini dgv
                foreach (Control pnlTopBannerCollection in pnlBottomBanner.Controls)
                {
                    pnlBottomBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlBottomBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlGridViewBanner.Controls)
                {
                    pnlGridViewBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlGridViewBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlTopBanner.Controls)
                {
                    pnlTopBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlTopBanner.Height = 0;

                pnlGridViewBanner.Controls.Add(panel_A108000T);
                pnlGridViewBanner.Height = panel_A108000T.Height + 4;
                pnlGridViewBanner.Width = panel_A108000T.Width + 2;
                loadFormItemsDT38();
                this.dgvFormFillin.ColumnHeadersVisible = false;
                }
            else if ((catIndex + 1 == 8) && (formIndex + 1 == 2))
            {
                //ini dgv
                foreach (Control pnlTopBannerCollection in pnlBottomBanner.Controls)
                {
                    pnlBottomBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlBottomBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlGridViewBanner.Controls)
                {
                    pnlGridViewBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlGridViewBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlTopBanner.Controls)
                {
                    pnlTopBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlTopBanner.Height = 0;

                pnlGridViewBanner.Controls.Add(panel_A108010T);
                pnlGridViewBanner.Height = panel_A108010T.Height + 4;
                pnlGridViewBanner.Width = panel_A108010T.Width + 2;
                loadFormItemsDT39();
                this.dgvFormFillin.ColumnHeadersVisible = false;
}

            else if ((catIndex + 1 == 8) && (formIndex + 1 == 3))
            {
                //ini dgv
                foreach (Control pnlTopBannerCollection in pnlBottomBanner.Controls)
                {
                    pnlBottomBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlBottomBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlGridViewBanner.Controls)
                {
                    pnlGridViewBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlGridViewBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlTopBanner.Controls)
                {
                    pnlTopBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlTopBanner.Height = 0;

                pnlGridViewBanner.Controls.Add(panel_A108020T);
                pnlGridViewBanner.Height = panel_A108020T.Height + 4;
                pnlGridViewBanner.Width = panel_A108020T.Width + 2;
                loadFormItemsDT40();
                this.dgvFormFillin.ColumnHeadersVisible = false;
            }

            else if ((catIndex + 1 == 8) && (formIndex + 1 == 4))
            {
                //ini dgv
                foreach (Control pnlTopBannerCollection in pnlBottomBanner.Controls)
                {
                    pnlBottomBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlBottomBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlGridViewBanner.Controls)
                {
                    pnlGridViewBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlGridViewBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlTopBanner.Controls)
                {
                    pnlTopBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlTopBanner.Height = 0;

                pnlGridViewBanner.Controls.Add(panel_A108030T);
                pnlGridViewBanner.Height = panel_A108030T.Height + 4;
                pnlGridViewBanner.Width = panel_A108030T.Width + 2;
                loadFormItemsDT41();
                this.dgvFormFillin.ColumnHeadersVisible = false;
            }

            else if ((catIndex + 1 == 9) && (formIndex + 1 == 2))
            {
                // Above the grid in its scrolled area, so that the column captions follow the grid
                // sideways, as A105080's do.
                foreach (Control pnlTopBannerCollection in pnlGridViewBanner.Controls)
                {
                    pnlGridViewBanner.Controls.Remove(pnlTopBannerCollection);
                }
                // This panel sits in pnlGridViewBanner like the other caption panels; the grid
                // below it keeps its headers hidden.
                pnlGridViewBanner.Controls.Add(panel_A109010);
                pnlGridViewBanner.Height = panel_A109010.Height + 4;
                pnlGridViewBanner.Width = panel_A109010.Width + 2;


                foreach (Control pnlTopBannerCollection in pnlTopBanner.Controls)
                {
                    pnlTopBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlTopBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlBottomBanner.Controls)
                {
                    pnlBottomBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlBottomBanner.Height = 0;



                //after ini gridview width is defined, gridview can be located
                loadFormItemsDT43();

                this.dgvFormFillin.ColumnHeadersVisible = false;
            }


            else
            {
                // Forms without a special layout get the plain grid. Binding, alignment, widths
                // and captions follow the same steps as the 0-based (6,11) branch above, but with
                // every banner emptied.
                try
            {
                //ini dgv
                foreach (Control pnlTopBannerCollection in pnlBottomBanner.Controls)
                {
                    pnlBottomBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlBottomBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlGridViewBanner.Controls)
                {
                    pnlGridViewBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlGridViewBanner.Height = 0;

                foreach (Control pnlTopBannerCollection in pnlTopBanner.Controls)
                {
                    pnlTopBanner.Controls.Remove(pnlTopBannerCollection);
                }
                pnlTopBanner.Height = 0;


                // Rebinding through an empty table forces the columns to be regenerated, even when
                // the same form is opened twice in a row.
                DataTable dgvDT=new DataTable();
                dgvFormFillin.DataSource = dgvDT;
                dgvFormFillin.DataSource = formDM.etiFormCat[catIndex].etiForms[formIndex].userDataEntryGridViewDT;

                dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvFormFillin.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvFormFillin.ColumnHeadersVisible = true;
                dgvFormFillin.AutoResizeColumnHeadersHeight();

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    //A105081T
                    if (formDM.etiFormCat[catIndex].etiForms[formIndex].formID == 51) {
                          dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[catIndex].etiForms[formIndex].formID][i+1];
                        }else
                          dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[catIndex].etiForms[formIndex].formID - 1][i + 1];
                    
                }
                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvFormFillin.Columns[i].HeaderText = formDM.etiFormCat[catIndex].etiForms[formIndex].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:loadFormItemsDTByFormIndex:" + err.ToString());
            }
                //back to UC size
                int cellWidth = 25;
                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    cellWidth += dgvFormFillin.Columns[i].Width;
                }
                dgvFormFillin.Width = cellWidth + 2;
                // The size is computed from whatever columns and rows are bound, so if binding
                // failed above, the grid keeps the previous form's columns and is sized from
                // those.
                dgvFormFillin.Height = dgvFormFillin.Rows.Count * 30 + dgvFormFillin.ColumnHeadersHeight + 3;
            }

        }
        /// <summary>
        /// Sub1: yearly data entry setting for every form
        /// </summary>
        /// <param name="catIndex"></param>
        /// <param name="formIndex"></param>
        private void formatItemsDTByFormIndex(int catIndex, int formIndex)
        {
            // One try covers all three passes, so a bad row or column in any entry stops the
            // remaining formatting for this form; outside debug mode the failure is only logged.
            try
            {

#region "format formDataEntry"
                //read form data entry format
                foreach (etiForm.itemDataEntry dataItemEntry in formDM.etiFormCat[catIndex].etiForms[formIndex].descEntryList)
                {
                    // Description entries put fixed text into cells at 1-based positions. Column
                    // 2, the description column, is left-aligned; other text cells are centred.
                    // All of them become read-only.
                    dgvFormFillin.Rows[dataItemEntry.gridViewRow - 1].Cells[dataItemEntry.gridViewCol - 1].Value = dataItemEntry.valueStr;
                    //填报说明栏居左对齐
                    if (dataItemEntry.gridViewCol == 2)  
                    {
                        dgvFormFillin.Rows[dataItemEntry.gridViewRow - 1].Cells[dataItemEntry.gridViewCol - 1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                    else
                    {
                        dgvFormFillin.Rows[dataItemEntry.gridViewRow - 1].Cells[dataItemEntry.gridViewCol - 1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }

                    dgvFormFillin.Rows[dataItemEntry.gridViewRow - 1].Cells[dataItemEntry.gridViewCol - 1].ReadOnly = true;
                }

                // Each row of sFormItemList starts with a form ID and lists item IDs that open a
                // detail dialog. For the current form, matching cells turn blue, underlined and
                // pale blue. These are the same cells dgvFormFillin_CellContentDoubleClick reacts
                // to.
                for (int i = 0; i < etiDataModel.sFormItemList.Count(); i++)
                {
                    if (etiDataModel.sFormItemList[i][0] == formDM.etiFormCat[catIndex].etiForms[formIndex].formID )
                    {
                        foreach (etiForm.itemDataEntry dataItemEntry in formDM.etiFormCat[catIndex].etiForms[formIndex].dataEntryList)
                        {
                            if (etiDataModel.sFormItemList[i].Contains(dataItemEntry.itemID))
                            {
                                //蓝色的，带底纹，下划线
                                dgvFormFillin.Rows[dataItemEntry.gridViewRow - 1].Cells[dataItemEntry.gridViewCol - 1].Style.ForeColor = System.Drawing.SystemColors.Highlight;
                                dgvFormFillin.Rows[dataItemEntry.gridViewRow - 1].Cells[dataItemEntry.gridViewCol - 1].Style.Font = new Font("SimSun", 9, FontStyle.Underline);
                                dgvFormFillin.Rows[dataItemEntry.gridViewRow - 1].Cells[dataItemEntry.gridViewCol - 1].Style.BackColor = Color.FromArgb(228, 239, 255);
                            }

                        }
                    }                    
                }

                foreach (etiForm.itemDataEntry dataItemEntry in formDM.etiFormCat[catIndex].etiForms[formIndex].dataEntryList)
                {
                    // Some entries of four forms are skipped (0-based): (6,10) rows above 12,
                    // (8,1) rows below 9, (6,8) rows below 9, (6,9) rows below 10. Their cells
                    // keep the colours set by the dedicated loaders, such as the PaleTurquoise
                    // equation cells.
                    if (catIndex == 6 && formIndex == 10 && dataItemEntry.excelRow > 12 || catIndex == 8 && formIndex == 1 && dataItemEntry.excelRow < 9 || catIndex == 6 && formIndex == 8 && dataItemEntry.excelRow < 9 || catIndex == 6 && formIndex == 9 && dataItemEntry.excelRow < 10 )
                    {
                        ;
                    }
                    else
                    {


                    //黄色,格式化绿色
                    if (dataItemEntry.retrieveType == 2) //retrieveType 数据自动获取 ,现在用了这个参数设置格式
                    {
                        // Entries with retrieveType 2 get a green background and a bold font.
                        dgvFormFillin.Rows[dataItemEntry.gridViewRow - 1].Cells[dataItemEntry.gridViewCol - 1].Style.BackColor = System.Drawing.Color.FromArgb(234, 255, 228);
                        dgvFormFillin.Rows[dataItemEntry.gridViewRow - 1].Cells[dataItemEntry.gridViewCol - 1].Style.Font = new Font("SimSun", 9, FontStyle.Bold);
                    }
                    //不可编辑灰色
                    if (dataItemEntry.typeEquation)
                    {
                        // Equation entries are computed, so they turn lavender and read-only. This
                        // runs after the green step, so an entry that is both ends up lavender but
                        // keeps the bold font.
                        dgvFormFillin.Rows[dataItemEntry.gridViewRow - 1].Cells[dataItemEntry.gridViewCol - 1].Style.BackColor = Color.FromArgb(228, 228, 255);
                        dgvFormFillin.Rows[dataItemEntry.gridViewRow - 1].Cells[dataItemEntry.gridViewCol - 1].ReadOnly = true;
                    }
                        
                    }
                    
              }
#endregion

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:formatItemsDTByFormIndex:" + err.ToString());
            }

        }
        /// <summary>
        /// Sub1: yearly data load for every form item 
        /// Sub2: select next form 
        /// </summary>
        /// <param name="catIndex"></param>
        /// <param name="formIndex"></param>
        private void loadUserDataByFrmIndex(int catIndex, int formIndex)
        {
            // Writes the model's values into the screen. Forms with their own panels are handed to
            // that panel's loadUserData, with this control passed in; all other forms go through
            // loadGridViewDataByFrmIndex. One try covers the whole loop, so an exception skips the
            // remaining entries.
            try
            {
                //yearly userData to dgv
                foreach (etiForm.itemDataEntry dataItemEntry in formDM.etiFormCat[catIndex].etiForms[formIndex].dataEntryList)
                {
                    //load data through excelRow
                    if ((catIndex + 1 == 7) && (formIndex + 1 == 9))
                    {
                        // The form test repeats for every entry, but it depends only on the form,
                        // so all entries of one form take the same route.
                        panel_A107041T.loadUserData(this, dataItemEntry);
                    }
                    else if((catIndex + 1 == 7) && (formIndex + 1 == 10))
                    {
                        panel_A107042T.loadUserData(this, dataItemEntry);
                    }
                    else if ((catIndex + 1 == 7) && (formIndex + 1 == 11))
                    {
                        //load grid value by excelRow
                        panel_A107050B.loadUserData(this, dataItemEntry);

                    }
                    else if ((catIndex + 1 == 7) && (formIndex + 1 == 12))
                    {
                        //load grid value by excelRow
                        panel_A107015T.loadUserData(this, dataItemEntry);

                    }
                    else if ((catIndex + 1 == 9) && (formIndex + 1 == 2))
                    {
                        panel_A109010.loadUserData(this, dataItemEntry);
                    }
                    else if ((catIndex + 1 == 5) && (formIndex + 1 == 10))
                    {
                        //load grid value by excelRow
                        panel_A105081T.loadUserData(this, dataItemEntry);

                    }
                    else
                    {
                        loadGridViewDataByFrmIndex(catIndex, formIndex, dataItemEntry);
                    }

                }

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:loadUserDataByFrmIndex:" + err.ToString());
            }

        }

        public void loadGridViewDataByFrmIndex(int catIndex, int formIndex, etiForm.itemDataEntry dataItem)
        {
            try
            {
                // Entries with a row below 1 have no grid cell and are skipped. The column is not
                // checked, so an out-of-range column throws and is logged below.
                if (dataItem.gridViewRow < 1) return;
                // The string value is written first and then replaced per data type, so any type
                // not handled in the switch still shows its string.
                dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Value = (string)dataItem.valueStr;
                switch (dataItem.dataType)
                {
                    case (etiForm.itemDataTypeEnum.valueReal):
                        // Amounts use two decimals with group separators, for example 1234.5
                        // becomes "1,234.50"; the separators follow the current culture.
                        dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Value = dataItem.valueReal.ToString("N2");
                        break;
                    case (etiForm.itemDataTypeEnum.valuePercent):
                        // Percentages are stored as fractions: 0.25 is shown as "25.00%".
                        // dataEntryUpdate reverses this by dropping the last character and
                        // dividing by 100.
                        dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Value = (dataItem.valueReal * 100).ToString("N2") + "%";
                        break;
                    case (etiForm.itemDataTypeEnum.valueStr):
                        dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Value = Convert.ToString(dataItem.valueStr);
                        break;
                    case (etiForm.itemDataTypeEnum.valueBool):
                        dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Value = Convert.ToString(dataItem.valueBool);
                        break;
                }

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:loadGridViewDataByFrmIndex:"+err.ToString());
            }

        }

        /// <summary>
        /// Sets the right-hand guide text. The panels receive this control in their load and update
        /// calls.
        /// </summary>
        public void setItemGuide(string itemGuide)
        {
            lblItemGuide.Text = itemGuide;
        }

        public void setFormInstruction(string formInstruction)
        {
            lblFormInstruction.Text = formInstruction;
        }

        /// <summary>
        /// TAB selected -> click to change panelItemGuid & panelFormInstruction
        /// if item needs additional panel, click to show
        /// </summary>
        private void dgvFormFillin_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // Both guide labels are cleared first, so a cell without an entry leaves them empty.
            lblItemGuide.Text = "";
            lblFormInstruction.Text = "";

            // Entries are matched by their 1-based grid position against the clicked 0-based cell,
            // so row 0, column 1 finds the entry with gridViewRow 1 and gridViewCol 2.
            IEnumerable<etiForm.itemDataEntry> dataEntryListByPos = from c in formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].dataEntryList
                                                                    where c.gridViewRow == e.RowIndex + 1 && c.gridViewCol == e.ColumnIndex + 1
                                                                    select c;
            // When several entries share a position, the first supplies the hints.
            if (dataEntryListByPos.Count() > 0)
            {
                lblItemGuide.Text = dataEntryListByPos.First().itemGuide;
                lblFormInstruction.Text = dataEntryListByPos.First().formInstruction;
            }

            // For form 16, column 1 of rows 0, 2, 4 and 6 opens supplementary forms 44 to 47. For
            // example, row 2 loads form 45, and on Yes items 5318 and 5322 are copied into form
            // 16's items 884 and 887. These are the cells dgvFormFillin_VisibleChanged underlines.
            if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID == 16
                && e.RowIndex == 0 && e.ColumnIndex == 1)
            {
                frmSup1.loadFormItemsDTbyFormIdx(44);
                if (frmSup1.ShowDialog() == DialogResult.Yes)
                {
                    copySFormDataEntryByItemID(5306, 872, 44, 16);
                    copySFormDataEntryByItemID(5310, 875, 44, 16);
                }
            }
            else if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID == 16
                && e.RowIndex == 2 && e.ColumnIndex == 1)
            {
                frmSup1.loadFormItemsDTbyFormIdx(45);
                if (frmSup1.ShowDialog() == DialogResult.Yes)
                {
                    copySFormDataEntryByItemID(5318, 884, 45, 16);
                    copySFormDataEntryByItemID(5322, 887, 45, 16);
                }
            }
            else if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID == 16
                && e.RowIndex == 4 && e.ColumnIndex == 1)
            {
                frmSup1.loadFormItemsDTbyFormIdx(46);
                if (frmSup1.ShowDialog() == DialogResult.Yes)
                {
                    copySFormDataEntryByItemID(5330, 896, 46, 16);
                    copySFormDataEntryByItemID(5334, 899, 46, 16);
                }
            }
            else if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID == 16
                && e.RowIndex == 6 && e.ColumnIndex == 1)
            {
                frmSup1.loadFormItemsDTbyFormIdx(47);
                if (frmSup1.ShowDialog() == DialogResult.Yes)
                {
                    copySFormDataEntryByItemID(5342, 908, 47, 16);
                    copySFormDataEntryByItemID(5346, 911, 47, 16);
                }
            }

            else if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID == 34
                && (e.RowIndex == 1 && e.ColumnIndex == 1 || e.RowIndex == 0 && e.ColumnIndex == 1))
            {
                // For form 34, column 1 of rows 0 and 1 opens the small-enterprise dialog. On Yes,
                // the model's items 5956 and 5957 go into column 2 of those rows as decimals, not
                // as formatted text.
                if (frmMiniCorp.ShowDialog() == DialogResult.Yes)
                {
                    dgvFormFillin.Rows[0].Cells[2].Value = (decimal)formDM.getItemDataEntryByItemID(5956).valueReal;
                    dgvFormFillin.Rows[1].Cells[2].Value = (decimal)formDM.getItemDataEntryByItemID(5957).valueReal;
                }
            }
            else if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID == 4
                && (e.RowIndex == 36 || e.RowIndex == 37) && e.ColumnIndex == 1)
            {
                // A100000 lines 37 and 38 open the settlement tables 50 (汇算退税) and 49 (汇算补缴);
                // the dialog saves its entries itself, and on Yes the table's total (items 6374 and
                // 6304) goes into the line's cell, as the wage tables' results do.
                frmSup2.loadFormItemsDTbyFormIdx(e.RowIndex == 36 ? 50 : 49);
                if (frmSup2.ShowDialog() == DialogResult.Yes)
                {
                    // Item 37 or 38 is the line's own entry. Its stored grid position, not the
                    // clicked cell, decides where the table total is written.
                    etiForm.itemDataEntry dataItem = formDM.getItemDataEntryByItemID(e.RowIndex == 36 ? 37 : 38);
                    dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Value = formDM.getItemDataEntryByItemID(e.RowIndex == 36 ? 6374 : 6304).valueReal.ToString("N2");
                }
            }

        }

        /// <summary>
        /// Copies a saved value from a supplementary form into a cell of the open grid. Only the
        /// cell changes; the model entry picks it up when dataEntryUpdate next reads the grid,
        /// during a calculation or a save.
        /// </summary>
        private void copySFormDataEntryByItemID(int oriID, int destID, int oriFormID, int destFormID)
        {
            // Supplementary forms live in category index 9, at position form ID minus 44. For
            // example, form 44 is etiForms[0]. An item ID that is not found gives -1, and the list
            // access below then throws.
            int oriTarget = this.formDM.etiFormCat[9].etiForms[oriFormID - 43 - 1].dataEntryList.FindIndex(x => x.itemID == oriID);
            // The destination is category index 4, at position form ID minus 11, so form 16 is
            // etiForms[5].
            int destTarget = this.formDM.etiFormCat[4].etiForms[destFormID - 10 - 1].dataEntryList.FindIndex(x => x.itemID == destID);
            etiForm.itemDataEntry dataItem = this.formDM.etiFormCat[4].etiForms[destFormID - 10 - 1].dataEntryList[destTarget];
            // The copied value is written as two-decimal text, the same format
            // loadGridViewDataByFrmIndex uses for amounts.
            dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Value = formDM.etiFormCat[9].etiForms[oriFormID - 43 - 1].dataEntryList[oriTarget].valueReal.ToString("N2");
        }

        /// <summary>
        /// Event: dgv数据单元修改后保存
        /// </summary>
        private void dgvFormFillin_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

            // A form index outside the current category's list means no form is open; the edit is
            // then accepted without checks. The non-short-circuit | still evaluates both sides.
            if ((this.frmIdxSelected < 1) | (this.frmIdxSelected > this.formDM.etiFormCat[this.frmCatSelected - 1].etiForms.Count())) return;

            // Text equal to the cell's current value needs no checks.
            if (this.dgvFormFillin.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == e.FormattedValue.ToString()) return;
            // Empty input is accepted as it is. CellValidated later turns a blank amount into
            // "0.00" and a blank percentage into "0.00%".
            if ( (e.FormattedValue == DBNull.Value) | e.FormattedValue.ToString() == "")
            {
                return; //different types might not have value
            }
            else
            {
                // The edited cell is matched to its entry by 1-based position. With no entry, the
                // index is -1 and the input passes without any check.
                int targetIndex = this.formDM.etiFormCat[this.frmCatSelected - 1].etiForms[this.frmIdxSelected - 1].dataEntryList.FindIndex( x => x.gridViewRow == e.RowIndex + 1 && x.gridViewCol == e.ColumnIndex + 1);
                string tempString = "";
                decimal tempReal;
                tempReal = 0;

                dgvFormFillin.Rows[e.RowIndex].ErrorText = "";
                // The row's error text was cleared just above, so it only shows again when a check
                // below fails.
                if (targetIndex >= 0)
                {
                    switch (this.formDM.etiFormCat[this.frmCatSelected - 1].etiForms[this.frmIdxSelected - 1].dataEntryList[targetIndex].dataType)
                        {
                            case (etiForm.itemDataTypeEnum.valueReal):
                                {
                                    // For form26,15,37-第一列要输入日期型数字
                                    if (this.formDM.etiFormCat[this.frmCatSelected - 1].etiForms[this.frmIdxSelected - 1].formID == 26 || this.formDM.etiFormCat[this.frmCatSelected - 1].etiForms[this.frmIdxSelected - 1].formID == 15)
                                    {
                                        // For forms 26 and 15, the cell in row 5, column 2 must
                                        // hold a date-like value (a year). A failure cancels the
                                        // edit, marks the row, warns, and restores the old text;
                                        // break then leaves the whole switch.
                                        if (e.ColumnIndex == 2 && e.RowIndex == 5)
                                        {
                                            if (ValdaTor.DALs.Common.IsDate(e.FormattedValue.ToString()) == false)
                                            {
                                                e.Cancel = true;
                                                dgvFormFillin.Rows[e.RowIndex].ErrorText = "请重新输入!";
                                                DevExpress.XtraEditors.XtraMessageBox.Show("请输入正确的年份!", "输入格式有误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                this.dgvFormFillin.CancelEdit();
                                                break;
                                            }
                                        }
                                    }
                                        // For form 37, column 2 of rows 0 to 5 must hold a
                                        // date-like year.
                                        if (this.formDM.etiFormCat[this.frmCatSelected - 1].etiForms[this.frmIdxSelected - 1].formID == 37)                                        {
                                             if(e.ColumnIndex == 2 && !(e.RowIndex > 5))
                                                {
                                                    if (ValdaTor.DALs.Common.IsDate(e.FormattedValue.ToString()) == false)
                                                    {
                                                        e.Cancel = true;
                                                        dgvFormFillin.Rows[e.RowIndex].ErrorText = "请重新输入!";
                                                        DevExpress.XtraEditors.XtraMessageBox.Show("请输入正确的年份!", "输入格式有误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                        this.dgvFormFillin.CancelEdit();
                                                        break;
                                                    }
                                                }
                                           }
                                    

                                        // Any other amount must parse as a decimal in the current
                                        // culture; "1,234.5" passes and "abc" is refused.
                                        if (!Decimal.TryParse(e.FormattedValue.ToString(), out tempReal))
                                        {
                                            e.Cancel = true;
                                            dgvFormFillin.Rows[e.RowIndex].ErrorText = "请重新输入!";
                                            DevExpress.XtraEditors.XtraMessageBox.Show("请输入数字!", "输入格式有误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            this.dgvFormFillin.CancelEdit();
                                            break;
                                        }
                                        else    //原数据发生修改才修改发生改变
                                        {
                                            // The value is compared with the model's stored
                                            // amount, not with the old cell text. Only a real
                                            // change marks the entry as updated, and the cell is
                                            // rewritten in N2 form.
                                            if (tempReal != this.formDM.etiFormCat[this.frmCatSelected - 1].etiForms[this.frmIdxSelected - 1].dataEntryList[targetIndex].valueReal)
                                            {
                                                this.formDM.etiFormCat[this.frmCatSelected - 1].etiForms[this.frmIdxSelected - 1].dataEntryList[targetIndex].updated = true;
                                                this.dgvFormFillin.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = tempReal.ToString("N2");
                                            }
                                        }

                                        break;

                                }
                            case (etiForm.itemDataTypeEnum.valuePercent):
                                {
                                    // The '%' is trimmed and the number must lie from 0 to 100.
                                    // For example, "25%" passes as 25 and "120" is refused.
                                    if (!Decimal.TryParse(e.FormattedValue.ToString().Trim('%'), out tempReal) | tempReal > 100 | tempReal < 0)
                                    {
                                        e.Cancel = true;
                                        dgvFormFillin.Rows[e.RowIndex].ErrorText = "请重新输入!";
                                        DevExpress.XtraEditors.XtraMessageBox.Show("请输入0-100之间的数字!", "输入格式有误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        this.dgvFormFillin.CancelEdit();
                                        break;
                                    }
                                    else
                                    {
                                        if (tempReal != this.formDM.etiFormCat[this.frmCatSelected - 1].etiForms[this.frmIdxSelected - 1].dataEntryList[targetIndex].valueReal)
                                        {
                                            this.formDM.etiFormCat[this.frmCatSelected - 1].etiForms[this.frmIdxSelected - 1].dataEntryList[targetIndex].updated = true;
                                            // The cell gets plain "25.00" without a sign.
                                            // CellValidated then parses it and appends the '%'.
                                            this.dgvFormFillin.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = tempReal.ToString("N2");
                                        }
                                    }

                                    break;
                                }
                            case (etiForm.itemDataTypeEnum.valueStr):
                                {
                                    tempString = Convert.ToString(this.formDM.etiFormCat[this.frmCatSelected - 1].etiForms[this.frmIdxSelected - 1].dataEntryList[targetIndex].valueStr);
                                    // Text entries are only flagged as updated here; their value
                                    // reaches the model through dataEntryUpdate.
                                    if (!((string)e.FormattedValue).Equals(tempString))
                                    {
                                        this.formDM.etiFormCat[this.frmCatSelected - 1].etiForms[this.frmIdxSelected - 1].dataEntryList[targetIndex].updated = true;
                                    }
                                    break;
                                }
                            case (etiForm.itemDataTypeEnum.valueBool):
                                {
                                    tempString = Convert.ToString(this.formDM.etiFormCat[this.frmCatSelected - 1].etiForms[this.frmIdxSelected - 1].dataEntryList[targetIndex].valueBool);
                                    break;
                                }
                        }
                }
                return;

            }
        }


        /// <summary>
        /// Keeps the list page as tall as its dock and centres it horizontally. For example, a
        /// 900-wide dock with a 700-wide page puts it at x = 100. The null check covers size events
        /// raised before Load.
        /// </summary>
        private void dpFormList_SizeChanged(object sender, EventArgs e)
        {
            if (frmFillinFrontPanelUC != null)
            {
                frmFillinFrontPanelUC.setPanelHeight(dpFormList.Height);
                if (dpFormList.Width > frmFillinFrontPanelUC.Width)
                {
                    frmFillinFrontPanelUC.Location = new Point(Convert.ToInt32((dpFormList.Width - frmFillinFrontPanelUC.Width) / 2), frmFillinFrontPanelUC.Location.Y);
                }
                else {
                    frmFillinFrontPanelUC.Location = new Point(0, frmFillinFrontPanelUC.Location.Y);
                }
                 
            }
        }

        private void dpGridForm_SizeChanged(object sender, EventArgs e)
        {
            // Layout runs only when the grid document is exactly as wide as the parent minus the
            // guide container minus 6. Other widths are ignored. A parent 904 wide with a 200-wide
            // container gives 698, the designer width of dockPanel3_Container. Mono already scales
            // the control inside InitializeComponent, before it has a parent: then nothing is done.
            if (this.Parent != null && dpGridForm.Width == this.Parent.Width - panelContainer1.Width - 6)
            {
                
                // The title is centred when the page is wider, otherwise it sticks to the left
                // edge.
                if (dpGridForm.Width > lblFormTitle.Width)
                {
                    lblFormTitle.Location = new Point(Convert.ToInt32((dpGridForm.Width - lblFormTitle.Width) / 2), lblFormTitle.Location.Y);
                }
                else
                {
                    lblFormTitle.Location = new Point(0, lblFormTitle.Location.Y);
                }
                if (dpGridForm.Width > pnlTopBanner.Width)
                {
                    // The top banner sits directly below the title, centred the same way.
                    pnlTopBanner.Location = new Point(Convert.ToInt32((dpGridForm.Width - pnlTopBanner.Width) / 2), lblFormTitle.Height);
                }
                else {
                    pnlTopBanner.Location = new Point(0, lblFormTitle.Height);
                }
                    pnlDataGridView.Width = dpGridForm.Width;
                // The scroll area gets the page height minus title, top banner, bottom banner and
                // 50 for the button row. For example, 592 - 81 - 0 - 0 - 50 = 461.
                pnlDataGridView.Height = dpGridForm.Height - lblFormTitle.Height -
                    pnlTopBanner.Height - pnlBottomBanner.Height - 50;
                // A grid shorter than the available space shrinks the area to grid plus banner
                // plus 20, so the bottom banner and buttons follow the table. For example, a 343
                // grid with no banner gives 363.
                if (pnlDataGridView.Height > this.dgvFormFillin.Height + this.pnlGridViewBanner.Height)
                {
                    pnlDataGridView.Height = this.dgvFormFillin.Height + this.pnlGridViewBanner.Height + 20;
                }
                // The scroll area spans the page width and starts below the title and top banner;
                // its content is centred by pnlDataGridView_SizeChanged.
                pnlDataGridView.Location = new Point(0, lblFormTitle.Height + pnlTopBanner.Height);

                    if (dpGridForm.Width > pnlBottomBanner.Width)
                    {
                        // The bottom banner hangs right under the scroll area, centred like the
                        // others.
                        pnlBottomBanner.Location = new Point(Convert.ToInt32((dpGridForm.Width - pnlBottomBanner.Width) / 2), pnlDataGridView.Location.Y + pnlDataGridView.Height);
                    }
                    else {
                        pnlBottomBanner.Location = new Point(0, pnlDataGridView.Location.Y + pnlDataGridView.Height);
                    }
                
                // The buttons sit 5 below the bottom banner, placed around the page centre. At
                // width 698: centre 349, the balance-table button at 449, save at 349 + 75 - 125 =
                // 299, and back at 449 - 103 - 200 = 146.
                btnDataEntryCalculate.Location = new Point(Convert.ToInt32(dpGridForm.Width / 2) + 100, pnlBottomBanner.Location.Y + pnlBottomBanner.Height + 5);
                btnDataEntryUpdate.Location = new Point(Convert.ToInt32(dpGridForm.Width / 2) + 75 - btnDataEntryCalculate.Width, pnlBottomBanner.Location.Y + pnlBottomBanner.Height + 5);
                btnBackToFormList.Location = new Point(btnDataEntryCalculate.Location.X - btnBackToFormList.Width-200, pnlBottomBanner.Location.Y + pnlBottomBanner.Height + 5);

                // The hint is placed 55 below the grid's top, using the grid's coordinates inside
                // the scroll area.
                lblA104000.Location = new Point(dgvFormFillin.Location.X, dgvFormFillin.Location.Y+55);
                }
        }

        /// <summary>
        /// Saves the open form. It first recalculates: grid into entries, entries into the
        /// calculator, and results back into the grid. It then writes the form's entries to the
        /// model, marks the form saved and persists. Afterwards it returns to the form list and
        /// lets the main form refresh its counts.
        /// </summary>
        private void btnDataEntryUpdate_Click(object sender, EventArgs e)
        {
            // The wait form is opened only if not already visible, because ShowWaitForm would
            // otherwise be called twice.
            if (!splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.ShowWaitForm();
            }
            splashScreenManager.SetWaitFormCaption("正在保存表单..");
            splashScreenManager.SetWaitFormDescription("请等待");

            try
            {

                //read dataEntry from form  
                btnDataEntryCalculate_Click(null, null);

                // The form at 1-based category 7, index 12 is only saved when its totals match.
                // DataEntryCal.A107015_D35 must be twice A107014_O26, and A107015_D37 twice
                // A107014_S26. For example, O26 = 100 requires D35 = 200.
                if (frmCatSelected == 7 && frmIdxSelected == 12)
                {
                    // Each mismatch closes the wait form first, because the warning box would
                    // otherwise sit under it.
                    if (DataEntryCal.A107015_D35 != DataEntryCal.A107014_O26 * 2){
                        if (splashScreenManager.IsSplashFormVisible)
                        {
                            splashScreenManager.CloseWaitForm();
                        }

                        System.Windows.Forms.MessageBox.Show("计入本年研发费用加计扣除额明细项目与合计数不符，请仔细核对。（税总所便函（2017）5号规定，合计数与附表六“9、当期费用化支出可加计扣除总额”相关联）", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                    if (DataEntryCal.A107015_D37 != DataEntryCal.A107014_S26 * 2){
                        if (splashScreenManager.IsSplashFormVisible)
                        {
                            splashScreenManager.CloseWaitForm();
                        }

                        System.Windows.Forms.MessageBox.Show("计入本年研发费用加计扣除额明细项目与合计数不符，请仔细核对。（税总所便函（2017）5号规定，合计数与附表六“10.1其中：准予加计扣除的摊销额”相关联）", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }

                    // Only when both checks hold are the entries written, the form marked saved
                    // and the model persisted, in that order.
                    if (DataEntryCal.A107015_D37 == DataEntryCal.A107014_S26 * 2 && DataEntryCal.A107015_D35 == DataEntryCal.A107014_O26 * 2)
                    {
                        //save dataEntry to formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].dataEntryList
                        formDM.updateUserDataEntryByFormIndex(frmCatSelected - 1, frmIdxSelected - 1);
                        formDM.setValidByFormIndex(frmCatSelected - 1, frmIdxSelected - 1, etiDataModel.formValidEnum.saved);
                        formDM.saveFormValidDataEntry();

                        if (splashScreenManager.IsSplashFormVisible)
                        {
                            splashScreenManager.CloseWaitForm();
                        }
                        DevExpress.XtraEditors.XtraMessageBox.Show("表格数据已成功保存", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tvFormCatNodeSelected(0, 0);
                        ((mainForm)this.ParentForm).numShow();
                    }
                    else
                    {
                        // On a mismatch the form is marked valid rather than saved, and its
                        // entries are not written to the model.
                        formDM.setValidByFormIndex(frmCatSelected - 1, frmIdxSelected - 1, etiDataModel.formValidEnum.valid);
                        DevExpress.XtraEditors.XtraMessageBox.Show("表格数据异常未成功保存", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tvFormCatNodeSelected(0, 0);
                        ((mainForm)this.ParentForm).numShow();
                    }

                }
                else {
                    //save dataEntry to formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].dataEntryList
                    formDM.updateUserDataEntryByFormIndex(frmCatSelected - 1, frmIdxSelected - 1);
                    formDM.setValidByFormIndex(frmCatSelected - 1, frmIdxSelected - 1, etiDataModel.formValidEnum.saved);
                    formDM.saveFormValidDataEntry();

                            if (splashScreenManager.IsSplashFormVisible)
                            {
                                splashScreenManager.CloseWaitForm();
                            }
                           DevExpress.XtraEditors.XtraMessageBox.Show("表格数据已成功保存", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            
                            // tvFormCatNodeSelected(0, 0) selects the category root and returns to
                            // the list page. The parent form must be mainForm, or the cast throws
                            // and is logged below.
                            tvFormCatNodeSelected(0, 0);
                            ((mainForm)this.ParentForm).numShow();
                }

            }
            catch (Exception err)
            {
                // A failure anywhere after the wait form opened is logged here.
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:btnDataEntryUpdate_Click:"+ err.ToString());
            }


        }

        /// <summary>
        /// No button is wired to this; the balance-table button uses the _1 handler. Save,
        /// CellValidated and dgvFormFillin_VisibleChanged call it to recalculate and then reload
        /// the grid from the model.
        /// </summary>
        private void btnDataEntryCalculate_Click(object sender, EventArgs e)
        {
            // The calculation updates model entries only; nothing on screen changes until the
            // reload below.
            dataEntryCalculateByFormlua();

            // The grid and the form's panels are refilled from the entries, so computed cells show
            // their new values.
            loadUserDataByFrmIndex(frmCatSelected - 1, frmIdxSelected - 1);
        }

        /// <summary>
        /// Update the data entries of the current form from the grid
        /// </summary>
        private void dataEntryListUpdate()
        {
            try
            {

#region "data update from formGridView"
                // Reads the screen back into the model entries of the open form. Forms 9 to 12 of
                // category 7, form 2 of category 9 and form 10 of category 5 (all 1-based) read
                // through their panels; the rest read grid cells. The same forms load through
                // their panels in loadUserDataByFrmIndex.
                foreach (etiForm.itemDataEntry dataItem in formDM.etiFormCat[this.frmCatSelected - 1].etiForms[this.frmIdxSelected - 1].dataEntryList)
                {
                    if (frmCatSelected == 7)
                    {
                        switch (frmIdxSelected)
                        {
                            case 9:
                                {
                                    panel_A107041T.dataEntryUpdate(this, dataItem);
                                    break;
                                }
                            case 10:
                                {
                                    panel_A107042T.dataEntryUpdate(this, dataItem);
                                    break;
                                }
                            case 11:
                                {
                                    panel_A107050B.dataEntryUpdate(this, dataItem);
                                    break;
                                }
                            case 12:
                                {
                                    panel_A107015T.dataEntryUpdate(this, dataItem);
                                    break;
                                }
                            default:
                                {
                                    dataEntryUpdate(dataItem);
                                    break;
                                }
                        }
                    }
                    else if ((frmCatSelected == 9) && (frmIdxSelected == 2))
                    {
                        panel_A109010.dataEntryUpdate(this, dataItem);
                    }
                    else if ((frmCatSelected == 5) && (frmIdxSelected == 10))
                    {
                        panel_A105081T.dataEntryUpdate(this, dataItem);

                    }
                    else
                    {
                        dataEntryUpdate(dataItem);
                    }
                }
#endregion
            }
            catch (Exception err)
            {
                
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:dataEntryListUpdate:" +err.ToString());
            }

        }

        /// <summary>
        /// UpdateSingleDataEntry
        /// </summary>
        /// <param name="dataItem"></param>
        public void dataEntryUpdate(etiForm.itemDataEntry dataItem)
        {
            try
            {
                // The old values are kept so the entry is flagged only when the grid actually
                // changed it.
                decimal dataValueReal = dataItem.valueReal;
                string dataValueStr = dataItem.valueStr;
                switch (dataItem.dataType)
                {
                    case (etiForm.itemDataTypeEnum.valueReal):
                        // Grid text such as "1,234.50" converts back to 1234.50 in the current
                        // culture. A blank cell, or an entry with no cell, throws; this method's
                        // own try/catch logs it per entry, so the other entries are still read.
                        dataItem.valueReal = Convert.ToDecimal(dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Value);
                        break;
                    case (etiForm.itemDataTypeEnum.valuePercent):
                        string tempValue = dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Value.ToString();
                        // The last character, the '%', is dropped and the rest is divided by 100:
                        // "25.00%" becomes 0.25.
                        dataItem.valueReal = Convert.ToDecimal(tempValue.Substring(0, tempValue.Length - 1)) / 100;
                        break;
                    case (etiForm.itemDataTypeEnum.valueStr):                       
                            dataItem.valueStr = Convert.ToString(dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Value);                        
                        break;
                    case (etiForm.itemDataTypeEnum.valueBool):
                        dataItem.valueBool = Convert.ToBoolean(dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Value);
                        break;
                }
                // Only real or string changes set the flag, so a changed bool alone does not mark
                // the entry.
                if ((dataValueReal != dataItem.valueReal) || (dataValueStr != dataItem.valueStr))
                {
                    dataItem.updated = true;
                }
            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:dataEntryUpdate:" + err.ToString());
            }
        }
        /// <summary>
        /// Subs:formDM.dataEntryCal.saveDataEntry(formDM.etiFormCat[catIdx].etiForms[formIdx].formID, dataItemEntry);
        /// BUT NOT INCLUDE OTHER SUP FORMS WITH TYPE 0
        /// </summary>
        private void dataEntryCalculateByFormlua()
        {
            //update some itemEntryDatas before sending them to formDM.dataEntryCal
            dataEntryListUpdate();
            
            //送入单位和合计项目到dataEntryCal
            for (int i = 2; i < 9; i++)
            {
                // The amounts and percentages of every form in categories 2 to 8 (0-based) go to
                // the calculator under their form ID, so formulas that refer to other forms see
                // their current values, not just the open form's.
                for (int j = 0; j < formDM.etiFormCat[i].etiForms.Count(); j++)
                {
                    if (formDM.etiFormCat[i].etiForms[j].dataEntryList.Count > 0)
                    {
                        foreach (etiForm.itemDataEntry dataItemEntry in formDM.etiFormCat[i].etiForms[j].dataEntryList)
                        {
                            // Text and bool entries are not sent to the calculator.
                            if (dataItemEntry.dataType == etiForm.itemDataTypeEnum.valueReal || dataItemEntry.dataType == etiForm.itemDataTypeEnum.valuePercent)
                            {
                                formDM.dataEntryCal.saveDataEntry(formDM.etiFormCat[i].etiForms[j].formID, dataItemEntry);
                            }

                        }
                    }
                }
            }

            try
            {
                // Form 51 is computed by the formula set of form 44 (51 - 7); every other form
                // uses its own ID.
                if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID == 51)
                {
                    formDM.dataEntryCal.calFormulaByFormID(formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID - 7);
                    
                }
                else
                {
                    formDM.dataEntryCal.calFormulaByFormID(formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID);

                }
            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:dataEntryCalculateByFormlua:" +err.ToString());
            }

            //take back calculated values to formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].dataEntryList
#region "init 特殊的每月分摊的固定资产加速折旧额 and 特殊行列的数值"

            foreach (etiForm.itemDataEntry dataItem in formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].dataEntryList)
            {
             // Computed entries of the open form take the calculator's results, except items 5101,
             // 5102 and 5103, which keep the values they have.
             if (dataItem.typeEquation && dataItem.itemID != 5101 && dataItem.itemID != 5102 && dataItem.itemID != 5103)
                {
                    switch (dataItem.dataType)
                    {
                        case (etiForm.itemDataTypeEnum.valueReal):
                        case (etiForm.itemDataTypeEnum.valuePercent):
                            
                                // Amounts and percentages are read back as decimals under the open
                                // form's ID.
                                dataItem.valueReal = formDM.dataEntryCal.readDataEntryReal(formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID, dataItem);

                          
                            break;

                        case (etiForm.itemDataTypeEnum.valueStr):

                            dataItem.valueStr = formDM.dataEntryCal.readDataEntryString(formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID, dataItem);
                            break;

                        case (etiForm.itemDataTypeEnum.valueBool):
                            break;
                    }


                    // Some computed items, if present in the open form, also switch on styles in
                    // panel_A107050B.
                    switch (dataItem.itemID)
                    {
                        case 5098:
                            panel_A107050B.set_M13_Style(true);
                            break;
                        case 5100:
                            panel_A107050B.set_N14_Style(true);
                            break;
                        case 5106:
                            panel_A107050B.set_N14_Style(true);
                            break;
                        case 5107:
                            panel_A107050B.set_N14_Style(true);
                            break;
                        case 5108:
                            panel_A107050B.set_N14_Style(true);
                            break;
                        case 5109:
                            panel_A107050B.set_N14_Style(true);
                            break;
                        case 5110:
                            panel_A107050B.set_N14_Style(true);
                            break;
                    }
                }
            }

#endregion

        }

        private void FormFillinUC_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Forces a full garbage collection each time a child control is removed from this
            // control's own collection.
            GC.Collect();

        }

        private void pnlDataGridView_SizeChanged(object sender, EventArgs e)
        {
                // When the scroll area is wider than the grid, banner and grid are centred on the
                // grid's width. For example, area 698 and grid 497 give x = 100. Otherwise both go
                // to the left edge.
                if (pnlDataGridView.Width > this.dgvFormFillin.Width)
                {
                    // The banner uses the grid's x position, not its own width, so its left edge
                    // lines up with the grid below it.
                    this.pnlGridViewBanner.Location = new Point(Convert.ToInt32((pnlDataGridView.Width - dgvFormFillin.Width) / 2), 0);
                    this.dgvFormFillin.Location = new Point(this.pnlGridViewBanner.Location.X, this.pnlGridViewBanner.Height);
                }
                else
                {
                    this.pnlGridViewBanner.Location = new Point(0, 0);
                    this.dgvFormFillin.Location = new Point(0, this.pnlGridViewBanner.Height);                
                    
                }


        }


        #region loadFormItemsDTBygivenFormIndex
        //load include form35 parameter
        public void loadFormItemsDT35()
        {
            
            // Binds and sizes 0-based form (6,8), whose panel sits in the top banner. The grid
            // shows its own headers for this form.
            int cellWidth;
            try
            {
                var dataGridView14DT= new DataTable();

                // The empty table forces column regeneration, as in loadFormItemsDTByFormIndex.
                dgvFormFillin.DataSource = dataGridView14DT;
                dgvFormFillin.DataSource = formDM.etiFormCat[6].etiForms[8].userDataEntryGridViewDT;

                dgvFormFillin.Columns[0].Width = 50;
                // Column 0 holds the line numbers and is made read-only. Its width is set again
                // from the width table in the loop below.
                dgvFormFillin.Columns[0].ReadOnly = true;
                
                dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvFormFillin.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {

                    // Widths come from the form's row of the width table, skipping element 0, as
                    // in the generic loader.
                    dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[6].etiForms[8].formID - 1][i+1];
                }

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvFormFillin.Columns[i].HeaderText = formDM.etiFormCat[6].etiForms[8].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                //格式化计算项目
                IEnumerable<etiForm.itemDataEntry> equationEntries = from e in formDM.etiFormCat[6].etiForms[8].dataEntryList
                                                                     where e.typeEquation
                                                                     select e;

                // Computed cells are tinted PaleTurquoise here. formatItemsDTByFormIndex later
                // turns computed cells lavender, but it skips this form's entries below Excel row
                // 9, so only those keep this tint.
                foreach (etiForm.itemDataEntry dataItem in equationEntries)
                {
                    dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Style.BackColor = System.Drawing.Color.PaleTurquoise;
                }

            }
            catch (Exception)
            {
                // Unlike the other loaders, a failure here is not logged outside debug mode.
                if (globalFlag.debugFlag) throw;
            }

            // Width is 25 for the row header plus every column plus 4. Height is 30 per row plus
            // the header row plus 3.
            cellWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                cellWidth += dgvFormFillin.Columns[i].Width;
            }

            this.dgvFormFillin.Width = cellWidth + 4;
            this.dgvFormFillin.Height = dgvFormFillin.Rows.Count * 30+
                dgvFormFillin.ColumnHeadersHeight + 3;

            lblFormTitle.Focus();
        }

        public void loadFormItemsDT36()
        {
            
            int dgvCellWidth;

            try
            {
                var dataGridView14DT = new DataTable();
                dgvFormFillin.DataSource = dataGridView14DT;
                // 0-based form (6,9), shown under the A107042T top banner with its own headers.
                dgvFormFillin.DataSource = formDM.etiFormCat[6].etiForms[9].userDataEntryGridViewDT;

                dgvFormFillin.Columns[0].Width = 50;

                dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvFormFillin.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {

                    dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[6].etiForms[9].formID - 1][i + 1];
                }

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvFormFillin.Columns[i].HeaderText = formDM.etiFormCat[6].etiForms[9].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                //格式化计算项目
                IEnumerable<etiForm.itemDataEntry> equationEntries = from e in formDM.etiFormCat[6].etiForms[9].dataEntryList
                                                                     where e.typeEquation
                                                                     select e;

                foreach (etiForm.itemDataEntry dataItem in equationEntries)
                {
                    dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Style.BackColor = System.Drawing.Color.PaleTurquoise;
                }

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:loadFormItemsDT36:" + err.ToString());
            }

            dgvCellWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                dgvCellWidth += dgvFormFillin.Columns[i].Width;
            }

            this.dgvFormFillin.Width = dgvCellWidth + 2;
            // The height allows 30 per row plus the header row plus 6.
            this.dgvFormFillin.Height = dgvFormFillin.Rows.Count * 30 +
                dgvFormFillin.ColumnHeadersHeight + 6;

            lblFormTitle.Focus();
        }

        public void loadFormItemsDT37()
        {
            
            int dgvCellWidth;

            try
            {
                var dataGridView14DT = new DataTable();

                dgvFormFillin.DataSource = dataGridView14DT;
                // 0-based form (6,10), between the A107050BA banner above and the A107050B banner
                // below.
                dgvFormFillin.DataSource = formDM.etiFormCat[6].etiForms[10].userDataEntryGridViewDT;

                dgvFormFillin.Columns[0].Width = 50;
                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {

                    dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[6].etiForms[10].formID - 1][i + 1];
                }
                //格式化计算项目
                IEnumerable<etiForm.itemDataEntry> equationEntries = from e in formDM.etiFormCat[6].etiForms[10].dataEntryList
                                                                     where e.typeEquation && e.excelRow < 13
                                                                     select e;

                // Only computed entries above Excel row 13 are tinted, matching the rows
                // formatItemsDTByFormIndex leaves for this form.
                foreach (etiForm.itemDataEntry dataItem in equationEntries)
                {
                    dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Style.BackColor = System.Drawing.Color.PaleTurquoise;
                }

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:loadFormItemsDT37:" + err.ToString());
            }

            dgvCellWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                dgvCellWidth += dgvFormFillin.Columns[i].Width;
            }

            this.dgvFormFillin.Width = dgvCellWidth + 3;
            // The header row is hidden for this form, so the height counts 30 per row plus 3 only.
            this.dgvFormFillin.Height = dgvFormFillin.Rows.Count * 30 +
                3;

            lblFormTitle.Focus();
        }

        /// <summary>
        /// 0-based form (4,4), whose caption panel A105040T stands above the grid inside the scroll
        /// area.
        /// </summary>
        public void loadFormItemsDT15()//cat4_form5
        {
            
            int cellWidth;
            //Form Layout
            try
            {
                var dataGridView15DT = new DataTable();

                dgvFormFillin.DataSource = dataGridView15DT;
                // The form's own table is bound after the empty one, so its columns are generated
                // fresh.
                dgvFormFillin.DataSource = formDM.etiFormCat[4].etiForms[4].userDataEntryGridViewDT;

                //Form Layout
                dgvFormFillin.Columns[0].Width = 50;
                dgvFormFillin.Columns[0].ReadOnly = true;

                dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvFormFillin.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {

                    dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[4].etiForms[4].formID - 1][i + 1];
                }

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvFormFillin.Columns[i].HeaderText = formDM.etiFormCat[4].etiForms[4].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                //格式化计算项目
                IEnumerable<etiForm.itemDataEntry> equationEntries = from e in formDM.etiFormCat[4].etiForms[4].dataEntryList
                                                                     where e.typeEquation
                                                                     select e;

                foreach (etiForm.itemDataEntry dataItem in equationEntries)
                {
                    dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Style.BackColor = System.Drawing.Color.PaleTurquoise;
                }

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:loadFormItemsDT15:"+err.ToString());
            }
            cellWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                cellWidth += dgvFormFillin.Columns[i].Width;
            }
            this.dgvFormFillin.Width = cellWidth + 4;
            // Rows count as 26 pixels here, less than the 30-pixel row template. For example, 20
            // rows with a 40-pixel header give 520 + 45 = 565, and the grid scrolls vertically for
            // the rest.
            this.dgvFormFillin.Height = dgvFormFillin.Rows.Count * 26 +
                dgvFormFillin.ColumnHeadersHeight + 5;

            lblFormTitle.Focus();
        }

        /// <summary>
        /// 0-based form (4,7), under the A105070T caption panel.
        /// </summary>
        public void loadFormItemsDT18()
        {
            
            int dgvCellWidth;

            try
            {
                var dataGridView14DT = new DataTable();

                dgvFormFillin.DataSource = dataGridView14DT;
                dgvFormFillin.DataSource = formDM.etiFormCat[4].etiForms[7].userDataEntryGridViewDT;

                dgvFormFillin.Columns[0].Width = 50;
                dgvFormFillin.Columns[0].ReadOnly = true;
                

                dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvFormFillin.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {

                    dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[4].etiForms[7].formID - 1][i + 1];
                }

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvFormFillin.Columns[i].HeaderText = formDM.etiFormCat[4].etiForms[7].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                //格式化计算项目
                IEnumerable<etiForm.itemDataEntry> equationEntries = from e in formDM.etiFormCat[4].etiForms[7].dataEntryList
                                                                     where e.typeEquation
                                                                     select e;

                foreach (etiForm.itemDataEntry dataItem in equationEntries)
                {
                    dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Style.BackColor = System.Drawing.Color.PaleTurquoise;
                }

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:loadFormItemsDT18:" + err.ToString());
            }

            dgvCellWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                dgvCellWidth += dgvFormFillin.Columns[i].Width;
            }

            this.dgvFormFillin.Width = dgvCellWidth + 2;
            // Rows count as 28 pixels, plus the header row, plus 15.
            this.dgvFormFillin.Height = dgvFormFillin.Rows.Count * 28 +
                dgvFormFillin.ColumnHeadersHeight + 15;

            lblFormTitle.Focus();
        }

        /// <summary>
        /// 0-based form (4,8), under the A105080T caption panel.
        /// </summary>
        public void loadFormItemsDT19()
        {
            
            int dgvCellWidth;

            try
            {
                var dataGridView14DT = new DataTable();

                dgvFormFillin.DataSource = dataGridView14DT;
                dgvFormFillin.DataSource = formDM.etiFormCat[4].etiForms[8].userDataEntryGridViewDT;

                dgvFormFillin.Columns[0].Width = 50;
                dgvFormFillin.Columns[0].ReadOnly = true;

                dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvFormFillin.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {

                    dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[4].etiForms[8].formID - 1][i + 1];
                }

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvFormFillin.Columns[i].HeaderText = formDM.etiFormCat[4].etiForms[8].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                //格式化计算项目
                IEnumerable<etiForm.itemDataEntry> equationEntries = from e in formDM.etiFormCat[4].etiForms[8].dataEntryList
                                                                     where e.typeEquation
                                                                     select e;

                foreach (etiForm.itemDataEntry dataItem in equationEntries)
                {
                    dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Style.BackColor = System.Drawing.Color.PaleTurquoise;
                }

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:loadFormItemsDT19:" + err.ToString());
            }

            dgvCellWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                dgvCellWidth += dgvFormFillin.Columns[i].Width;
            }

            this.dgvFormFillin.Width = dgvCellWidth + 2;
            // Rows count as 27 pixels, plus the header row, plus 22.
            this.dgvFormFillin.Height = dgvFormFillin.Rows.Count * 27 +
                dgvFormFillin.ColumnHeadersHeight + 22;

            lblFormTitle.Focus();
        }

        /// <summary>
        /// 0-based form (4,9), the one whose data is read and written through panel_A105081T.
        /// </summary>
        public void loadFormItemsDT20()
        {
            
            int dgvCellWidth;

            try
            {
                var dataGridView14DT = new DataTable();
                dgvFormFillin.DataSource = dataGridView14DT;
                dgvFormFillin.DataSource = formDM.etiFormCat[4].etiForms[9].userDataEntryGridViewDT;

                //Form Layout
                dgvFormFillin.Columns[0].Width = 50;
                dgvFormFillin.Columns[0].ReadOnly = true;

                dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Unlike the other loaders, column 1 is right-aligned here, like column 2.
                dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvFormFillin.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {

                    dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[4].etiForms[9].formID - 1][i + 1];
                }

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvFormFillin.Columns[i].HeaderText = formDM.etiFormCat[4].etiForms[9].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                //格式化计算项目
                IEnumerable<etiForm.itemDataEntry> equationEntries = from e in formDM.etiFormCat[4].etiForms[9].dataEntryList
                                                                     where e.typeEquation
                                                                     select e;

                foreach (etiForm.itemDataEntry dataItem in equationEntries)
                {
                    dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Style.BackColor = System.Drawing.Color.PaleTurquoise;
                }

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:loadFormItemsDT20:" + err.ToString());
            }

            dgvCellWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                dgvCellWidth += dgvFormFillin.Columns[i].Width;
            }
            this.dgvFormFillin.Width = dgvCellWidth + 2;
            // Rows count as 29 pixels, plus the header row, plus 3.
            this.dgvFormFillin.Height = dgvFormFillin.Rows.Count * 29 +
                dgvFormFillin.ColumnHeadersHeight + 3;

            lblFormTitle.Focus();
            
        }

        /// <summary>
        /// 0-based form (4,12), under the A105100T caption panel.
        /// </summary>
        public void loadFormItemsDT23()//cat4_form11
        {
            
            int cellWidth;

            try
            {
                var dataGridView23DT = new DataTable();

                dgvFormFillin.DataSource = dataGridView23DT;
                dgvFormFillin.DataSource = formDM.etiFormCat[4].etiForms[12].userDataEntryGridViewDT;

                dgvFormFillin.Columns[0].Width = 50;
                dgvFormFillin.Columns[0].ReadOnly = true;

                dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvFormFillin.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {

                    dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[4].etiForms[12].formID - 1][i + 1];
                }

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvFormFillin.Columns[i].HeaderText = formDM.etiFormCat[4].etiForms[12].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                //格式化计算项目
                IEnumerable<etiForm.itemDataEntry> equationEntries = from e in formDM.etiFormCat[4].etiForms[12].dataEntryList
                                                                     where e.typeEquation
                                                                     select e;

                foreach (etiForm.itemDataEntry dataItem in equationEntries)
                {
                    dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Style.BackColor = System.Drawing.Color.PaleTurquoise;
                }

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:loadFormItemsDT23:" + err.ToString());
            }
            cellWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                cellWidth += dgvFormFillin.Columns[i].Width;
            }
            this.dgvFormFillin.Width = cellWidth + 2;
            // Rows count as 29 pixels, plus the header row, with no extra margin.
            this.dgvFormFillin.Height = dgvFormFillin.Rows.Count * 29 +
                dgvFormFillin.ColumnHeadersHeight;

            lblFormTitle.Focus();
            
        }

        /// <summary>
        /// 0-based form (5,0), under the A106000T caption panel.
        /// </summary>
        public void loadFormItemsDT26()//cat5_form1
        {
            
            int dgvCellWidth;
            try
            {
                var dataGridView15DT = new DataTable();

                dgvFormFillin.DataSource = dataGridView15DT;
                dgvFormFillin.DataSource = formDM.etiFormCat[5].etiForms[0].userDataEntryGridViewDT;

                dgvFormFillin.Columns[0].Width = 50;
                dgvFormFillin.Columns[0].ReadOnly = true;
                
                dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvFormFillin.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {

                    dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[5].etiForms[0].formID - 1][i + 1];
                }

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvFormFillin.Columns[i].HeaderText = formDM.etiFormCat[5].etiForms[0].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                //格式化计算项目
                IEnumerable<etiForm.itemDataEntry> equationEntries = from e in formDM.etiFormCat[5].etiForms[0].dataEntryList
                                                                     where e.typeEquation
                                                                     select e;

                foreach (etiForm.itemDataEntry dataItem in equationEntries)
                {
                    dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Style.BackColor = System.Drawing.Color.PaleTurquoise;
                }

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:loadFormItemsDT26:" + err.ToString());
            }

            dgvCellWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                dgvCellWidth += dgvFormFillin.Columns[i].Width;
            }
            this.dgvFormFillin.Width = dgvCellWidth + 2;
            // Rows count as 24 pixels, plus the header row, plus 7.
            this.dgvFormFillin.Height = dgvFormFillin.Rows.Count * 24 +
                dgvFormFillin.ColumnHeadersHeight + 7;

            lblFormTitle.Focus();
        }

        /// <summary>
        /// 0-based form (6,1), under the A107011T caption panel.
        /// </summary>
        public void loadFormItemsDT28()
        {
            
            int dgvCellWidth;

            try
            {
                var dataGridView15DT = new DataTable();

                dgvFormFillin.DataSource = dataGridView15DT;
                dgvFormFillin.DataSource = formDM.etiFormCat[6].etiForms[1].userDataEntryGridViewDT;

                dgvFormFillin.Columns[0].Width = 50;
                dgvFormFillin.Columns[0].ReadOnly = true;

                dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvFormFillin.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {

                    dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[6].etiForms[1].formID - 1][i + 1];
                }

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvFormFillin.Columns[i].HeaderText = formDM.etiFormCat[6].etiForms[1].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                //格式化计算项目
                IEnumerable<etiForm.itemDataEntry> equationEntries = from e in formDM.etiFormCat[6].etiForms[1].dataEntryList
                                                                     where e.typeEquation
                                                                     select e;

                foreach (etiForm.itemDataEntry dataItem in equationEntries)
                {
                    dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Style.BackColor = System.Drawing.Color.PaleTurquoise;
                }

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:loadFormItemsDT28:" + err.ToString());
            }

            dgvCellWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                dgvCellWidth += dgvFormFillin.Columns[i].Width;
            }
            this.dgvFormFillin.Width = dgvCellWidth + 2;
            // Rows count as 23 pixels, plus the header row, plus 10.
            this.dgvFormFillin.Height = dgvFormFillin.Rows.Count * 23 +
                dgvFormFillin.ColumnHeadersHeight + 10;

            lblFormTitle.Focus();
            
        }

        /// <summary>
        /// 0-based form (7,0), under the A108000T caption panel.
        /// </summary>
        public void loadFormItemsDT38()
        {
            
            int dgvCellWidth;

            try
            {
                var dataGridView15DT = new DataTable();

                dgvFormFillin.DataSource = dataGridView15DT;
                dgvFormFillin.DataSource = formDM.etiFormCat[7].etiForms[0].userDataEntryGridViewDT;

                dgvFormFillin.Columns[0].Width = 50;
                dgvFormFillin.Columns[0].ReadOnly = true;

                dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvFormFillin.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {

                    dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[7].etiForms[0].formID - 1][i + 1];
                }

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvFormFillin.Columns[i].HeaderText = formDM.etiFormCat[7].etiForms[0].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                //格式化计算项目
                IEnumerable<etiForm.itemDataEntry> equationEntries = from e in formDM.etiFormCat[7].etiForms[0].dataEntryList
                                                                     where e.typeEquation
                                                                     select e;

                foreach (etiForm.itemDataEntry dataItem in equationEntries)
                {
                    dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Style.BackColor = System.Drawing.Color.PaleTurquoise;
                }

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:loadFormItemsDT38:" + err.ToString());
            }

            dgvCellWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                dgvCellWidth += dgvFormFillin.Columns[i].Width;
            }
            this.dgvFormFillin.Width = dgvCellWidth + 2;
            // Rows count as 25 pixels, plus the header row, plus 14.
            this.dgvFormFillin.Height = dgvFormFillin.Rows.Count * 25 +
                dgvFormFillin.ColumnHeadersHeight + 14;

            lblFormTitle.Focus();
            
        }

        /// <summary>
        /// 0-based form (7,1), under the A108010T caption panel.
        /// </summary>
        public void loadFormItemsDT39()
        {
            
            int dgvCellWidth;

            try
            {
                var dataGridView15DT = new DataTable();

                dgvFormFillin.DataSource = dataGridView15DT;
                dgvFormFillin.DataSource = formDM.etiFormCat[7].etiForms[1].userDataEntryGridViewDT;

                dgvFormFillin.Columns[0].Width = 50;
                dgvFormFillin.Columns[0].ReadOnly = true;

                dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvFormFillin.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {

                    dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[7].etiForms[1].formID - 1][i + 1];
                }

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvFormFillin.Columns[i].HeaderText = formDM.etiFormCat[7].etiForms[1].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                //格式化计算项目
                IEnumerable<etiForm.itemDataEntry> equationEntries = from e in formDM.etiFormCat[7].etiForms[1].dataEntryList
                                                                     where e.typeEquation
                                                                     select e;

                foreach (etiForm.itemDataEntry dataItem in equationEntries)
                {
                    dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Style.BackColor = System.Drawing.Color.PaleTurquoise;
                }

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:loadFormItemsDT39:" + err.ToString());
            }

            dgvCellWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                dgvCellWidth += dgvFormFillin.Columns[i].Width;
            }
            this.dgvFormFillin.Width = dgvCellWidth + 2;
            // Rows count as 25 pixels, plus the header row, plus 2.
            this.dgvFormFillin.Height = dgvFormFillin.Rows.Count * 25 +
                dgvFormFillin.ColumnHeadersHeight + 2;

            lblFormTitle.Focus();
            
        }

        /// <summary>
        /// 0-based form (7,2), under the A108020T caption panel.
        /// </summary>
        public void loadFormItemsDT40()
        {
            
            int dgvCellWidth;

            try
            {
                var dataGridView15DT = new DataTable();

                dgvFormFillin.DataSource = dataGridView15DT;
                dgvFormFillin.DataSource = formDM.etiFormCat[7].etiForms[2].userDataEntryGridViewDT;

                dgvFormFillin.Columns[0].Width = 50;
                dgvFormFillin.Columns[0].ReadOnly = true;

                dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvFormFillin.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {

                    dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[7].etiForms[2].formID - 1][i + 1];
                }

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvFormFillin.Columns[i].HeaderText = formDM.etiFormCat[7].etiForms[2].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                //格式化计算项目
                IEnumerable<etiForm.itemDataEntry> equationEntries = from e in formDM.etiFormCat[7].etiForms[2].dataEntryList
                                                                     where e.typeEquation
                                                                     select e;

                foreach (etiForm.itemDataEntry dataItem in equationEntries)
                {
                    dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Style.BackColor = System.Drawing.Color.PaleTurquoise;
                }

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:loadFormItemsDT40:" + err.ToString());
            }

            dgvCellWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                dgvCellWidth += dgvFormFillin.Columns[i].Width;
            }
            this.dgvFormFillin.Width = dgvCellWidth + 2;
            // Rows count as 25 pixels, plus the header row, plus 1.
            this.dgvFormFillin.Height = dgvFormFillin.Rows.Count * 25 +
                dgvFormFillin.ColumnHeadersHeight + 1;

            lblFormTitle.Focus();
            
        }

        /// <summary>
        /// 0-based form (7,3), under the A108030T caption panel.
        /// </summary>
        public void loadFormItemsDT41()
        {
            
            int dgvCellWidth;

            try
            {
                var dataGridView15DT = new DataTable();

                dgvFormFillin.DataSource = dataGridView15DT;
                dgvFormFillin.DataSource = formDM.etiFormCat[7].etiForms[3].userDataEntryGridViewDT;

                dgvFormFillin.Columns[0].Width = 50;
                dgvFormFillin.Columns[0].ReadOnly = true;
                

                dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvFormFillin.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {

                    dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[7].etiForms[3].formID - 1][i + 1];
                }

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvFormFillin.Columns[i].HeaderText = formDM.etiFormCat[7].etiForms[3].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                //格式化计算项目
                IEnumerable<etiForm.itemDataEntry> equationEntries = from e in formDM.etiFormCat[7].etiForms[3].dataEntryList
                                                                     where e.typeEquation
                                                                     select e;

                foreach (etiForm.itemDataEntry dataItem in equationEntries)
                {
                    dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Style.BackColor = System.Drawing.Color.PaleTurquoise;
                }

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:loadFormItemsDT41:" + err.ToString());
            }

            dgvCellWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                dgvCellWidth += dgvFormFillin.Columns[i].Width;
            }
            this.dgvFormFillin.Width = dgvCellWidth + 2;
            // Rows count as 23 pixels, plus the header row, plus 10.
            this.dgvFormFillin.Height = dgvFormFillin.Rows.Count * 23 +
                dgvFormFillin.ColumnHeadersHeight + 10;

            lblFormTitle.Focus();
            
        }

        /// <summary>
        /// 0-based form (8,1), whose values go through panel_A109010. No captions or alignments are
        /// set here, because the caption panel above the grid replaces the header row.
        /// </summary>
        public void loadFormItemsDT43()
        {
            
            int dgvCellWidth;

            try
            {
                var dataGridView14DT = new DataTable();

                dgvFormFillin.DataSource = dataGridView14DT;
                dgvFormFillin.DataSource = formDM.etiFormCat[8].etiForms[1].userDataEntryGridViewDT;

                //Form Layout
                dgvFormFillin.Columns[0].Width = 25;

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {

                    dgvFormFillin.Columns[i].Width = etiDataModel.dgvColumnWidth[formDM.etiFormCat[8].etiForms[1].formID - 1][i + 1];
                }


                //格式化计算项目
                IEnumerable<etiForm.itemDataEntry> equationEntries = from e in formDM.etiFormCat[8].etiForms[1].dataEntryList
                                                                     where e.typeEquation && e.excelRow > 9
                                                                     select e;

                // Only computed entries beyond Excel row 9 are tinted; formatItemsDTByFormIndex
                // skips this form's rows below 9.
                foreach (etiForm.itemDataEntry dataItem in equationEntries)
                {
                    dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Style.BackColor = System.Drawing.Color.PaleTurquoise;
                }

            }
            catch (Exception err)
            {
                if (globalFlag.debugFlag) throw;
                System.Console.WriteLine("FormFillinUC:loadFormItemsDT43:" + err.ToString());
            }


            dgvCellWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                dgvCellWidth += dgvFormFillin.Columns[i].Width;
            }

            this.dgvFormFillin.Width = dgvCellWidth + 3;
            // With the header row hidden, the height is 30 per row plus 3.
            this.dgvFormFillin.Height = dgvFormFillin.Rows.Count * 30 + 
                3;

            lblFormTitle.Focus();
            
        }


        #endregion
        

        /// <summary>
        /// Going back selects the category root, which rebuilds and shows the list page. The guide
        /// texts are then cleared and the main form refreshes its counts; the parent form must be
        /// mainForm.
        /// </summary>
        private void btnBackToFormList_Click(object sender, EventArgs e)
        {
            //manually select first node of treeview
            tvFormCatNodeSelected(0, 0);
            lblItemGuide.Text = "";
            lblFormInstruction.Text = "";
            ((mainForm)this.ParentForm).numShow();
        }

        private void dgvFormFillin_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // With no open form the edit passes through untouched, as in CellValidating.
            if ((this.frmIdxSelected < 1) | (this.frmIdxSelected > formDM.etiFormCat[frmCatSelected - 1].etiForms.Count())) return;

            // Column 0 holds the line numbers, so edits there neither reformat nor trigger a
            // calculation.
            if ( e.ColumnIndex > 0)
            {
                decimal tempDecimal;
                int targetIndex = this.formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].dataEntryList.FindIndex(x => x.gridViewRow == e.RowIndex + 1 && x.gridViewCol == e.ColumnIndex + 1);
                // Only entries flagged typeValue are reformatted here; other cells keep the text
                // that was typed.
                if (targetIndex >= 0 && formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].dataEntryList[targetIndex].typeValue)
                {
                    if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].dataEntryList[targetIndex].dataType == etiForm.itemDataTypeEnum.valueReal)
                    {
                        // A blank amount becomes "0.00", and a number is shown in N2 form. For
                        // example, "1234.5" becomes "1,234.50".
                        if (dgvFormFillin.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "")
                            dgvFormFillin.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0.00";
                        else if (Decimal.TryParse(dgvFormFillin.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out tempDecimal))
                        {
                            dgvFormFillin.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = tempDecimal.ToString("N2");
                        }

                    }
                    else if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].dataEntryList[targetIndex].dataType == etiForm.itemDataTypeEnum.valuePercent)
                    {
                        // A blank percentage becomes "0.00%". A number such as "25.00", left by
                        // CellValidating, becomes "25.00%". Text that still carries '%' fails to
                        // parse and is left as typed.
                        if (dgvFormFillin.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "")
                            dgvFormFillin.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0.00%";
                        else if (Decimal.TryParse(dgvFormFillin.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out tempDecimal))
                        {
                            dgvFormFillin.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = tempDecimal.ToString("N2") + "%";
                        }

                    }
                }

                //dataEntry.dataItem calculated
                btnDataEntryCalculate_Click(null, null);
            }
        }

        /// <summary>
        /// Runs both on the grid's VisibleChanged event and directly from tvFormCatNodeSelected. It
        /// hides configured lines, refits the height, installs drop-down cells and emphasis for
        /// particular forms, and finally recalculates.
        /// </summary>
        private void dgvFormFillin_VisibleChanged(object sender, EventArgs e)
        {
            // Counts the lines hidden so far, starting at 1, so the first hidden line already
            // takes one row off the height.
            int hideLine = 1;
            for (int i = 0; i < etiDataModel.hideLineNo.Length; i++)
            {
                // Each hideLineNo row holds a form ID, the 1-based grid line to hide, and a row
                // count the grid must exceed before that line is hidden.
                if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID == etiDataModel.hideLineNo[i][0] && dgvFormFillin.Rows.Count > etiDataModel.hideLineNo[i][2])
                {
                    dgvFormFillin.Rows[etiDataModel.hideLineNo[i][1] - 1].Visible = false;
                    // For example, with 20 rows, one hidden line and a 40-pixel header, the height
                    // becomes 19 × 30 + 46 = 616. This replaces the height the form's loader
                    // computed.
                    this.dgvFormFillin.Height = (dgvFormFillin.Rows.Count - hideLine) * 30 +
                        dgvFormFillin.ColumnHeadersHeight + 6;
                    hideLine++;
                }

            }

            //emphasis font for specific forms
            if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID == 51)
            {
                //ini last row
                dgvFormFillin.Rows[25].Cells[2].Style.ForeColor = System.Drawing.SystemColors.Highlight;
                // Form 51 emphasises the cell in row 25, column 2, with blue underlined text.
                dgvFormFillin.Rows[25].Cells[2].Style.Font = new Font("SimSun", 9, FontStyle.Underline);
            }
            else if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID == 16)
            {
                //增加数据项-1:下拉菜单
                DataGridViewComboBoxCell cb = new DataGridViewComboBoxCell();
                // Form 16, row 4, column 3 becomes a drop-down offering two fixed rates. A new
                // cell object is installed each time this runs.
                cb.Items.AddRange(new object[] { "2.50%", "8.00%" });
                cb.FlatStyle = FlatStyle.Flat;
                dgvFormFillin.Rows[4].Cells[3] = cb;


                //modified on 2017 tax 
                dgvFormFillin.Rows[0].Cells[1].Style.ForeColor = System.Drawing.SystemColors.Highlight;//formatBlueItems
                // The underlined blue cells of form 16 are the four lines whose clicks open the
                // supplementary forms in dgvFormFillin_CellClick.
                dgvFormFillin.Rows[0].Cells[1].Style.Font = new Font("SimSun", 9, FontStyle.Underline);//formatBlueItems
                dgvFormFillin.Rows[2].Cells[1].Style.ForeColor = System.Drawing.SystemColors.Highlight;//formatBlueItems
                dgvFormFillin.Rows[2].Cells[1].Style.Font = new Font("SimSun", 9, FontStyle.Underline);//formatBlueItems
                dgvFormFillin.Rows[4].Cells[1].Style.ForeColor = System.Drawing.SystemColors.Highlight;//formatBlueItems
                dgvFormFillin.Rows[4].Cells[1].Style.Font = new Font("SimSun", 9, FontStyle.Underline);//formatBlueItems
                dgvFormFillin.Rows[6].Cells[1].Style.ForeColor = System.Drawing.SystemColors.Highlight;//formatBlueItems
                dgvFormFillin.Rows[6].Cells[1].Style.Font = new Font("SimSun", 9, FontStyle.Underline);//formatBlueItems
            }
            else if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID == 34)
            {
                //modified on 2017 tax 
                dgvFormFillin.Rows[0].Cells[1].Style.ForeColor = System.Drawing.SystemColors.Highlight;//formatBlueItems
                // Form 34's two underlined lines open the small-enterprise dialog on click.
                dgvFormFillin.Rows[0].Cells[1].Style.Font = new Font("SimSun", 9, FontStyle.Underline);//formatBlueItems
                dgvFormFillin.Rows[1].Cells[1].Style.ForeColor = System.Drawing.SystemColors.Highlight;//formatBlueItems
                dgvFormFillin.Rows[1].Cells[1].Style.Font = new Font("SimSun", 9, FontStyle.Underline);//formatBlueItems
            }
            else if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID == 4)
            {
                dgvFormFillin.Rows[36].Cells[1].Style.ForeColor = System.Drawing.SystemColors.Highlight;//formatBlueItems
                dgvFormFillin.Rows[36].Cells[1].Style.Font = new Font("SimSun", 9, FontStyle.Underline);//formatBlueItems
                dgvFormFillin.Rows[37].Cells[1].Style.ForeColor = System.Drawing.SystemColors.Highlight;//formatBlueItems
                dgvFormFillin.Rows[37].Cells[1].Style.Font = new Font("SimSun", 9, FontStyle.Underline);//formatBlueItems
            }
            else if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID == 17)
            {
                //增加数据项-1:下拉菜单
                DataGridViewComboBoxCell cb = new DataGridViewComboBoxCell();
                cb.FlatStyle = FlatStyle.Flat;
                // Form 17, row 4, column 2 becomes a drop-down of two rates.
                cb.Items.AddRange(new object[] { "15.00%", "30.00%" });
                dgvFormFillin.Rows[4].Cells[2] = cb;
            }
            else if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID == 19)
            {
                //增加数据项-1:按顺序下拉菜单方法(不一定按顺序)
                for (int i = 0; i < dgvFormFillin.Rows.Count - 1; i++)
                {
                    // For form 19, column 11 of every row except the last becomes a drop-down. The
                    // loop stops at Count - 1, so the last row keeps a plain cell.
                    DataGridViewComboBoxCell cb = new DataGridViewComboBoxCell();
                    cb.FlatStyle = FlatStyle.Flat;
                    cb.Style.SelectionBackColor = System.Drawing.SystemColors.Window;
                    // The seven options combine depreciation period, method and original value.
                    cb.Items.AddRange(new object[] { "A、折旧年限", "B、折旧方法","C、计提原值", "D、折旧年限、折旧方法", "E、折旧方法、计提原值","F、折旧年限、计提原值","G、折旧年限、折旧方法、计提原值" });
                    cb.DropDownWidth =190;
                    dgvFormFillin.Rows[i].Cells[11] = cb;
                }
            }
            //modified on 2017 9
            else if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID == 28)
            {
                for (int i = 0; i < dgvFormFillin.Rows.Count - 1; i++)
                {
                    DataGridViewComboBoxCell cb = new DataGridViewComboBoxCell();
                    cb.FlatStyle = FlatStyle.Flat;
                    cb.Style.SelectionBackColor = System.Drawing.SystemColors.Window;
                    // For form 28, column 2 of every row but the last offers the two investment
                    // types.
                    cb.Items.AddRange(new object[] { "直接投资", "股票投资"});
                    dgvFormFillin.Rows[i].Cells[2] = cb;
                }
            }

            else if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID == 38)
            {
                for (int i = 0; i < dgvFormFillin.Rows.Count - 1; i++)
                {
                    DataGridViewComboBoxCell cb = new DataGridViewComboBoxCell();
                    cb.FlatStyle = FlatStyle.Flat;
                    cb.Style.BackColor = System.Drawing.SystemColors.Window;
                    // For form 38, column 8 of every row but the last offers the two rates.
                    cb.Items.AddRange(new object[] {"25.00%","15.00%"});
                    dgvFormFillin.Rows[i].Cells[8] = cb;
                }
            }


            // A calculation at the end reloads the grid from the model. Opening a form therefore
            // also refreshes its computed cells once.
            btnDataEntryCalculate_Click(null, null);
        }


        private void llblMemo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        /// <summary>
        /// EditOnEnter shows the cell's editor on the first click of a double click, so under Mono the
        /// second click lands in the editor and the grid raises no CellDoubleClick; the editor's
        /// double click, or its click soon after one on the grid, opens the cell's dialog instead.
        /// </summary>
        private int gridMouseDownTime;

        private void dgvFormFillin_MouseDown(object sender, MouseEventArgs e)
        {
            // The time of the grid click is kept so that a second click landing in the cell editor
            // can be recognised as a double click.
            gridMouseDownTime = Environment.TickCount;
        }

        private void dgvFormFillin_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Grids reuse their editing controls, so the handler is removed before it is added;
            // this leaves exactly one subscription per editor.
            e.Control.MouseDown -= editingControl_MouseDown;
            e.Control.MouseDown += editingControl_MouseDown;
        }

        private void editingControl_MouseDown(object sender, MouseEventArgs e)
        {
            // The editor reports Clicks == 2 for its own double click. A click within the system
            // double-click time after the grid's MouseDown counts too. The subtraction stays
            // correct when TickCount wraps around, because int arithmetic here is unchecked.
            if (e.Clicks == 2 || Environment.TickCount - gridMouseDownTime < SystemInformation.DoubleClickTime)
                dgvFormFillin_CellContentDoubleClick(dgvFormFillin, new DataGridViewCellEventArgs(dgvFormFillin.CurrentCell.ColumnIndex, dgvFormFillin.CurrentCell.RowIndex));
        }

        private void dgvFormFillin_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dgvFormFillin_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            
            // Only 1-based categories 5 and 7 open detail dialogs on double click; 5 uses the memo
            // dialog and 7 the 7015 dialog.
            if (frmCatSelected == 5) {
                // The clicked cell is matched to its entry by 1-based position, as in CellClick.
                IEnumerable<etiForm.itemDataEntry> dataEntryListByPos = from c in this.formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].dataEntryList
                                                                        where c.gridViewRow == e.RowIndex + 1 && c.gridViewCol == e.ColumnIndex + 1
                                                                        select c;
                // Nothing happens when the cell has no entry.
                if (dataEntryListByPos.Count() > 0)
                {
                    // The dialog opens for items listed in an sFormItemList row of this form.
                    // These are the cells formatItemsDTByFormIndex draws blue and underlined.
                    for (int i = 0; i < etiDataModel.sFormItemList.Count(); i++)
                    {
                        if (etiDataModel.sFormItemList[i][0] == this.formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID 
                            && etiDataModel.sFormItemList[i].Contains(dataEntryListByPos.First().itemID))
                        {
                            frmMemo.setMemoItemID(frmCatSelected - 1, frmIdxSelected - 1, dataEntryListByPos.First().itemID);
                            // The new value is only taken when the dialog returns Yes and the
                            // value differs from the cell, compared as decimals. The cell's
                            // formatted text such as "1,234.50" converts in the current culture.
                            if (this.frmMemo.ShowDialog() == DialogResult.Yes
                                && Convert.ToDecimal(this.frmMemo.itemValue) != Convert.ToDecimal(dgvFormFillin.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)) {
                                    // The value is written into the bound DataTable, so the grid
                                    // shows it through the binding rather than through the cell.
                                    this.formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].userDataEntryGridViewDT.Rows[e.RowIndex][e.ColumnIndex] = this.frmMemo.itemValue;
                                    // The cell's editor takes it too, or leaving the cell writes the editor's old text back.
                                    dgvFormFillin.RefreshEdit();
                            }
                        }

                    }

                }


            
            }
            else if (frmCatSelected == 7)
            {
                IEnumerable<etiForm.itemDataEntry> dataEntryListByPos = from c in this.formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].dataEntryList
                                                                        where c.gridViewRow == e.RowIndex + 1 && c.gridViewCol == e.ColumnIndex + 1
                                                                        select c;
                if (dataEntryListByPos.Count() > 0)
                {
                    for (int i = 0; i < etiDataModel.sFormItemList.Count(); i++)
                    {
                        if (etiDataModel.sFormItemList[i][0] == this.formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID
                            && etiDataModel.sFormItemList[i].Contains(dataEntryListByPos.First().itemID))
                        {
                            Console.Write(dataEntryListByPos.First().itemID);
                            frm7015.setMemoItemID(frmCatSelected - 1, frmIdxSelected - 1, dataEntryListByPos.First().itemID);
                            // As for category 5, a Yes with a changed value goes into the
                            // DataTable and refreshes the open editor.
                            if (this.frm7015.ShowDialog() == DialogResult.Yes
                                && Convert.ToDecimal(this.frm7015.itemValue) != Convert.ToDecimal(dgvFormFillin.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                            {
                                this.formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].userDataEntryGridViewDT.Rows[e.RowIndex][e.ColumnIndex] = this.frm7015.itemValue;
                                dgvFormFillin.RefreshEdit();
                            }
                        }

                    }


                }
                
            }


        }

        /// <summary>
        /// Clears both guide labels; callers outside the control use it when leaving a form.
        /// </summary>
        public void clearGuide() {
            lblItemGuide.Text = "";
            lblFormInstruction.Text = "";
        }

        /// <summary>
        /// Wired to the double click of both guide labels. The one shared window opens with the
        /// label's text; an empty label shows nothing, although the window object is still created
        /// the first time.
        /// </summary>
        private void lblItemGuide_Click(object sender, EventArgs e)
        {

            if (fg == null)
            {
                fg = new ValdaTor.Panels.FormFillin.FormGuide();                         
            }
            if (!((Label)sender).Text.Equals(""))
            {
                fg.setText(((Label)sender).Text);
                // Show followed by Focus brings an already open guide window to the front with the
                // new text.
                fg.Show();
                fg.Focus();
            }
        }

        /// <summary>
        /// Opens the account balance table for the current taxpayer and year. The main form must
        /// report a positive checkSoftdog result. The bookkeeping file must exist and yield rows;
        /// each failure shows its own message instead.
        /// </summary>
        private void showKMYE() {
            if (((mainForm)this.ParentForm).checkSoftdog())
            {
                try
                {
                    //准备参数
                    ValdaTor.DALs.GetURL url = new ValdaTor.DALs.GetURL();
                    // Path.Combine with a single argument returns it unchanged, so this is the
                    // mapping directory path joined to the file name by string concatenation.
                    String dbPath = System.IO.Path.Combine(url.getkmdyPath() + "\\auditdas.mdw");
                    string mdbPath = url.getmdbPath();
                    // The bookkeeping file is looked up as mdbPath, then taxpayer ID, '-', fiscal
                    // year and the ".LanraniaInc" extension.
                    String ur = mdbPath + formDM.taxPayerID + "-" + formDM.fiscalYear + ".LanraniaInc";

                    if (System.IO.File.Exists(ur))
                    {
                        DAL.AccsGetKmyeDAL AccsGetKmye = new DAL.AccsGetKmyeDAL();

                        // The balance rows are read from the bookkeeping file using the database
                        // at dbPath.
                        DataTable dt = AccsGetKmye.GetKmye(ur, dbPath);

                        // An empty result means the accounts have not been mapped yet, and the
                        // user is told to do so.
                        if (dt.Rows.Count != 0)
                        {
                            // Open forms are looked up by name. An existing balance window is
                            // focused instead of a second one being opened.
                            Form form = Application.OpenForms["Form_KMYE"];
                            if (form == null)
                            {
                                Forms.Form_KMYE fKMYE = new ValdaTor.Forms.Form_KMYE(dt);
                                fKMYE.Show(this);
                            }
                            else
                            {
                                form.Focus();
                            }
                        }
                        else {
                            // The message asks the user to map accounts with the mapping tool
                            // first.
                            DevExpress.XtraEditors.XtraMessageBox.Show("请先使用科目对应工具进行科目对应。");
                        }

                    }

                    else
                    {
                        // A missing bookkeeping file gets a message asking the user to run the
                        // mapping tool.
                        DevExpress.XtraEditors.XtraMessageBox.Show("未找到账套文件,请先使用科目对应工具。");

                    }
                }
                catch (Exception err)
                {
                    if (globalFlag.debugFlag) throw;
                    System.Console.WriteLine("FormFillinUC:showKMYE:" + err.ToString());
                }
            }
            else
            {
                // Without a positive checkSoftdog result the user only gets a notice that the
                // feature belongs to the paid edition.
                DevExpress.XtraEditors.XtraMessageBox.Show("此功能为增值版专用,请访问www.taxhelper.example购买增值版!");

            }


        }
        /// <summary>
        /// The "查看科目余额表" (view balance table) button is wired here and opens the balance table; it
        /// does not recalculate.
        /// </summary>
        private void btnDataEntryCalculate_Click_1(object sender, EventArgs e)
        {
            showKMYE();
            
        }

        /// <summary>
        /// Hides the guide column on the right; tvFormCatNodeSelected(string) makes it visible
        /// again.
        /// </summary>
        public void hideGuide()
        {
            panelContainer1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            
        }

        private void dgvFormFillin_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgvFormFillin_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // While form 15 is open, every cell paint sets the background of row 0, column index
            // 15 to red. The grid therefore needs at least 16 columns.
            if (formDM.etiFormCat[frmCatSelected - 1].etiForms[frmIdxSelected - 1].formID == 15)
            {
                for (int i = 0; i < dgvFormFillin.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        this.dgvFormFillin.Rows[0].Cells[15].Style.BackColor = Color.Red;
                    }
                }
            }
        }
    }
}
