/*
 * An edit form for one recruitment group round record that binds five controls to columns of its
 * business object's table. The parameterised constructor records the new or existing flag, parent
 * form and id, then lays out, binds and configures the controls. Only after that does it create a
 * blank row or load the row for the id, so the bindings are in place before data arrives. Choosing
 * a group in the first combo fills the round number from the business object's next-round lookup.
 */
using System;
using System.Data;

namespace GARRERIA.HRMUI.Recruitment
{
	public class FrmDm_Rec_Group_Round_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
	{
        private GARRERIA.HRMBusiness.Recruitment.Dm_Recruitment_Group_Round m_Dm_Recruitment_Group_Round;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIACheckCom garreriaCheckCom1;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom2;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom1;
        private GARRERIA.Base.Controls.GARRERIAComboCom garreriaFormCom2;
        private GARRERIA.Base.Controls.GARRERIAComboCom garreriaFormCom1;
        public FrmDm_Rec_Group_Round_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Rec_Group_Round_EditDetail(
			GARRERIA.Base.Systems.GARRERIAMain ftsmain,
			GARRERIA.Base.Forms.FrmDataList frm,
			bool isnew,
			bool SaveandClose,
            object id, string condition)
            :base(ftsmain, SaveandClose,condition)
		{
			FlagNew=isnew;
			FrmParent=(GARRERIA.Base.Forms.GARRERIAForm)frm;
			IdValue=id;
			InitializeComponent();
			LoadLayout();
			LayoutItems();
			BinControls();
			SetControls();
			// A new record gets a fresh row, while an existing one is loaded by IdValue into the
			// already bound DataSet.
			if (FlagNew) 
			{	
				NewRecord();}
			else
			{	
				DataObject.LoadDataByID(IdValue);
			}
		}

		public override void LoadData()
		{
			// The second argument is true only when the personnel request UseApprove setting
			// equals 1. The typed field keeps a cast reference so NextIndexRound can be called
			// without casting each time.
			DataObject=new GARRERIA.HRMBusiness.Recruitment.Dm_Recruitment_Group_Round(GARRERIAMain, Config.HRM_Config.PersonnelRequest.UseApprove==1);
			m_Dm_Recruitment_Group_Round =(GARRERIA.HRMBusiness.Recruitment.Dm_Recruitment_Group_Round)this.DataObject;
		}

		public override void BinControls()
		{
			// Each binding maps a control's EditValue to "TableName.Column" in DataObject.DataSet,
			// so DataObject must already exist here.
			garreriaFormCom1.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IDDm_Recruitment");				
			garreriaFormCom2.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IsUnitOwer");
			garreriaNumericCom2.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Round");
			garreriaTextCom1.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Note");
			garreriaCheckCom1.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IsPublic");
		}

		public override void SetControls()
		{
			// Lists only rows with IsDeleted = 0 and IsGetGroup = 1, with IDDm_Recruitment as the
			// value and FullName as the text.
			garreriaFormCom1.Set(GARRERIAMain,"Select IDDm_Recruitment, Code + ' - ' + ['+ GARRERIAMain.AppLanguage +'] as FullName From Dm_Recruitment Where IsDeleted = 0 and IsGetGroup = 1","IDDm_Recruitment","FullName", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
			// On the Extra_Portal the group is preset to id 1.
			if (Config.PortalName == Config.Portal.Extra_Portal) garreriaFormCom1.SetEditValue(1);
			// A null language becomes empty, and each closing bracket is doubled so the text can
			// sit inside a bracketed SQL name.
			string language = (GARRERIAMain.AppLanguage ?? string.Empty).Replace("]", "]]");
			// Builds a two-row list whose values are bit 1 and bit 0.
			garreriaFormCom2.Set(GARRERIAMain,"Select Cast(1 As Bit) As Value , [+" + language + "+ ' - ' + Cast( 1 As varchar(1))] As FullName Union All Select Cast(0 As Bit) as Value, [+" + language + "+ ' - ' + Cast( 0 As  varchar(1))] As FullName", "Value", "FullName", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
			garreriaNumericCom2.SetDecimalPlace(GARRERIAMain.GlobalConfigApp.AmountRoundNumber);

			garreriaTextCom1.SetTextLength(DataObject.GetFieldInfo("Note").FieldLenght);
		}				
		
		public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
            // Both branches set the group combo's enabled state from the UnitEditing setting and
            // hide Save-and-New.
            if (FlagNew)
            {
                this.garreriaFormCom1.ComboBox.Enabled = Config.HRM_Config.CandidateProfilesIndividual.UnitEditing;
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                this.garreriaFormCom1.ComboBox.Enabled = Config.HRM_Config.CandidateProfilesIndividual.UnitEditing;
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
		}

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override void UpdateAndNew()
        {
           base.UpdateAndNew();
           // Re-applies the UnitEditing rule after the base save-and-new step, matching
           // LoadLayout.
           this.garreriaFormCom1.ComboBox.Enabled = Config.HRM_Config.CandidateProfilesIndividual.UnitEditing;
        }

        private void garreriaFormCom1_ComboChange(object sender, EventArgs e)
        {
           // Runs on every group change, so any round typed earlier is replaced by the next index
           // for the selected group id, passed as a string.
           garreriaNumericCom2.NumericTextBox.EditValue = m_Dm_Recruitment_Group_Round.NextIndexRound(garreriaFormCom1.ComboBox.EditValue.ToString());
        }

        #region Code Generated by Designer
        /// <summary>
        /// Designer components are released only when disposing is true, and the base class is
        /// disposed in both cases.
        /// </summary>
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
        /// Stacks the fields 30 pixels apart and limits the round to the range 0 to 10000.
        /// </summary>
        private void InitializeComponent()
        {
            this.garreriaFormCom1 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.garreriaFormCom2 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.garreriaTextCom1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaNumericCom2 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.garreriaCheckCom1 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(416, 39);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.garreriaFormCom1);
            this.palMain.Controls.Add(this.garreriaFormCom2);
            this.palMain.Controls.Add(this.garreriaNumericCom2);
            this.palMain.Controls.Add(this.garreriaTextCom1);
            this.palMain.Controls.Add(this.garreriaCheckCom1);
            this.palMain.Size = new System.Drawing.Size(416, 143);
            // 
            // garreriaFormCom1
            // 
            this.garreriaFormCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaFormCom1.HelpText = "";
            this.garreriaFormCom1.IsChanged = false;
            this.garreriaFormCom1.LabelLength = 120;
            this.garreriaFormCom1.LabelText = "Nhóm đợt tuyển";
            this.garreriaFormCom1.Location = new System.Drawing.Point(10, 9);
            this.garreriaFormCom1.Name = "garreriaFormCom1";
            this.garreriaFormCom1.Size = new System.Drawing.Size(384, 26);
            this.garreriaFormCom1.TabIndex = 0;
            this.garreriaFormCom1.Text = "Nhóm đợt tuyển";
            this.garreriaFormCom1.ComboChange += new System.EventHandler(this.garreriaFormCom1_ComboChange);
            // 
            // garreriaFormCom2
            // 
            this.garreriaFormCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaFormCom2.HelpText = "";
            this.garreriaFormCom2.IsChanged = false;
            this.garreriaFormCom2.LabelLength = 120;
            this.garreriaFormCom2.LabelText = "Đơn vị thiết lập";
            this.garreriaFormCom2.Location = new System.Drawing.Point(10, 39);
            this.garreriaFormCom2.Name = "garreriaFormCom2";
            this.garreriaFormCom2.Size = new System.Drawing.Size(384, 26);
            this.garreriaFormCom2.TabIndex = 1;
            this.garreriaFormCom2.Text = "Đơn vị thiết lập";
            // 
            // garreriaTextCom1
            // 
            this.garreriaTextCom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom1.HelpText = "";
            this.garreriaTextCom1.LabelLength = 120;
            this.garreriaTextCom1.LabelText = "Ghi chú";
            this.garreriaTextCom1.Location = new System.Drawing.Point(10, 99);
            this.garreriaTextCom1.Name = "garreriaTextCom1";
            this.garreriaTextCom1.Size = new System.Drawing.Size(384, 24);
            this.garreriaTextCom1.TabIndex = 3;
            this.garreriaTextCom1.Text = "Ghi chú";
            // 
            // garreriaNumericCom2
            // 
            this.garreriaNumericCom2.HelpText = "";
            this.garreriaNumericCom2.IsChanged = false;
            this.garreriaNumericCom2.LabelLength = 120;
            this.garreriaNumericCom2.LabelText = "Đợt tuyển";
            this.garreriaNumericCom2.Location = new System.Drawing.Point(10, 69);
            this.garreriaNumericCom2.Max = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.garreriaNumericCom2.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.garreriaNumericCom2.Name = "garreriaNumericCom2";
            this.garreriaNumericCom2.Size = new System.Drawing.Size(384, 26);
            this.garreriaNumericCom2.TabIndex = 2;
            this.garreriaNumericCom2.Text = "Đợt tuyển";
            // 
            // garreriaCheckCom1
            // 
            this.garreriaCheckCom1.HelpText = "";
            this.garreriaCheckCom1.LabelLenght = 120;
            this.garreriaCheckCom1.LabelText = "Công khai";
            this.garreriaCheckCom1.Location = new System.Drawing.Point(10, 129);
            this.garreriaCheckCom1.Name = "garreriaCheckCom1";
            this.garreriaCheckCom1.Size = new System.Drawing.Size(125, 16);
            this.garreriaCheckCom1.TabIndex = 4;
            this.garreriaCheckCom1.Text = "Công khai";
            // 
            // FrmDm_Rec_Group_Round_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 182);
            this.Name = "FrmDm_Rec_Group_Round_EditDetail";
            this.Text = "Thiết lập đợt tuyển";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
