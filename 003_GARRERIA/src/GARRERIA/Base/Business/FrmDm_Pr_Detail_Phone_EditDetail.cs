/*
 * Edits one record of the Dm_Pr_Detail_Phone data object: a phone number, an active flag, notes
 * and a linked PR_DETAIL_ID whose name is looked up from DM_PR_DETAIL. The full constructor stores
 * the mode, builds the controls and lays them out. It then binds each control to a column of the
 * DataObject table and configures the controls. Last, it either starts a new record or loads the
 * row with the given id. New mode shows the SaveNew toolbar item and lets the phone be typed. Edit
 * mode hides SaveNew and disables the phone. A change made through the ID control's lookup or on
 * leaving it is committed into the current row.
 */
using System;
using System.ComponentModel;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
namespace GARRERIA.Base.Business
{
	public class FrmDm_Pr_Detail_Phone_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
	{
		private GARRERIA.Base.Controls.GARRERIATextCom txtPhone;
		private GARRERIA.Base.Controls.GARRERIACheckCom txtActive;
		private GARRERIA.Base.Controls.GARRERIATextCom txtNotes;
		private GARRERIA.Base.Controls.GARRERIANameIDCom txtPr_Detail_Id;
		private System.ComponentModel.IContainer components;

		#region Contructors

		public FrmDm_Pr_Detail_Phone_EditDetail()
		{
			InitializeComponent();
		}		
		/// <summary>
		/// The parameterless constructor only builds the controls. This one also binds data and
		/// opens a record, with isnew choosing between a blank record and the row loaded by id.
		/// </summary>
		public FrmDm_Pr_Detail_Phone_EditDetail(GARRERIAMain ftsmain, Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
		{
			// FlagNew is set before layout and control setup because the LoadLayout override,
			// SetControls and UpdateInfo read it to choose toolbar and phone behaviour.
			FlagNew = isnew;
			FrmParent = frm;
			IdValue = id;

			InitializeComponent();

			LoadLayout();
			LayoutItems();

			// Binding needs DataObject already set, and in this class only LoadData assigns it.
			// Binding comes before SetControls and before the record is created or loaded.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Designer generated code

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
            this.txtPhone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtNotes = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(493, 24);
            // 
            // palMain
            // 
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
		#endregion



		#region Properties

		#endregion

		#region Functions & Events

		public override void BinControls()
		{
			txtPhone.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PHONE");
			txtPr_Detail_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_DETAIL_ID");
			txtNotes.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".NOTES");
			txtActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
		}

		public override void LoadData()
		{
			DataObject = new GARRERIA.Base.Business.Dm_Pr_Detail_Phone(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			txtPhone.SetCase(true);
			txtPhone.SetTextLength(DataObject.GetFieldInfo("PHONE"));		
              // Set on the phone control runs only for a new record, since an existing record's
              // phone is disabled in UpdateInfo.
              if (FlagNew)
                    txtPhone.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
			txtNotes.SetTextLength(DataObject.GetFieldInfo("NOTES"));
			// The ID control searches DM_PR_DETAIL and shows PR_DETAIL_ID together with
			// PR_DETAIL_NAME.
			txtPr_Detail_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", string.Empty, true);
			FocusControl = txtPhone;
		}			
		

		public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);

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
			base.UpdateInfo();
			// Only a new record may have its phone typed in. For an existing one the phone box is
			// disabled and the ID control gets UpdateInfoNoLoad instead.
			if (!FlagNew)
			{
				txtPhone.Enabled = false;
				txtPr_Detail_Id.UpdateInfoNoLoad();
			}
			else
			{
				txtPhone.Enabled = true;
			}
		}

		#region Events

		/// <summary>
		/// Both handlers cast sender to GARRERIANameIDCom, so they may be wired only to controls of
		/// that type, here txtPr_Detail_Id.
		/// </summary>
		private void Control_Lookup(object sender, System.EventArgs e)
		{
			try
			{
				((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessLookup();
				// The commit runs only when the lookup reports a change. EndCurrentEdit then
				// pushes the bound control's value into the current row of the DataSet table.
				if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).IsChanged) this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();			
			}
			catch (GARRERIAException ex)
			{
				// Both catch blocks pass the exception to the shared exception manager, so it does
				// not escape the event handler.
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch (System.Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}			
	
		}

		private void Control_Leave(object sender, System.EventArgs e)
		{
			try
			{
				((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessMa();
				// ProcessMa runs when focus leaves the ID box, and the same commit follows only if
				// it reports a change.
				if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).IsChanged) this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();			
			}
			catch (GARRERIAException ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch (System.Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}			
		}
		#endregion
		#region Abstract

		public override System.Type GetFrmDicList(string tablename)
		{
			return GetTypeDicBase.GetTypeList(tablename);
		}

		public override System.Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDicBase.GetTypeEditDetail(tablename);
		}
		#endregion
		#endregion
	}
}
