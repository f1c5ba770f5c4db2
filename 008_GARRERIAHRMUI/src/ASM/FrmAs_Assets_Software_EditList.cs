/*
 * Shows and edits the software records of one asset as a grid, built on the FrmDataEditList base
 * form. Each constructor runs InitializeComponent, sets footer and toolbar flags, and calls
 * ConfigGrid and LoadLayout. It then sets a filter on the As_Assets_Software data object, either
 * an asset number or the condition "1=2", and calls its LoadData. LoadData creates that data
 * object once and keeps it in both DataObject and pAs_Assets_Software. BindGrid turns the data
 * object's field info into grid columns, and GridTextBoxLookup fills a row's EMPLOYEENAME after a
 * site is picked.
 */
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.ASM;
using GARRERIA.ShareUI;
using Resources;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.ASM
{
    public partial class FrmAs_Assets_Software_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Typed alias of DataObject, assigned only in LoadData; it must be non-null before any
        /// constructor sets Assets_No or Condittion on it, or a NullReferenceException is thrown.
        /// </summary>
        public As_Assets_Software pAs_Assets_Software;
        /// <summary>
        /// Asset number the form was opened for; it stays empty when the form is built with only
        /// the main object.
        /// </summary>
        public string pAssetNo = string.Empty;
        /// <summary>
        /// Records whether the form was opened as a dialog; the same flag is passed to the base
        /// constructor.
        /// </summary>
        bool _isdlg = false;

        public FrmAs_Assets_Software_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Full constructor: the isdlg flag decides which toolbar items are reconfigured, and this
        /// is the only constructor that calls LoadData itself before the asset filter is set.
        /// </summary>
        public FrmAs_Assets_Software_EditList(GARRERIAMain ftsmain, string assetNO, bool isshowtoolbar, bool isdlg)
            : base(ftsmain, isdlg)
        {
            pAssetNo = string.Empty;
            pAssetNo = assetNO;
            _isdlg = isdlg;
            InitializeComponent();
            ShowTextFooter = IntConstants.ReadInt(731920) != 0;
            ShowGroupPanel = IntConstants.ReadInt(731924) != 0;
            
            // Outside dialog mode, each toolbar button's visibility is read from a stored constant
            // and cast to the DevExpress BarItemVisibility enum.
            if (!isdlg)
            {
                ToolBar.CloseVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(731928);
                ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(731932);
                ToolBar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(731936);
                ToolBar.FilterVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(731940);
                ToolBar.PreviousVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(731944);
                ToolBar.NextVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(731948);
                ToolBar.RefreshVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(731952);
                ToolBar.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(731956);
                ToolBar.HelpVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(731960);
                // SaveCloseVisible was set above as well; this later assignment is the one that
                // stays in effect.
                ToolBar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(731964);
                ToolBar.SaveVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(731968);
                ToolBar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(731972);
                ToolBar.SaveEnable = IntConstants.ReadInt(731976) != 0;
            }
            else
            {
                // In dialog mode only the print button is changed and the other buttons keep their
                // base form settings.
                ToolBar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(731980);
            }
            
            // LoadData must come before the next two lines, because it is what creates
            // pAs_Assets_Software.
            ConfigGrid();
            LoadLayout();
            LoadData();           
            // The asset number is placed on the data object before its LoadData is called, so the
            // load runs with that number set.
            pAs_Assets_Software.Assets_No = assetNO;
            pAs_Assets_Software.LoadData();
        }
        /// <summary>
        /// Sets pAssetNo only after ConfigGrid and LoadLayout, so those steps still see it as
        /// empty.
        /// </summary>
        public FrmAs_Assets_Software_EditList(GARRERIAMain ftsmain, string assetNO)
            : base(ftsmain)
        {
            pAssetNo = string.Empty;
            InitializeComponent();
            ShowTextFooter = IntConstants.ReadInt(731984) != 0;
            ConfigGrid();
            LoadLayout();
            pAssetNo = assetNO;
            pAs_Assets_Software.Assets_No = assetNO;
            pAs_Assets_Software.LoadData();
        }
        /// <summary>
        /// Opens the form with no asset. The condition "1=2" is false for every row, so if it is
        /// applied as a row filter the load brings back no records.
        /// </summary>
        public FrmAs_Assets_Software_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            pAssetNo = string.Empty;
            InitializeComponent();
            ShowTextFooter = IntConstants.ReadInt(731988) != 0;
            ConfigGrid();
            LoadLayout();
            pAs_Assets_Software.Condittion = "1=2";
            pAs_Assets_Software.LoadData();
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the data object only on the first call. Later calls do nothing, so an existing
        /// object and any unsaved edits in it are kept.
        /// </summary>
        public override void LoadData()
        {
            if (this.DataObject == null)
            {
                this.DataObject = new As_Assets_Software(GARRERIAMain, IntConstants.ReadInt(731684) != 0);
                pAs_Assets_Software = (As_Assets_Software)DataObject;
            }
        }
        /// <summary>
        /// EndEdit commits the cell being edited first; without it, a value still being typed would
        /// not count in HasChanged. The method then returns one of two stored flags, depending on
        /// whether the data has changed.
        /// </summary>
        public bool Check_Edit_Main()
        {
            this.EndEdit();
            if (this.DataObject.HasChanged())
                return IntConstants.ReadInt(731688) != 0;
            else
                return IntConstants.ReadInt(731692) != 0;
        }
        /// <summary>
        /// Calls DeleteAll and then UpdateData on the same data object, so removing the rows and
        /// sending the update to the data layer happen in one call.
        /// </summary>
        public void DeleteAllRecord()
        {
            pAs_Assets_Software.DeleteAll();
            pAs_Assets_Software.UpdateData();
        }      

        /// <summary>
        /// CreateGrid must run first so the columns exist before they are configured. Each Set call
        /// looks up a column by its field name through GetFieldInfo.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ACTIVESTATUS"), IntConstants.ReadInt(731696) != 0, IntConstants.ReadInt(731700) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("SITEID"), IntConstants.ReadInt(731704) != 0, IntConstants.ReadInt(731708) != 0);
            // The employee combo reads its choices from the HR_EMPLOYEE table of the same DataSet,
            // with EMPLOYEEID as the value and EMPLOYEENAME as the text, so that table must be
            // loaded together with the main table.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("EMPLOYEEID"), this.DataObject.DataSet.Tables["HR_EMPLOYEE"], "EMPLOYEEID", "EMPLOYEENAME", (ComboComType)IntConstants.ReadInt(731712), IntConstants.ReadInt(731716) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEENAME"), IntConstants.ReadInt(731720) != 0, IntConstants.ReadInt(731724) != 0);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("ASSIGNDATE"), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo("RETRIEVEDATE"), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("APPROVEDOCNO"), IntConstants.ReadInt(731728) != 0, IntConstants.ReadInt(731732) != 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("APPROVEDOCDATE"), IntConstants.ReadInt(731736));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("COMPUTERNAME"), IntConstants.ReadInt(731740) != 0, IntConstants.ReadInt(731744) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("IPADDRESS"), IntConstants.ReadInt(731748) != 0, IntConstants.ReadInt(731752) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MACADDRESS"), IntConstants.ReadInt(731756) != 0, IntConstants.ReadInt(731760) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PASSWORD"), IntConstants.ReadInt(731764) != 0, IntConstants.ReadInt(731768) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("WIFIPASS"), IntConstants.ReadInt(731772) != 0, IntConstants.ReadInt(731776) != 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("COST"), IntConstants.ReadInt(731780));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("VALUE"), IntConstants.ReadInt(731784));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("PERIODYEAR"), IntConstants.ReadInt(731788));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("FIXVALUE"), IntConstants.ReadInt(731792));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("YEARVALUE"), IntConstants.ReadInt(731796));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("UPDATEEMP"), IntConstants.ReadInt(731800) != 0, IntConstants.ReadInt(731804) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("USERTYPE"), IntConstants.ReadInt(731808) != 0, IntConstants.ReadInt(731812) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("UPDATESTATUS"), IntConstants.ReadInt(731816) != 0, IntConstants.ReadInt(731820) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("REMARK"), IntConstants.ReadInt(731824) != 0, IntConstants.ReadInt(731828) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DICVALUE"), IntConstants.ReadInt(731832) != 0, IntConstants.ReadInt(731836) != 0);
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("REISSUE"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("USAGEINSPECTION"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("SYSTEMLEAD"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("ISBYUSER"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("IS_MOVABLE"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("ISINSTALLED"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CREATEUSER"), IntConstants.ReadInt(731840) != 0, IntConstants.ReadInt(731844) != 0);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("CREATEDATE"), "", "");
            // Data is bound only after every column has its editor, so rows are shown with their
            // final column types.
            grid.BindData();
        }
        /// <summary>
        /// Handles lookups only for the SITEID column; other columns fall through without any
        /// action.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // The ToUpper comparison makes the field name match regardless of case.
                if (ncol.FieldName.ToUpper().Equals("SITEID"))
                {
                    // Opens the SITE lookup with a single selection. The result in lOK is not
                    // checked, so the lines below run even if nothing was chosen.
                    bool lOK = base.ProcessLookupColumn(sendgrid, textbox, "SITE", "SITEID", nrow, ncol,null, SelectReturn.One);
                    // Joins the two cell values around the literal "SITENAME". For example,
                    // EMPLOYEEID "E01" and SITEID "S2" give "E01SITENAMES2", which replaces the
                    // row's EMPLOYEENAME.
                    string pCRDBName = grid.GetValue(nrow, "EMPLOYEEID").ToString() + "SITENAME" + grid.GetValue(nrow, "SITEID").ToString();
                    grid.ViewGrid.GetDataRow(nrow)["EMPLOYEENAME"] = pCRDBName;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Passes straight to the base layout loader and adds no behaviour of its own.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }
        
        /// <summary>
        /// Picks the dictionary list form type for a table through the shared UI helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Picks the dictionary edit-detail form type through the HRM dictionary helper rather than
        /// the shared one.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
    }
}
