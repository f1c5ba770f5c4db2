/*
 * Shows employee reward rows in an editable grid backed by a Dm_Employee_Reward data object, with
 * a reward-type combo above the grid. The constructors run InitializeComponent, optionally store
 * the reward type and employee filters and call LoadData, then set up controls, grid and saved
 * layout. When DataObject is null, LoadData creates it; on later calls it pushes the two filters
 * into it and reloads. Picking a reward type changes the data object's filter and reloads, and
 * UpdateInfo stamps the employee onto new rows before the base update runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using System.Linq;


namespace GARRERIA.HRMUI.HR
{
	public class FrmDm_Emp_Reward_EditList : FrmDataEditList
	{
		public Dm_Employee_Reward mDm_Employee_Reward;
		private System.ComponentModel.IContainer components;
		public string Type_Reward = string.Empty;
		public string Employee_Id = string.Empty;
		private GARRERIAComboCom cmboReward_Type;

		public FrmDm_Emp_Reward_EditList()
		{
			InitializeComponent();
		}

		public FrmDm_Emp_Reward_EditList(GARRERIAMain ftsmain)
		: base(ftsmain)
		{
			Type_Reward = string.Empty;
			Employee_Id = string.Empty;
			InitializeComponent();
			ShowTextFooter = true;
			SetControls();
			ConfigGrid();
			LoadLayout();
			this.ToolBar.CopyVisible = BarItemVisibility.Never;
		}

		public FrmDm_Emp_Reward_EditList(GARRERIAMain ftsmain, string type_reward, string employee_id)
		: base(ftsmain)
		{
			Type_Reward = string.Empty;
			Employee_Id = string.Empty;
			InitializeComponent();
			// The filters are assigned before LoadData; if DataObject is still null there, that
			// call only creates the data object and does not apply them.
			Type_Reward = type_reward;
			Employee_Id = employee_id;
			LoadData();
			ShowTextFooter = true;
			SetControls();
			ConfigGrid();
			LoadLayout();
			this.ToolBar.CopyVisible = BarItemVisibility.Never;
		}

		public override void LoadData()
		{
			// The first branch also caches the typed reference in mDm_Employee_Reward, which the
			// reload steps below depend on.
			if (DataObject == null)
			{
				DataObject = new Dm_Employee_Reward(GARRERIAMain, AllowAddEmpty: true, AllowGetDataDB: true);
				mDm_Employee_Reward = (Dm_Employee_Reward)DataObject;
				return;
			}

			mDm_Employee_Reward.Employee_Id = Employee_Id;
			mDm_Employee_Reward.Type_Reward = Type_Reward;
			mDm_Employee_Reward.LoadData();
		}

		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			// The reward type column is grouped, so rows appear under one group per type.
			grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Employee_Reward.Field.Type_Reward), isdesign: false, isGroup: true);
			grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Employee_Reward.Field.Employee_Id));
			grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Employee_Reward.Field.Number_Day));
			grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Employee_Reward.Field.Cost));
			grid.SetDateColumn(DataObject.GetFieldInfo(Dm_Employee_Reward.Field.Date_Reward), "dd/MM/yyyy", "");
			grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Employee_Reward.Field.Modified_By));
			grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Employee_Reward.Field.ID));
			grid.BindData();
		}

		public override void SetControls()
		{

			cmboReward_Type.Set(Reward_Type.GetTypeReward(GARRERIAMain));
			// Selects Dm_Employee rows whose Employee_Id equals the Type_Reward field.
			var o_dataRow = DataObject.DataSet.Tables["Dm_Employee"].AsEnumerable().Where(row => row.Field<string>("Employee_Id") == Type_Reward);
			// The Count check matters because CopyToDataTable throws on an empty sequence; with no
			// match, the grid's employee combo lists the whole employee table.
			if (o_dataRow.Count() > 0)
			{
				grid.SetComboMultiColumn(DataObject.GetFieldInfo(Dm_Employee_Reward.Field.Employee_Id), o_dataRow.CopyToDataTable(), "Name", "Employee_Id", ComboComType.NameOnly, isMultiSelect: false);
			}
			else
				grid.SetComboMultiColumn(DataObject.GetFieldInfo(Dm_Employee_Reward.Field.Employee_Id), DataObject.DataSet.Tables["Dm_Employee"], "Name", "Employee_Id", ComboComType.NameOnly, isMultiSelect: false);

		}

		protected override void UpdateInfo()
		{
			// Only rows in the Added state change; edited or unchanged rows keep their employee.
			foreach (DataRow dataRow in DataObject.DataTable.Rows)
			{
				if (dataRow.RowState == DataRowState.Added && !string.IsNullOrEmpty(mDm_Employee_Reward.Employee_Id))
				{
					// When the data object has an employee, rows added in the grid are stamped with it
					// before saving, whatever was picked in the grid's employee column.
					dataRow["Employee_Id"] = mDm_Employee_Reward.Employee_Id;
				}
			}

			base.UpdateInfo();
		}
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}

		private void cmboReward_Type_ComboChange(object sender, EventArgs e)
		{
			// Only the data object's type filter changes; the form's Type_Reward field and the
			// employee filter stay as they were.
			mDm_Employee_Reward.Type_Reward = cmboReward_Type.ComboBox.EditValue.ToString();
			DataObject.LoadData();
		}
		/// <summary>
		/// Releases the designer container, then lets the base form dispose its own controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout: places the reward-type combo in the top group and wires its ComboChange
		/// handler.
		/// </summary>
		private void InitializeComponent()
		{
			cmboReward_Type = new GARRERIAComboCom();
			((System.ComponentModel.ISupportInitialize)groupGrid).BeginInit();
			groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)groupBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupTop).BeginInit();
			groupTop.SuspendLayout();
			SuspendLayout();
			groupGrid.Location = new System.Drawing.Point(0, 54);
			groupGrid.Margin = new System.Windows.Forms.Padding(0);
			groupGrid.Size = new System.Drawing.Size(745, 470);
			groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			groupBox.Margin = new System.Windows.Forms.Padding(0);
			groupBox.Size = new System.Drawing.Size(745, 470);
			split.Margin = new System.Windows.Forms.Padding(0);
			split.Size = new System.Drawing.Size(512, 470);
			groupTop.Controls.Add(cmboReward_Type);
			groupTop.Margin = new System.Windows.Forms.Padding(0);
			groupTop.Size = new System.Drawing.Size(745, 54);
			cmboReward_Type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			cmboReward_Type.HelpText = "";
			cmboReward_Type.IsChanged = false;
			cmboReward_Type.LabelLength = 100;
			cmboReward_Type.LabelText = "Type_Reward";
			cmboReward_Type.Location = new System.Drawing.Point(8, 15);
			cmboReward_Type.Name = "cmboReward_Type";
			cmboReward_Type.Size = new System.Drawing.Size(213, 23);
			cmboReward_Type.TabIndex = 0;
			cmboReward_Type.Text = "Type_Reward";
			cmboReward_Type.ComboChange += new EventHandler(cmboReward_Type_ComboChange);
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(753, 528);
			Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			Name = "FrmDm_Emp_Reward_EditList";
			Text = "FrmDm_Emp_Reward_EditList";
			((System.ComponentModel.ISupportInitialize)groupGrid).EndInit();
			groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)groupBox).EndInit();
			((System.ComponentModel.ISupportInitialize)groupTop).EndInit();
			groupTop.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
