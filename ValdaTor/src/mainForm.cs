/*
 * Main window: builds the one shared etiDataModel for the last dataset the database lists and
 * hands it to every panel. The panels sit together in pnlMain, and showPanel keeps only one of
 * them visible. The menu index decides the action: the first six entries open the form-filling
 * panel for a category, created on first use; the others show the questionnaire or its result,
 * export Excel or an XML package, or open the attachment dialog. numShow summarizes the form
 * states in the bottom label.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using BLL;
using DAL;
using ValdaTor.DALs;
using ValdaTor.Forms;
using ValdaTor.Panels;
using ValdaTor.Panels.FormSelection;

namespace ValdaTor
{
    /// <summary>
    /// 主界面：左侧导航，右侧容器里并列放问卷、选表结果、自动填表和填表四个面板，面板按Name互相查找。
    /// </summary>
    public class mainForm : Form
    {
        /// <summary>
        /// Not stored, so it is false at each start and the questionnaire is shown again after a
        /// restart.
        /// </summary>
        public bool flgWizardCompleted;
        public etiDataModel formDM;
        public Panel pnlMain = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
        public FormWizardPanel formWizardPanel = new FormWizardPanel { Name = "FormWizardPanel", Dock = DockStyle.Fill };
        public FormSelEndPanelUC formSelEndPanelUC = new FormSelEndPanelUC { Name = "FormSelEndPanelUC" };
        public PanelDataImport panelDataImport = new PanelDataImport { Name = "PanelDataImport", Dock = DockStyle.Fill, Visible = false };
        public FormFillinUC formFillinUC;
        public ListBox lbMenu = new ListBox { Dock = DockStyle.Left, Width = 160 };
        public Label lblNum = new Label { Dock = DockStyle.Bottom, Height = 24 };
        // 导航项；前六项依次对应FormFillinUC的类别号menuCat
        static readonly string[] menuText = { "会计数据及主表", "纳税调整", "弥补亏损", "税收优惠", "境外所得", "汇总纳税", "智能优化选表", "导出Excel", "导出XML申报包", "附报资料" };
        /// <summary>
        /// Menu entries 0 to 5 map by position to these category numbers; for example, entry 1
        /// opens category 5.
        /// </summary>
        static readonly int[] menuCat = { 3, 5, 6, 7, 8, 9 };

        public mainForm()
        {
            Text = "企业所得税年度纳税申报助手";
            Width = 1200; Height = 800;
            GetURL url = new GetURL();
            using (SQLiteConnection con = new SQLiteConnection("Data Source=" + url.getdbPath()))
            {
                con.Open();
                // Last picks the final dataset that QueryDataset returns, and throws if there is
                // none.
                formDM = new etiDataModel(url.getdbPath(), new UserDatasetDAL().QueryDataset(con).Last().DatasetId);
            }
            lbMenu.Items.AddRange(menuText);
            lbMenu.Click += (s, e) => menuClick(lbMenu.SelectedIndex);
            Controls.AddRange(new Control[] { pnlMain, lbMenu, lblNum });
            // 面板先放进容器再设数据：选表结果的表格要有父窗体才生成行，隐藏时它会调用numShow
            pnlMain.Controls.AddRange(new Control[] { formWizardPanel, formSelEndPanelUC, panelDataImport });
            formSelEndPanelUC.setDataModel(formDM);
            formSelEndPanelUC.setFormValidTable();
            formSelEndPanelUC.Visible = false;
            formWizardPanel.setDataModel(formDM);
            panelDataImport.setDataModel(formDM);
        }

        public void menuClick(int i)
        {
            GetURL url = new GetURL();
            if (i < 0) return;
            // Index 6 shows the questionnaire or, once it is finished, its result. Index 7 exports
            // Excel as taxPayerID-fiscalYear.xls, and 9 opens the attachment dialog. With ten menu
            // entries, the final else is reached only by 8, which zips the XML package as
            // taxPayerID-fiscalYear.zip.
            if (i < menuCat.Length)
            {
                // Created before it is shown, because showPanel only toggles panels that are
                // already inside pnlMain.
                initializeFormFillinPanel();
                showPanel(formFillinUC);
                formFillinUC.iniPanelLayout(menuCat[i]);
            }
            else if (i == 6)
                showPanel(flgWizardCompleted ? (Control)formSelEndPanelUC : formWizardPanel);
            else if (i == 7)
                MessageBox.Show(new ExcelBLL().SqliteToExcel(url.getsourcesPath(), url.getsjcjPath() + formDM.taxPayerID + "-" + formDM.fiscalYear + ".xls", url.getdbPath(), formDM.dataSetID));
            else if (i == 9)
                new Panels.FileManager.FormSuoDeShui { dataSetID = formDM.dataSetID }.ShowDialog(this);
            else
                MessageBox.Show(new XmlBLL().SqliteToXml(url.getsourcesPath(), url.getdbPath(), formDM.dataSetID, url.getsjcjPath() + "xml", url.getsjcjPath() + formDM.taxPayerID + "-" + formDM.fiscalYear + ".zip"));
        }

        private void showPanel(Control c)
        {
            // Every child of pnlMain except c is hidden, including the questionnaire, the result
            // panel and the import panel.
            foreach (Control x in pnlMain.Controls) x.Visible = x == c;
        }

        /// <summary>
        /// 重新计算表单状态计数：已保存 / 未填写 / 已忽略（不适用的表不计）
        /// </summary>
        public void numShow()
        {
            // Counts category indices 2 to 8 and excludes mustNotSelect forms. Valid counts as not
            // yet filled, saved as saved and notValid as ignored.
            var forms = formDM.etiFormCat.Skip(2).Take(7).SelectMany(c => c.etiForms).Where(f => f.formSelection != etiDataModel.formSelectionEnum.mustNotSelect).ToList();
            lblNum.Text = string.Format("已保存 {0} 张    未填写 {1} 张    已忽略 {2} 张",
                forms.Count(f => f.formValid == etiDataModel.formValidEnum.saved),
                forms.Count(f => f.formValid == etiDataModel.formValidEnum.valid),
                forms.Count(f => f.formValid == etiDataModel.formValidEnum.notValid));
        }

        /// <summary>
        /// 加密锁检查：找到与syunwdr.Exp相符的锁才为增值版
        /// </summary>
        public bool checkSoftdog()
        {
            return new syunwdr().Init();
        }

        public void clearChooseFormColor()
        {
            lbMenu.ClearSelected();
        }

        public void initializeFormFillinPanel()
        {
            // Created once and then reused; later calls return at once.
            if (formFillinUC != null) return;
            formFillinUC = new FormFillinUC { Name = "FormFillinUC", Dock = DockStyle.Fill, Visible = false };
            formFillinUC.setDataModel(formDM);
            pnlMain.Controls.Add(formFillinUC);
        }

        public void aceAccountingDataClick()
        {
            // Setting SelectedIndex in code does not raise Click, so menuClick is called directly.
            lbMenu.SelectedIndex = 0;
            menuClick(0);
        }
    }
}
