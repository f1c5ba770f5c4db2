/*
 * Edits one customer record by data-binding its text boxes and checkbox to columns of the
 * Pr_Customer object's table, so that user edits flow into that DataSet. The constructor stores
 * the new/edit flag, the parent list form and the record id. It then builds the controls, lays
 * them out, binds them and applies field limits. Last, it either starts a blank record or loads
 * the row for the id, and the bound controls show that data.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Base.Classes;
using GARRERIA.Base;
using System.Data.Common;
using DevExpress.XtraBars;

namespace GARRERIA.ShareUI.HRM
{
	public class FrmPr_Customer_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
	{
		private System.ComponentModel.IContainer components = null;
		private GARRERIA.Base.Controls.GARRERIATextCom txtSign;
		private GARRERIA.Base.Controls.GARRERIATextCom txtShowCode;
		private GARRERIA.Base.Controls.GARRERIACheckCom chkIsCurrent;
		private GARRERIA.Base.Controls.GARRERIATextCom txtAddress;
		private GARRERIA.Base.Controls.GARRERIATextCom txtCreatedBy;
		private GARRERIA.Base.Controls.GARRERIATextCom txtNotes;
		private GARRERIA.Base.Controls.GARRERIATextCom txtModifiedBy;
		
		public FrmPr_Customer_EditDetail() :  base()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Constuctors
		/// </summary>
		/// <param name="ftsmain">DataAccess pattent</param>
		/// <param name="frm"></param>
		/// <param name="isnew"></param>
		/// <param name="SaveandClose"></param>
		public FrmPr_Customer_EditDetail(GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id,string condition): base(ftsmain, SaveandClose,condition)
		{
		    // FlagNew is set before layout runs because LoadLayout and UpdateInfo read it to pick
		    // toolbar visibility and whether Sign can be edited.
		    FlagNew = isnew;
		    FrmParent = frm;
		    IdValue = id;
		    
		    InitializeComponent();
		    LoadLayout();
            LayoutItems();	
		    BinControls();
		    SetControls();
		    // A new form starts from NewRecord; otherwise the row matching IdValue is loaded into
		    // the DataSet the controls are bound to.
		    if (FlagNew)
		    {
		        NewRecord();
		    }
		    else
		    {
		        DataObject.LoadDataByID(IdValue);
		    }

		}
		
		/// <summary>
        /// Binding controls
        /// </summary>
        public override void BinControls()
        {
		    // Each binding path is the table name plus a column, so a table named T binds txtSign
		    // to "T.Sign".
		    txtSign.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Sign");
		    txtShowCode.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".ShowCode");
		    txtNotes.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Notes");
		    txtCreatedBy.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".CreatedBy");
		    txtModifiedBy.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".ModifiedBy");
		    txtAddress.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Address");
		    // The checkbox binds EditValue instead of Text, so it holds the IsCurrent column value
		    // itself.
		    chkIsCurrent.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IsCurrent");
		}
		
		/// <summary>
        /// Ham load du lieu
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Pr_Customer(this.GARRERIAMain, true);
        }
        
        /// <summary>
        /// Add controls to bar create on memory
        /// </summary>
        public override void SetControls()
        {
		    txtSign.SetCase(true);
		    // Input length for Sign and ShowCode is capped using the field info the data object
		    // reports for each column.
		    txtSign.SetTextLength(DataObject.GetFieldInfo("Sign"));
		    txtShowCode.SetTextLength(DataObject.GetFieldInfo("ShowCode"));
		    FocusControl = txtSign;
		}
		
		/// <summary>
		/// Thiet lap thanh cong cu
		/// </summary>
		/// <param name="ftsmain"></param>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
            base.LoadLayout( ftsmain);
            // The save-and-new button is shown only while creating a record and is hidden when
            // editing.
            if(FlagNew)
            {
                toolbar.SaveNewVisible = BarItemVisibility.Always;
            } else{
                toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
		}

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // Sign is locked for existing records and editable only for new ones.
            if (!FlagNew)
            {
                txtSign.Enabled = false;
            }
            else
            {
                txtSign.Enabled = true;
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
            // Child components are released only on explicit disposal, not from a finalizer.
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
        /// Fields are stacked at x=8 in 23-pixel steps (8, 31, 54, ...), with TabIndex following
        /// that order except chkIsCurrent last at y=146.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtSign = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtShowCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkIsCurrent = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtNotes = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCreatedBy = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtModifiedBy = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(460, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtSign);
            this.palMain.Controls.Add(this.txtShowCode);
            this.palMain.Controls.Add(this.txtNotes);
            this.palMain.Controls.Add(this.txtCreatedBy);
            this.palMain.Controls.Add(this.txtModifiedBy);
            this.palMain.Controls.Add(this.txtAddress);
            this.palMain.Controls.Add(this.chkIsCurrent);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(460, 190);
            // 
            // txtSign
            // 
            this.txtSign.BackColor = System.Drawing.Color.Transparent;
            this.txtSign.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSign.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSign.HelpText = "";
            this.txtSign.LabelText = "Sign";
            this.txtSign.Location = new System.Drawing.Point(8, 8);
            this.txtSign.Name = "txtSign";
            this.txtSign.Size = new System.Drawing.Size(440, 21);
            this.txtSign.TabIndex = 0;
            this.txtSign.Text = "Sign";
            // 
            // txtShowCode
            // 
            this.txtShowCode.BackColor = System.Drawing.Color.Transparent;
            this.txtShowCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtShowCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtShowCode.HelpText = "";
            this.txtShowCode.LabelText = "Show code";
            this.txtShowCode.Location = new System.Drawing.Point(8, 31);
            this.txtShowCode.Name = "txtShowCode";
            this.txtShowCode.Size = new System.Drawing.Size(440, 21);
            this.txtShowCode.TabIndex = 1;
            this.txtShowCode.Text = "Show code";
            // 
            // chkIsCurrent
            // 
            this.chkIsCurrent.BackColor = System.Drawing.Color.Transparent;
            this.chkIsCurrent.HelpText = "";
            this.chkIsCurrent.LabelLenght = 100;
            this.chkIsCurrent.LabelText = "Is current";
            this.chkIsCurrent.Location = new System.Drawing.Point(8, 146);
            this.chkIsCurrent.Name = "chkIsCurrent";
            this.chkIsCurrent.Size = new System.Drawing.Size(440, 21);
            this.chkIsCurrent.TabIndex = 6;
            this.chkIsCurrent.Text = "Is current";
            // 
            // txtNotes
            // 
            this.txtNotes.BackColor = System.Drawing.Color.Transparent;
            this.txtNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNotes.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNotes.HelpText = "";
            this.txtNotes.LabelText = "Notes";
            this.txtNotes.Location = new System.Drawing.Point(8, 54);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(440, 21);
            this.txtNotes.TabIndex = 2;
            this.txtNotes.Text = "Notes";
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.BackColor = System.Drawing.Color.Transparent;
            this.txtCreatedBy.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCreatedBy.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCreatedBy.HelpText = "";
            this.txtCreatedBy.LabelText = "Created by";
            this.txtCreatedBy.Location = new System.Drawing.Point(8, 77);
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.Size = new System.Drawing.Size(440, 21);
            this.txtCreatedBy.TabIndex = 3;
            this.txtCreatedBy.Text = "Created by";
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelText = "Address";
            this.txtAddress.Location = new System.Drawing.Point(8, 123);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(440, 21);
            this.txtAddress.TabIndex = 5;
            this.txtAddress.Text = "Address";
            // 
            // txtModifiedBy
            // 
            this.txtModifiedBy.BackColor = System.Drawing.Color.Transparent;
            this.txtModifiedBy.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtModifiedBy.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtModifiedBy.HelpText = "";
            this.txtModifiedBy.LabelText = "Modified by";
            this.txtModifiedBy.Location = new System.Drawing.Point(8, 100);
            this.txtModifiedBy.Name = "txtModifiedBy";
            this.txtModifiedBy.Size = new System.Drawing.Size(440, 21);
            this.txtModifiedBy.TabIndex = 4;
            this.txtModifiedBy.Text = "Modified by";
            // 
            // FrmPr_Customer_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 218);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmPr_Customer_EditDetail";
            this.Text = "Customer";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
