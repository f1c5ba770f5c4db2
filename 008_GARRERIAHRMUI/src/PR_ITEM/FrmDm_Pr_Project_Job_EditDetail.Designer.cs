#region using
using System.ComponentModel;
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.PR_ITEM;

#endregion

namespace GARRERIA.HRMUI.PR_ITEM
{
	public class FrmDm_Pr_Project_Job_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
	{
	
	#region Copy
	public FrmDm_Pr_Project_Job_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain
										, GARRERIA.Base.Forms.FrmDataList frm
										, bool isnew
										, bool SaveandClose
										, object id
										, string condition)
	:base(ftsmain, SaveandClose, condition)
	{
		FlagNew = isnew;
		FrmParent = frm;
		IdValue = id;
		InitComponent();
		LoadLayout();
		this.LayoutItems();
		//Bind
		BinControls();
		SetControls();
		
		if (FlagNew)
		{
			NewRecord();
		}
		else
		{
			//Get data
			DataObject.LoadDataByID(IdValue);
		}
	}	
	#endregion
		
		public override void BinControls()
		{			
			#region Bind Controls											
			Binding bProject_Job_Name = garreriaProject_Job_Name.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName +"." + Dm_Pr_Project_Job.Project_Job_Name);
			Binding bProject_Job_NameE = garreriaProject_Job_NameE.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName +"." + Dm_Pr_Project_Job.Project_Job_NameE);
			Binding bProject_Job_NameJ = garreriaProject_Job_NameJ.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName +"." + Dm_Pr_Project_Job.Project_Job_NameJ);
			Binding bDescription = garreriaDescription.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName +"." + Dm_Pr_Project_Job._Description);
			
			Binding bRegionType = garreriaRegionType.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName +"." + Dm_Pr_Project_Job.RegionType);
			Binding bArrange = garreriaArrange.NumericTextBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName +"." + Dm_Pr_Project_Job.Arrange);
			Binding bRemark = garreriaRemark.Memo.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName +"." + Dm_Pr_Project_Job.Remark);
			Binding bIsActive = garreriaIsActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName +"." + Dm_Pr_Project_Job.IsActive);
			#endregion						
		}	
	
		public override void LoadData()
		{
			this.DataObject = new GARRERIA.HRMBusiness.PR_ITEM.Dm_Pr_Project_Job(GARRERIAMain , SaveandClose);
		}

		public override void SetControls()
		{
			this.FocusControl = garreriaProject_Job_Name;
			
			garreriaRegionType.Set(GARRERIAMain, "garreriaRegionType", this.DataObject.DataSet, "Dm_Pr_Project_Job", "RegionType", ComboComType.NameOnly, true);			
		}
	
		public override void UpdateInfo()
		{
			base.UpdateInfo();
			if(FlagNew == false)
			{
				//Cập nhật
				garreriaProject_Job_Name.Enabled = true;
			}
			else
			{
				//Them moi
				garreriaProject_Job_Name.Enabled = true;
			}
		}
		
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
		}		
		
		//Designer
		#region Designer
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(icontainer != null)
				{
					icontainer.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private System.ComponentModel.IContainer icontainer;
		GARRERIA.Base.Controls.GARRERIATextCom garreriaProject_Job_Name;
		GARRERIA.Base.Controls.GARRERIAMemoCom garreriaRemark;
		GARRERIA.Base.Controls.GARRERIACheckCom garreriaIsActive;
		GARRERIA.Base.Controls.GARRERIATextCom garreriaProject_Job_NameE;
		GARRERIA.Base.Controls.GARRERIATextCom garreriaProject_Job_NameJ;
		GARRERIA.Base.Controls.GARRERIANumericCom garreriaArrange;
		GARRERIA.Base.Controls.GARRERIAComboCom garreriaRegionType;
		GARRERIA.Base.Controls.GARRERIATextCom garreriaDescription;

		void InitComponent()
		{
			this.garreriaProject_Job_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.garreriaProject_Job_NameE = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.garreriaProject_Job_NameJ = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.garreriaIsActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.garreriaRemark = new GARRERIA.Base.Controls.GARRERIAMemoCom();
			this.garreriaArrange = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.garreriaRegionType = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.garreriaDescription = new GARRERIA.Base.Controls.GARRERIATextCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.toolbar.Size = new System.Drawing.Size(766, 37);
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.garreriaArrange);
			this.palMain.Controls.Add(this.garreriaRegionType);
			this.palMain.Controls.Add(this.garreriaDescription);
			this.palMain.Controls.Add(this.garreriaProject_Job_Name);
			this.palMain.Controls.Add(this.garreriaProject_Job_NameE);
			this.palMain.Controls.Add(this.garreriaProject_Job_NameJ);
			this.palMain.Controls.Add(this.garreriaRemark);
			this.palMain.Controls.Add(this.garreriaIsActive);
			this.palMain.Margin = new System.Windows.Forms.Padding(4);
			this.palMain.Size = new System.Drawing.Size(766, 287);
			// 
			// garreriaProject_Job_Name
			// 
			this.garreriaProject_Job_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.garreriaProject_Job_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreriaProject_Job_Name.HelpText = "";
			this.garreriaProject_Job_Name.LabelLength = 110;
			this.garreriaProject_Job_Name.LabelText = "Tên chức danh";
			this.garreriaProject_Job_Name.Location = new System.Drawing.Point(6, 4);
			this.garreriaProject_Job_Name.Margin = new System.Windows.Forms.Padding(4);
			this.garreriaProject_Job_Name.Name = "garreriaProject_Job_Name";
			this.garreriaProject_Job_Name.Size = new System.Drawing.Size(745, 22);
			this.garreriaProject_Job_Name.TabIndex = 3;
			this.garreriaProject_Job_Name.Text = "Tên chức danh";
			// 
			// garreriaProject_Job_NameE
			// 
			this.garreriaProject_Job_NameE.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.garreriaProject_Job_NameE.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreriaProject_Job_NameE.HelpText = "";
			this.garreriaProject_Job_NameE.LabelLength = 110;
			this.garreriaProject_Job_NameE.LabelText = "Tên tiếng anh";
			this.garreriaProject_Job_NameE.Location = new System.Drawing.Point(6, 30);
			this.garreriaProject_Job_NameE.Margin = new System.Windows.Forms.Padding(4);
			this.garreriaProject_Job_NameE.Name = "garreriaProject_Job_NameE";
			this.garreriaProject_Job_NameE.Size = new System.Drawing.Size(745, 22);
			this.garreriaProject_Job_NameE.TabIndex = 6;
			this.garreriaProject_Job_NameE.Text = "Tên tiếng anh";
			// 
			// garreriaProject_Job_NameJ
			// 
			this.garreriaProject_Job_NameJ.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.garreriaProject_Job_NameJ.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreriaProject_Job_NameJ.HelpText = "";
			this.garreriaProject_Job_NameJ.LabelLength = 110;
			this.garreriaProject_Job_NameJ.LabelText = "Tên tiếng nhật";
			this.garreriaProject_Job_NameJ.Location = new System.Drawing.Point(6, 56);
			this.garreriaProject_Job_NameJ.Margin = new System.Windows.Forms.Padding(4);
			this.garreriaProject_Job_NameJ.Name = "garreriaProject_Job_NameJ";
			this.garreriaProject_Job_NameJ.Size = new System.Drawing.Size(745, 22);
			this.garreriaProject_Job_NameJ.TabIndex = 11;
			this.garreriaProject_Job_NameJ.Text = "Tên tiếng nhật";
			// 
			// garreriaIsActive
			// 
			this.garreriaIsActive.HelpText = "";
			this.garreriaIsActive.LabelLenght = 110;
			this.garreriaIsActive.LabelText = "Hiệu lực";
			this.garreriaIsActive.Location = new System.Drawing.Point(6, 190);
			this.garreriaIsActive.Margin = new System.Windows.Forms.Padding(4);
			this.garreriaIsActive.Name = "garreriaIsActive";
			this.garreriaIsActive.Size = new System.Drawing.Size(745, 22);
			this.garreriaIsActive.TabIndex = 14;
			this.garreriaIsActive.Text = "Hiệu lực";
			// 
			// garreriaRemark
			// 
			this.garreriaRemark.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.garreriaRemark.HelpText = "";
			this.garreriaRemark.LabelLength = 110;
			this.garreriaRemark.LabelText = "Ghi chú";
			this.garreriaRemark.Location = new System.Drawing.Point(6, 82);
			this.garreriaRemark.Margin = new System.Windows.Forms.Padding(4);
			this.garreriaRemark.Name = "garreriaRemark";
			this.garreriaRemark.Size = new System.Drawing.Size(745, 103);
			this.garreriaRemark.TabIndex = 16;
			this.garreriaRemark.Text = "Ghi chú";
			// 
			// garreriaArrange
			// 
			this.garreriaArrange.HelpText = "";
			this.garreriaArrange.IsChanged = false;
			this.garreriaArrange.LabelLength = 110;
			this.garreriaArrange.LabelText = "Thứ tự";
			this.garreriaArrange.Location = new System.Drawing.Point(6, 216);
			this.garreriaArrange.Max = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.garreriaArrange.Min = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.garreriaArrange.Name = "garreriaArrange";
			this.garreriaArrange.Size = new System.Drawing.Size(745, 22);
			this.garreriaArrange.TabIndex = 17;
			this.garreriaArrange.Text = "Thứ tự";
			// 
			// garreriaRegionType
			// 
			this.garreriaRegionType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreriaRegionType.HelpText = "";
			this.garreriaRegionType.IsChanged = false;
			this.garreriaRegionType.LabelLength = 110;
			this.garreriaRegionType.LabelText = "Loại vùng";
			this.garreriaRegionType.Location = new System.Drawing.Point(6, 242);
			this.garreriaRegionType.Margin = new System.Windows.Forms.Padding(4);
			this.garreriaRegionType.Name = "garreriaRegionType";
			this.garreriaRegionType.Size = new System.Drawing.Size(745, 22);
			this.garreriaRegionType.TabIndex = 18;
			this.garreriaRegionType.Text = "Loại vùng";
			// 
			// garreriaDescription
			// 
			this.garreriaDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.garreriaDescription.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreriaDescription.HelpText = "";
			this.garreriaDescription.LabelLength = 110;
			this.garreriaDescription.LabelText = "Mô tả";
			this.garreriaDescription.Location = new System.Drawing.Point(6, 108);
			this.garreriaDescription.Margin = new System.Windows.Forms.Padding(4);
			this.garreriaDescription.Name = "garreriaDescription";
			this.garreriaDescription.Size = new System.Drawing.Size(745, 22);
			this.garreriaDescription.TabIndex = 19;
			this.garreriaDescription.Text = "Mô tả";
			// 
			// FrmDm_Pr_Project_Job_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(766, 320);
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Name = "FrmDm_Pr_Project_Job_EditDetail";
			this.Text = "FrmDm_Pr_Project_Job_EditDetail";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
