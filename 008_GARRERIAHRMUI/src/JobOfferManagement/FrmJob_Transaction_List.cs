/*
 * A list form for job transaction records that shows them in a grid, with a filter panel (type
 * combo, start and end dates, show button) used only when the form is opened as a right-click
 * menu. The constructor builds the controls, fills the combo and dates, loads data, defines the
 * grid columns and then applies the layout. The first LoadData creates the business object and
 * loads an empty set. Later loads, including those from FilterData, pick their query from the
 * right-click flag.
 */
namespace GARRERIA.HRMUI.JobOfferManagement
{
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Controls;
	using GARRERIA.Base.Forms;
	using GARRERIA.Base.Systems;
	using GARRERIA.HRMBusiness.JobOfferManagement;
	using System;
	using System.ComponentModel;
	using System.Drawing;

	public class FrmJob_Transaction_List : FrmDataList
	{
		/// <summary>
		/// The same object as DataObject under its concrete type; it is assigned only when LoadData
		/// creates DataObject, so reloads depend on that first call.
		/// </summary>
		private Job_Transaction m_oJob_Transaction;
		/// <summary>
		/// Chooses both how data is reloaded (by table name and key, or by ID and date) and whether
		/// the filter panel can appear.
		/// </summary>
		private bool m_IsRightClickMenu;
		private System.ComponentModel.IContainer components;
		private GARRERIA.Base.Controls.GARRERIAButton BtnEmpRelationShow;
		private GARRERIA.Base.Controls.GARRERIADateCom GARRERIADateCom5;
		private GARRERIA.Base.Controls.GARRERIADateCom GARRERIADateCom9;
		private GARRERIA.Base.Controls.GARRERIAComboCom GARRERIAComboCom6;
		/// <summary>
		/// TableLoad and TableKey are used only in right-click mode; a caller must set them before
		/// a reload, since both start empty.
		/// </summary>
		public string TableLoad = "";
		public string TableKey = "";
		/// <summary>
		/// Filled by FilterData from the filter controls.
		/// </summary>
		public string JobTranID = "";
		public DateTime DayStart = DateTime.Now;
		public DateTime DayEnd = DateTime.Now;

		/// <summary>
		/// The order matters: BindGrid reads DataObject's DataSet and DataTable, so LoadData must
		/// run before it, and the layout is applied last so visibility rules see the final
		/// controls.
		/// </summary>
		public FrmJob_Transaction_List(GARRERIAMain garreriaMain, bool isRightClickMenu = false)
			:base(garreriaMain, "Job_Transaction")
		{
			InitializeComponent();
			m_IsRightClickMenu = isRightClickMenu;
			BindCombo();
			LoadData();
			BindGrid();
			ConfigGrid();
			base.LoadLayout();
		}
 
		/// <summary>
		/// On the first call DataObject is null, so this creates the business object and loads an
		/// empty result instead of querying. Later calls reload either by ID and date range or by
		/// the stored table name and key.
		/// </summary>
		public override void LoadData()
		{
			if (this.DataObject == null)
			{
				this.DataObject = new Job_Transaction(this.GARRERIAMain);
				m_oJob_Transaction = (Job_Transaction) this.DataObject;
				m_oJob_Transaction.LoadEmptyDataWin();
			}
			else
			{
				if (!m_IsRightClickMenu)
				{
					// Passes an empty ID and the current time as both range ends.
					m_oJob_Transaction.LoadDataWithIDDate("", DateTime.Now, DateTime.Now);
				}
				else
				{
					m_oJob_Transaction.LoadDataWithTableNameAndKey(TableLoad, TableKey);
				}

			}
		}

		/// <summary>
		/// Columns are declared one by one against the business object's field info and the grid is
		/// bound only after all are set. Only JobTranDate and DecideDate get date columns;
		/// MovingFDate, MovingEDate and UpdateDate are shown as text.
		/// </summary>
		public override void BindGrid()
		{
            
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, "Job_Transaction");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PkID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("JobTranID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("JobTranName"), false, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("JobTranDate"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DivisionID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DepartmentID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("SectionID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TitleID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TitleIDReplace"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DivisionIDFrom"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DepartmentIDFrom"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("SectionIDFrom"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TitleIDFrom"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("BranchID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("BranchIDFrom"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("LocationID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("LocationIDFrom"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PositionID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PositionIDFrom"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PunishName"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DecideNo"), false, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("DecideDate"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MovingFDate"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MovingEDate"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("AttrID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("RankID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ContTypeID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("RankIDReplace"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ContTypeIDReplace"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("AttrIDFrom"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("RankIDFrom"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ContTypeIDFrom"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Remark"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("UpdateBy"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("UpdateDate"), false, false);
            grid.BindData();
		}

		/// <summary>
		/// Edit, edit list, new and delete toolbar items are shown only with the query right. The
		/// filter panel and its controls appear only in right-click mode, and then with either the
		/// view-only or the query right; otherwise they are always hidden.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			toolbar.EditListVisible = HasRight_Query ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
			toolbar.EditVisible = HasRight_Query ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
			toolbar.NewVisible = HasRight_Query ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
			toolbar.DeleteVisible = HasRight_Query ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
			if (m_IsRightClickMenu)
			{
				this.palBottom.Visible = HasRight_ViewOnly? true : HasRight_Query;
				this.BtnEmpRelationShow.Visible = HasRight_ViewOnly? true: HasRight_Query;
				this.GARRERIAComboCom6.Visible = HasRight_ViewOnly ? true : HasRight_Query;
				this.GARRERIADateCom5.Visible = HasRight_ViewOnly ? true : HasRight_Query;
				this.GARRERIADateCom9.Visible = HasRight_ViewOnly ? true : HasRight_Query;
			}
			else
			{
				this.palBottom.Visible = false;
				this.BtnEmpRelationShow.Visible = false;
				this.GARRERIAComboCom6.Visible = false;
				this.GARRERIADateCom5.Visible = false;
				this.GARRERIADateCom9.Visible = false;
			}
		}

		/// <summary>
		/// Fills the type combo from the JobTranID/JobTranName pairs in DataObject's DataSet with a
		/// placeholder entry, and starts both filter dates at the current time.
		/// </summary>
		private void BindCombo()
		{
			GARRERIAComboCom6.Set(this.GARRERIAMain, "JobTranID", this.DataObject.DataSet, "JobTranName", "--ทั้งหมด--", ComboComType.NameOnly);
			GARRERIADateCom9.DateTime.EditValue = DateTime.Now;
			GARRERIADateCom5.DateTime.EditValue = DateTime.Now;
		}

		/// <summary>
		/// Copies the combo value into JobTranID (an empty string when nothing is selected) and
		/// both dates into DayStart and DayEnd. It then reloads through the same two branches as
		/// LoadData, and any exception goes to the main exception manager instead of propagating.
		/// </summary>
		public void FilterData()
		{
			try
			{
				JobTranID = GARRERIAComboCom6.ComboBox.EditValue?.ToString() ?? string.Empty;
				// Convert.ToDateTime turns a null edit value into DateTime.MinValue rather than
				// throwing.
				DayStart = Convert.ToDateTime(GARRERIADateCom9.DateTime.EditValue);
				DayEnd = Convert.ToDateTime(GARRERIADateCom5.DateTime.EditValue);
				if (!m_IsRightClickMenu)
				{
					m_oJob_Transaction.LoadDataWithIDDate("", DateTime.Now, DateTime.Now);
				}
				else
				{
					m_oJob_Transaction.LoadDataWithTableNameAndKey(TableLoad, TableKey);
				}

			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// The show button's only action is to run the filter and reload.
		/// </summary>
		private void BtnEmpRelationShow_Click(object sender, EventArgs e)
		{
			this.FilterData();
		}

		/// <summary>
		/// Disposes designer components only when called with disposing true, then lets the base
		/// form release its own resources.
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
		#region Windows Form Designer generated code

		
		/// <summary>
		/// Adds the filter controls to palBottom, which is docked at the top below the toolbar, and
		/// wires the show button's click to FilterData.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmJob_Transaction_List));
			BtnEmpRelationShow = new Base.Controls.GARRERIAButton();
			GARRERIAComboCom6 = new Base.Controls.GARRERIAComboCom();
			GARRERIADateCom9 = new Base.Controls.GARRERIADateCom();
			GARRERIADateCom5 = new Base.Controls.GARRERIADateCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
			this.palBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
			SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.toolbar.Size = new System.Drawing.Size(2107, 57);
			// 
			// palMain
			// 
			this.palMain.Location = new System.Drawing.Point(0, 0);
			this.palMain.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.palMain.Size = new System.Drawing.Size(900, 669);
			this.palMain.Controls.SetChildIndex(this.treeList, 0);
			this.palMain.Controls.SetChildIndex(this.split, 0);
			this.palMain.Controls.SetChildIndex(this.palRight, 0);
			this.palMain.Controls.SetChildIndex(this.splitRight, 0);
			// 
			// split
			// 
			this.split.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.split.Size = new System.Drawing.Size(900, 612);
			// 
			// palBottom
			// 
			this.palBottom.Controls.Add(GARRERIADateCom5);
			this.palBottom.Controls.Add(GARRERIADateCom9);
			this.palBottom.Controls.Add(GARRERIAComboCom6);
			this.palBottom.Controls.Add(BtnEmpRelationShow);
			this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
			this.palBottom.Location = new System.Drawing.Point(0, 57);
			this.palBottom.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.palBottom.Size = new System.Drawing.Size(900, 85);
			// 
			// palRight
			// 
			this.palRight.Location = new System.Drawing.Point(985, 146);
			this.palRight.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.palRight.Size = new System.Drawing.Size(0, 0);
			// 
			// splitRight
			// 
			this.splitRight.Location = new System.Drawing.Point(979, 368);
			this.splitRight.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.splitRight.Size = new System.Drawing.Size(0, 0);
			// 
			// BtnEmpRelationShow
			// 
			this.BtnEmpRelationShow.Appearance.Options.UseTextOptions = true;
			this.BtnEmpRelationShow.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.BtnEmpRelationShow.HelpText = "";
			this.BtnEmpRelationShow.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("BtnEmpRelationShow.ImageOptions.Image");
			this.BtnEmpRelationShow.Location = new System.Drawing.Point(796, 24);
			this.BtnEmpRelationShow.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.BtnEmpRelationShow.Name = "BtnEmpRelationShow";
			this.BtnEmpRelationShow.Size = new System.Drawing.Size(84, 38);
			this.BtnEmpRelationShow.TabIndex = 243;
			this.BtnEmpRelationShow.Text = "แสดง";
			this.BtnEmpRelationShow.Click += new System.EventHandler(BtnEmpRelationShow_Click);
			// 
			// GARRERIAComboCom6
			// 
			this.GARRERIAComboCom6.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.GARRERIAComboCom6.HelpText = "";
			this.GARRERIAComboCom6.IsChanged = false;
			this.GARRERIAComboCom6.LabelLength = 20;
			this.GARRERIAComboCom6.LabelText = "ประเภทรายการ";
			this.GARRERIAComboCom6.Location = new System.Drawing.Point(372, 24);
			this.GARRERIAComboCom6.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.GARRERIAComboCom6.Name = "GARRERIAComboCom6";
			this.GARRERIAComboCom6.Size = new System.Drawing.Size(273, 38);
			this.GARRERIAComboCom6.TabIndex = 244;
			this.GARRERIAComboCom6.Text = "ประเภทรายการ";
			// 
			// GARRERIADateCom9
			// 
			this.GARRERIADateCom9.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.GARRERIADateCom9.HelpText = "";
			this.GARRERIADateCom9.IsChanged = false;
			this.GARRERIADateCom9.LabelLength = 120;
			this.GARRERIADateCom9.LabelText = "วันที่เริ่มการเคลื่อนไหว ";
			this.GARRERIADateCom9.Location = new System.Drawing.Point(27, 25);
			this.GARRERIADateCom9.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.GARRERIADateCom9.Name = "GARRERIADateCom9";
			this.GARRERIADateCom9.Size = new System.Drawing.Size(333, 38);
			this.GARRERIADateCom9.TabIndex = 245;
			this.GARRERIADateCom9.Text = "วันที่เริ่มการเคลื่อนไหว ";
			// 
			// GARRERIADateCom5
			// 
			this.GARRERIADateCom5.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.GARRERIADateCom5.HelpText = "";
			this.GARRERIADateCom5.IsChanged = false;
			this.GARRERIADateCom5.LabelLength = 65;
			this.GARRERIADateCom5.LabelText = "-ถึง-";
			this.GARRERIADateCom5.Location = new System.Drawing.Point(287, 25);
			this.GARRERIADateCom5.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.GARRERIADateCom5.Name = "GARRERIADateCom5";
			this.GARRERIADateCom5.Size = new System.Drawing.Size(243, 38);
			this.GARRERIADateCom5.TabIndex = 245;
			this.GARRERIADateCom5.Text = "-ถึง-";
			// 
			// FrmJob_Transaction_List
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(900, 726);
			this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.Name = "FrmJob_Transaction_List";
			this.Text = "FrmJob_Transaction_List";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
			this.palBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
			ResumeLayout(false);

		}
		#endregion

	}
}
