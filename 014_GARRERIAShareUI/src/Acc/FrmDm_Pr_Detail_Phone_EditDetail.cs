/*
 * Edits one phone row of a detail table through four editors bound to the PHONE, PR_DETAIL_ID,
 * NOTES and ACTIVE columns of the data object's table. The full constructor records the new/edit
 * flag, parent list and id, then runs layout, binding and control setup before either starting a
 * new record or loading the one matching the id. The ID editor's lookup and leave handlers resolve
 * the entered code and commit the pending edit so the bound row picks up the change. The two type
 * methods map a table name to the dictionary list and edit forms used by lookups.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// FrmDm_Pr_Detail_Phone_EditDetail.
	/// </summary>
    public class FrmDm_Pr_Detail_Phone_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
	{		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPhone;
        private GARRERIA.Base.Controls.GARRERIACheckCom txtActive;
        private GARRERIA.Base.Controls.GARRERIATextCom txtNotes;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtPr_Detail_Id;
	    
		/// <summary>
		/// Builds the controls only; none of the binding, setup or loading steps of the other
		/// constructor run.
		/// </summary>
		public FrmDm_Pr_Detail_Phone_EditDetail()
		{			
			InitializeComponent();			
			
		}
		public FrmDm_Pr_Detail_Phone_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition )
			: base ( ftsmain, SaveandClose, condition)
		{			
			// These are assigned before the setup calls because SetControls and UpdateInfo in this
			// form branch on FlagNew.
			FlagNew = isnew;
			FrmParent = frm;
            IdValue = id;
			
			InitializeComponent();			
			LoadLayout();
			LayoutItems();
			// Bindings are added before the record is created or loaded, so the editors show that
			// row's values as soon as it exists.
			BinControls();
			SetControls();
			if (FlagNew)
			{
				NewRecord();
			}
			else
			{
                // Edit mode fills the bound table with the single record whose id is IdValue.
                DataObject.LoadDataByID(IdValue);
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtPhone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtNotes = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            this.toolbar.Size = new System.Drawing.Size(493, 24);
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtPr_Detail_Id);
            this.palMain.Controls.Add(this.txtPhone);
            this.palMain.Controls.Add(this.txtActive);
            this.palMain.Controls.Add(this.txtNotes);
            this.palMain.Location = new System.Drawing.Point(0, 24);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(493, 110);
            this.palMain.TabIndex = 1;
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone.HelpText = "";
            this.txtPhone.LabelLength = 100;
            this.txtPhone.LabelText = "Số điện thoại";
            this.txtPhone.Location = new System.Drawing.Point(6, 6);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(249, 20);
            this.txtPhone.TabIndex = 0;
            this.txtPhone.Text = "Số điện thoại";
            // 
            // txtActive
            // 
            this.txtActive.BackColor = System.Drawing.Color.Transparent;
            this.txtActive.HelpText = "";
            this.txtActive.LabelLenght = 70;
            this.txtActive.LabelText = "Active";
            this.txtActive.Location = new System.Drawing.Point(391, 6);
            this.txtActive.Name = "txtActive";
            this.txtActive.Size = new System.Drawing.Size(90, 20);
            this.txtActive.TabIndex = 1;
            this.txtActive.Text = "Active";
            // 
            // txtNotes
            // 
            this.txtNotes.BackColor = System.Drawing.Color.Transparent;
            this.txtNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNotes.HelpText = "";
            this.txtNotes.LabelLength = 100;
            this.txtNotes.LabelText = "Ghi chú";
            this.txtNotes.Location = new System.Drawing.Point(6, 58);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(475, 20);
            this.txtNotes.TabIndex = 2;
            this.txtNotes.Text = "Ghi chú";
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.Condition = "";
            this.txtPr_Detail_Id.DisplayName = "";
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.IsChanged = false;
            this.txtPr_Detail_Id.LabelLength = 100;
            this.txtPr_Detail_Id.LabelText = "Mã khách";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(6, 32);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(475, 20);
            this.txtPr_Detail_Id.TabIndex = 3;
            this.txtPr_Detail_Id.Text = "Mã khách";
            this.txtPr_Detail_Id.TextIDLength = 75;
            this.txtPr_Detail_Id.TextNameLength = 300;
            this.txtPr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtPr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // FrmDm_Pr_Detail_Phone_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(493, 134);
            this.Name = "FrmDm_Pr_Detail_Phone_EditDetail";
            this.Text = "FrmDm_Pr_Detail_Phone_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
        public override void BinControls()
        {
            this.txtPhone.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PHONE");
            // Only the ID part of this compound editor is bound to PR_DETAIL_ID; its name part is
            // filled by the editor itself.
            this.txtPr_Detail_Id.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PR_DETAIL_ID");
            this.txtNotes.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NOTES");
            this.txtActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
        }
        public override void LoadData()
        {
            DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Phone(GARRERIAMain, true);
        }
        public override void SetControls()
        {
            this.txtPhone.SetCase(true);
            // The maximum input length comes from the PHONE field's metadata, so it follows the
            // column definition.
            this.txtPhone.SetTextLength(this.DataObject.GetFieldInfo("PHONE"));
            // This extra setup of the phone editor runs only for a new record, when the phone can
            // still be typed.
            if (FlagNew) this.txtPhone.Set(GARRERIAMain, this.DataObject.DataTable, this.DataObject.TableName);
            this.txtNotes.SetTextLength(this.DataObject.GetFieldInfo("NOTES"));
            // Ties the ID editor to DM_PR_DETAIL, the table its lookup and code resolution search.
            this.txtPr_Detail_Id.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_PR_DETAIL", true);
            
            FocusControl = txtPhone;
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                // Save-and-new is offered only while creating a record; an edit of an existing one
                // hides it.
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (this.FlagNew)
            {
                // A new record can take any phone; an existing record keeps its phone read-only,
                // and the ID editor is refreshed to show the current row.
                this.txtPhone.Enabled = true;
            }
            else
            {
                this.txtPhone.Enabled = false;                 
                this.txtPr_Detail_Id.UpdateInfo();
            }
        }
        #region Control Events
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                GARRERIANameIDCom txt = (GARRERIANameIDCom)sender;
                // When the lookup changed the value, EndCurrentEdit pushes it into the current row
                // of the bound table right away instead of waiting for focus to move.
                txt.ProcessLookup();
                if (txt.IsChanged)
                {
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                // Both catch branches hand the error to the exception manager, so a failed lookup
                // does not escape the event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                GARRERIANameIDCom txt = (GARRERIANameIDCom)sender;
                // Same commit rule as the lookup handler, applied when focus leaves the ID editor
                // after a code was typed.
                txt.ProcessMa();
                if (txt.IsChanged)
                {
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion //Control Events
        #region Dic Types (Control_Lookup)

        public override System.Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type for a table name, used when a lookup opens a dictionary
            // list.
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);	
        }
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);	
        }
        #endregion //Dic Types (Control_Lookup)

    }
}
