/*
 * Collects the taxpayer's industry and which optional forms apply, working on the model passed to
 * setDataModel, which must be called first. The checklist and row2FormIdx are filled together, so
 * checklist row i always maps to entry i of row2FormIdx. Both are rebuilt whenever the panel
 * becomes visible. finishWizard stores the industry code, pushes only the changed check states
 * into the model and saves every form state. It then refreshes the sibling result panel, hides
 * this panel and shows that one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValdaTor.DALs;

namespace ValdaTor.Panels.FormSelection
{
    /// <summary>
    /// 智能优化选表问卷：基础信息（所属行业）和每张选填表是否适用；完成后显示选表结果FormSelEndPanelUC。
    /// </summary>
    public class FormWizardPanel : UserControl
    {
        private etiDataModel formDM;
        public ComboBox cbIndustry = new ComboBox { Left = 140, Top = 60, Width = 400, AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems };
        public CheckedListBox clbForms = new CheckedListBox { Left = 40, Top = 130, Width = 700, Height = 420, CheckOnClick = true };
        public Button btnFinish = new Button { Text = "完成问卷", Left = 40, Top = 570, Width = 120, Height = 30 };
        /// <summary>
        /// clbForms第i行对应的{类别序号, 表单序号}
        /// </summary>
        List<int[]> row2FormIdx = new List<int[]>();

        public FormWizardPanel()
        {
            cbIndustry.Items.AddRange(Common.CreateDataTable().AsEnumerable().Select(r => (object)r[2].ToString()).ToArray());
            Controls.Add(new Label { Text = "智能优化选表", Left = 40, Top = 20, AutoSize = true, Font = new System.Drawing.Font(Font.FontFamily, 14) });
            Controls.Add(new Label { Text = "所属行业：", Left = 40, Top = 63, AutoSize = true });
            Controls.Add(new Label { Text = "以下表单是否适用于本企业（勾选为适用）：", Left = 40, Top = 105, AutoSize = true });
            Controls.AddRange(new Control[] { cbIndustry, clbForms, btnFinish });
            btnFinish.Click += (s, e) => finishWizard();
            // The null check skips any show that happens before setDataModel has supplied the
            // model.
            VisibleChanged += (s, e) => { if (Visible && formDM != null) loadForms(); };
        }

        public void setDataModel(etiDataModel tmpDM)
        {
            formDM = tmpDM;
            int catIdx, frmIdx;
            // Selects the first list entry that ends with a dash and the stored code, the reverse
            // of what finishWizard stores; with no match, FirstOrDefault gives null text.
            string code = industryItem(out catIdx, out frmIdx).valueStr;
            if (!string.IsNullOrEmpty(code))
                cbIndustry.Text = cbIndustry.Items.Cast<string>().FirstOrDefault(x => x.EndsWith("—" + code));
            loadForms();
        }

        /// <summary>
        /// 基础信息表A000000第102行“所属行业明细代码”（表中第7行第3列）
        /// </summary>
        private etiForm.itemDataEntry industryItem(out int catIdx, out int frmIdx)
        {
            formDM.getFrmIdxByFrmCode("A000000", out catIdx, out frmIdx);
            return formDM.etiFormCat[catIdx].etiForms[frmIdx].dataEntryList.First(x => x.excelRow == 7 && x.excelCol == 3);
        }

        /// <summary>
        /// 列出类别2到8中用户可选（userSelect）的表，勾选状态取当前formValid
        /// </summary>
        private void loadForms()
        {
            clbForms.Items.Clear();
            row2FormIdx.Clear();
            // Uses category indices 2 to 8, the same range the model feeds to its calculator.
            for (int CatIdx = 2; CatIdx < 9; CatIdx++)
                for (int FormIdx = 0; FormIdx < formDM.etiFormCat[CatIdx].etiForms.Count; FormIdx++)
                {
                    etiForm f = formDM.etiFormCat[CatIdx].etiForms[FormIdx];
                    if (f.formSelection != etiDataModel.formSelectionEnum.userSelect) continue;
                    row2FormIdx.Add(new int[] { CatIdx, FormIdx });
                    // Convert.ToBoolean treats any nonzero state as checked, so valid and saved
                    // forms both start checked.
                    clbForms.Items.Add(f.formCode + "  " + f.formTitle, Convert.ToBoolean(f.formValid));
                }
        }

        public void finishWizard()
        {
            if (!Common.IsOrNotExist(cbIndustry.Text))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请从列表中选择所属行业!", "注意", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // 行业代码取"名称—代码"中"—"后的部分
            int catIdx, frmIdx;
            etiForm.itemDataEntry industry = industryItem(out catIdx, out frmIdx);
            industry.valueStr = cbIndustry.Text.Split('—').Last();
            industry.updated = true;
            // Saves every value item of the basic-information form, the industry included, before
            // any form state changes.
            formDM.updateUserDataEntryByFormIndex(catIdx, frmIdx);
            // 只改动勾选有变化的表；取消的表由模型清除其数据
            for (int i = 0; i < row2FormIdx.Count; i++)
            {
                bool applies = clbForms.GetItemChecked(i);
                // Saved also converts to true, so a saved form that is still checked keeps its
                // saved state instead of going back to valid.
                if (Convert.ToBoolean(formDM.etiFormCat[row2FormIdx[i][0]].etiForms[row2FormIdx[i][1]].formValid) != applies)
                    formDM.setValidByFormIndex(row2FormIdx[i][0], row2FormIdx[i][1], applies ? etiDataModel.formValidEnum.valid : etiDataModel.formValidEnum.notValid);
            }
            formDM.saveFormValidDataEntry();
            ((mainForm)ParentForm).flgWizardCompleted = true;
            // Found by Name among this panel's siblings; mainForm gives it that name, and the cast
            // needs that exact type.
            FormSelEndPanelUC selEnd = (FormSelEndPanelUC)Parent.Controls["FormSelEndPanelUC"];
            // Refreshed before it is shown, so it reflects the states that were just saved.
            selEnd.setFormValidTable();
            Visible = false;
            selEnd.Visible = true;
        }
    }
}
