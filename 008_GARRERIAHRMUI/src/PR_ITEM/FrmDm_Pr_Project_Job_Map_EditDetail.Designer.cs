using System.ComponentModel;
using System;
using System.Runtime;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.Base.Classes;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using System.Drawing;
using Resources;
namespace GARRERIA.HRMUI.PR_ITEM
{
	public class FrmDm_Pr_Project_Job_Map_EditDetail : FrmDataEditDetail
	{
		private System.ComponentModel.IContainer _components = null;
		private GARRERIANameIDCom txtPr_Project;
		private GARRERIANameIDCom txtJOB_GROUP_ID;
		private GARRERIAComboCom ddlType_Work_ID;
		private GARRERIACheckCom chkIS_ACTIVE;
		private GARRERIAMemoCom mmMEMO;
		private GARRERIANumericCom txtQUANTITY_PLAN;
		public FrmDm_Pr_Project_Job_Map_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)

		{
			FlagNew = isnew;
			FrmParent = frm;
			this.IdValue = id;
			this.InitializeComponent();
			this.LoadLayout();
			this.LayoutItems();
			this.BinControls();
			this.SetControls();

			if (this.FlagNew)
				NewRecord();
			else
				DataObject.LoadDataByID(IdValue);
		}

		public override void BinControls()
		{
			Binding idBindProject = this.txtPr_Project.txtID.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(280285)));
Binding idBindJobGroup = this.txtJOB_GROUP_ID.txtID.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(282627)));
Binding textBindTypeWork = this.ddlType_Work_ID.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(283671)));
Binding numericBindQuantity = this.txtQUANTITY_PLAN.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(282775)));
Binding memoBind = this.mmMEMO.Memo.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(7710)));
Binding checkBind = this.chkIS_ACTIVE.CheckBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, StringJoiner.Concat(DataObject.TableName, StringTable.Get(7898)));

		}

		public override void LoadData()
		{
			this.DataObject = new Dm_Pr_Project_Job_Map(GARRERIAMain, IntConstants.ReadInt(72896) != 0);
		}

		public override void SetControls()
		{
			FocusControl = txtPr_Project;
			this.txtPr_Project.Set(GARRERIAMain, DataObject.DataSet, StringTable.Get(156498), StringTable.Get(282375), StringTable.Get(282421), IntConstants.ReadInt(72900) != 0);
this.txtJOB_GROUP_ID.Set(GARRERIAMain, DataObject.DataSet, StringTable.Get(156525), StringTable.Get(283179), StringTable.Get(283241), IntConstants.ReadInt(72904) != 0);
this.ddlType_Work_ID.Set(Type_Job_Work.GetTypeJobWorkList(GARRERIAMain));

		}

		public override void UpdateInfo()
		{
			base.UpdateInfo();
			this.txtPr_Project.UpdateInfo();
this.txtJOB_GROUP_ID.UpdateInfo();

		}		private void txtxKH_TypeName_Lookup(object sender, EventArgs e)
		{
			try
			{
				GARRERIAControl lu = (GARRERIAControl)sender;

				lu.ProcessLookup();
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this._components != null)
				{
					_components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.txtPr_Project = new GARRERIANameIDCom();
			this.txtJOB_GROUP_ID = new GARRERIANameIDCom();
			this.ddlType_Work_ID = new GARRERIAComboCom();
			this.mmMEMO = new GARRERIAMemoCom();
			this.chkIS_ACTIVE = new GARRERIACheckCom();
			this.txtQUANTITY_PLAN = new GARRERIANumericCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(72908), IntConstants.ReadInt(72912), IntConstants.ReadInt(72916), IntConstants.ReadInt(72920));
			this.toolbar.Size = new System.Drawing.Size(IntConstants.ReadInt(72924), IntConstants.ReadInt(72928));
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtQUANTITY_PLAN);
			this.palMain.Controls.Add(this.txtPr_Project);
			this.palMain.Controls.Add(this.txtJOB_GROUP_ID);
			this.palMain.Controls.Add(this.ddlType_Work_ID);
			this.palMain.Controls.Add(this.mmMEMO);
			this.palMain.Controls.Add(this.chkIS_ACTIVE);
			this.palMain.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(72932), IntConstants.ReadInt(72936), IntConstants.ReadInt(72940), IntConstants.ReadInt(72944));
			this.palMain.Size = new System.Drawing.Size(IntConstants.ReadInt(72948), IntConstants.ReadInt(72952));
			// 
			// txtPr_Project
			// 
			this.txtPr_Project.DisplayName = "";
			this.txtPr_Project.HelpText = "";
			this.txtPr_Project.IsChanged = IntConstants.ReadInt(72956) != 0;
			this.txtPr_Project.LabelLength = IntConstants.ReadInt(72960);
			this.txtPr_Project.LabelText = StringTable.Get(280743);
			this.txtPr_Project.Location = new System.Drawing.Point(IntConstants.ReadInt(72964), IntConstants.ReadInt(72968));
			this.txtPr_Project.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(72972), IntConstants.ReadInt(72976), IntConstants.ReadInt(72980), IntConstants.ReadInt(72984));
			this.txtPr_Project.Name = StringTable.Get(280716);
			this.txtPr_Project.Size = new System.Drawing.Size(IntConstants.ReadInt(72988), IntConstants.ReadInt(72992));
			this.txtPr_Project.TabIndex = IntConstants.ReadInt(72996);
			this.txtPr_Project.Text = StringTable.Get(280743);
			this.txtPr_Project.TextIDLength = IntConstants.ReadInt(73000);
			this.txtPr_Project.TextNameLength = IntConstants.ReadInt(73004);
			this.txtPr_Project.Lookup += new LookupEventHandler(this.txtxKH_TypeName_Lookup);
			// 
			// txtJOB_GROUP_ID
			// 
			this.txtJOB_GROUP_ID.DisplayName = "";
			this.txtJOB_GROUP_ID.HelpText = "";
			this.txtJOB_GROUP_ID.IsChanged = IntConstants.ReadInt(73008) != 0;
			this.txtJOB_GROUP_ID.LabelLength = IntConstants.ReadInt(73012);
			this.txtJOB_GROUP_ID.LabelText = StringTable.Get(282796);
			this.txtJOB_GROUP_ID.Location = new System.Drawing.Point(IntConstants.ReadInt(73016), IntConstants.ReadInt(73020));
			this.txtJOB_GROUP_ID.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(73024), IntConstants.ReadInt(73028), IntConstants.ReadInt(73032), IntConstants.ReadInt(73036));
			this.txtJOB_GROUP_ID.Name = StringTable.Get(282823);
			this.txtJOB_GROUP_ID.Size = new System.Drawing.Size(IntConstants.ReadInt(73040), IntConstants.ReadInt(73044));
			this.txtJOB_GROUP_ID.TabIndex = IntConstants.ReadInt(73048);
			this.txtJOB_GROUP_ID.Text = StringTable.Get(282796);
			this.txtJOB_GROUP_ID.TextIDLength = IntConstants.ReadInt(73052);
			this.txtJOB_GROUP_ID.TextNameLength = IntConstants.ReadInt(73056);
			this.txtJOB_GROUP_ID.Lookup += new LookupEventHandler(this.txtxKH_TypeName_Lookup);
			// 
			// ddlType_Work_ID
			// 
			this.ddlType_Work_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.ddlType_Work_ID.HelpText = "";
			this.ddlType_Work_ID.IsChanged = IntConstants.ReadInt(73060) != 0;
			this.ddlType_Work_ID.LabelLength = IntConstants.ReadInt(73064);
			this.ddlType_Work_ID.LabelText = StringTable.Get(283034);
			this.ddlType_Work_ID.Location = new System.Drawing.Point(IntConstants.ReadInt(73068), IntConstants.ReadInt(73072));
			this.ddlType_Work_ID.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(73076), IntConstants.ReadInt(73080), IntConstants.ReadInt(73084), IntConstants.ReadInt(73088));
			this.ddlType_Work_ID.Name = StringTable.Get(283700);
			this.ddlType_Work_ID.Size = new System.Drawing.Size(IntConstants.ReadInt(73092), IntConstants.ReadInt(73096));
			this.ddlType_Work_ID.TabIndex = IntConstants.ReadInt(73100);
			this.ddlType_Work_ID.Text = StringTable.Get(283034);
			// 
			// mmMEMO
			// 
			this.mmMEMO.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.mmMEMO.HelpText = "";
			this.mmMEMO.LabelLength = IntConstants.ReadInt(73108);
			this.mmMEMO.LabelText = StringTable.Get(279690);
			this.mmMEMO.Location = new System.Drawing.Point(IntConstants.ReadInt(73112), IntConstants.ReadInt(73116));
			this.mmMEMO.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(73120), IntConstants.ReadInt(73124), IntConstants.ReadInt(73128), IntConstants.ReadInt(73132));
			this.mmMEMO.Name = StringTable.Get(8815);
			this.mmMEMO.Size = new System.Drawing.Size(IntConstants.ReadInt(73136), IntConstants.ReadInt(73140));
			this.mmMEMO.TabIndex = IntConstants.ReadInt(73144);
			this.mmMEMO.Text = StringTable.Get(279690);
			// 
			// chkIS_ACTIVE
			// 
			this.chkIS_ACTIVE.HelpText = "";
			this.chkIS_ACTIVE.LabelLenght = IntConstants.ReadInt(73148);
			this.chkIS_ACTIVE.LabelText = StringTable.Get(8678);
			this.chkIS_ACTIVE.Location = new System.Drawing.Point(IntConstants.ReadInt(73152), IntConstants.ReadInt(73156));
			this.chkIS_ACTIVE.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(73160), IntConstants.ReadInt(73164), IntConstants.ReadInt(73168), IntConstants.ReadInt(73172));
			this.chkIS_ACTIVE.Name = StringTable.Get(8691);
			this.chkIS_ACTIVE.Size = new System.Drawing.Size(IntConstants.ReadInt(73176), IntConstants.ReadInt(73180));
			this.chkIS_ACTIVE.TabIndex = IntConstants.ReadInt(73184);
			this.chkIS_ACTIVE.Text = StringTable.Get(8678);
			// 
			// txtQUANTITY_PLAN
			// 
			this.txtQUANTITY_PLAN.HelpText = "";
			this.txtQUANTITY_PLAN.IsChanged = IntConstants.ReadInt(73188) != 0;
			this.txtQUANTITY_PLAN.LabelLength = IntConstants.ReadInt(73192);
			this.txtQUANTITY_PLAN.LabelText = StringTable.Get(282998);
			this.txtQUANTITY_PLAN.Location = new System.Drawing.Point(IntConstants.ReadInt(73196), IntConstants.ReadInt(73200));
			this.txtQUANTITY_PLAN.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(73204)));
			this.txtQUANTITY_PLAN.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(73208)));
			this.txtQUANTITY_PLAN.Name = StringTable.Get(283009);
			this.txtQUANTITY_PLAN.Size = new System.Drawing.Size(IntConstants.ReadInt(73212), IntConstants.ReadInt(73216));
			this.txtQUANTITY_PLAN.TabIndex = IntConstants.ReadInt(73220);
			this.txtQUANTITY_PLAN.Text = StringTable.Get(282998);
			// 
			// FrmDm_Pr_Project_Job_Map_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(73224), IntConstants.ReadFloat(73228));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(73236), IntConstants.ReadInt(73240));
			this.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(73244), IntConstants.ReadInt(73248), IntConstants.ReadInt(73252), IntConstants.ReadInt(73256));
			this.Name = StringTable.Get(283733);
			this.Text = StringTable.Get(283733);
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(IntConstants.ReadInt(73260) != 0);
			this.ResumeLayout(IntConstants.ReadInt(73264) != 0);

		}
		#endregion
	}
}
