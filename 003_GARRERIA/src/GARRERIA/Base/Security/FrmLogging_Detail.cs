/*
 * Shows one log record in a read-only detail form built on FrmDataEditDetail. The main constructor
 * stores the new-record flag, parent list and id, then lays out the controls, binds them to the
 * Logging data object's table and fills the event combo. It then either starts a new record or
 * loads the row by id. For a loaded row it copies the text after a marker in Narration into a
 * separate box. Save and new buttons are hidden, UpdateRecord is empty and CheckChanged reports no
 * change.
 */
using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using System.Data.SqlClient;

namespace GARRERIA.Base.Security
{
    public class FrmLogging_Detail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;
        private Controls.GARRERIATextCom ctGARRERIATextCom2;
        private Controls.GARRERIATextCom ctGARRERIATextCom4;
        private Controls.GARRERIATextCom ctGARRERIATextCom1;
        private Controls.GARRERIAComboCom ctGARRERIAComboCom1;
        private Controls.GARRERIATextCom ctGARRERIATextCom3;
        private Controls.GARRERIAMemoCom ctGARRERIAMemoCom1;
        private Controls.GARRERIATextCom ctGARRERIATextCom5;

        public FrmLogging_Detail()
        {
            this.InitializeComponent();
        }

        public FrmLogging_Detail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // These are set before the branch below, which reads FlagNew and IdValue.
            this.FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            this.InitializeComponent();

            this.LoadLayout();
            this.LayoutItems();
            // Binding happens before the row is loaded, so the bound controls show its values once
            // LoadDataByID fills the table.
            BinControls();
            SetControls();

            if (FlagNew)
            {
                this.NewRecord();
            }
            else
            {
                this.DataObject.LoadDataByID(IdValue);

                // Only a single matching row is read; zero or several rows leave the reason box
                // empty.
                if (DataObject.DataSet.Tables[DataObject.TableName].Rows.Count == 1)
                {
                    string t1 = DataObject.DataSet.Tables[DataObject.TableName].Rows[0]["Narration"].ToString();
                    int pos = t1.IndexOf("ReasonMessage(");
                    if (pos > -1)
                    {
                        // The marker is 14 characters and the cut starts one past it. For
                        // Narration "ReasonMessage(:abc)", pos is 0 and the length is 19, so the
                        // box gets "abc)", closing bracket included.
                        if (pos + 17 < t1.Length)
                        {
                            t1 = t1.Substring(pos + 15);
                            ctGARRERIATextCom5.Textbox.EditValue = t1;
                        }
                    }
                }
            }
        }

        public override void LoadData()
        {
            // Creates the data object that BinControls and the constructor read; the second
            // argument always evaluates to true.
            this.DataObject = new Logging(GARRERIAMain, Convert.ToInt32(1) == 1);
        }

        public override void BinControls()
        {
            // Each binding names a column as "TableName.Column", so the loaded table must contain
            // all six columns.
            ctGARRERIATextCom2.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".UserName");
            ctGARRERIATextCom4.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ComputerName");
            ctGARRERIATextCom1.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TodayDate");
            ctGARRERIAComboCom1.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".LogType");
            ctGARRERIATextCom3.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Sign");
            ctGARRERIAMemoCom1.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Narration");
        }

        public override void SetControls()
        {
            this.FocusControl = ctGARRERIAMemoCom1;
            // Fills the combo's list with action types so the bound LogType value can be shown.
            ctGARRERIAComboCom1.Set(ActionType.GetActionTypeList(GARRERIAMain));
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            toolbar.SaveNewVisible = BarItemVisibility.Never;
            toolbar.SaveCloseVisible = BarItemVisibility.Never;
            toolbar.NewVisible = BarItemVisibility.Never;
            toolbar.SaveVisible = BarItemVisibility.Never;

            ctGARRERIATextCom2.Enabled = false;
            ctGARRERIATextCom4.Enabled = false;
            ctGARRERIAComboCom1.Enabled = false;
            ctGARRERIATextCom1.Enabled = false;
            ctGARRERIATextCom3.Enabled = false;
            ctGARRERIATextCom5.Enabled = false;
            // Only the memo stays editable, but this class writes nothing back.
            ctGARRERIAMemoCom1.Memo.Properties.ReadOnly = false;
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
        }

        public override void UpdateRecord()
        {
        }

        public override ChangedStatus CheckChanged()
        {
            // EndEdit pushes pending control edits into the bound row, yet None is returned
            // whatever changed.
            this.EndEdit();
            return ChangedStatus.None;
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

        /// <summary>
        /// ctGARRERIATextCom5 has no label and sits just above the memo to show the extracted
        /// reason text.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctGARRERIATextCom5 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ctGARRERIATextCom2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ctGARRERIATextCom4 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ctGARRERIAComboCom1 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ctGARRERIATextCom1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ctGARRERIAMemoCom1 = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.ctGARRERIATextCom3 = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(340, 39);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.ctGARRERIATextCom5);
            this.palMain.Controls.Add(this.ctGARRERIAMemoCom1);
            this.palMain.Controls.Add(this.ctGARRERIATextCom2);
            this.palMain.Controls.Add(this.ctGARRERIATextCom1);
            this.palMain.Controls.Add(this.ctGARRERIAComboCom1);
            this.palMain.Controls.Add(this.ctGARRERIATextCom4);
            this.palMain.Controls.Add(this.ctGARRERIATextCom3);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(444, 400);
            // 
            // ctGARRERIATextCom5
            // 
            this.ctGARRERIATextCom5.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ctGARRERIATextCom5.HelpText = "";
            this.ctGARRERIATextCom5.LabelLength = 80;
            this.ctGARRERIATextCom5.LabelText = "";
            this.ctGARRERIATextCom5.Location = new System.Drawing.Point(4, 142);
            this.ctGARRERIATextCom5.Name = "cttichu";
            this.ctGARRERIATextCom5.Size = new System.Drawing.Size(400, 20);
            this.ctGARRERIATextCom5.TabIndex = 5;
            this.ctGARRERIATextCom5.Text = "";
            // 
            // ctGARRERIATextCom2
            // 
            this.ctGARRERIATextCom2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ctGARRERIATextCom2.HelpText = "";
            this.ctGARRERIATextCom2.LabelLength = 80;
            this.ctGARRERIATextCom2.LabelText = "使用者登錄";
            this.ctGARRERIATextCom2.Location = new System.Drawing.Point(4, 30);
            this.ctGARRERIATextCom2.Name = "ctUserID";
            this.ctGARRERIATextCom2.Size = new System.Drawing.Size(200, 20);
            this.ctGARRERIATextCom2.TabIndex = 0;
            this.ctGARRERIATextCom2.Text = "使用者登錄";
            // 
            // ctGARRERIATextCom4
            // 
            this.ctGARRERIATextCom4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ctGARRERIATextCom4.HelpText = "";
            this.ctGARRERIATextCom4.LabelLength = 80;
            this.ctGARRERIATextCom4.LabelText = "電腦名稱";
            this.ctGARRERIATextCom4.Location = new System.Drawing.Point(4, 58);
            this.ctGARRERIATextCom4.Name = "ctPCName";
            this.ctGARRERIATextCom4.Size = new System.Drawing.Size(200, 20);
            this.ctGARRERIATextCom4.TabIndex = 1;
            this.ctGARRERIATextCom4.Text = "電腦名稱";
            // 
            // ctGARRERIAComboCom1
            // 
            this.ctGARRERIAComboCom1.HelpText = "";
            this.ctGARRERIAComboCom1.IsChanged = true;
            this.ctGARRERIAComboCom1.LabelLength = 80;
            this.ctGARRERIAComboCom1.LabelText = "事件";
            this.ctGARRERIAComboCom1.Location = new System.Drawing.Point(4, 86);
            this.ctGARRERIAComboCom1.Name = "ctGARRERIAComboCom1";
            this.ctGARRERIAComboCom1.Size = new System.Drawing.Size(200, 20);
            this.ctGARRERIAComboCom1.TabIndex = 2;
            this.ctGARRERIAComboCom1.Text = "事件";
            // 
            // ctGARRERIATextCom1
            // 
            this.ctGARRERIATextCom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ctGARRERIATextCom1.HelpText = "";
            this.ctGARRERIATextCom1.LabelLength = 80;
            this.ctGARRERIATextCom1.LabelText = "紀錄日期";
            this.ctGARRERIATextCom1.Location = new System.Drawing.Point(4, 114);
            this.ctGARRERIATextCom1.Name = "cttichu";
            this.ctGARRERIATextCom1.Size = new System.Drawing.Size(200, 20);
            this.ctGARRERIATextCom1.TabIndex = 3;
            this.ctGARRERIATextCom1.Text = "紀錄日期";
            // 
            // ctGARRERIAMemoCom1
            // 
            this.ctGARRERIAMemoCom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ctGARRERIAMemoCom1.HelpText = "";
            this.ctGARRERIAMemoCom1.LabelLength = 80;
            this.ctGARRERIAMemoCom1.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.ctGARRERIAMemoCom1.LabelText = "敘述";
            this.ctGARRERIAMemoCom1.Location = new System.Drawing.Point(4, 170);
            this.ctGARRERIAMemoCom1.Name = "ctGARRERIAMemoCom1";
            this.ctGARRERIAMemoCom1.Size = new System.Drawing.Size(400, 200);
            this.ctGARRERIAMemoCom1.TabIndex = 6;
            this.ctGARRERIAMemoCom1.Text = "敘述";
            // 
            // ctGARRERIATextCom3
            // 
            this.ctGARRERIATextCom3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ctGARRERIATextCom3.HelpText = "";
            this.ctGARRERIATextCom3.LabelLength = 80;
            this.ctGARRERIATextCom3.LabelText = "簽章";
            this.ctGARRERIATextCom3.Location = new System.Drawing.Point(4, 370);
            this.ctGARRERIATextCom3.Name = "ctGARRERIATextCom3";
            this.ctGARRERIATextCom3.Size = new System.Drawing.Size(400, 20);
            this.ctGARRERIATextCom3.TabIndex = 7;
            this.ctGARRERIATextCom3.Text = "簽章";
            // 
            // FrmLogging_Detail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 400);
            this.Name = "FrmLogging_Detail";
            this.Text = "FrmLogging_Detail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
