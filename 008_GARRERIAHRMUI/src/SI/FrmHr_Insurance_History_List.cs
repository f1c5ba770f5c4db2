/*
 * Shows one employee's social insurance history as a grid in a list form whose toolbar hides New,
 * Edit and Delete. The constructors take an employee ID and application date, then build the grid,
 * apply the saved layout and load data in a fixed order. LoadData fills the shared
 * Hr_Insurance_History object from those two fields. Two bottom-panel buttons open print dialogs
 * for the same employee ID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.SI;

namespace GARRERIA.HRMUI.SI;

public class FrmHr_Insurance_History_List : FrmDataList
{
	/// <summary>
	/// Data object shared by BindGrid, which reads its DataSet, DataTable and TableName, and by
	/// LoadData, which sets its filter fields and loads it.
	/// </summary>
	public Hr_Insurance_History mHr_Insurance_History;

	/// <summary>
	/// Stays empty when a constructor without an employee ID is used, and LoadData then loads no
	/// rows.
	/// </summary>
	private string mEmployee_ID = string.Empty;

	private DateTime mApp_Date = DateTime.Today;

	private string mTran_Type_ID = string.Empty;

	private IContainer components = null;

	private GARRERIAButton btnDownload;

	private GARRERIAButton btnPrintWord;

	public FrmHr_Insurance_History_List()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The two fields are assigned before LoadData runs because LoadData copies them into the data
	/// object as its filter.
	/// </summary>
	public FrmHr_Insurance_History_List(GARRERIAMain ftsmain, string employee_id, DateTime app_date)
		: base(ftsmain, "FrmHr_Insurance_History_List")
	{
		InitializeComponent();
		mEmployee_ID = employee_id;
		mApp_Date = app_date;
		BindGrid();
		ConfigGrid();
		base.LoadLayout();
		LoadData();
	}

	public FrmHr_Insurance_History_List(GARRERIAMain ftsmain, string employee_id, DateTime app_date, bool isdlg)
		: base(ftsmain, "FrmHr_Insurance_History_List", isdlg)
	{
		InitializeComponent();
		// Close and Help stay visible only when the form is not opened as a dialog.
		if (!isdlg)
		{
			base.ToolBar.CloseVisible = BarItemVisibility.Always;
			base.ToolBar.HelpVisible = BarItemVisibility.Always;
		}
		mEmployee_ID = employee_id;
		mApp_Date = app_date;
		BindGrid();
		ConfigGrid();
		base.LoadLayout();
		LoadData();
	}

	/// <summary>
	/// Takes an existing DataTable for the base class instead of querying by employee; it never
	/// calls LoadData, so no filter is applied.
	/// </summary>
	public FrmHr_Insurance_History_List(GARRERIAMain ftsmain, DataTable dt, string tablename)
		: base(ftsmain, dt)
	{
		InitializeComponent();
		BindGrid();
		ConfigGrid();
		ConfigAction();
		base.LoadLayout();
	}

	public FrmHr_Insurance_History_List(GARRERIAMain ftsmain)
		: base(ftsmain, "FrmHr_Insurance_History_List")
	{
		InitializeComponent();
		BindGrid();
		ConfigGrid();
		ConfigAction();
		base.LoadLayout();
	}

	/// <summary>
	/// Hiding New, Edit, Delete and the edit list leaves the form with no toolbar path to change
	/// records.
	/// </summary>
	public override void LoadLayout(GARRERIAMain ftsmain)
	{
		base.LoadLayout(ftsmain);
		base.ToolBar.DeleteVisible = BarItemVisibility.Never;
		base.ToolBar.NewVisible = BarItemVisibility.Never;
		base.ToolBar.EditVisible = BarItemVisibility.Never;
		toolbar.EditListVisible = BarItemVisibility.Never;
	}

	public override void LoadData()
	{
		try
		{
			// On the first call it only creates the data object and keeps it in DataObject and the
			// field, without loading rows. Later calls load rows only if an employee ID was set.
			if (mHr_Insurance_History == null)
			{
				base.DataObject = new Hr_Insurance_History(base.GARRERIAMain);
				mHr_Insurance_History = (Hr_Insurance_History)base.DataObject;
			}
			else if (mEmployee_ID != string.Empty)
			{
				mHr_Insurance_History.Employee_ID = mEmployee_ID;
				mHr_Insurance_History.App_Date = mApp_Date;
				mHr_Insurance_History.LoadData();
			}
		}
		catch (Exception message)
		{
			// Any load failure is shown in a message box with the full exception text and is not
			// rethrown.
			GARRERIAMessageBox.ShowErrorMessage(message.ToString());
		}
	}

	public override void BindGrid()
	{
		grid.CreateGrid(mHr_Insurance_History.DataSet, mHr_Insurance_History.DataTable, mHr_Insurance_History.TableName);
		// Tran_Type_ID appears as a multi-column combo filled from the full transaction type list.
		grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("Tran_Type_ID"), Si_Tran_Type.GetAllTranTypeList(base.GARRERIAMain));
		grid.SetDateTimeColumn(base.DataObject.GetFieldInfo("Join_Date"), "dd/MM/yyyy");
		grid.SetDateTimeColumn(base.DataObject.GetFieldInfo("Stop_Date"), "dd/MM/yyyy");
		grid.SetTextColumn(base.DataObject.GetFieldInfo("Note"), allowEdit: false, allowFilter: true);
		grid.SetNumberColumn(base.DataObject.GetFieldInfo("Salary_Join"));
		grid.SetNumberColumn(base.DataObject.GetFieldInfo("Health_Bhxh"));
		grid.SetNumberColumn(base.DataObject.GetFieldInfo("Health_In"));
		grid.SetNumberColumn(base.DataObject.GetFieldInfo("Health_Com"));
		grid.SetNumberColumn(base.DataObject.GetFieldInfo("Accident_In"));
		grid.SetNumberColumn(base.DataObject.GetFieldInfo("Accident_Com"));
		grid.SetCheckColumn(base.DataObject.GetFieldInfo("cEdit"));
		grid.BindData();
	}

	public override void SetTextFooter()
	{
		base.SetTextFooter();
	}

	public override void CloseForm()
	{
		// Closing sets DialogResult to OK, so a caller that used ShowDialog sees OK however the
		// form is closed.
		base.DialogResult = DialogResult.OK;
	}

	private void btnDownLoad_Click(object sender, EventArgs e)
	{
		// Both print dialogs get mEmployee_ID, which is empty when the form was built without one.
		FrmHr_Hisurance_History_Print frmHr_Hisurance_History_Print = new FrmHr_Hisurance_History_Print(base.GARRERIAMain, mEmployee_ID);
		frmHr_Hisurance_History_Print.ShowDialog();
	}

	private void btnPrintWord_Click(object sender, EventArgs e)
	{
		FrmRpt_SI_Print frmRpt_SI_Print = new FrmRpt_SI_Print(base.GARRERIAMain, "FrmRpt_SI_History_Salary", mEmployee_ID, string.Empty);
		frmRpt_SI_Print.ShowDialog();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.btnDownload = new GARRERIA.Base.Controls.GARRERIAButton();
		this.btnPrintWord = new GARRERIA.Base.Controls.GARRERIAButton();
		((System.ComponentModel.ISupportInitialize)this.palMain).BeginInit();
		this.palMain.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.palBottom).BeginInit();
		this.palBottom.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.palRight).BeginInit();
		base.SuspendLayout();
		this.toolbar.Size = new System.Drawing.Size(16, 10);
		this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
		this.palMain.Appearance.Options.UseBackColor = true;
		this.palMain.Size = new System.Drawing.Size(790, 577);
		this.split.Size = new System.Drawing.Size(1036, 445);
		this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
		this.palBottom.Appearance.Options.UseBackColor = true;
		this.palBottom.Controls.Add(this.btnPrintWord);
		this.palBottom.Controls.Add(this.btnDownload);
		this.palBottom.Location = new System.Drawing.Point(0, 460);
		this.palBottom.Size = new System.Drawing.Size(1036, 30);
		this.palRight.Location = new System.Drawing.Point(790, 0);
		this.palRight.Size = new System.Drawing.Size(246, 445);
		this.splitRight.Location = new System.Drawing.Point(810, 0);
		this.splitRight.Size = new System.Drawing.Size(10, 445);
		this.btnDownload.HelpText = "";
		this.btnDownload.Location = new System.Drawing.Point(5, 5);
		this.btnDownload.Name = "btnDownLoad";
		this.btnDownload.Size = new System.Drawing.Size(114, 23);
		this.btnDownload.TabIndex = 1;
		this.btnDownload.Text = "FrmHr_insurance_List_Print";
		this.btnDownload.Click += new System.EventHandler(btnDownLoad_Click);
		this.btnPrintWord.HelpText = "";
		this.btnPrintWord.Location = new System.Drawing.Point(123, 5);
		this.btnPrintWord.Name = "btnPrintWord";
		this.btnPrintWord.Size = new System.Drawing.Size(134, 23);
		this.btnPrintWord.TabIndex = 0;
		this.btnPrintWord.Text = "FrmHr_insurance_Print_Word";
		this.btnPrintWord.Click += new System.EventHandler(btnPrintWord_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(1034, 522);
		base.Name = "FrmHr_Insurance_History_List";
		this.Text = "#mdl.frmhr_insurance_history_list";
		((System.ComponentModel.ISupportInitialize)this.palMain).EndInit();
		this.palMain.ResumeLayout(performLayout: false);
		((System.ComponentModel.ISupportInitialize)this.palBottom).EndInit();
		this.palBottom.ResumeLayout(performLayout: false);
		((System.ComponentModel.ISupportInitialize)this.palRight).EndInit();
		base.ResumeLayout(performLayout: false);
	}
}
