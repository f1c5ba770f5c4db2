/*
 * Lists asset request records in a grid and lets the user filter them by date range, open, create,
 * delete and print them. The constructor runs a fixed sequence: LoadData creates the DataSet and
 * table, LoadFields declares column metadata, BindGrid builds grid columns over that table, and
 * LoadLayout and SetControls adjust the window and date pickers. Filter runs last and is the one
 * place the list query is rebuilt and reloaded. Editor forms opened from here report back through
 * frm_RefreshList so the list can refresh. The report-period combo only writes into dtFrom and
 * dtTo, and Filter reads them on the next refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;


using GARRERIA.HRMUI.Systems;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.ASM;
using DevExpress.XtraGrid;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Business;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Layout;
using Resources;

namespace GARRERIA.HRMUI.ASM
{
	/// <summary>
	/// Fills and overrides what FrmBase2Listing provides (grid, toolbar, DataSet, DataTable,
	/// SqlQuery, Tran_Id, FieldCollection), so the overrides here decide what data the inherited
	/// listing shows.
	/// </summary>
	public class FrmHr_Asset_Rq_Listing : FrmBase2Listing
	{
		public Hr_Asset_Rq mHr_Asset_Rq;
		//var
		private DataRow DataRowEdit;
		//end

		private System.ComponentModel.IContainer components;
		#region Designer
		/// <summary>
		/// Holds ReportPeriod items; picking one copies its DayStart and DayEnd into dtFrom and
		/// dtTo without re-querying.
		/// </summary>
		private GARRERIASingleComboCom singleReportPeriod;
		/// <summary>
		/// Filter casts EditValue of both pickers to DateTime, so each must already hold a
		/// DateTime, which SetControls ensures before the first Filter call.
		/// </summary>
		private GARRERIADateCom dtFrom;
		private GARRERIADateCom dtTo;
		/// <summary>
		/// Sends the checked grid rows to the print form.
		/// </summary>
		private GARRERIAButton btnAllPay;
		/// <summary>
		/// Only re-runs Filter with the current dates; its visibility comes from a constant in
		/// InitializeComponent.
		/// </summary>
		private GARRERIAButton btnPrint;
		#endregion

		#region Contructor
		/// <summary>
		/// Builds the controls only; none of the load, bind or filter steps run, so the grid stays
		/// empty.
		/// </summary>
		public FrmHr_Asset_Rq_Listing()
		{
			InitializeComponent();
		}

		public FrmHr_Asset_Rq_Listing(GARRERIAMain ftsmain, Hr_Asset_RqManage mHr_Asset_RqManage, string tran_class, string tran_id, bool Dialog):base(ftsmain, mHr_Asset_RqManage, tran_class, tran_id, Dialog)
		{
			InitializeComponent();
			// Makes the listing an MDI child of the shared main window, like the editor forms it
			// opens.
			this.MdiParent = MainFormHolder.SharedForm;
			//initial tablename
            TableName = StringTable.Get(2318804);
			//add tran id to function name
			if (!string.IsNullOrEmpty(tran_id))
			{
				// Appends the transaction id to the upper-cased form name, joined by a separator
				// string, so listings for different ids get different names.
				Name = string.Concat(Name.ToUpper(), StringTable.Get(6469), tran_id);
			}
			//process
			LoadData();
			LoadFields();
			BindGrid();
			base.ConfigGrid();
			LoadLayout();
			SetControls();
			Filter();
		    if (tran_id == StringTable.Get(154633))
		    {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_INV_ASSET_LISTING, MIRORIAFunctionCollection.CRUD_HR_ASSET_RQ, DataAction.ViewAction, DataAction.ExecuteAction);
            }
		    else
		    {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_INV_ASSET_LISTING, MIRORIAFunctionCollection.CRUD_HR_ASSET_RQ, DataAction.ViewAction, DataAction.ExecuteAction);
            }
		}

        /// <summary>
        /// Fills the period combo, selects a default entry by constant index, and then sets the
        /// default date range.
        /// </summary>
        public void SetControls()
        {
            ArrayList singlePeriods = ReportPeriod.LoadReportPeriod(GARRERIAMain, IntConstants.Get(742864) != 0);
            singleReportPeriod.Set(singlePeriods);
            singleReportPeriod.ComboBox.SelectedIndex = IntConstants.Get(742868);
            // The SaleBalance id uses the current year's bounds shifted by a constant number of
            // years; other ids use either the whole current year or today only, chosen by a system
            // variable.
            if (Tran_Id == TranIDType.SaleBalance)
            {
                dtFrom.DateTime.EditValue = GARRERIAMain.DayStartOfCurrentYear.AddYears(IntConstants.Get(742872));
                dtTo.DateTime.EditValue = GARRERIAMain.DayEndOfCurrentYear.AddYears(IntConstants.Get(742876));
            }
            else
            {
                // The system variable is unboxed as bool, so it must be stored as a bool or this
                // cast throws.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(56211)))
	            {
		            dtFrom.DateTime.EditValue = GARRERIAMain.DayStartOfCurrentYear;
		            dtTo.DateTime.EditValue = GARRERIAMain.DayEndOfCurrentYear;
	            }
	            else
	            {
		            dtFrom.DateTime.EditValue = DateTime.Today;
		            dtTo.DateTime.EditValue = DateTime.Today;
	            }
            }
        }

		#endregion

		#region Layout
		/// <summary>
		/// read layout setting from database
		/// </summary>
		/// <param name="ftsmain"></param>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			// Applies the base layout first, then overrides the New button, window state and panel
			// visibility on top of it.
			base.LoadLayout(ftsmain);
			//new button
			if (Tran_Id == string.Empty || Mode == FindMode.LIST)
			{				
				toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility) IntConstants.Get(742880);
			}
			else
			{
				toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility) IntConstants.Get(742884);
				//small window
				WindowState = (FormWindowState) IntConstants.Get(742888);
			}
		    // Visibility of groupControl, which holds the period combo, pickers and buttons,
		    // follows a system variable.
		    if ((bool)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(639261)))
		    {
		        groupControl.Visible = IntConstants.Get(742892) != 0;
		    }
		    else
		    {
		        groupControl.Visible = IntConstants.Get(742896) != 0;
		    }
			grid.ViewGrid.OptionsBehavior.Editable = IntConstants.Get(742900)!=0;
		}
		#endregion

		#region LoadData
		/// <summary>
		/// load data
		/// </summary>
		public override void LoadData()
		{
			// Creates a new DataSet on each call, replacing the previous one; BindGrid and Filter
			// work on this instance.
			DataSet = new DataSet();
			// The query text is TableName placed between two fixed strings.
			SqlQuery = string.Concat(StringTable.Get(2318546), TableName, StringTable.Get(639387));
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			// Single quotes in Tran_Class are doubled so the value stays inside its SQL string
			// literal, for example O'Brien becomes O''Brien; a null class becomes an empty string.
			DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(55692), StringTable.Get(639410), string.Concat(StringTable.Get(639475), (Tran_Class ?? string.Empty).Replace("'", "''"), StringTable.Get(6511)));
		}
		#endregion

		#region LoadFields
		/// <summary>
		/// load fields from database
		/// </summary>
		public override void LoadFields()
		{
			// Rebuilds the field list from scratch; each entry pairs a column name with a DbType
			// and a flag, both taken from constants, and BindGrid asks GetFieldInfo for these same
			// names.
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(23236), (DbType)IntConstants.Get(742904), IntConstants.Get(742908) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(56342), (DbType)IntConstants.Get(742912), IntConstants.Get(742916) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(4761), (DbType)IntConstants.Get(742920), IntConstants.Get(742924) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5781), (DbType)IntConstants.Get(742928), IntConstants.Get(742932) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(51618), (DbType)IntConstants.Get(742936), IntConstants.Get(742940) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(8911), (DbType)IntConstants.Get(742944), IntConstants.Get(742948) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(51633), (DbType)IntConstants.Get(742952), IntConstants.Get(742956) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(4996), (DbType)IntConstants.Get(742960), IntConstants.Get(742964) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(3162), (DbType)IntConstants.Get(742968), IntConstants.Get(742972) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5273), (DbType)IntConstants.Get(742976), IntConstants.Get(742980) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(3463), (DbType)IntConstants.Get(742984), IntConstants.Get(742988) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1211442), (DbType)IntConstants.Get(742992), IntConstants.Get(742996) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(3384), (DbType)IntConstants.Get(743000), IntConstants.Get(743004) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5413), (DbType)IntConstants.Get(743008), IntConstants.Get(743012) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1110), (DbType)IntConstants.Get(743016), IntConstants.Get(743020) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(3199), (DbType)IntConstants.Get(743024), IntConstants.Get(743028) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(3509), (DbType)IntConstants.Get(743032), IntConstants.Get(743036) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(300911), (DbType)IntConstants.Get(743040), IntConstants.Get(743044) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(10442), (DbType)IntConstants.Get(743048), IntConstants.Get(743052) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(10487), (DbType)IntConstants.Get(743056), IntConstants.Get(743060) != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(4591), (DbType)IntConstants.Get(743064), IntConstants.Get(743068) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(2318240), (DbType)IntConstants.Get(743072), IntConstants.Get(743076) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(23130), (DbType)IntConstants.Get(743080), IntConstants.Get(743084) != 0));
        }
		#endregion

		#region BindGrid
		/// <summary>
		/// create and bind gridcontrol
		/// </summary>
		public override void BindGrid()
		{
			// Unboxed as int and passed to both SetNumberColumn calls below.
			int IsHidenComputer = (int)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(249173));
			// Builds the grid over the DataSet and table that LoadData created, so LoadData must
			// run first.
			grid.CreateGrid(DataSet, DataTable, TableName);
			// The check column here is the same column btnAllPay_Click reads to choose rows to
			// print.
			grid.SetCheckHeaderColumn(GetFieldInfo(StringTable.Get(23236)));
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(56342)), IntConstants.Get(743088) != 0, IntConstants.Get(743092) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(743096) != 0, IntConstants.Get(743100) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(743104) != 0, IntConstants.Get(743108) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(5273)), IntConstants.Get(743112) != 0, IntConstants.Get(743116) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(51618)), IntConstants.Get(743120) != 0, IntConstants.Get(743124) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(8911)), IntConstants.Get(743128) != 0, IntConstants.Get(743132) != 0);
			// The date column gets empty strings for both format arguments.
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(51633)), "", "");
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(4996)), IntConstants.Get(743136) != 0, IntConstants.Get(743140) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(743144) != 0, IntConstants.Get(743148) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(5273)), IntConstants.Get(743152) != 0, IntConstants.Get(743156) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(3463)), IntConstants.Get(743160) != 0, IntConstants.Get(743164) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1211442)), IntConstants.Get(743168) != 0, IntConstants.Get(743172) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(3384)), IntConstants.Get(743176) != 0, IntConstants.Get(743180) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(5413)), IntConstants.Get(743184) != 0, IntConstants.Get(743188) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(743192) != 0, IntConstants.Get(743196) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(743200) != 0, IntConstants.Get(743204) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(743208) != 0, IntConstants.Get(743212) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(300911)), IntConstants.Get(743216) != 0, IntConstants.Get(743220) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(10442)), IntConstants.Get(743224) != 0, IntConstants.Get(743228) != 0);
            grid.SetTextColumn(GetFieldInfo(StringTable.Get(10487)), IntConstants.Get(743232) != 0, IntConstants.Get(743236) != 0);
            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(2318240)), IsHidenComputer);
            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(23130)), IsHidenComputer);
            grid.SetTextColumn(GetFieldInfo(StringTable.Get(4591)), IntConstants.Get(743240) != 0, IntConstants.Get(743244) != 0);
			// Binds the data only after every column has been configured.
			grid.BindData();
		}
		#endregion

		#region Filter
		/// <summary>
		/// filter data
		/// </summary>
		public override void Filter()
		{
			// Empties the bound table before the reload so the grid shows only rows returned by
			// the new query.
			DataTable.Clear();
			// Both date bounds are formatted by Functions.ParseDate and spliced into the SQL text.
			SqlQuery = String.Concat(StringTable.Get(2318633), TableName, StringTable.Get(639642), Functions.ParseDate((DateTime)dtFrom.DateTime.EditValue), StringTable.Get(639683), Functions.ParseDate((DateTime)dtTo.DateTime.EditValue));

			// A null Tran_Id also passes this test, and the ?? then turns it into an empty string,
			// so the filter compares against an empty id; quotes are doubled as in LoadData.
			if (Tran_Id != string.Empty)
			{
				SqlQuery = string.Concat(SqlQuery, StringTable.Get(639720), (Tran_Id ?? string.Empty).Replace("'", "''"), StringTable.Get(6511));
			}
			//filter by organization
			if (GARRERIAMain.IsMultiOrganization)
			{
				// The organization condition is added only when the system is multi-organization
				// and the current user has an organization id.
				if (GARRERIAMain.UserInfo.OrganizationID != string.Empty)
				{
					SqlQuery = string.Concat(SqlQuery, StringTable.Get(6412), Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables[StringTable.Get(23615)]));
				}
			}
			//order  
			SqlQuery = string.Concat(SqlQuery, StringTable.Get(639753));
			// Reloads into the same DataSet table and takes the table reference again, then
			// recalculates the grid summaries.
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			grid.ViewGrid.UpdateSummary();
		}
		#endregion

		#region DeleteTransaction
		/// <summary>
		/// delete one transaction
		/// </summary>
		/// <param name="tranid"></param>
		/// <param name="key"></param>
		public override void DeleteTransaction(string tranid, Object key)
		{
			// Nothing is loaded or deleted unless the Yes/No answer equals the constant.
			if ((int)GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(56252))) == IntConstants.Get(743276))
			{
				Hr_Asset_RqManage mHr_Asset_RqManage = new Hr_Asset_RqManage(GARRERIAMain, tranid);
				// The record is loaded by primary key through a new manager, and DeleteData and
				// the list refresh run only when the row-count check on that object's table
				// passes.
				mHr_Asset_RqManage.LoadRecordWithPrkey(key);
				if ( mHr_Asset_RqManage.ObjectList[IntConstants.Get(743280)].DataTable.Rows.Count > IntConstants.Get(743284))
				{
					mHr_Asset_RqManage.DeleteData();
					Filter();
				}
				// The manager is disposed whether or not a row was deleted.
				mHr_Asset_RqManage.Dispose();
				mHr_Asset_RqManage = null;
			}
		}
		#endregion

		/// <summary>
		/// Re-queries every time the form is activated, for example when the user switches back
		/// from an editor window.
		/// </summary>
		protected override void OnActivated(EventArgs e) {
			Filter();
		}
		/// <summary>
		/// With an empty transaction id nothing happens; otherwise the editor opens in new-record
		/// mode, and its RefreshList event refreshes this list.
		/// </summary>
		public override void NewTransaction()
		{
			if (Tran_Id != string.Empty)
			{
				FrmHr_Asset_Rq fr = new FrmHr_Asset_Rq(GARRERIAMain, StringTable.Get(154633), Tran_Id);
				fr.RefreshList += new RefreshListHandler(frm_RefreshList);
				fr.MdiParent = MainFormHolder.SharedForm;
				fr.NewRecord();
				fr.Show();
			}
		}
		public override void LoadTransaction(string tranid, Object key)
		{
			// Scans a table chosen by constant index and keeps the first row whose key column,
			// compared as a string, matches the key.
			foreach ( DataRow dr in DataSet.Tables[IntConstants.Get(743288)].Rows )
			{
				if (key.ToString() == dr[IntConstants.Get(743292)].ToString())
				{
					DataRowEdit = dr;
					break;
				}
			}
			// The key is unboxed as Guid, so callers must pass a boxed Guid or this throws
			// InvalidCastException.
			FrmHr_Asset_Rq frm = new FrmHr_Asset_Rq(GARRERIAMain, Tran_Id, (Guid)key);
			frm.RefreshList += new RefreshListHandler(frm_RefreshList);
			frm.MdiParent = MainFormHolder.SharedForm;
			frm.UpdateInfo();
			frm.Show();
		}

		#region event
		/// <summary>
		/// Passes editor refresh events to the base RefreshList; exceptions are reported through
		/// ExceptionManager instead of reaching the editor that raised the event.
		/// </summary>
		void frm_RefreshList(object sender, RefreshListEventArgs e)
		{
			//update form
			try 
			{
				RefreshList(e);
			}
			catch(GARRERIAException fex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(fex);
			}
			catch (Exception ex)
			{//handle exception
			  GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		/// <summary>
		/// Copies the selected period's bounds only when the index is at or above the constant; it
		/// does not call Filter, so the list changes only on the next refresh or activation.
		/// </summary>
		private void singleReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (singleReportPeriod != null)
                {
                    if (singleReportPeriod.ComboBox.SelectedIndex >= IntConstants.Get(743296))
                    {
                        ReportPeriod singlePeriod = (ReportPeriod)singleReportPeriod.ComboBox.SelectedItem;
                        dtFrom.DateTime.EditValue = singlePeriod.DayStart;
                        dtTo.DateTime.EditValue = singlePeriod.DayEnd;
                    }
                }
            }
            catch (Exception ex)
            {//handle exception
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
		/// <summary>
		/// Dictionary list form types are looked up through the shared GetTypeDic helper.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}
		
		/// <summary>
		/// Dictionary edit form types come from the HRM-specific GetTypeHRMDic helper.
		/// </summary>
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}
        /// <summary>
        /// For each counted, checked row, the trimmed id value is wrapped between two separator
        /// strings and appended. For rows A and B the text reads prefix A suffix prefix B suffix,
        /// and the Remove below drops a constant number of trailing characters from the last
        /// suffix.
        /// </summary>
        private void btnAllPay_Click(object sender, EventArgs e)
        {
            string intTran = string.Empty;
            foreach (DataRow dr in DataTable.Rows)
            {
                // Rows in the RowState given by the constant are skipped before any of their
                // columns are read.
                if(dr.RowState != (DataRowState)IntConstants.Get(743300))
                {
                    // Convert.ToBoolean throws on DBNull, so every counted row needs a value in
                    // the check column.
                    if (Convert.ToBoolean(dr[StringTable.Get(23236)]) == true)
                    {
                        intTran = String.Concat(intTran, StringTable.Get(6511), dr[StringTable.Get(5781)].ToString().Trim(), StringTable.Get(182151));
                    }
                }
            }
            // When no row is checked, the method returns without opening the print form.
            if (intTran.Length == 0)
            {
                return;
            }
            intTran = intTran.Remove(intTran.Length - IntConstants.Get(743304));
            // The print form receives an empty transaction id and the joined list, and opens
            // modally.
            FrmHr_Asset_Rq_Print frm = new FrmHr_Asset_Rq_Print(GARRERIAMain, string.Empty, intTran);
            frm.ShowDialog();
        }

        /// <summary>
        /// Acts as a refresh: it re-runs the query with the current picker dates.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            Filter();
        }
		#endregion

		/// <summary>
		/// Disposes the designer container only when called with disposing true; the base class
		/// always gets the call.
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

        /// <summary>
        /// Creates the five filter controls, places them in groupControl, and wires ComboChange and
        /// both Click handlers. Layout values come from IntConstants, and the inherited panels are
        /// suspended before these changes and resumed after them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Asset_Rq_Listing));
            this.singleReportPeriod = new GARRERIASingleComboCom();
            this.dtFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtTo = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnAllPay = new GARRERIAButton();
            this.btnPrint = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(743308);
            this.groupControl.Controls.Add(this.btnPrint);
            this.groupControl.Controls.Add(this.btnAllPay);
            this.groupControl.Controls.Add(this.singleReportPeriod);
            this.groupControl.Controls.Add(this.dtFrom);
            this.groupControl.Controls.Add(this.dtTo);
            this.groupControl.Location = new System.Drawing.Point(IntConstants.Get(743312), IntConstants.Get(743316));
            this.groupControl.Size = new System.Drawing.Size(IntConstants.Get(743320), IntConstants.Get(743324));
            this.toolbar.Size = new System.Drawing.Size(IntConstants.Get(743328), IntConstants.Get(743332));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(743336), IntConstants.Get(743340));
            this.palMain.Location = new System.Drawing.Point(IntConstants.Get(743344), IntConstants.Get(743348));
            this.palMain.Size = new System.Drawing.Size(IntConstants.Get(743352), IntConstants.Get(743356));
            this.palFill.Location = new System.Drawing.Point(IntConstants.Get(743360), IntConstants.Get(743364));
            this.palFill.Size = new System.Drawing.Size(IntConstants.Get(743368), IntConstants.Get(743372));
            this.groupBottom.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(743376);
            this.groupBottom.Location = new System.Drawing.Point(IntConstants.Get(743380), IntConstants.Get(743384));
            this.groupBottom.Size = new System.Drawing.Size(IntConstants.Get(743388), IntConstants.Get(743392));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(743396), IntConstants.Get(743400));
            this.palLeft.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(743404);
            this.palLeft.Location = new System.Drawing.Point(IntConstants.Get(743408), IntConstants.Get(743412));
            this.palLeft.Size = new System.Drawing.Size(IntConstants.Get(743416), IntConstants.Get(743420));
            // 
            // singleReportPeriod
            // 
            this.singleReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.singleReportPeriod.HelpText = "";
            this.singleReportPeriod.LabelLength = IntConstants.Get(743424);
            this.singleReportPeriod.LabelText = StringTable.Get(11269);
            this.singleReportPeriod.Location = new System.Drawing.Point(IntConstants.Get(743428), IntConstants.Get(743432));
            this.singleReportPeriod.Name = StringTable.Get(56386);
            this.singleReportPeriod.Size = new System.Drawing.Size(IntConstants.Get(743436), IntConstants.Get(743440));
            this.singleReportPeriod.TabIndex = IntConstants.Get(743444);
            this.singleReportPeriod.Text = StringTable.Get(11269);
            this.singleReportPeriod.ComboChange += new ComboChangedEventHandler(this.singleReportPeriod_ComboChange);
            // 
            // dtFrom
            // 
            this.dtFrom.BackColor = System.Drawing.Color.Transparent;
            this.dtFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtFrom.HelpText = "";
            this.dtFrom.IsChanged = IntConstants.Get(743448) != 0;
            this.dtFrom.LabelLength = IntConstants.Get(743452);
            this.dtFrom.LabelText = StringTable.Get(188424);
            this.dtFrom.Location = new System.Drawing.Point(IntConstants.Get(743456), IntConstants.Get(743460));
            this.dtFrom.Name = StringTable.Get(11244);
            this.dtFrom.Size = new System.Drawing.Size(IntConstants.Get(743464), IntConstants.Get(743468));
            this.dtFrom.TabIndex = IntConstants.Get(743472);
            this.dtFrom.Text = StringTable.Get(188424);
            // 
            // dtTo
            // 
            this.dtTo.BackColor = System.Drawing.Color.Transparent;
            this.dtTo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtTo.HelpText = "";
            this.dtTo.IsChanged = IntConstants.Get(743476) != 0;
            this.dtTo.LabelLength = IntConstants.Get(743480);
            this.dtTo.LabelText = StringTable.Get(188441);
            this.dtTo.Location = new System.Drawing.Point(IntConstants.Get(743484), IntConstants.Get(743488));
            this.dtTo.Name = StringTable.Get(11204);
            this.dtTo.Size = new System.Drawing.Size(IntConstants.Get(743492), IntConstants.Get(743496));
            this.dtTo.TabIndex = IntConstants.Get(743500);
            this.dtTo.Text = StringTable.Get(188441);
            // 
            // btnAllPay
            // 
            this.btnAllPay.HelpText = "";
            this.btnAllPay.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(389667))));
            this.btnAllPay.Location = new System.Drawing.Point(IntConstants.Get(743504), IntConstants.Get(743508));
            this.btnAllPay.Name = StringTable.Get(321921);
            this.btnAllPay.Size = new System.Drawing.Size(IntConstants.Get(743512), IntConstants.Get(743516));
            this.btnAllPay.TabIndex = IntConstants.Get(743520);
            this.btnAllPay.ToolTip = StringTable.Get(321958);
			this.btnAllPay.Click += new System.EventHandler(this.btnAllPay_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.HelpText = "";
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(380973))));
            this.btnPrint.Location = new System.Drawing.Point(IntConstants.Get(743524), IntConstants.Get(743528));
            this.btnPrint.Name = StringTable.Get(381004);
            this.btnPrint.Size = new System.Drawing.Size(IntConstants.Get(743532), IntConstants.Get(743536));
            this.btnPrint.TabIndex = IntConstants.Get(743540);
            this.btnPrint.ToolTip = StringTable.Get(381023);
            this.btnPrint.Visible = IntConstants.Get(743544) != 0;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // FrmHr_Asset_Rq_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(743548), IntConstants.FloatResources(743552));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(743556);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(743560), IntConstants.Get(743564));
            this.Name = StringTable.Get(2318720);
            this.Text = StringTable.Get(2318765);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(IntConstants.Get(743568) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(743572) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.Get(743576) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(IntConstants.Get(743580) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(IntConstants.Get(743584) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            this.ResumeLayout(IntConstants.Get(743588) != 0);

        }
	}
}
