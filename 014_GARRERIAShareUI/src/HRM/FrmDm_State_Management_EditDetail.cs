/*
 * Edits one Dm_State_Management record in a detail form. The constructor stores whether the record
 * is new, the parent list and the id. It then creates the controls, loads the layout, binds the
 * code, name, notes and inactive controls to columns of DataObject's table, and applies casing and
 * length limits. A new record then starts through NewRecord; otherwise the row is loaded with
 * LoadDataByID. FlagNew also decides whether the code box can be edited and whether save-and-new
 * is shown.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

    namespace GARRERIA.ShareUI.HRM
    {
        public class FrmDm_State_Management_EditDetail : FrmDataEditDetail
        {
            #region Base Members

            private IContainer components = null;

            public FrmDm_State_Management_EditDetail()
            {
                InitializeComponent();
            }

            public FrmDm_State_Management_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew,
                                      bool SaveandClose, object id, string condition)
                : base(ftsmain, SaveandClose, condition)
            {
                // These fields are set before any other call, so later overrides that branch on
                // FlagNew, such as LoadLayout(GARRERIAMain) and UpdateInfo, see the right mode.
                FlagNew = isnew;
                FrmParent = frm;
                IdValue = id;
                // BinControls and SetControls use the controls created here, so this call must
                // come before them.
                InitializeComponent();
                LoadLayout();
                this.LayoutItems();
                BinControls();
                SetControls();
                if (FlagNew)
                {
                    NewRecord();
                }
                else
                {
                    DataObject.LoadDataByID(IdValue);
                }
            }
            #endregion

            /// <summary>
            /// Each binding uses the DataSet as its source and "TableName.Column" as its data
            /// member, so the controls follow the current row of that table. WinForms rejects a
            /// second binding to the same control property, so this must run only once per form.
            /// </summary>
            public override void BinControls()
            {
                //txtPositionCode
                txtPositionCode.Textbox.DataBindings.Add("Text", DataObject.DataSet,
                    DataObject.TableName + ".PositionCode");
                txtPositionName.Textbox.DataBindings.Add("Text", DataObject.DataSet,
                     DataObject.TableName + ".PositionName");
                txtNotes.Textbox.DataBindings.Add("Text", DataObject.DataSet,
                     DataObject.TableName + ".Notes");
                //chkInactive
                chkInactive.CheckBox.DataBindings.Add("Checked", DataObject.DataSet,
                    DataObject.TableName + ".Inactive");
            }

            public override void LoadData()
            {
                DataObject = new Dm_State_Management(GARRERIAMain, false);
            }

            public override void SetControls()
            {
                // Codes get the casing set by SetCase, and both text boxes take their maximum
                // length from their column's field info.
                txtPositionCode.SetCase(true);
                txtPositionCode.SetTextLength(DataObject.GetFieldInfo("PositionCode"));
                txtPositionName.SetTextLength(DataObject.GetFieldInfo("PositionName"));
                FocusControl = txtPositionCode;
            }

            public override void LoadLayout(GARRERIAMain ftsmain)
            {
                base.LoadLayout(ftsmain);
                // Save-and-new is shown only when the form was opened for a new record.
                if (FlagNew)
                {
                    toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
            public override void UpdateInfo()
            {
                // This runs after base.UpdateInfo, so the Enabled state of the code box is decided
                // here last. The key can be typed only for a new record and stays locked during
                // editing.
                base.UpdateInfo();
                if (FlagNew)
                {
                    txtPositionCode.Enabled = true;
                }
                else
                {
                    txtPositionCode.Enabled = false;
                }

            }
            public override Type GetFrmDicList(string tablename)
            {
                return Common.GetTypeDic.GetTypeList(tablename);
            }

            public override Type GetFrmDicEditDetail(string tablename)
            {
                return Common.GetTypeDic.GetTypeEditDetail(tablename);
            }
            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    if (components != null)
                        components.Dispose();
                }
                base.Dispose(disposing);
            }
            #region Windows Form Designer generated code

            /// <summary>
            /// BeginInit and SuspendLayout at the start pair with EndInit and ResumeLayout at the
            /// end. TabIndex sets the focus order as code, name, inactive, then notes.
            /// </summary>
            private void InitializeComponent()
            {
                this.txtPositionCode = new GARRERIATextCom();
                this.txtPositionName = new GARRERIATextCom();
                this.chkInactive = new GARRERIACheckCom();
                this.txtNotes = new GARRERIA.Base.Controls.GARRERIATextCom();
                ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
                this.palMain.SuspendLayout();
                this.SuspendLayout();
                // 
                // toolbar
                // 
                this.toolbar.Size = new System.Drawing.Size(480, 36);
                // 
                // palMain
                // 
                this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
                this.palMain.Appearance.Options.UseBackColor = true;
                this.palMain.Controls.Add(this.chkInactive);
                this.palMain.Controls.Add(this.txtPositionCode);
                this.palMain.Controls.Add(this.txtNotes);
                this.palMain.Controls.Add(this.txtPositionName);
                this.palMain.NoBorderColor = false;
                this.palMain.Size = new System.Drawing.Size(480, 304);
        //
        // txtPositionCode
        // 
        this.txtPositionCode.BackColor = System.Drawing.Color.Transparent;
                this.txtPositionCode.CharacterCasing = CharacterCasing.Normal;
                this.txtPositionCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
                this.txtPositionCode.HelpText = "";
                this.txtPositionCode.LabelLength = 100;
                this.txtPositionCode.LabelText = "Mã HSCV";
                this.txtPositionCode.Location = new System.Drawing.Point(18, 30);
                this.txtPositionCode.Name = "txtPositionnCode";
                this.txtPositionCode.Size = new System.Drawing.Size(428, 22);
                this.txtPositionCode.TabIndex = 0;
                this.txtPositionCode.Text = "Mã HSCV";
        //
        // txtPositionName
        //         
        this.txtPositionName.BackColor = System.Drawing.Color.Transparent;
                this.txtPositionName.CharacterCasing = CharacterCasing.Normal;
                this.txtPositionName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
                this.txtPositionName.HelpText = "";
                this.txtPositionName.LabelLength = 100;
                this.txtPositionName.LabelText = "Trạng thái";
                this.txtPositionName.Location = new System.Drawing.Point(18, 52);
                this.txtPositionName.Name = "txtPositionName";
                this.txtPositionName.Size = new System.Drawing.Size(428, 22);
                this.txtPositionName.TabIndex = 1;
                this.txtPositionName.Text = "Trạng thái";
        //
        // chkInactive
        // 
        this.chkInactive.BackColor = System.Drawing.Color.Transparent;
                this.chkInactive.HelpText = "";
                this.chkInactive.LabelLenght = 100;
                this.chkInactive.LabelText = "Không dùng";
                this.chkInactive.Location = new System.Drawing.Point(18, 74);
                this.chkInactive.Name = "chkInactive";
                this.chkInactive.Size = new System.Drawing.Size(107, 25);
                this.chkInactive.TabIndex = 2;
                this.chkInactive.Text = "Không dùng";
        //
        // txtNotes
        // 
        this.txtNotes.BackColor = System.Drawing.Color.Transparent;
                this.txtNotes.CharacterCasing = CharacterCasing.Normal;
                this.txtNotes.DisableBackColor = System.Drawing.Color.WhiteSmoke;
                this.txtNotes.HelpText = "";
                this.txtNotes.LabelLength = 100;
                this.txtNotes.LabelText = "Ghi chú";
                this.txtNotes.Location = new System.Drawing.Point(18, 130);
                this.txtNotes.Name = "txtNotes";
                this.txtNotes.Size = new System.Drawing.Size(428, 22);
                this.txtNotes.TabIndex = 6;
                this.txtNotes.Text = "Ghi chú";
                // 
                // FrmDm_State_Management_EditDetail
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(480, 340);
                this.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Name = "Chuyên môn";
                this.Text = "Chuyên môn";
                ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
                this.palMain.ResumeLayout(false);
                this.ResumeLayout(false);

            }
            /// <summary>
            /// These controls are created in InitializeComponent and bound to the table's columns
            /// in BinControls.
            /// </summary>
            private GARRERIATextCom txtPositionCode;
            private GARRERIATextCom txtPositionName;
            private GARRERIACheckCom chkInactive;
            private GARRERIATextCom txtNotes;

            #endregion
        }

    }
