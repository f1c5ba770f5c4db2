using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using Support;

namespace GARRERIA.ReportBase
{
    public class WizPageConfigColumns : WizardPage, IWizPage
    {
        private Base.Systems.GARRERIAMain _garreriaMain;
        private GARRERIAReport _report;
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private ListBoxControl cboColumns;
        private TextEdit txtColumnName;
        private TextEdit txtColumnRealName;
        private TextEdit txtOrderTitle;
        private TextEdit txtKindTitle;
        private TextEdit txtScaleTitle;
        private TextEdit txtOrder;
        private ComboBoxEdit cboKind;
        private ComboBoxEdit cboScale;
        private ComboBoxEdit cboRank;
        private TextEdit txtTag;
        private TextEdit txtRankTitle;
        private TextEdit txtFallback;
        private TextEdit txtIndexTitle;
        private ComboBoxEdit cboIndex;
        private TextEdit txtOffsetTitle;
        private TextEdit txtOffset;
        private TextEdit txtSizeTitle;
        private TextEdit txtSize;
        private TextEdit txtDescriptionTitle;
        private MemoEdit mmoDescription;
        private TextEdit txtCaption;
        private TextEdit txtCaptionTitle;
        private ComboBoxEdit cboPriority;
        private TextEdit txtPriorityTitle;
        private TextEdit txtSource;
        private TextEdit txtSourceTitle;
        private TextEdit txtHintTitle;
        private ComboBoxEdit cboHint;
        private TextEdit txtSuffixTitle;
        private ColorEdit clrSuffix;

        public WizPageConfigColumns()
        {
            SetGARRERIA2Control();
        }


        public WizPageConfigColumns(GARRERIAReport report, Base.Systems.GARRERIAMain garreriaMain)
        {
            this._garreriaMain = garreriaMain;
            this._report = report;
            SetGARRERIA2Control();
        }

        private void garreriaLineEdit4_LostFocus(object sender, EventArgs e)
        {
            ((RepositoryItemButtonEdit)((ButtonEdit)sender).Properties).Buttons[((RepositoryItemButtonEdit)((ButtonEdit)sender).Properties).Buttons.Count - 1].Visible = false;
        }

        private void garreriaLineEdit4_GotFocus(object sender, EventArgs e)
        {
            ((RepositoryItemButtonEdit)((ButtonEdit)sender).Properties).Buttons[((RepositoryItemButtonEdit)((ButtonEdit)sender).Properties).Buttons.Count - 1].Visible = true;
        }

        private void ShowInitialView()
        {
            try
            {
                FrmColumnsWizard frmColumnsWizard = (((Control)this).FindForm() as FrmColumnsWizard);
                if (frmColumnsWizard.SelectedPageColumns != null)
                {
                    cboColumns.Items.Clear();
                    foreach (ResourceRecord item in frmColumnsWizard.SelectedPageColumns)
                    {
                        cboColumns.Items.Add(item);
                    }
                    cboColumns.SelectedIndex = 0;
                    ResourceRecord record = (ResourceRecord)cboColumns.SelectedItem;
                    txtTag.EditValue = record.Tag;
                    txtFallback.EditValue = record.Fallback;
                    txtCaption.EditValue = record.Caption;
                    txtOrder.EditValue = record.Order;
                    mmoDescription.EditValue = record.Description;
                    cboRank.EditValue = ((record.Rank == 0) ? "YES" : "NO");
                    cboPriority.EditValue = ((record.Priority == 0) ? "YES" : "NO");
                    cboKind.EditValue = ((record.Kind == 0) ? "YES" : "NO");
                    cboScale.EditValue = ((record.Scale == 0) ? "YES" : "NO");
                    cboIndex.EditValue = ((record.Index == 0) ? "NO" : "YES");
                    txtOffset.EditValue = record.Offset;
                    txtSize.EditValue = record.Size;
                    cboHint.EditValue = record.Hint;
                    txtSource.EditValue = record.Source;
                    clrSuffix.EditValue = record.Suffix;
                }
            }
            catch
            {
            }
        }

        public bool OnKillActive()
        {
            return Validate();
        }

        public bool OnSetActive()
        {
            ShowInitialView();
            return true;
        }

        public string OnWizardBack()
        {
            return "WizPageSelectColumns";
        }

        public string OnWizardNext()
        {
            return null;
        }

        public bool OnWizardFinish()
        {
            return true;
        }

        private void ControlVariableChange(object sender, EventArgs e)
        {
            ResourceRecord record = (cboColumns.SelectedItem as ResourceRecord);
            if (record == null)
            {
                return;
            }
            txtTag.EditValue = record.Tag;
            txtFallback.EditValue = record.Fallback;
            txtCaption.EditValue = record.Caption;
            txtOrder.EditValue = record.Order;
            mmoDescription.EditValue = record.Description;
            cboRank.EditValue = ((record.Rank == 0) ? "YES" : "NO");
            cboKind.EditValue = ((record.Kind == 0) ? "YES" : "NO");
            cboScale.EditValue = ((record.Scale == 0) ? "YES" : "NO");
            cboIndex.EditValue = ((record.Index == 0) ? "NO" : "YES");
            cboPriority.EditValue = ((record.Priority == 0) ? "YES" : "NO");
            txtOffset.EditValue = record.Offset;
            txtSize.EditValue = record.Size;
            txtSource.EditValue = record.Source;
            cboHint.EditValue = record.Hint;
            clrSuffix.EditValue = record.Suffix;
        }

        private void ControlVariablePropertyChange(object sender, ChangingEventArgs e)
        {
            ResourceRecord record = (cboColumns.SelectedItem as ResourceRecord);
            if (record == null)
            {
                return;
            }
            string name = ((Control)sender).Name;
            switch (name)
            {
                case "txtFallback":
                    {
                        bool allowed = true;
                        if ((bool)_garreriaMain.SystemVars.GetSystemVar("SaveProperty"))
                        {
                            if (!_garreriaMain.SecurityManager.CheckSecurityInvisible(GARRERIAFunctionCollection.REPORT_MANAGEMENT, MIRORIAFunctionCollection.EXECU_REPORT_MANAGEMENT, DataAction.EditAction, DataAction.ExecuteAction))
                            {
                                allowed = false;
                            }
                        }
                        else if (!_garreriaMain.SecurityManager.CheckSecurityInvisible(GARRERIAFunctionCollection.REPORT_MANAGEMENT, MIRORIAFunctionCollection.EXECU_REPORT_MANAGEMENT, DataAction.UpdateAction, DataAction.ExecuteAction))
                        {
                            allowed = false;
                        }
                        if (!allowed)
                        {
                            return;
                        }
                        record.Fallback = e.NewValue.ToString();
                        cboColumns.Refresh();
                        return;
                    }
                case "txtCaption":
                    record.Caption = e.NewValue.ToString();
                    return;
                case "txtOrder":
                    record.Order = Convert.ToInt32(e.NewValue);
                    return;
                case "txtOffset":
                    record.Offset = Convert.ToInt32(e.NewValue);
                    return;
                case "txtLabel":
                    record.Label = e.NewValue.ToString();
                    return;
                case "mmoDescription":
                    record.Description = e.NewValue.ToString();
                    return;
                case "txtSource":
                    record.Source = e.NewValue.ToString();
                    return;
                case "cboHint":
                    record.Hint = e.NewValue.ToString();
                    return;
                case "clrSuffix":
                    if (e.NewValue is string)
                    {
                        return;
                    }
                    try
                    {
                        if (((Color)e.NewValue).IsEmpty)
                        {
                            record.Suffix = string.Empty;
                        }
                        else
                        {
                            Color color = (Color)e.NewValue;
                            record.Suffix = string.Concat(new string[] { color.R.ToString(), "-", color.G.ToString(), "-", color.B.ToString(), "#FF" });
                        }
                    }
                    catch
                    {
                        record.Suffix = string.Empty;
                    }
                    return;
                case "txtSize":
                    record.Size = Convert.ToInt32(e.NewValue);
                    return;
                case "cboRank":
                    record.Rank = (short)((e.NewValue.ToString() == "YES") ? 0 : 1);
                    return;
                case "cboKind":
                    record.Kind = (short)((e.NewValue.ToString() == "YES") ? 0 : 1);
                    return;
                case "cboPriority":
                    record.Priority = (short)((e.NewValue.ToString() == "YES") ? 0 : 1);
                    return;
                case "cboScale":
                    record.Scale = (short)((e.NewValue.ToString() == "YES") ? 0 : 1);
                    if (record.Scale == 0)
                    {
                        cboKind.EditValue = "NO";
                    }
                    return;
                case "cboIndex":
                    if (e.NewValue.ToString() == "NO")
                    {
                        record.Index = 0;
                        return;
                    }
                    if (record.Index == 0)
                    {
                        record.Index = 1;
                    }
                    return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void SetGARRERIA2Control()
        {
            EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
            EditorButtonImageOptions editorButtonImageOptions2 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject5 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject6 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject7 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject8 = new SerializableAppearanceObject();
            EditorButtonImageOptions editorButtonImageOptions3 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject9 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject10 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject11 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject12 = new SerializableAppearanceObject();
            EditorButtonImageOptions editorButtonImageOptions4 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject13 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject14 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject15 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject16 = new SerializableAppearanceObject();
            EditorButtonImageOptions editorButtonImageOptions5 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject17 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject18 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject19 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject20 = new SerializableAppearanceObject();
            EditorButtonImageOptions editorButtonImageOptions6 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject21 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject22 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject23 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject24 = new SerializableAppearanceObject();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            cboColumns = new DevExpress.XtraEditors.ListBoxControl();
            txtColumnName = new DevExpress.XtraEditors.TextEdit();
            txtColumnRealName = new DevExpress.XtraEditors.TextEdit();
            txtOrderTitle = new DevExpress.XtraEditors.TextEdit();
            txtKindTitle = new DevExpress.XtraEditors.TextEdit();
            txtScaleTitle = new DevExpress.XtraEditors.TextEdit();
            txtOrder = new DevExpress.XtraEditors.TextEdit();
            cboKind = new DevExpress.XtraEditors.ComboBoxEdit();
            cboScale = new DevExpress.XtraEditors.ComboBoxEdit();
            cboRank = new DevExpress.XtraEditors.ComboBoxEdit();
            txtTag = new DevExpress.XtraEditors.TextEdit();
            txtRankTitle = new DevExpress.XtraEditors.TextEdit();
            txtFallback = new DevExpress.XtraEditors.TextEdit();
            txtIndexTitle = new DevExpress.XtraEditors.TextEdit();
            cboIndex = new DevExpress.XtraEditors.ComboBoxEdit();
            txtOffsetTitle = new DevExpress.XtraEditors.TextEdit();
            txtOffset = new DevExpress.XtraEditors.TextEdit();
            txtSizeTitle = new DevExpress.XtraEditors.TextEdit();
            txtSize = new DevExpress.XtraEditors.TextEdit();
            txtDescriptionTitle = new DevExpress.XtraEditors.TextEdit();
            mmoDescription = new DevExpress.XtraEditors.MemoEdit();
            txtCaption = new DevExpress.XtraEditors.TextEdit();
            txtCaptionTitle = new DevExpress.XtraEditors.TextEdit();
            cboPriority = new DevExpress.XtraEditors.ComboBoxEdit();
            txtPriorityTitle = new DevExpress.XtraEditors.TextEdit();
            txtSource = new DevExpress.XtraEditors.TextEdit();
            txtSourceTitle = new DevExpress.XtraEditors.TextEdit();
            txtHintTitle = new DevExpress.XtraEditors.TextEdit();
            cboHint = new DevExpress.XtraEditors.ComboBoxEdit();
            txtSuffixTitle = new DevExpress.XtraEditors.TextEdit();
            clrSuffix = new DevExpress.XtraEditors.ColorEdit();
            ((System.ComponentModel.ISupportInitialize)cboColumns).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtColumnName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtColumnRealName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOrderTitle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtKindTitle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtScaleTitle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOrder.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboKind.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboScale.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboRank.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTag.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtRankTitle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtFallback.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtIndexTitle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboIndex.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOffsetTitle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOffset.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSizeTitle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSize.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDescriptionTitle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mmoDescription.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCaption.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCaptionTitle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboPriority.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPriorityTitle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSource.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSourceTitle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtHintTitle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboHint.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSuffixTitle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)clrSuffix.Properties).BeginInit();
            SuspendLayout();
            labelControl1.Location = new System.Drawing.Point(1, 3);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(81, 14);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Selected columns:";
            labelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            labelControl2.Appearance.Options.UseBackColor = false;
            labelControl2.Appearance.Options.UseFont = false;
            labelControl2.Appearance.Options.UseTextOptions = false;
            labelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            labelControl2.Appearance.TextOptions.VAlignment = VertAlignment.Default;
            labelControl2.Location = new System.Drawing.Point(417, 20);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(499, 11);
            labelControl2.TabIndex = 12;
            labelControl2.Text = "Select the Column you wish to edit, and use the controls below to make selections.";
            cboColumns.HorizontalScrollbar = false;
            cboColumns.Location = new System.Drawing.Point(0, 20);
            cboColumns.Name = "cboColumns";
            cboColumns.Size = new System.Drawing.Size(401, 243);
            cboColumns.TabIndex = 0;
            cboColumns.SelectedIndexChanged += new System.EventHandler(ControlVariableChange);
            txtColumnName.EditValue = "RVariableName";
            txtColumnName.Enabled = false;
            txtColumnName.Location = new System.Drawing.Point(417, 40);
            txtColumnName.Name = "txtColumnName";
            txtColumnName.Size = new System.Drawing.Size(210, 20);
            txtColumnName.TabIndex = 16;
            txtColumnName.Tag = "";
            txtColumnRealName.EditValue = "RealVariableName";
            txtColumnRealName.Enabled = false;
            txtColumnRealName.Location = new System.Drawing.Point(417, 60);
            txtColumnRealName.Name = "txtColumnRealName";
            txtColumnRealName.Size = new System.Drawing.Size(210, 20);
            txtColumnRealName.TabIndex = 17;
            txtOrderTitle.EditValue = "Order";
            txtOrderTitle.Enabled = false;
            txtOrderTitle.Location = new System.Drawing.Point(417, 100);
            txtOrderTitle.Name = "txtOrderTitle";
            txtOrderTitle.Size = new System.Drawing.Size(210, 20);
            txtOrderTitle.TabIndex = 19;
            txtOrderTitle.Tag = "";
            txtKindTitle.EditValue = "Kind";
            txtKindTitle.Enabled = false;
            txtKindTitle.Location = new System.Drawing.Point(417, 120);
            txtKindTitle.Name = "txtKindTitle";
            txtKindTitle.Size = new System.Drawing.Size(210, 20);
            txtKindTitle.TabIndex = 20;
            txtKindTitle.Tag = "";
            txtScaleTitle.EditValue = "Scale";
            txtScaleTitle.Enabled = false;
            txtScaleTitle.Location = new System.Drawing.Point(417, 140);
            txtScaleTitle.Name = "txtScaleTitle";
            txtScaleTitle.Size = new System.Drawing.Size(210, 20);
            txtScaleTitle.TabIndex = 21;
            txtOrder.Location = new System.Drawing.Point(633, 100);
            txtOrder.Name = "txtOrder";
            txtOrder.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            txtOrder.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull");
            txtOrder.Size = new System.Drawing.Size(213, 20);
            txtOrder.TabIndex = 4;
            txtOrder.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ControlVariablePropertyChange);
            cboKind.EditValue = "YES";
            cboKind.Location = new System.Drawing.Point(633, 120);
            cboKind.Name = "cboKind";
            editorButtonImageOptions1.EnableTransparency = false;
            cboKind.Properties.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, ToolTipAnchor.Default)
            });
            cboKind.Properties.Items.AddRange(new object[2] { "YES", "NO" });
            cboKind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboKind.Size = new System.Drawing.Size(213, 20);
            cboKind.TabIndex = 5;
            cboKind.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ControlVariablePropertyChange);
            cboKind.GotFocus += new System.EventHandler(garreriaLineEdit4_GotFocus);
            cboKind.LostFocus += new System.EventHandler(garreriaLineEdit4_LostFocus);
            cboScale.EditValue = "YES";
            cboScale.Location = new System.Drawing.Point(633, 140);
            cboScale.Name = "cboScale";
            editorButtonImageOptions2.EnableTransparency = false;
            cboScale.Properties.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, ToolTipAnchor.Default)
            });
            cboScale.Properties.Items.AddRange(new object[2] { "YES", "NO" });
            cboScale.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboScale.Size = new System.Drawing.Size(213, 20);
            cboScale.TabIndex = 6;
            cboScale.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ControlVariablePropertyChange);
            cboScale.GotFocus += new System.EventHandler(garreriaLineEdit4_GotFocus);
            cboScale.LostFocus += new System.EventHandler(garreriaLineEdit4_LostFocus);
            cboRank.EditValue = "YES";
            cboRank.Location = new System.Drawing.Point(633, 160);
            cboRank.Name = "cboRank";
            editorButtonImageOptions3.EnableTransparency = false;
            cboRank.Properties.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, ToolTipAnchor.Default)
            });
            cboRank.Properties.Items.AddRange(new object[2] { "YES", "NO" });
            cboRank.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboRank.Size = new System.Drawing.Size(213, 20);
            cboRank.TabIndex = 7;
            cboRank.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ControlVariablePropertyChange);
            cboRank.GotFocus += new System.EventHandler(garreriaLineEdit4_GotFocus);
            cboRank.LostFocus += new System.EventHandler(garreriaLineEdit4_LostFocus);
            txtTag.Enabled = false;
            txtTag.Location = new System.Drawing.Point(633, 40);
            txtTag.Name = "txtTag";
            txtTag.Size = new System.Drawing.Size(213, 20);
            txtTag.TabIndex = 1;
            txtRankTitle.EditValue = "Rank";
            txtRankTitle.Enabled = false;
            txtRankTitle.Location = new System.Drawing.Point(417, 160);
            txtRankTitle.Name = "txtRankTitle";
            txtRankTitle.Size = new System.Drawing.Size(210, 20);
            txtRankTitle.TabIndex = 22;
            txtRankTitle.Tag = "";
            txtFallback.Location = new System.Drawing.Point(633, 60);
            txtFallback.Name = "txtFallback";
            txtFallback.Size = new System.Drawing.Size(213, 20);
            txtFallback.TabIndex = 2;
            txtFallback.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ControlVariablePropertyChange);
            txtIndexTitle.EditValue = "Index";
            txtIndexTitle.Enabled = false;
            txtIndexTitle.Location = new System.Drawing.Point(417, 180);
            txtIndexTitle.Name = "txtIndexTitle";
            txtIndexTitle.Size = new System.Drawing.Size(210, 20);
            txtIndexTitle.TabIndex = 23;
            txtIndexTitle.Tag = "";
            cboIndex.EditValue = "YES";
            cboIndex.Location = new System.Drawing.Point(633, 180);
            cboIndex.Name = "cboIndex";
            editorButtonImageOptions4.EnableTransparency = false;
            cboIndex.Properties.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, ToolTipAnchor.Default)
            });
            cboIndex.Properties.Items.AddRange(new object[2] { "YES", "NO" });
            cboIndex.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboIndex.Size = new System.Drawing.Size(213, 20);
            cboIndex.TabIndex = 8;
            cboIndex.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ControlVariablePropertyChange);
            txtOffsetTitle.EditValue = "Offset";
            txtOffsetTitle.Enabled = false;
            txtOffsetTitle.Location = new System.Drawing.Point(417, 200);
            txtOffsetTitle.Name = "txtOffsetTitle";
            txtOffsetTitle.Size = new System.Drawing.Size(210, 20);
            txtOffsetTitle.TabIndex = 24;
            txtOffset.Location = new System.Drawing.Point(633, 200);
            txtOffset.Name = "txtOffset";
            txtOffset.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            txtOffset.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull");
            txtOffset.Size = new System.Drawing.Size(213, 20);
            txtOffset.TabIndex = 9;
            txtOffset.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ControlVariablePropertyChange);
            txtSizeTitle.EditValue = "Size";
            txtSizeTitle.Enabled = false;
            txtSizeTitle.Location = new System.Drawing.Point(417, 220);
            txtSizeTitle.Name = "txtSizeTitle";
            txtSizeTitle.Size = new System.Drawing.Size(210, 20);
            txtSizeTitle.TabIndex = 25;
            txtSizeTitle.Tag = "";
            txtSize.Location = new System.Drawing.Point(633, 220);
            txtSize.Name = "txtSize";
            txtSize.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            txtSize.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull");
            txtSize.Size = new System.Drawing.Size(213, 20);
            txtSize.TabIndex = 10;
            txtSize.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ControlVariablePropertyChange);
            txtDescriptionTitle.EditValue = "Description";
            txtDescriptionTitle.Enabled = false;
            txtDescriptionTitle.Location = new System.Drawing.Point(417, 320);
            txtDescriptionTitle.Name = "txtDescriptionTitle";
            txtDescriptionTitle.Size = new System.Drawing.Size(210, 20);
            txtDescriptionTitle.TabIndex = 30;
            txtDescriptionTitle.Tag = "";
            mmoDescription.EditValue = "";
            mmoDescription.Location = new System.Drawing.Point(633, 320);
            mmoDescription.Name = "mmoDescription";
            mmoDescription.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            mmoDescription.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            mmoDescription.Properties.Appearance.Options.UseFont = false;
            mmoDescription.Properties.Appearance.Options.UseForeColor = true;
            mmoDescription.Size = new System.Drawing.Size(213, 116);
            mmoDescription.TabIndex = 15;
            mmoDescription.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ControlVariablePropertyChange);
            txtCaption.EditValue = "";
            txtCaption.Location = new System.Drawing.Point(633, 80);
            txtCaption.Name = "txtCaption";
            txtCaption.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txtCaption.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            txtCaption.Properties.Appearance.Options.UseFont = false;
            txtCaption.Properties.Appearance.Options.UseForeColor = true;
            txtCaption.Size = new System.Drawing.Size(213, 20);
            txtCaption.TabIndex = 3;
            txtCaption.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ControlVariablePropertyChange);
            txtCaptionTitle.EditValue = "Caption";
            txtCaptionTitle.Enabled = false;
            txtCaptionTitle.Location = new System.Drawing.Point(417, 80);
            txtCaptionTitle.Name = "txtCaptionTitle";
            txtCaptionTitle.Size = new System.Drawing.Size(210, 20);
            txtCaptionTitle.TabIndex = 18;
            txtCaptionTitle.Tag = "";
            cboPriority.EditValue = "YES";
            cboPriority.Location = new System.Drawing.Point(633, 240);
            cboPriority.Name = "cboPriority";
            editorButtonImageOptions5.EnableTransparency = false;
            cboPriority.Properties.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo, "", -1, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, ToolTipAnchor.Default)
            });
            cboPriority.Properties.Items.AddRange(new object[2] { "YES", "NO" });
            cboPriority.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboPriority.Size = new System.Drawing.Size(213, 20);
            cboPriority.TabIndex = 11;
            cboPriority.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ControlVariablePropertyChange);
            txtPriorityTitle.EditValue = "Priority";
            txtPriorityTitle.Enabled = false;
            txtPriorityTitle.Location = new System.Drawing.Point(417, 240);
            txtPriorityTitle.Name = "txtPriorityTitle";
            txtPriorityTitle.Size = new System.Drawing.Size(210, 20);
            txtPriorityTitle.TabIndex = 26;
            txtSource.Location = new System.Drawing.Point(633, 260);
            txtSource.Name = "txtSource";
            txtSource.Size = new System.Drawing.Size(213, 20);
            txtSource.TabIndex = 12;
            txtSource.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ControlVariablePropertyChange);
            txtSourceTitle.EditValue = "ListSource";
            txtSourceTitle.Enabled = false;
            txtSourceTitle.Location = new System.Drawing.Point(417, 260);
            txtSourceTitle.Name = "txtSourceTitle";
            txtSourceTitle.Size = new System.Drawing.Size(210, 20);
            txtSourceTitle.TabIndex = 27;
            txtSourceTitle.Tag = "";
            txtHintTitle.EditValue = "Hint";
            txtHintTitle.Enabled = false;
            txtHintTitle.Location = new System.Drawing.Point(417, 280);
            txtHintTitle.Name = "txtHintTitle";
            txtHintTitle.Size = new System.Drawing.Size(210, 20);
            txtHintTitle.TabIndex = 28;
            txtHintTitle.Tag = "";
            cboHint.EditValue = "Option 1";
            cboHint.Location = new System.Drawing.Point(633, 280);
            cboHint.Name = "cboHint";
            editorButtonImageOptions6.EnableTransparency = false;
            cboHint.Properties.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo, "", -1, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, ToolTipAnchor.Default)
            });
            cboHint.Properties.Items.AddRange(new object[3] { "Option 1", "Option 2", "Option 3" });
            cboHint.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboHint.Size = new System.Drawing.Size(213, 20);
            cboHint.TabIndex = 13;
            cboHint.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ControlVariablePropertyChange);
            txtSuffixTitle.EditValue = "Suffix";
            txtSuffixTitle.Enabled = false;
            txtSuffixTitle.Location = new System.Drawing.Point(417, 300);
            txtSuffixTitle.Name = "txtSuffixTitle";
            txtSuffixTitle.Size = new System.Drawing.Size(210, 20);
            txtSuffixTitle.TabIndex = 29;
            txtSuffixTitle.Tag = "";
            clrSuffix.EditValue = System.Drawing.Color.Empty;
            clrSuffix.EnterMoveNextControl = false;
            clrSuffix.Location = new System.Drawing.Point(633, 300);
            clrSuffix.Name = "clrSuffix";
            clrSuffix.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            clrSuffix.Properties.AutoHeight = false;
            clrSuffix.Properties.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            clrSuffix.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Simple;
            clrSuffix.Properties.ShowColorDialog = false;
            clrSuffix.Properties.ShowCustomColors = false;
            clrSuffix.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.NullValue;
            clrSuffix.Properties.ShowPopupShadow = false;
            clrSuffix.Properties.ShowSystemColors = false;
            clrSuffix.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            clrSuffix.Properties.UseAdvancedMode = DevExpress.Utils.DefaultBoolean.True;
            clrSuffix.Properties.UseMaskAsDisplayFormat = false;
            clrSuffix.Size = new System.Drawing.Size(213, 20);
            clrSuffix.TabIndex = 14;
            clrSuffix.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ControlVariablePropertyChange);
            Controls.Add(clrSuffix);
            Controls.Add(txtSuffixTitle);
            Controls.Add(cboHint);
            Controls.Add(txtHintTitle);
            Controls.Add(txtSource);
            Controls.Add(txtSourceTitle);
            Controls.Add(cboColumns);
            Controls.Add(cboPriority);
            Controls.Add(txtPriorityTitle);
            Controls.Add(txtCaption);
            Controls.Add(txtCaptionTitle);
            Controls.Add(mmoDescription);
            Controls.Add(txtSize);
            Controls.Add(txtDescriptionTitle);
            Controls.Add(txtOffset);
            Controls.Add(txtSizeTitle);
            Controls.Add(cboIndex);
            Controls.Add(txtOffsetTitle);
            Controls.Add(txtFallback);
            Controls.Add(txtIndexTitle);
            Controls.Add(txtTag);
            Controls.Add(txtRankTitle);
            Controls.Add(cboRank);
            Controls.Add(cboScale);
            Controls.Add(cboKind);
            Controls.Add(txtOrder);
            Controls.Add(txtScaleTitle);
            Controls.Add(txtKindTitle);
            Controls.Add(txtOrderTitle);
            Controls.Add(txtColumnRealName);
            Controls.Add(txtColumnName);
            Controls.Add(labelControl1);
            Controls.Add(labelControl2);
            Name = "WizPageConfigColumns";
            Size = new System.Drawing.Size(865, 630);
            ((System.ComponentModel.ISupportInitialize)cboColumns).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtColumnName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtColumnRealName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOrderTitle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtKindTitle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtScaleTitle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOrder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboKind.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboScale.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboRank.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTag.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtRankTitle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtFallback.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtIndexTitle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboIndex.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOffsetTitle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOffset.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSizeTitle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSize.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDescriptionTitle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)mmoDescription.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCaption.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCaptionTitle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboPriority.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPriorityTitle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSource.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSourceTitle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtHintTitle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboHint.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSuffixTitle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)clrSuffix.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
