/*
 * Shows the "DM_REWARD" table as a list grid, with a reward-type combo above it that filters the
 * rows. Each constructor builds the designer controls, binds and configures the grid, restores the
 * saved layout and then fills the combo; the overload that takes a dataset also runs ConfigAction.
 * LoadData creates the Dm_Reward object that BindGrid reads. Choosing a type in the combo writes
 * that type into the object and reloads it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.HR
{
	/// <summary>
	/// Danh sách FrmDm_Reward_List
	/// </summary>
	public class FrmDm_Reward_List : FrmDataList
	{
		/// <summary>
		/// Typed view of DataObject, assigned only in LoadData; the combo handler reads it, so it
		/// must be set before the combo fires.
		/// </summary>
		public Dm_Reward mDm_Reward;
		private System.ComponentModel.IContainer components;
		public FrmDm_Reward_List() { InitializeComponent(); }
		public FrmDm_Reward_List(GARRERIAMain ftsmain)
			: base(ftsmain, "DM_REWARD")
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			LoadLayout();
            // The combo is filled last, after the grid and layout exist, and with the same list
            // that BindGrid gives the TYPE_REWARD column.
            ctrReward_Type.Set(Reward_Type.GetTypeReward(GARRERIAMain));
		}

		public FrmDm_Reward_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
			: base(ftsmain, ds, "DM_REWARD", condition, val, allowempty)
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
            ctrReward_Type.Set(Reward_Type.GetTypeReward(GARRERIAMain));
		}

		/// <summary>
		/// LoadData 
		/// </summary>
		public override void LoadData()
		{
            DataObject = new GARRERIA.HRMBusiness.HR.Dm_Reward(GARRERIAMain, true, false);
			mDm_Reward = (Dm_Reward) DataObject;
		}

		/// <summary>
		/// BindGrid
		/// </summary>
		public override void BindGrid()
		{
			// All columns are declared between CreateGrid and BindData, and each one takes its
			// settings from the data object's field metadata.
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo("ID"), true, false);
			grid.SetTextColumn(DataObject.GetFieldInfo("TEN_REWARD"), true, false);
			// This column and the filter combo are both fed by Reward_Type.GetTypeReward, so they
			// work from one list.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("TYPE_REWARD"), Reward_Type.GetTypeReward(GARRERIAMain));
			// In .NET format strings hh is the 12-hour hour and this pattern has no AM/PM part, so
			// a time of 14:05 shows as 02:05.
			grid.SetDateColumn(DataObject.GetFieldInfo("CREATED_DATE"), "dd-MM-yy hh:mm", "");
			grid.SetCheckColumn(DataObject.GetFieldInfo("NGUNG_SDUNG"));
			grid.SetTextColumn(DataObject.GetFieldInfo("GHI_CHU"), true, false);
			grid.SetTextColumn(DataObject.GetFieldInfo("CODE"), true, false);
			grid.BindData();
		}

		/// <summary>
		/// GetfrmDataEditDetail
		/// </summary>
		/// <param name="isnew"></param>
		/// <param name="id"></param>
		public override void GetfrmDataEditDetail(bool isnew, object id)
		{
		}

		/// <summary>
		/// GetFrmDicEditList
		/// </summary>
		/// <param name="tablename"></param>
		/// <returns></returns>
		public override Type GetFrmDicEditList(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditList(tablename);
		}

		private void ctrCompany_TP_ComboChange(object sender, EventArgs e)
		{
            // The selected value becomes the object's Type_Reward before the reload, so the reload
            // runs with the new type already set.
            mDm_Reward.Type_Reward = ctrReward_Type.ComboBox.EditValue.ToString();
            DataObject.LoadData();
		}

		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing"></param>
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
            ctrEmp = new GARRERIA.Base.Controls.GARRERIATreeList();
            ctrReward_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)palMain).BeginInit();
            palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)palBottom).BeginInit();
            palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)palRight).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ctrEmp).BeginInit();
            SuspendLayout();
            // 
            // toolbar
            // 
            toolbar.Margin = new Padding(5, 6, 5, 6);
            toolbar.Size = new Size(1690, 70);
            // 
            // palMain
            // 
            palMain.Location = new Point(0, 291);
            palMain.Size = new Size(1690, 249);
            // 
            // split
            // 
            split.Margin = new Padding(5);
            split.Size = new Size(1694, 13);
            // 
            // palBottom
            // 
            palBottom.CaptionLocation = DevExpress.Utils.Locations.Top;
            palBottom.Controls.Add(ctrReward_Type);
            palBottom.Dock = DockStyle.Top;
            palBottom.Location = new Point(0, 71);
            palBottom.Margin = new Padding(5);
            palBottom.Size = new Size(1690, 220);
            // 
            // palRight
            // 
            palRight.Location = new Point(760, 558);
            palRight.Margin = new Padding(5);
            palRight.Size = new Size(215, 79);
            // 
            // splitRight
            // 
            splitRight.Location = new Point(760, 551);
            splitRight.Margin = new Padding(5);
            splitRight.Size = new Size(215, 13);
            // 
            // ctrEmp.Appearance.EvenRow
            // 
            ctrEmp.Appearance.EvenRow.BackColor = Color.White;
            ctrEmp.Appearance.EvenRow.Options.UseBackColor = true;
            // 
            // ctrEmp.Appearance.FocusedCell
            // 
            ctrEmp.Appearance.FocusedCell.ForeColor = Color.Blue;
            ctrEmp.Appearance.FocusedCell.Options.UseForeColor = true;
            // 
            // ctrEmp.Appearance.HeaderPanel
            // 
            ctrEmp.Appearance.HeaderPanel.Options.UseTextOptions = true;
            ctrEmp.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // 
            // ctrEmp.Appearance.OddRow
            // 
            ctrEmp.Appearance.OddRow.BackColor = Color.WhiteSmoke;
            ctrEmp.Appearance.OddRow.Options.UseBackColor = true;
            ctrEmp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            ctrEmp.Dock = DockStyle.Fill;
            ctrEmp.Location = new Point(0, 0);
            ctrEmp.Margin = new Padding(5);
            ctrEmp.Name = "ctrEmp";
            ctrEmp.OptionsMenu.EnableColumnMenu = false;
            ctrEmp.OptionsMenu.EnableFooterMenu = false;
            ctrEmp.OptionsNavigation.EnterMovesNextColumn = true;
            ctrEmp.OptionsView.EnableAppearanceEvenRow = true;
            ctrEmp.OptionsView.EnableAppearanceOddRow = true;
            ctrEmp.Size = new Size(1024, 770);
            ctrEmp.TabIndex = 16;
            // 
            // ctrReward_Type
            // 
            ctrReward_Type.DisableBackColor = Color.WhiteSmoke;
            ctrReward_Type.HelpText = "";
            ctrReward_Type.IsChanged = false;
            ctrReward_Type.LabelLength = 96;
            ctrReward_Type.LabelText = "Type Reward";
            ctrReward_Type.Location = new Point(11, 25);
            ctrReward_Type.Name = "ctrReward_Type";
            ctrReward_Type.Size = new Size(1580, 36);
            ctrReward_Type.TabIndex = 0;
            ctrReward_Type.Text = "Type Reward";
            ctrReward_Type.ComboChange += ctrCompany_TP_ComboChange;
            // 
            // FrmDm_Reward_List
            // 
            AutoScaleDimensions = new SizeF(14f, 33f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1690, 580);
            Margin = new Padding(8, 7, 8, 7);
            Name = "FrmDm_Reward_List";
            Text = "FrmDm_Reward_List";
            ((System.ComponentModel.ISupportInitialize)palMain).EndInit();
            palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)palBottom).EndInit();
            palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)palRight).EndInit();
            ((System.ComponentModel.ISupportInitialize)ctrEmp).EndInit();
            ResumeLayout(false);
        }
        private GARRERIA.Base.Controls.GARRERIATreeList ctrEmp;
        /// <summary>
        /// Placed on palBottom; its ComboChange event is the only place in this form that changes
        /// Type_Reward.
        /// </summary>
        private Base.Controls.GARRERIAComboCom ctrReward_Type;
    }
    #endregion

}
