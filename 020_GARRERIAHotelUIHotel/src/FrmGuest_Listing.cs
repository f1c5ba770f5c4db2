/*
 * Shows rows of the HT_FOLIO_VIEW view in a DevExpress grid, with a left panel of filters for
 * status, first name, last name, room class and room. Each data constructor sets the key fields
 * and then calls LoadData, LoadFields, BindGrid, ConfigGrid, LoadLayout and SetControls in that
 * order. LoadData must run first, because BindGrid and SetControls read the lookup tables it puts
 * into DataSet. Filter rebuilds a parameterised query from the filter controls and reloads the
 * grid table; it runs each time the form is activated and when the search button is clicked.
 * ChooseRow either hands the picked row back and hides the form, or opens its transaction,
 * depending on Mode and mUsein.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;


using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.HotelBusiness.Hotel;

using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;

namespace GARRERIA.HotelUI.Hotel
{
  /// <summary>
  /// Guest listing form built on FrmBase2Listing; mUsein, passed in by the caller, changes how the
  /// toolbar, the status filter and row choice behave.
  /// </summary>
  public class FrmGuest_Listing : FrmBase2Listing
  {
    /// <summary>
    /// Set only by the data constructors; read by SetControls, the constructors' toolbar step and
    /// ChooseRow.
    /// </summary>
    private HotelEnum.GuestListingUsein mUsein;
    /// <summary>
    /// Builds the controls only: no data is loaded and mUsein keeps its default value.
    /// </summary>
    public FrmGuest_Listing()
    {
      InitializeComponent();

    }

    public FrmGuest_Listing(
     GARRERIAMain ftsmain,
    Ht_Folio_Manager ht_folio_manager,
    string tranclassid, string tranid,
    bool ishowdlg,HotelEnum.GuestListingUsein usein)
      : base(ftsmain, ht_folio_manager, tranclassid, tranid, ishowdlg)
    {
      this.Tran_Class = tranclassid;
      this.Tran_Id = tranid;
      // ChooseRow reads this column to produce RetValue.
      this.PrKeyTranField = "PR_KEY_1";
      mUsein = usein;
      // mUsein is assigned before SetControls runs further down, because SetControls reads it to
      // decide the status filter.
      InitializeComponent();

      // LoadData and Filter build their SQL from TableName, so it must be set before LoadData is
      // called.
      this.TableName = "HT_FOLIO_VIEW";
      // LoadData creates DataSet together with the DM_ROOM_CLASS, DM_ROOM, DM_GUEST and
      // DM_ORGANIZATION tables that the grid combos, the filter combos and Filter's organization
      // condition rely on.
      this.LoadData();
      this.LoadFields();
      this.BindGrid();
      this.ConfigGrid();
      this.LoadLayout();
      this.SetControls();

      this.palLeft.Visible = true;

      // In the FrmPaking usage, the choice and close toolbar items are hidden and the window's own
      // control box is shown instead.
      if (mUsein == HotelEnum.GuestListingUsein.FrmPaking)
      {
        this.toolbar.ChoiceVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        this.toolbar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        this.ControlBox = true;
      }
    }

    /// <summary>
    /// Same setup as the constructor above, except that findmode is passed to the base, and
    /// ChooseRow later tests it through Mode.
    /// </summary>
    public FrmGuest_Listing(GARRERIAMain ftsmain, Ht_Folio_Manager ht_folio_manager,
      string tranclassid, string tranid,
      bool ishowdlg, FindMode findmode,
      HotelEnum.GuestListingUsein usein)
        : base(ftsmain, ht_folio_manager, tranclassid, tranid, ishowdlg,findmode)
    {
      this.Tran_Class = tranclassid;
      this.Tran_Id = tranid;
      this.PrKeyTranField = "PR_KEY_1";

      mUsein = usein;
      InitializeComponent();

      this.TableName = "HT_FOLIO_VIEW";
      this.LoadData();
      this.LoadFields();
      this.BindGrid();
      this.ConfigGrid();
      this.LoadLayout();
      this.SetControls();

      this.palLeft.Visible = true;

      if (mUsein == HotelEnum.GuestListingUsein.FrmPaking)
      {
        this.toolbar.ChoiceVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        this.toolbar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        this.ControlBox = true;
      }

    }

    /// <summary>
    /// Builds a fresh list with one field description per grid column; BindGrid fetches each of
    /// them by name through GetFieldInfo, so a column added there also needs an entry here.
    /// </summary>
    public override void LoadFields()
    {
      FieldCollection = new List<FieldInfo>();


      FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_1", DbType.Guid, false));
      FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_STATUS", DbType.String, false));
      FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_FIRST_NAME", DbType.String, false));
      FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_LAST_NAME", DbType.String, false));

      FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOM_CLASS_ID", DbType.String, false));
      FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOM_ID", DbType.String, false));
      FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_ID", DbType.String, false));
      FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_ARRIVE_DATE", DbType.Date, false));
      // Filter selects no GUEST_ARRIVE_TIME column; when the grid treats this column as an unbound
      // string, ViewGrid_CustomUnboundColumnData builds its text from GUEST_ARRIVE_HOUR and
      // GUEST_ARRIVE_MINUTE.
      FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_ARRIVE_TIME", DbType.String, false));

      FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_DEPART_DATE", DbType.Date, false));
      FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_DEPART_TIME", DbType.String, false));
      FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDENTITY_TYPE", DbType.String, false));
      FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDENTITY_NO", DbType.String, false));
      FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDENTITY_DATE", DbType.Date, false));

      FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VISA_NO", DbType.String, false));
      FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VISA_DATE", DbType.Date, false));
      FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VISA_EXPIRE_DATE", DbType.Date, false));

    }

    public override void BindGrid()
    {
      // The grid is built over DataTable, the table that LoadData fills and Filter reloads.
      grid.CreateGrid(DataSet, DataTable, TableName);
    
    

      grid.SetTextColumn(GetFieldInfo("PR_KEY_1"), false);
      
      // The stored status code is shown through the list returned by HotelEnum.FolioStatusToBind.
      grid.SetComboMultiColumn(GetFieldInfo("GUEST_STATUS"), HotelEnum.FolioStatusToBind.GetFolioStatusList(GARRERIAMain));
      grid.SetTextColumn(GetFieldInfo("GUEST_FIRST_NAME"), false);
      grid.SetTextColumn(GetFieldInfo("GUEST_LAST_NAME"), false);

      // These combo columns turn stored IDs into names using the lookup tables LoadData added to
      // DataSet; if a table is missing, the lookup has nothing to draw from.
      grid.SetComboMultiColumn(GetFieldInfo("ROOM_CLASS_ID"), DataSet.Tables["DM_ROOM_CLASS"], "ROOM_CLASS_NAME", "ROOM_CLASS_ID", ComboComType.NameOnly, false);
      grid.SetComboMultiColumn(GetFieldInfo("ROOM_ID"), DataSet.Tables["DM_ROOM"], "ROOM_NAME", "ROOM_ID", ComboComType.NameOnly, false);
      // GUEST_ID is displayed as the guest's last name taken from DM_GUEST.
      grid.SetComboMultiColumn(GetFieldInfo("GUEST_ID"), DataSet.Tables["DM_GUEST"], "GUEST_LAST_NAME", "GUEST_ID", ComboComType.NameOnly, false);
      grid.SetDateColumn(GetFieldInfo("GUEST_ARRIVE_DATE"));
      grid.SetTextColumn(GetFieldInfo("GUEST_ARRIVE_TIME"), false);


      grid.SetDateColumn(GetFieldInfo("GUEST_DEPART_DATE"));
      grid.SetTextColumn(GetFieldInfo("GUEST_DEPART_TIME"),false);
      grid.SetComboMultiColumn(GetFieldInfo("IDENTITY_TYPE"), HotelEnum.Identity_TypeToBind.GetIdentityTypeList(GARRERIAMain));
      grid.SetTextColumn(GetFieldInfo("IDENTITY_NO"), false);
      grid.SetDateColumn(GetFieldInfo("IDENTITY_DATE"));

      grid.SetTextColumn(GetFieldInfo("VISA_NO"), false);
      grid.SetDateColumn(GetFieldInfo("VISA_DATE"));
      grid.SetDateColumn(GetFieldInfo("VISA_EXPIRE_DATE"));

      // Binding happens only after every column has been configured above.
      grid.BindData();
      grid.ViewGrid.UpdateSummary();


      grid.ViewGrid.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(ViewGrid_CustomUnboundColumnData);
      

    }

    /// <summary>
    /// Supplies the text for the arrive and depart time columns by joining the hour and minute
    /// fields with a colon, reading a DBNull part as 0. For example, a missing hour and a minute of
    /// 30 give Number2String(0) + ":" + Number2String(30). Any exception is handed to
    /// ExceptionManager instead of escaping into the grid.
    /// </summary>
    void ViewGrid_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
    {
      try
      {
        DataRow row = grid.ViewGrid.GetDataRow(e.RowHandle);
        // GetDataRow returns null for handles that are not data rows, such as group rows, so
        // nothing is supplied for them.
        if (row == null) { return; }
        DevExpress.Data.UnboundColumnType iscoltype = e.Column.UnboundType;
        // Only string unbound columns are handled; unbound columns of any other type are left
        // untouched.
        if (iscoltype == DevExpress.Data.UnboundColumnType.String)
        {
          // Only read requests are answered; values the grid tries to set on these columns are
          // ignored, so they are never written back to the row.
          if (e.IsGetData)
          {
            if (e.Column.FieldName == "GUEST_ARRIVE_TIME")
            {
              e.Value = Functions.Number2String(Convert.ToInt32(row["GUEST_ARRIVE_HOUR"] == DBNull.Value ? 0 : row["GUEST_ARRIVE_HOUR"])) + ":" + Functions.Number2String(Convert.ToInt32(row["GUEST_ARRIVE_MINUTE"] == DBNull.Value ? 0 : row["GUEST_ARRIVE_MINUTE"]));
            }
            else
            if (e.Column.FieldName == "GUEST_DEPART_TIME")
            {
              e.Value = Functions.Number2String(Convert.ToInt32(row["GUEST_DEPART_HOUR"] == DBNull.Value ? 0 : row["GUEST_DEPART_HOUR"])) + ":" + Functions.Number2String(Convert.ToInt32(row["GUEST_DEPART_MINUTE"] == DBNull.Value ? 0 : row["GUEST_DEPART_MINUTE"]));
            }
          }
        }
      }
      catch (Exception ex)
      {
        GARRERIAMain.ExceptionManager.ProcessException(ex);
      }
    }

    /// <summary>
    /// Binds the filter combos to lookup tables already in DataSet, so it must run after LoadData.
    /// The status list includes an "ALL" entry, which Filter treats as "no status condition".
    /// </summary>
    private void SetControls()
    {
      cboRoom_Class_Id.Set(GARRERIAMain, "DM_ROOM_CLASS", DataSet, "ROOM_CLASS_ID", "ROOM_CLASS_NAME", ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.EditList);
      cboRoom_Id.Set(GARRERIAMain, "DM_ROOM", DataSet, "ROOM_ID", "ROOM_NAME", ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.EditList);
      cboStatus.Set(HotelEnum.FolioStatusToBind.GetFolioStatusListAddAll(GARRERIAMain));

      // For check-in and move-date-time use, the status is fixed to CHECKIN and the combo is
      // disabled, so the list cannot be widened to other statuses.
      if (mUsein == HotelEnum.GuestListingUsein.FrmCheckIn ||
        mUsein == HotelEnum.GuestListingUsein.FrmMoveDateTimeGuest)
      {
        cboStatus.ComboBox.EditValue = HotelEnum.FolioStatus.CHECKIN.ToString();
        cboStatus.Enabled = false;
      }
      else
      {
        // "ALL" is the exact value that Filter compares against to skip the status condition.
        cboStatus.ComboBox.EditValue = "ALL";
      }
    }

    /// <summary>
    /// Each optional condition is tested twice: once to add its SQL clause and once to add its
    /// parameter. The two blocks must stay in step, or the command will have a placeholder with no
    /// value or a value with no placeholder. Name filters match substrings, so "ann" is sent as
    /// "%ann%"; room class and room must match exactly after trimming.
    /// </summary>
    public override void Filter()
    {
      // Empties the current rows so that the grid shows only the new result.
      DataTable.Clear();

      
      // The organization condition is always present, so the query always has a WHERE, and every
      // optional condition below can start with " and".
      SqlQuery = "SELECT PR_KEY_1,TRAN_ID,TRAN_NO,TRAN_DATE,COUNTRY_ID,MARKET_ID,ROOM_CLASS_ID,ROOM_ID,GUEST_STATUS,GUEST_ARRIVE_DATE,GUEST_ARRIVE_HOUR,GUEST_ARRIVE_MINUTE,GUEST_DEPART_DATE,GUEST_DEPART_HOUR,GUEST_DEPART_MINUTE,GUEST_FIRST_NAME,GUEST_LAST_NAME,GUEST_ID,IDENTITY_TYPE,IDENTITY_NO,IDENTITY_DATE,VISA_NO,VISA_DATE,VISA_EXPIRE_DATE from " + TableName
       + " WHERE " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]);

      if (txtFname.Textbox.EditValue != null && txtFname.Textbox.EditValue.ToString().Trim() != string.Empty)
      {
        SqlQuery += " and GUEST_FIRST_NAME like " + GARRERIAMain.BuildParameterName("GUEST_FIRST_NAME");
      }

      if (txtLname.Textbox.EditValue != null && txtLname.Textbox.EditValue.ToString().Trim() != string.Empty)
      {
        SqlQuery += " and GUEST_LAST_NAME like " + GARRERIAMain.BuildParameterName("GUEST_LAST_NAME");
      }

      if (cboRoom_Class_Id.ComboBox.EditValue != null && cboRoom_Class_Id.ComboBox.EditValue.ToString().Trim() != string.Empty)
      {
        SqlQuery += " and ROOM_CLASS_ID = " + GARRERIAMain.BuildParameterName("ROOM_CLASS_ID");
      }

      if (cboRoom_Id.ComboBox.EditValue != null && cboRoom_Id.ComboBox.EditValue.ToString().Trim() != string.Empty)
      {
        SqlQuery += " and ROOM_ID = " + GARRERIAMain.BuildParameterName("ROOM_ID");
      }

      // Unlike the other filters, the status value is not trimmed; it is compared directly with
      // "ALL".
      if (cboStatus.ComboBox.EditValue != null && cboStatus.ComboBox.EditValue.ToString() != "ALL")
      {
        SqlQuery += " and GUEST_STATUS = " + GARRERIAMain.BuildParameterName("GUEST_STATUS");
      }

      // Parameters are added under the same names that were passed to BuildParameterName above.
      DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery);
      if (txtFname.Textbox.EditValue != null && txtFname.Textbox.EditValue.ToString().Trim() != string.Empty)
      {
        GARRERIAMain.DbMain.AddInParameter(cmd, "GUEST_FIRST_NAME", DbType.String, "%" + txtFname.Textbox.EditValue.ToString() + "%");
      }

      if (txtLname.Textbox.EditValue != null && txtLname.Textbox.EditValue.ToString().Trim() != string.Empty)
      {
        GARRERIAMain.DbMain.AddInParameter(cmd, "GUEST_LAST_NAME", DbType.String, "%" + txtLname.Textbox.EditValue.ToString() + "%");
      }

      if (cboRoom_Class_Id.ComboBox.EditValue != null && cboRoom_Class_Id.ComboBox.EditValue.ToString().Trim() != string.Empty)
      {
        GARRERIAMain.DbMain.AddInParameter(cmd, "ROOM_CLASS_ID", DbType.String, cboRoom_Class_Id.ComboBox.EditValue.ToString().Trim());
      }

      if (cboRoom_Id.ComboBox.EditValue != null && cboRoom_Id.ComboBox.EditValue.ToString().Trim() != string.Empty)
      {
        GARRERIAMain.DbMain.AddInParameter(cmd, "ROOM_ID", DbType.String, cboRoom_Id.ComboBox.EditValue.ToString().Trim());
      }

      if (cboStatus.ComboBox.EditValue != null && cboStatus.ComboBox.EditValue.ToString() != "ALL")
      {
        GARRERIAMain.DbMain.AddInParameter(cmd, "GUEST_STATUS", DbType.String, cboStatus.ComboBox.EditValue.ToString());
      }

      GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

      // DataTable is pointed back at the table that now holds the loaded rows.
      DataTable = DataSet.Tables[TableName];

      grid.ViewGrid.UpdateSummary();
    }

    /// <summary>
    /// Creates a new DataSet and loads every row of the view into it, then adds the four lookup
    /// tables. With no ObjectManager, all four are loaded through TableManager. Otherwise, each
    /// table ObjectManager already holds is copied in, and only the missing ones are loaded.
    /// </summary>
    public override void LoadData()
    {
      DataSet = new DataSet();
      // "where 1=1" loads every row; the Filter call made on activation then replaces them with
      // the filtered set.
      SqlQuery = "select * from " + TableName + " where 1=1";
      GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
      DataTable = DataSet.Tables[TableName];

      if (ObjectManager == null)
      {
        // Only active room classes and organizations are loaded; rooms and guests are loaded
        // without a condition.
        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME,PAX,ROOM_CLASS_COLOR", "ACTIVE=1");
        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME", "1=1");
        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_GUEST", "GUEST_ID,GUEST_FIRST_NAME,GUEST_LAST_NAME", "1=1");
        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
      }
      else
      {
        if (ObjectManager.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
        {
          GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
        }
        else
        {
          // A copy is added because a DataTable that already belongs to ObjectManager's DataSet
          // cannot be added to a second DataSet.
          DataSet.Tables.Add(ObjectManager.DataSet.Tables["DM_ORGANIZATION"].Copy());
        }

        if (ObjectManager.DataSet.Tables.IndexOf("DM_ROOM_CLASS") < 0)
        {
          GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME,PAX,ROOM_CLASS_COLOR", "ACTIVE=1");
        }
        else
        {
          DataSet.Tables.Add(ObjectManager.DataSet.Tables["DM_ROOM_CLASS"].Copy());
        }

        if (ObjectManager.DataSet.Tables.IndexOf("DM_ROOM") < 0)
        {
          GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME", "1=1");
        }
        else
        {
          DataSet.Tables.Add(ObjectManager.DataSet.Tables["DM_ROOM"].Copy());
        }

        if (ObjectManager.DataSet.Tables.IndexOf("DM_GUEST") < 0)
        {
          GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_GUEST", "GUEST_ID,GUEST_FIRST_NAME,GUEST_LAST_NAME", "1=1");
        }
        else
        {
          DataSet.Tables.Add(ObjectManager.DataSet.Tables["DM_GUEST"].Copy());
        }

       

      }

     
     
     

    }

    /// <summary>
    /// Forwards to the RefreshList(e) overload and routes any exception to ExceptionManager.
    /// </summary>
    void RefreshList(object sender, RefreshListEventArgs e)
    {
      try
      {
        this.RefreshList(e);
      }
      catch (Exception ex)
      {
        GARRERIAMain.ExceptionManager.ProcessException(ex);
      }

    }

    /// <summary>
    /// Re-runs Filter every time the form becomes active, after the base handling, so the grid
    /// reflects the current filter values and data.
    /// </summary>
    protected override void OnActivated(EventArgs e)
    {
      base.OnActivated(e);
      try
      {
        Filter();
      }
      catch (Exception ex)
      {
        GARRERIAMain.ExceptionManager.ProcessException(ex);
      }
    }

    /// <summary>
    /// Maps a lookup table name to the form type that ShareUI.Common.GetTypeDic provides for it.
    /// </summary>
    public override Type GetFrmDicList(string tablename)
    {
      return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
    }

    private void btnSearch_Click(object sender, EventArgs e)
    {
      try
      {
        Filter();
      }
      catch (Exception ex)
      {
        GARRERIAMain.ExceptionManager.ProcessException(ex);
      }

    }

    /// <summary>
    /// Does nothing unless a data row has focus, since negative handles are not data rows. In LIST
    /// mode, it stores the row's PR_KEY_1 value and the whole row, sets Ok and hides the form,
    /// unless the usage is FrmPaking, in which case choosing a row has no effect. In any other
    /// mode, it opens the transaction from the row's TranIdField and key values.
    /// </summary>
    protected override void ChooseRow(object sender, SelectRowEventArgs e)
    {
      if (grid.ViewGrid.FocusedRowHandle >= 0)
      {
        if (Mode == FindMode.LIST)
        {
          if (mUsein != HotelEnum.GuestListingUsein.FrmPaking)
          {
            Ok = true;
            RetValue = e.rowvalue[PrKeyTranField];
            RetRowValue = e.rowvalue;
            // The form is hidden rather than closed, so Ok, RetValue and RetRowValue stay readable
            // on the instance.
            this.Hide();
          }
        }
        else
        {
          LoadTransaction(e.rowvalue[TranIdField].ToString(), e.rowvalue[PrKeyTranField]);
        }
      }
    }


    #region Component Designer generated code
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
      this.txtLname = new GARRERIA.Base.Controls.GARRERIATextCom();
      this.txtFname = new GARRERIA.Base.Controls.GARRERIATextCom();
      this.cboRoom_Class_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
      this.cboRoom_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
      this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
      this.splitterLine = new DevExpress.XtraEditors.SplitterControl();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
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
      this.palLeft.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupControl
      // 
      this.groupControl.Size = new System.Drawing.Size(741, 136);
      // 
      // toolbar
      // 
      this.toolbar.Size = new System.Drawing.Size(955, 26);
      // 
      // groupGrid
      // 
      this.groupGrid.Size = new System.Drawing.Size(955, 399);
      // 
      // palMain
      // 
      this.palMain.Size = new System.Drawing.Size(955, 399);
      // 
      // palFill
      // 
      this.palFill.Location = new System.Drawing.Point(214, 0);
      this.palFill.Size = new System.Drawing.Size(741, 399);
      // 
      // groupBottom
      // 
      this.groupBottom.Location = new System.Drawing.Point(0, 340);
      this.groupBottom.Size = new System.Drawing.Size(741, 59);
      // 
      // groupBox
      // 
      this.groupBox.Size = new System.Drawing.Size(741, 366);
      // 
      // palLeft
      // 
      this.palLeft.Controls.Add(this.splitterLine);
      this.palLeft.Controls.Add(this.cboStatus);
      this.palLeft.Controls.Add(this.txtLname);
      this.palLeft.Controls.Add(this.txtFname);
      this.palLeft.Controls.Add(this.cboRoom_Class_Id);
      this.palLeft.Controls.Add(this.cboRoom_Id);
      this.palLeft.Controls.Add(this.btnSearch);

      this.palLeft.Size = new System.Drawing.Size(214, 399);
      // 
      // cboStatus
      // 
      this.cboStatus.BackColor = System.Drawing.Color.Transparent;
      this.cboStatus.HelpText = "";
      this.cboStatus.LabelText = "Trạng thái :";
      this.cboStatus.Location = new System.Drawing.Point(12, 6);
      this.cboStatus.Name = "cboStatus";
      this.cboStatus.Size = new System.Drawing.Size(190, 20);
      this.cboStatus.TabIndex = 12;
      this.cboStatus.Text = "Trạng thái :";
      // 
      // txtLname
      // 
      this.txtLname.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.txtLname.HelpText = "";
      this.txtLname.LabelText = "Last Name :";
      this.txtLname.Location = new System.Drawing.Point(12, 32);
      this.txtLname.Name = "txtLname";
      this.txtLname.Size = new System.Drawing.Size(190, 20);
      this.txtLname.TabIndex = 9;
      this.txtLname.Text = "Last Name :";
      // 
      // txtFname
      // 
      this.txtFname.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.txtFname.HelpText = "";
      this.txtFname.LabelText = "First Name :";
      this.txtFname.Location = new System.Drawing.Point(12, 58);
      this.txtFname.Name = "txtFname";
      this.txtFname.Size = new System.Drawing.Size(190, 20);
      this.txtFname.TabIndex = 10;
      this.txtFname.Text = "First Name :";
      // 
      // cboRoom_Class_Id
      // 
      this.cboRoom_Class_Id.HelpText = "";
      this.cboRoom_Class_Id.LabelText = "Loại phòng :";
      this.cboRoom_Class_Id.Location = new System.Drawing.Point(12, 84);
      this.cboRoom_Class_Id.Name = "cboRoom_Class_Id";
      this.cboRoom_Class_Id.Size = new System.Drawing.Size(190, 20);
      this.cboRoom_Class_Id.TabIndex = 13;
      this.cboRoom_Class_Id.Text = "Loại phòng :";
      // 
      // cboRoom_Id
      // 
      this.cboRoom_Id.HelpText = "";
      this.cboRoom_Id.LabelText = "Tên phòng :";
      this.cboRoom_Id.Location = new System.Drawing.Point(12, 110);
      this.cboRoom_Id.Name = "cboRoom_Id";
      this.cboRoom_Id.Size = new System.Drawing.Size(190, 20);
      this.cboRoom_Id.TabIndex = 14;
      this.cboRoom_Id.Text = "Tên phòng :";
      // 
      // btnSearch
      // 
      this.btnSearch.HelpText = "";
      this.btnSearch.Location = new System.Drawing.Point(12, 136);
      this.btnSearch.Name = "btnSearch";
      this.btnSearch.Size = new System.Drawing.Size(190, 38);
      this.btnSearch.TabIndex = 11;
      this.btnSearch.Text = "Tìm kiếm ";
      this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
      // 
      // splitterLine
      // 
      this.splitterLine.Dock = System.Windows.Forms.DockStyle.Right;
      this.splitterLine.Enabled = false;
      this.splitterLine.Location = new System.Drawing.Point(209, 0);
      this.splitterLine.Name = "splitterLine";
      this.splitterLine.Size = new System.Drawing.Size(5, 399);
      this.splitterLine.TabIndex = 15;
      this.splitterLine.TabStop = false;
      // 
      // FrmGuest_Listing
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(955, 425);
      this.Name = "FrmGuest_Listing";
      this.Text = "Guest listing";
      ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
      this.groupGrid.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
      this.palMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
      this.palFill.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
      this.groupBox.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
      this.palLeft.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// The filter panel controls; Filter reads their EditValue each time it builds the query.
    /// </summary>
    private GARRERIA.Base.Controls.GARRERIAComboCom cboStatus;
    private GARRERIA.Base.Controls.GARRERIATextCom txtLname;
    private GARRERIA.Base.Controls.GARRERIATextCom txtFname;
    private GARRERIAComboCom cboRoom_Class_Id;
    private GARRERIAComboCom cboRoom_Id;
    private GARRERIAButton btnSearch;
    private SplitterControl splitterLine;
    #endregion

  }
}
