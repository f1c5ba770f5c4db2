/*
 * Edits one outbound SMS batch: a header row (organization, dates, template, label, attached file,
 * status) and a grid of detail rows, each holding one phone number and its message. LoadData
 * creates the Pos_Send_Sms_CdManage that every other member reads through mPos_Send_Sms_CdManage,
 * so it must run before the binding and setup calls in the constructors. Choosing a template sets
 * isZSN and content, which btnImport_Phone_Click then uses to build detail rows from the selected
 * contacts. The send buttons save the record, pick an API path from template and label, and mark
 * the status sent on a "TRUE" reply. Other buttons export the details to an xlsx file, or store
 * and retrieve an attached file in the header row's SYSTEM_FILE column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.POSUI.Systems;
using GARRERIA.ShareBusiness.POS;
using GARRERIA.ShareUI.Acc;


namespace GARRERIA.POSUI.Sale
{
  public partial class FrmPos_SendSms_Cd : FrmBase2
  {
    /// <summary>
    /// Message template text shared between cboTemplate_Id_ComboChange, which loads it from the
    /// template's CONTENT column, and btnImport_Phone_Click, which first overwrites it with the
    /// memo's current text and then uses it as a string.Format pattern.
    /// </summary>
    private string content = string.Empty;
    /// <summary>
    /// True only while the selected template's TEMPLATE_SMS_ID equals TemplateSms_Type.ZSN. It
    /// makes the import require an item and a non-zero amount, and makes each imported message be
    /// built by formatting content instead of copying the memo.
    /// </summary>
    private bool isZSN;
    /// <summary>
    /// Parameterless constructor: it only builds the controls, so no manager, bindings or data are
    /// set up.
    /// </summary>
    public FrmPos_SendSms_Cd()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Main constructor. The order matters: LoadData must run before BindHeaderControls, BindGrid
    /// and SetControls, because they all read mPos_Send_Sms_CdManage or ObjectManager, which
    /// LoadData assigns.
    /// </summary>
    public FrmPos_SendSms_Cd(GARRERIAMain ftsmain, string tranid)
      : base(ftsmain, true)
    {
      // Builds the designer controls, which must exist before any binding below touches them.
      InitializeComponent();

      // Khởi tạo giá trị
      TranId = tranid;

      // Change form name
      Name = Name + "_" + TranId;

      // Load dữ liệu
      LoadData();

      // Bind các đối tượng trên header
      BindHeaderControls();

      // Bind lưới
      BindGrid();

      // Load menu chuột phải
      LoadContextMenu();

      // Config lưới
      ConfigGrid();

      // Load layout
      LoadLayout();

      // Load order;
      LayoutItems();

      //set data control
      SetControls();

      //focus control
      FocusControl = txtOrganization_Id;

      // Thiết lập tự động bắt đầu ở chế độ nhập mới hay xoá mới
      if (((bool)GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD")))
      {
        // NEW_RECORD_ON_LOAD is checked first, so when both system variables are true the form
        // opens on a new record and never moves to the last one.
        NewRecord();
      }
      else if (((bool)GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD")))
      {
        // Reached only when NEW_RECORD_ON_LOAD is false; with both flags false the form opens
        // without loading or creating a record.
        NextRecord();
      }
    }

    /// <summary>
    /// Opens one existing record by its key. It runs the same setup as the main constructor, then
    /// loads the row for pr_key and switches to DataMode.NONE.
    /// </summary>
    public FrmPos_SendSms_Cd(GARRERIAMain ftsmain, string tran_id, object pr_key)
      : base(ftsmain, true)
    {
      // Khởi tạo tran_id
      TranId = tran_id;

      // TranId is assigned before this call here, unlike the main constructor; LoadData below
      // still sees it either way.
      InitializeComponent();

      // Change form name
      Name = Name + "_" + TranId;

      // Load dữ liệu
      LoadData();

      // Bind các đối tượng trên header
      BindHeaderControls();

      // Bind lưới
      BindGrid();

      // Load menu chuột phải
      LoadContextMenu();

      // Config lưới
      ConfigGrid();

      //set data control
      SetControls();

      // Load layout
      LoadLayout();

      //focus control
      FocusControl = txtOrganization_Id;

      // Loads the record only after the header and grid bindings exist, so the bound controls show
      // the loaded values.
      mPos_Send_Sms_CdManage.LoadRecordWithPrkey(pr_key);

      // Leaves the form out of edit and new mode, so the loaded record is shown until the user
      // chooses an action.
      Mode = DataMode.NONE;

      // Runs after the record is loaded, so the item layout is applied to a form that already
      // holds its data.
      LayoutItems();
    }
    #region "Databinding"

    /// <summary>
    /// Builds the detail grid from the detail table: one column per listed field, with TYPE_NEW
    /// shown as a multi-column combo of the send-type values.
    /// </summary>
    public override void BindGrid()
    {
      // The grid is created on the detail DataSet and table, so edits in the grid go straight into
      // Pos_Send_Sms_Cd_Detail rows.
      Grid.CreateGrid(mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.DataSet, mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.DataTable, mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.TableName);
      Grid.SetTextColumn(mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.GetFieldInfo("PR_KEY"), true);
      Grid.SetTextColumn(mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.GetFieldInfo("FR_KEY"), true);
      Grid.SetTextColumn(mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.GetFieldInfo("PHONE"));
      Grid.SetTextColumn(mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.GetFieldInfo("CONTENT_SMS"));
      Grid.SetTextColumn(mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.GetFieldInfo("PR_DETAIL_ID"));
      Grid.SetTextColumn(mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.GetFieldInfo("PR_DETAIL_NAME"));
      Grid.SetTextColumn(mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.GetFieldInfo("COMMENTS"));
      // TYPE_NEW marks how a row was added; the import sets it to Pos_Send_Sms_Type.IMPORT, and
      // the overwrite option later picks those rows for deletion.
      Grid.SetComboMultiColumn(mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.GetFieldInfo("TYPE_NEW"), Pos_Send_Sms_Type.GetPosSendSms(GARRERIAMain));
      // Called last, after every column is declared, so the data attaches to the finished column
      // set.
      Grid.BindData();
    }

    /// <summary>
    /// Binds each header control's EditValue to one column of the header table, so control edits
    /// and row values stay in step. Send, import and file code read some of these values from the
    /// controls and some from the row.
    /// </summary>
    public override void BindHeaderControls()
    {
      // Đơn vị
      txtOrganization_Id.txtID.DataBindings.Add("EditValue", mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataSet, mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.TableName + ".ORGANIZATION_ID");

      // Ngày tạo
      txtDate_Create.DateTime.DataBindings.Add("EditValue", mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataSet, mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.TableName + ".TRAN_DATE");

      // Nội dung
      txtContent_Sms.Memo.DataBindings.Add("EditValue", mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataSet, mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.TableName + ".CONTENT_SMS");

      // Tên file bên ngoài
      txtName_File.Textbox.DataBindings.Add("EditValue", mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataSet, mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.TableName + ".NAME_FILE");

      // Ghi chú
      txtComments.Textbox.DataBindings.Add("EditValue", mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataSet, mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.TableName + ".COMMENTS");

      // ZSN
      txtItem.Textbox.DataBindings.Add("EditValue", mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataSet, mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.TableName + ".ITEM_ID");
      // ITEM_ID, AMOUNT and SEND_DATE feed the template-formatted messages in the import and the
      // ZSN send call.
      txtAmount.NumericTextBox.DataBindings.Add("EditValue", mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataSet, mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.TableName + ".AMOUNT");
      txtDateSend.DateTime.DataBindings.Add("EditValue", mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataSet, mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.TableName + ".SEND_DATE");
      // STATUS
      cboStatus_Sms.ComboBox.DataBindings.Add("EditValue", mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataSet, mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.TableName + ".STATUS_SMS");
      // LABEL_ID and TEMPLATE_ID together decide the send path in btnSend_Sms_Click: both set
      // gives the label-and-template API call, otherwise the plain call, unless the template is of
      // type ZSN.
      cboLabel_Id.ComboBox.DataBindings.Add("EditValue", mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataSet, mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.TableName + ".LABEL_ID");
      // Changing this combo also fires cboTemplate_Id_ComboChange, which resets isZSN, content and
      // the memo text.
      cboTemplate_Id.ComboBox.DataBindings.Add("EditValue", mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataSet, mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.TableName + ".TEMPLATE_ID");
      // DATACODING
      chkDATACODING.CheckBox.DataBindings.Add("EditValue", mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataSet, mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.TableName + ".DATACODING");
    }

    #endregion

    #region "Process - Xử lí"

    /// <summary>
    /// Runs when the organization code box loses focus: it resolves the typed code, and if the
    /// value changed it commits the pending edit of the bound header row.
    /// </summary>
    private void Control_Leave(object sender, EventArgs e)
    {
      // Any failure goes to the exception manager, so leaving the box never throws out of the
      // event.
      try
      {
        ((GARRERIANameIDCom)sender).ProcessMa();
        // EndCurrentEdit pushes the resolved value into the DataSet row at once; without it, code
        // that reads the row before another commit would see the old organization.
        if (((GARRERIANameIDCom)sender).IsChanged)
          this.BindingContext[mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataSet, mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.TableName].EndCurrentEdit();

      }
      catch (Exception ex)
      {
        GARRERIAMain.ExceptionManager.ProcessException(ex);
      }
    }

    /// <summary>
    /// Same flow as Control_Leave, but for the lookup action: the control's lookup picks a value,
    /// and a change is committed to the header row straight away.
    /// </summary>
    private void Control_Lookup(object sender, EventArgs e)
    {
      // Any failure goes to the exception manager instead of out of the event handler.
      try
      {
        ((GARRERIANameIDCom)sender).ProcessLookup();
        // Commits only when the lookup actually changed the value, so cancelling the lookup leaves
        // the row's edit state alone.
        if (((GARRERIANameIDCom)sender).IsChanged)
          this.BindingContext[mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataSet, mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.TableName].EndCurrentEdit();
      }
      catch (Exception ex)
      {
        // Logged and shown through the shared exception manager; the form stays open.
        GARRERIAMain.ExceptionManager.ProcessException(ex);
      }
    }
    #endregion

    #region "FrmProcessMaster - Interface members "
    /// <summary>
    /// No extra behaviour; copies detail rows the way the base form does.
    /// </summary>
    public override void CopyDetail()
    {
      // Copy logic lives entirely in the base form.
      base.CopyDetail();
    }

    /// <summary>
    /// Deletes every selected detail row. A record whose status is not WAIT first needs the
    /// POS_SEND_SMS execute right.
    /// </summary>
    public override void DeleteDetail()
    {
      // The permission check applies only to records not in WAIT status. SetControls treats an
      // exception from CheckSecurity as denial, so a denied check here leaves the method before
      // anything is deleted.
      if (cboStatus_Sms.ComboBox.EditValue.ToString() != Pos_Send_Sms_Status.WAIT)
        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.POS_SEND_SMS, DataAction.ExecuteAction, string.Empty);

      // Detail rows can only be deleted while the toolbar allows saving, which ties deletion to
      // edit or new mode.
      if (!toolbar.SaveEnable) return;
      // Commits any pending cell edit first, so the row being edited is in a settled state before
      // rows are removed.
      EndEdit();

      // Needs the multi-select that LayoutGrid turns on; with single selection this holds at most
      // one handle.
      int[] selected = Grid.ViewGrid.GetSelectedRows();
      // An empty selection skips straight to refocusing the grid.
      if (selected.Length > 0)
      {
        // The DataRows are gathered before any delete, because each delete changes row handles and
        // would make the later handles point at other rows.
        ArrayList al = new ArrayList();
        // Walks the selected handles in order and turns each data-row handle into its DataRow.
        for (int i = 0; i < selected.Length; i++)
        {
          // Takes the grid row handle of this selection entry.
          int j = selected[i];
          // Negative handles in a DevExpress grid are group rows, which have no DataRow, so they
          // are skipped.
          if (j < 0) continue;
          // Stores the DataRow itself rather than the handle, so the deletes below are unaffected
          // by handle shifts.
          al.Add(Grid.ViewGrid.GetDataRow(j));
        }

        // Grid redraws are suspended for the whole batch; the finally block resumes them even if a
        // delete fails.
        try
        {
          // Stops the grid repainting after each removed row.
          Grid.BeginUpdate();
          // Deletes the gathered rows one by one, in selection order.
          for (int i = 0; i < al.Count; i++)
          {
            // Each entry was stored as a DataRow, so the cast always holds.
            DataRow row = (DataRow)al[i];
            // Deletion goes through the second object in ObjectManager.ObjectList rather than the
            // DataTable directly, so that object handles how the row is removed.
            ObjectManager.ObjectList[1].DeleteRow(row);
          }
        }
        finally
        {
          // Always resumes grid updates, so a failed delete does not leave the grid frozen.
          Grid.EndUpdate();
        }
      }
      // Returns focus to the grid whether or not anything was deleted.
      Grid.Focus();
    }

    /// <summary>
    /// Deleting a record whose status is not WAIT needs the POS_SEND_SMS execute right; WAIT
    /// records go straight to the base delete.
    /// </summary>
    public override void DeleteRecord()
    {
      // The same status-gated permission check as in DeleteDetail and EditRecord.
      if (cboStatus_Sms.ComboBox.EditValue.ToString() != Pos_Send_Sms_Status.WAIT)
        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.POS_SEND_SMS, DataAction.ExecuteAction, string.Empty);
      // Reached only when the check passed or was not needed.
      base.DeleteRecord();
    }

    /// <summary>
    /// Editing follows the same rule: only WAIT records skip the permission check.
    /// </summary>
    public override void EditRecord()
    {
      // Reads the status from the combo, which is bound to STATUS_SMS of the header row.
      if (cboStatus_Sms.ComboBox.EditValue.ToString() != Pos_Send_Sms_Status.WAIT)
        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.POS_SEND_SMS, DataAction.ExecuteAction, string.Empty);
      // The base form switches to edit mode once the check has passed.
      base.EditRecord();
    }

    /// <summary>
    /// Returns the form type used to edit detail catalog rows for the given table name, taken from
    /// GetTypeDicPos.
    /// </summary>
    public override Type GetFrmDicEditDetail(string tablename)
    {
      // Lookup is delegated wholly to GetTypeDicPos.
      return GetTypeDicPos.GetTypeEditDetail(tablename);
    }

    /// <summary>
    /// Returns the catalog list form type for the given table name, also taken from GetTypeDicPos.
    /// </summary>
    public override Type GetFrmDicList(string tablename)
    {
      // Lookup is delegated wholly to GetTypeDicPos.
      return GetTypeDicPos.GetTypeList(tablename);
    }

    /// <summary>
    /// Adds filtering, grouping, column menus and multi-row selection to the base grid layout.
    /// </summary>
    protected override void LayoutGrid()
    {
      // The base layout is applied first, so the settings below are the ones that remain in
      // effect.
      base.LayoutGrid();

      // Hiển Thị Lưới Tìm Kiếm
      Grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
      // Lưới Trên Menu. Kết Xuất Lưới
      Grid.ViewGrid.OptionsMenu.EnableGroupPanelMenu = true;
      //Lưới trên Menu. Hiện Quản Lí Cột
      Grid.ViewGrid.OptionsMenu.EnableColumnMenu = true;
      //Lưới trên Menu. Hiện Panel Nhóm
      Grid.ViewGrid.OptionsView.ShowGroupPanel = true;
      // Chọn nhiều dòng
      Grid.ViewGrid.OptionsSelection.MultiSelect = true;
      // Lets the user sort by clicking column headers.
      Grid.AllowSortColumns = true;
    }

    /// <summary>
    /// Creates the business manager for this transaction type and keeps a typed reference to it.
    /// Both fields point to the same object, so later code can use either.
    /// </summary>
    public override void LoadData()
    {
      // TranId must already be set, since the manager is built with it; both constructors assign
      // it before calling here.
      ObjectManager = new GARRERIA.POSBusiness.Sale.Pos_Send_Sms_CdManage(GARRERIAMain, TranId);
      // The cast always succeeds because the object was created on the line above as this exact
      // type.
      mPos_Send_Sms_CdManage = (Pos_Send_Sms_CdManage)ObjectManager;
    }

    /// <summary>
    /// No extra behaviour beyond the base layout load.
    /// </summary>
    public override void LoadLayout(GARRERIAMain ftsmain)
    {
      // Layout loading is handled entirely by the base form.
      base.LoadLayout(ftsmain);
    }

    /// <summary>
    /// New detail rows are created exactly as the base form creates them; the import instead adds
    /// rows through Pos_Send_Sms_Cd_Detail.AddNew.
    /// </summary>
    public override DataRow NewDetail()
    {
      // Returns the base form's new row.
      return base.NewDetail();

    }

    /// <summary>
    /// Record creation is left entirely to the base form.
    /// </summary>
    public override void NewRecord()
    {
      // The base form creates and shows the new header record.
      base.NewRecord();
    }

    /// <summary>
    /// Fills the header pick lists from the catalogs in ObjectManager.DataSet, then enables the
    /// send panel only for users who hold the POS_SEND_SMS right.
    /// </summary>
    public override void SetControls()
    {
      //Đơn vị
      txtOrganization_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ORGANIZATION", true);
      //Trạng thái
      cboStatus_Sms.Set(Pos_Send_Sms_Status.GetPosSendSmsStatus(GARRERIAMain));
      //Danh Mục LabelId
      cboLabel_Id.Set(GARRERIAMain, "DM_BRANCH", ObjectManager.DataSet, "LABEL_ID", "LABEL_NAME");
      // Only templates matching NOTIFICATIONS_TYPE = 'CHU_DONG' are offered; the send and import
      // code later looks templates up in the DM_TEMPLATESMS table of the same DataSet.
      cboTemplate_Id.Set(GARRERIAMain, "DM_TEMPLATESMS", "NOTIFICATIONS_TYPE = 'CHU_DONG'", ObjectManager.DataSet, "TEMPLATE_ID", "TEMPLATE_NAME");
      //Kiểm tra quyền gửi sms
      try
      {
        // CheckSecurity is used as a test here: returning normally means the right is granted.
        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.POS_SEND_SMS, DataAction.ExecuteAction, string.Empty);
        // panel_sms holds the status combo, the Excel export button and both send buttons, so all
        // of them are enabled together.
        panel_sms.Enabled = true;
      }
      catch (Exception)
      {
        // Any exception from the check counts as denied, which disables the whole send panel.
        panel_sms.Enabled = false;
      }
    }

    /// <summary>
    /// Shows, in the grid footer, the catalog name behind the code in the current cell, for the
    /// four catalog columns listed below.
    /// </summary>
    public override void SetTextFooter()
    {
      // Xử lý tên cột
      string col = Grid.CurrentColumnName.ToUpper();
      // Xử lý giá trị mã:
      string ma = Grid.CurrentCellValue.ToString();

      // The column name was uppercased above, so each case matches regardless of how the grid
      // spells the column name.
      switch (col)
      {
        // Each catalog case loads its table through GetDm and looks up the row for the current
        // cell's code.
        case "ITEM_OP_ID":
          // Dịch vụ
          Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(mPos_Send_Sms_CdManage.GetDm("DM_ITEM_OP"), "DM_ITEM_OP", ma));
          // Ends the service case.
          break;
        // Status column: looked up in DM_ITEM_STATUS.
        case "ITEM_STATUS_ID":
          // Tình trạng mặt hàng
          Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(mPos_Send_Sms_CdManage.GetDm("DM_ITEM_STATUS"), "DM_ITEM_STATUS", ma));
          // Ends the item status case.
          break;
        // Warehouse column: looked up in DM_WAREHOUSE.
        case "WAREHOUSE_ID":
          // Kho
          Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(mPos_Send_Sms_CdManage.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", ma));
          // Ends the warehouse case.
          break;
        // Unit column: looked up in DM_UNIT.
        case "UNIT_ID":
          // Đơn vị tính
          Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(mPos_Send_Sms_CdManage.GetDm("DM_UNIT"), "DM_UNIT", ma));
          // Ends the unit case.
          break;

        // Any other column clears the footer, so no text is left over from the previously focused
        // cell.
        default:
          // Clears the footer text.
          Grid.SetTextFooter(string.Empty);
          // Ends the default case.
          break;
      }
      // Repaints the grid so the new footer text is shown at once.
      Grid.Refresh();
    }

    /// <summary>
    /// Refreshes the base form's info, then the organization box's own info.
    /// </summary>
    public override void UpdateInfo()
    {
      // Base refresh comes first.
      base.UpdateInfo();

      // The organization control refreshes its own displayed info as well.
      this.txtOrganization_Id.UpdateInfo();
    }
    #endregion

    /// <summary>
    /// Loads the named catalog table through the business manager.
    /// </summary>
    public override void LoadDm(string tablename)
    {
      // Delegates to the manager, which owns the DataSet that holds the catalogs.
      mPos_Send_Sms_CdManage.LoadDm(tablename);
    }
    /// <summary>
    /// Typed reference to the same object as ObjectManager; it is set only by LoadData, and almost
    /// every member reads it.
    /// </summary>
    public Pos_Send_Sms_CdManage mPos_Send_Sms_CdManage;
    /// <summary>
    /// Saving is left entirely to the base form; the send handlers call it both before sending and
    /// after marking the status sent.
    /// </summary>
    public override void UpdateRecord()
    {
      // The base form does the save.
      base.UpdateRecord();
    }

    /// <summary>
    /// Sends the batch. It checks the right, saves, asks again if the batch is already sent,
    /// requires at least one detail row, then picks one of three send paths. A reply of "TRUE", in
    /// any letter case, marks the record sent and saves it again.
    /// </summary>
    private void btnSend_Sms_Click(object sender, EventArgs e)
    {
      // Errors from the send or save are routed to the exception manager and OnError below; a
      // GARRERIAException is passed through as it is, any other exception is wrapped first.
      try
      {
        // A user without the right gets an exception here, before anything is saved.
        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.POS_SEND_SMS, DataAction.ExecuteAction, string.Empty);
        // The record is saved before sending; the non-ZSN calls receive only PR_KEY and
        // ORGANIZATION_ID, not the rows of this form.
        UpdateRecord();
        // A batch already in SEND_SMS status needs a second confirmation; answering No stops
        // before any API call.
        if (Convert.ToString(cboStatus_Sms.ComboBox.EditValue) == Pos_Send_Sms_Status.SEND_SMS)
          if (GARRERIAMessageBox.ShowYesNoMessage("Bạn đã gửi tin nhắn. Bạn muốn tiếp tục gửi?") == DialogResult.No) return;
        // The row count includes the imported rows; an empty detail table gets the no-phone error
        // instead.
        if (mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.DataTable.Rows.Count > 0)
        {
          // The final confirmation before any API call.
          if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_SEND_SMS", "Bạn có chắc chắn muốn gửi tin nhắn?")) == DialogResult.Yes)
          {
            // Any send failure is rethrown to the outer handlers.
            try
            {
              // Filled by whichever send call runs; only a case-insensitive "TRUE" counts as
              // success.
              string str = string.Empty;
              // Set when the ZSN path ran, so neither of the other calls is made as well.
              bool isSendZNS = false;
              // The ZSN path is possible only when a template is chosen.
              if (cboTemplate_Id.ComboBox.EditValue.ToString() != string.Empty
                  && mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.DataTable.Rows.Count > 0)
              {
                // Works on a copy, so setting a primary key for Find does not change the shared
                // catalog table.
                DataTable dt_tmp = ObjectManager.DataSet.Tables["DM_TEMPLATESMS"].Copy();
                // With TEMPLATE_ID as the key, Rows.Find returns the single template row, or null
                // if the ID is not in the catalog.
                dt_tmp.PrimaryKey = new DataColumn[] { dt_tmp.Columns["TEMPLATE_ID"] };
                // The template ID is read from the saved header row, not from the combo.
                string id = mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows[0]["TEMPLATE_ID"].ToString();
                // Null when the ID is not in the catalog, which falls through to the other send
                // paths.
                DataRow info = dt_tmp.Rows.Find(id);
                // The ZSN call is chosen only when the template's TEMPLATE_SMS_ID equals
                // TemplateSms_Type.ZSN.
                if (info != null && info["TEMPLATE_SMS_ID"].ToString() == TemplateSms_Type.ZSN)
                {
                  // Marks that the ZSN path ran, so the label and template check below is skipped.
                  isSendZNS = true;
                  // Unlike the other paths, this call gets the detail DataTable directly, together
                  // with item, send date, template ID and amount. The amount goes through
                  // Functions.ConvertToString with "." and "," as its separator arguments.
                  Pos_SaleManager.SendZNS(this.GARRERIAMain, this.mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.DataTable, txtItem.Textbox.EditValue.ToString(), (DateTime)txtDateSend.DateTime.EditValue, cboTemplate_Id.ComboBox.EditValue.ToString(), Functions.ConvertToString(txtAmount.NumericTextBox.EditValue, ".", ","), ref str);
                }
              }
              // When the ZSN path did not run, a chosen label plus template decides between the
              // two API calls.
              if (!isSendZNS)
              {
                // Both label and template must be set for the label-and-template call; if either
                // is empty, the plain call is used.
                if (cboLabel_Id.ComboBox.EditValue.ToString() != string.Empty
                  && cboTemplate_Id.ComboBox.EditValue.ToString() != string.Empty)
                {
                  // Identifies the batch by its PR_KEY and organization, which the save above has
                  // just stored.
                  Pos_SaleManager.ConnectApiSendSmsCDVNPT(this.GARRERIAMain, this.mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows[0]["PR_KEY"].ToString(), this.mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows[0]["ORGANIZATION_ID"].ToString(), ref str);
                }
                else
                {
                  // The plain send call, with the same two identifying values.
                  Pos_SaleManager.ConnectApiSendSmsCD(this.GARRERIAMain, this.mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows[0]["PR_KEY"].ToString(), this.mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows[0]["ORGANIZATION_ID"].ToString(), ref str);
                }
              }

              // Compared after ToUpper, so "true" and "True" also count as success.
              if (str.ToUpper() == "TRUE")
              {
                // Setting the bound combo writes SEND_SMS into STATUS_SMS, which the save below
                // stores.
                cboStatus_Sms.ComboBox.EditValue = Pos_Send_Sms_Status.SEND_SMS;
                // Saves the new status; from now on, edits and deletes of this record need the
                // POS_SEND_SMS right.
                UpdateRecord();
                // Shown only after the status has been saved.
                GARRERIAMessageBox.ShowInfoMessage("Thành công");
              }
              else
              {
                // The call's reply text is appended to the message, and the status is left as it
                // was.
                GARRERIAMessageBox.ShowErrorMessage("Gửi tin nhắn không thành công " + str);
              }
            }
            catch (Exception ex)
            {
              // Passes the exception on to the outer catch blocks of this method.
              throw ex;
            }
          }
        }
        else GARRERIAMessageBox.ShowErrorMessage("Bạn chưa có số điện thoại để gửi");
      }
      catch (GARRERIAException ex)
      {
        // Framework exceptions are logged and reported through OnError as they are.
        this.GARRERIAMain.ExceptionManager.ProcessException(ex);
        // Reports the error through the form.
        this.OnError(ex);
      }
      catch (Exception ex)
      {
        // Other exceptions are logged and wrapped before being reported.
        this.GARRERIAMain.ExceptionManager.ProcessException(ex);
        // Wraps the exception so OnError always receives a GARRERIAException.
        this.OnError(new GARRERIAException(ex));
      }
    }
    /// <summary>
    /// Asks for an .xlsx path, writes the detail rows there through Export_Excel_EPP behind a wait
    /// dialog, and then offers to open the file.
    /// </summary>
    private void btnExcel_Export_1_Click(object sender, EventArgs e)
    {
      // Any failure in this method ends in a single localized message.
      try
      {
        // Fixed caption and prompt texts for the wait dialog and the open prompt.
        string MSG_EXPORT_PROCESSING = "Đang kết xuất... Xin vui lòng chờ...";
        // Title of the wait dialog.
        string MSG_EXPORT_XLS = "Kết xuất ra File Excel";
        // Question asked before opening the written file.
        string MSG_EXPORT_OPEN_FILE = "Bạn có muốn mở file vừa kế xuất không?";
        // Shown when the file cannot be opened.
        string MSG_ERROR_OPEN_FILE = "Không mở được file vừa kết xuất.";

        // Name used in the dialog title.
        string ofexcel = "Microsoft Excel Document";
        // Restricts the save dialog to .xlsx files.
        string typefilexls = "Microsoft Excel|*.xlsx";

        // Save dialog for choosing the export path.
        SaveFileDialog dlg = new SaveFileDialog();
        // The suggested file name is the last dot-separated part of the product name, for example
        // "A.B.Pos" gives "Pos".
        string ptitle = Application.ProductName;
        // With no dot, LastIndexOf returns -1, so idx is 0 and the name is kept whole.
        int idx = ptitle.LastIndexOf(".") + 1;
        // Keeps only the text after the last dot.
        if (idx > 0) ptitle = ptitle.Substring(idx, ptitle.Length - idx);
        // Dialog title.
        dlg.Title = "Export To " + ofexcel;
        // Suggested file name.
        dlg.FileName = ptitle;
        // Only .xlsx is offered.
        dlg.Filter = typefilexls;
        // Continues only on OK with a non-empty path.
        if (dlg.ShowDialog() == DialogResult.OK && dlg.FileName.Length > 0)
        {
          // Wait dialog whose caption Export_Excel_EPP updates row by row.
          WaitDialogForm dlg2 = new WaitDialogForm(MSG_EXPORT_XLS, MSG_EXPORT_PROCESSING);
          // A wide dialog, so the long per-row caption fits.
          dlg2.Size = new System.Drawing.Size(500, 50);
          // The wait dialog is closed on both success and failure.
          try
          {
            // Writes the workbook to the chosen path.
            Export_Excel_EPP(dlg.FileName, dlg2);
            // Closes the wait dialog after a successful write.
            dlg2.Close();
          }
          catch (Exception ex)
          {
            // Closes the wait dialog before rethrowing, so it is not left on screen.
            dlg2.Close();
            // Rethrows to the outer catch, which shows the file-in-use message.
            throw ex;
          }

          // Opening is optional and only offered after the export call returns.
          if (DevExpress.XtraEditors.XtraMessageBox.Show(MSG_EXPORT_OPEN_FILE, "Open File", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            {
              // A failed open is caught here, so it never reaches the outer catch and its
              // file-in-use text.
              try
              {
                // Starts the program registered for the file type, using the "Open" verb.
                System.Diagnostics.Process psi = new System.Diagnostics.Process();
                // Uses the "Open" verb.
                psi.StartInfo.Verb = "Open";
                // The path the user chose in the save dialog.
                psi.StartInfo.FileName = dlg.FileName;
                // Opens the program in a normal window.
                psi.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                // Starts the program.
                psi.Start();
              }
              catch
              {
                // Any launch failure becomes this error message.
                DevExpress.XtraEditors.XtraMessageBox.Show(this, MSG_ERROR_OPEN_FILE, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
              }
            }
          }
        }
      }
      catch (Exception)
      {
        // Every failure in the export path ends here, shown with the localized file-in-use text.
        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_CLOSE_FILE_ERROR", "File đang mở, không thể thay thế."));
      }
    }

    /// <summary>
    /// Writes one worksheet row per detail row, from row 1 with no header row. Column 1 holds the
    /// phone with a leading "0" replaced by "84", column 2 the message with its placeholders
    /// filled, columns 3 and 4 the detail ID and name. Errors are shown here and not rethrown.
    /// </summary>
    private void Export_Excel_EPP(string address_file, WaitDialogForm dlg)
    {
      // Any failure shows a save error here, so the caller never sees the exception.
      try
      {
        // The package is disposed at the end of the using block, after its bytes are written.
        using (var excelPackage = new OfficeOpenXml.ExcelPackage())
        {
          //Adding Properties to the ExcelPackage
          excelPackage.Workbook.Properties.Author = GARRERIAMain.UserInfo.UserID;
          // Workbook title stored in the file's properties.
          excelPackage.Workbook.Properties.Title = "Excel số điện thoại";

          //Adding a sheet to that ExcelPackage
          excelPackage.Workbook.Worksheets.Add("SHEET1");

          //Making a variable for the sheet which we are editing
          OfficeOpenXml.ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets[1];

          // Names the sheet.
          worksheet.Name = "SHEET1";
          // Worksheet row counter; it also drives the progress caption "ir/irTotal".
          int ir = 1;
          // Total number of detail rows, shown as the denominator in the caption.
          int irTotal = mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.DataTable.Rows.Count;
          //Adding the records from your dataTable to your worksheet
          foreach (DataRow info in mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.DataTable.Rows)
          {
            // The caption shows progress and the phone and name being written.
            dlg.SetCaption(ir.ToString() + "/" + irTotal.ToString() + " - Kết xuất ra File Excel - " + info["PHONE"].ToString() + " - " + info["PR_DETAIL_NAME"].ToString());
            // Text format "@" keeps phone numbers as text, so they are not turned into numbers.
            worksheet.Column(1).Style.Numberformat.Format = "@";
            // A phone starting with "0" has that digit replaced by "84", for example "0912345678"
            // gives "84912345678"; other values are written as they are.
            if (info["PHONE"].ToString().StartsWith("0"))
              worksheet.Cells[ir, 1].Value = "84" + info["PHONE"].ToString().Substring(1, info["PHONE"].ToString().Length - 1);
            else
              worksheet.Cells[ir, 1].Value = info["PHONE"].ToString();

            // This local shadows the form's content field, which stays unchanged.
            string content = info["CONTENT_SMS"].ToString();
            // Fills the placeholder with the row's detail ID, for example "Hi {PR_DETAIL_NAME}"
            // with name "Lan" gives "Hi Lan".
            content = content.Replace("{PR_DETAIL_ID}", info["PR_DETAIL_ID"].ToString());
            // Fills the name placeholder.
            content = content.Replace("{PR_DETAIL_NAME}", info["PR_DETAIL_NAME"].ToString());
            // Text format for the message column.
            worksheet.Column(2).Style.Numberformat.Format = "@";
            // Writes the finished message.
            worksheet.Cells[ir, 2].Value = content;
            // Text format for the detail ID column.
            worksheet.Column(3).Style.Numberformat.Format = "@";
            // Writes the detail ID.
            worksheet.Cells[ir, 3].Value = info["PR_DETAIL_ID"].ToString();
            // Text format for the name column.
            worksheet.Column(4).Style.Numberformat.Format = "@";
            // Writes the detail name.
            worksheet.Cells[ir, 4].Value = info["PR_DETAIL_NAME"].ToString();
            // Moves to the next worksheet row.
            ir++;
          }

          // Last caption, shown while the file is saved.
          dlg.SetCaption("Kết xuất ra File Excel - Lưu file");
          // Serializes the whole package in memory first.
          byte[] data = excelPackage.GetAsByteArray();
          // WriteAllBytes replaces any existing file; a file held open elsewhere throws here.
          System.IO.File.WriteAllBytes(address_file, data);
        }
      }
      catch (Exception)
      {
        // The caller goes on to offer opening the file after this message.
        GARRERIAMessageBox.ShowErrorMessage("Có lỗi khi lưu file!");
      }
    }
    /// <summary>
    /// Releases a COM object through Marshal.ReleaseComObject and always forces a garbage
    /// collection afterwards; a failed release is rethrown as a new exception whose message
    /// includes the original error.
    /// </summary>
    public void releaseObject(object obj)
    {
      // The collection in finally runs whether the release succeeds or not.
      try
      {
        // Releases the COM object.
        System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
        // Clears the reference.
        obj = null;
      }
      catch (Exception ex)
      {
        // Clears the reference before rethrowing.
        obj = null;
        // The original exception's text is put into the message of the new exception.
        throw new Exception("Exception Occured while releasing object " + ex.ToString());
      }
      finally
      {
        // Forces a collection after every call.
        GC.Collect();
      }
    }
    /// <summary>
    /// Lets the user pick a file and stores it, if small enough, in the header row: bytes go to
    /// SYSTEM_FILE through VALUE_BYTE and the bare name to NAME_FILE.
    /// </summary>
    private void btnUpLoadFile_Click(object sender, EventArgs e)
    {
      // Any error ends in a message showing the exception's Message.
      try
      {
        // Extension of the chosen file.
        string filetype = string.Empty;
        //Khai bao 1 doi tuong open file
        OpenFileDialog openFileDialog = new OpenFileDialog();
        // Offers common document and image types, with a last "All" entry; PDF is selected first.
        openFileDialog.Filter = "Pdf(*.pdf)|*.pdf|Word2003(*.doc)|*.doc|Word2007(*.docx)|*.docx|Excel2003(*.xls)|*.xls|Excel2007(*.xlsx)|*.xlsx|Bitmap(*.bmp)|*.bmp|Jpeg(*.jpg)|*.jpg|Gif(*.gif)|*.gif|All|*.*";
        // PDF is the default filter.
        openFileDialog.FilterIndex = 1;
        // The dialog is shown before the size limits are read; a cancelled dialog skips the file
        // handling below.
        DialogResult dr = openFileDialog.ShowDialog();
        //Kich co file anh
        int max_size_pic = 200000;
        //Kich co file
        int max_size_doc = 10240000;
        // A missing or unparsable value makes TryParse set 0, which the next line turns back into
        // the 200000 default.
        int.TryParse(GARRERIAMain.SystemVars.GetSystemVar("HR_MAX_SIZE_PIC").ToString().Trim(), out max_size_pic);
        // Zero means unset, so the default applies.
        if (max_size_pic == 0) max_size_pic = 200000;
        // Same fallback for documents: 0 or an unparsable value becomes 10240000.
        int.TryParse(GARRERIAMain.SystemVars.GetSystemVar("HR_MAX_SIZE_DOC").ToString().Trim(), out max_size_doc);
        // Zero means unset, so the default applies.
        if (max_size_doc == 0) max_size_doc = 10240000;
        //TH mo file thanh cong
        if (dr == System.Windows.Forms.DialogResult.OK)
        {
          //tao doi tuong fileinfo de lay thuoc tinh file cho vao cac bien chua
          FileInfo objFile = new FileInfo(openFileDialog.FileName);
          // Extension taken from the path, including the dot, for example ".pdf".
          filetype = Path.GetExtension(openFileDialog.FileName);
          // The stream's length is what is compared against the limits below.
          FileStream fs = File.OpenRead(openFileDialog.FileName);
          // On a read failure the full exception text is shown and the exception is rethrown to
          // the outer catch.
          try
          {
            //TH la kieu hinh anh
            if (filetype == ".bmp" || filetype == ".jpg" || filetype == ".gif" || filetype == ".png")
            {

              // Image files are only checked against the size limit here; they are not read or
              // stored.
              if (fs.Length >= max_size_pic)
              {
                // Shown for an image at or above the limit.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_EXCESS_CAPACITY"));
              }
            }
            else
            {

              // Any other extension counts as a document; a file at or above max_size_doc, for
              // example 10240000 bytes with the default, is refused.
              if (fs.Length >= max_size_doc)
              {
                // Shown for a document at or above the limit.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_EXCESS_CAPACITY"));
              }
              else
              {
                // Buffer sized to the whole file.
                byte[] imgByte = new byte[fs.Length];
                // Reads the whole file in one call.
                fs.Read(imgByte, 0, Convert.ToInt32(fs.Length));
                // Position of the last backslash in the path.
                int length = openFileDialog.FileName.LastIndexOf('\\');
                // Takes the text after the last backslash, for example "C:\docs\a.pdf" gives
                // "a.pdf".
                string filename = openFileDialog.FileName.Substring(length + 1, openFileDialog.FileName.Length - length - 1);

                // Writes straight into the first header row; btnDownloadFile_Click later reads the
                // extension from this name.
                mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows[0]["NAME_FILE"] = filename;
                //set cho thuoc tinh anh
                VALUE_BYTE = imgByte;
                //end edit
                mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows[0].EndEdit();
              }
            }
          }
          catch (Exception ex)
          {
            // Shows the full exception text.
            GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            // Rethrows to the outer handler.
            throw;
          }
        }
      }
      catch (Exception sx)
      {
        // Shows only the exception message.
        GARRERIAMessageBox.ShowErrorMessage(sx.Message);
      }
    }

    /// <summary>
    /// Writes the stored SYSTEM_FILE bytes to a path the user picks. The save filter comes from the
    /// extension of NAME_FILE; the user can then open the file.
    /// </summary>
    private void btnDownloadFile_Click(object sender, EventArgs e)
    {
      // Any error ends in a message showing the exception's Message.
      try
      {
        // Extension of the stored file name.
        string strexe = string.Empty;
        // Filter text for the save dialog.
        string filetype = string.Empty;
        // Stored file name.
        string filename = string.Empty;
        // The extension is taken from the stored name, not from the file bytes.
        filename = mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows[0]["NAME_FILE"].ToString();
        // Position of the last dot in the name.
        int length = filename.LastIndexOf('.');
        // Extension including the dot, for example "a.docx" gives ".docx".
        strexe = filename.Substring(length, filename.Length - length);
        // Save dialog for the stored file.
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        // Dialog title.
        saveFileDialog.Title = "Save an File form Database";
        // Suggests the stored name.
        saveFileDialog.FileName = filename;
        // Starts the dialog in the current directory.
        saveFileDialog.InitialDirectory = Directory.GetCurrentDirectory();
        // An unknown extension gets the all-files filter from GetFile_Type.
        filetype = GetFile_Type(strexe);
        // Saves only when a filter was found.
        if (filetype != string.Empty)
        {
          // Sets the dialog filter.
          saveFileDialog.Filter = filetype;
          // Selects the first filter entry.
          saveFileDialog.FilterIndex = 1;
          // Writes the file only on OK.
          if (saveFileDialog.ShowDialog() == DialogResult.OK)
          {
            //Lay dong gtri Value_byte gan cho bien imgByte moi
            byte[] imgByte = VALUE_BYTE;
            // OpenFile creates or truncates the chosen file.
            FileStream fs = (FileStream)saveFileDialog.OpenFile();
            // Writes all stored bytes.
            fs.Write(imgByte, 0, imgByte.Length);
            // Closes the stream before the file is opened below.
            fs.Close();
            // Confirms the write.
            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_EXPORT_COMPLETED"));
            // Offers to open the file just written.
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_EXPORT_OPEN_FILE", "Bạn có muốn mở file vừa kết xuất?")) == DialogResult.Yes)
            {
              // A failed open shows a message and does not reach the outer catch.
              try
              {
                // Starts the program registered for the file type, using the "Open" verb.
                System.Diagnostics.Process psi = new System.Diagnostics.Process();
                // Uses the "Open" verb.
                psi.StartInfo.Verb = "Open";
                // The stream's Name still holds the full path after Close.
                psi.StartInfo.FileName = fs.Name;
                // Opens the program in a normal window.
                psi.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                // Starts the program.
                psi.Start();
              }
              catch
              {
                // Any launch failure becomes this message.
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG_ERROR_OPEN_FILE"));
              }
            }
          }
        }
        else
        {
          // Shown when no filter was found for the extension.
          GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_TYPE_FILE_NOT_CONSTRUCTION"));
        }
      }
      catch (Exception sx)
      {
        // Shows only the exception message.
        GARRERIAMessageBox.ShowErrorMessage(sx.Message);
      }
    }
    /// <summary>
    /// Attached file bytes kept in the SYSTEM_FILE column of the first header row.
    /// </summary>
    public byte[] VALUE_BYTE
    {
      // Returns the bytes, or null when there is no header row or the column holds DBNull.
      get
      {
        // The row-count test comes first, so Rows[0] is never read from an empty table.
        if (mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows.Count > 0 && mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows[0]["SYSTEM_FILE"] != DBNull.Value)
          return (byte[])mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows[0]["SYSTEM_FILE"];
        // No row or no stored file.
        return null;
      }
      // Stores the bytes in the first header row.
      set
      {
        // With no header row the value is silently dropped.
        if (mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows.Count > 0)
          mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows[0]["SYSTEM_FILE"] = value;
      }
    }
    /// <summary>
    /// Maps an extension, dot included and case-sensitive, to a save-dialog filter; for example
    /// ".pdf" gives "Pdf(*.pdf)|*.pdf". Any unlisted value gives "ALL(*.*)|*.*".
    /// </summary>
    private string GetFile_Type(string filetype)
    {
      // Result filter text.
      string str = string.Empty;
      // Chooses the filter for the extension.
      switch (filetype)
      {
        // Word 97-2003 filter.
        case ".doc":
          // Filter text.
          str = "Word(*.doc)|*.doc";
          // Ends the case.
          break;
        // Word filter.
        case ".docx":
          // Filter text.
          str = "Word(*.docx)|*.docx";
          // Ends the case.
          break;
        // Excel 97-2003 filter.
        case ".xls":
          // Filter text.
          str = "Excel(*.xls)|*.xls";
          // Ends the case.
          break;
        // Excel filter.
        case ".xlsx":
          // Filter text.
          str = "Excel(*.xlsx)|*.xlsx";
          // Ends the case.
          break;
        // JPEG filter.
        case ".jpg":
          // Filter text.
          str = "Jpeg(*.jpg)|*.jpg";
          // Ends the case.
          break;
        // PNG filter.
        case ".png":
          // Filter text.
          str = "Png(*.png)|*.png";
          // Ends the case.
          break;
        // GIF filter.
        case ".gif":
          // Filter text.
          str = "Gif(*.gif)|*.gif";
          // Ends the case.
          break;
        // PDF filter.
        case ".pdf":
          // Filter text.
          str = "Pdf(*.pdf)|*.pdf";
          // Ends the case.
          break;
        // Text filter.
        case ".txt":
          // Filter text.
          str = "Text(*.txt)|*.txt";
          // Ends the case.
          break;
        // Every other extension, including ".JPG" in upper case, falls through to the all-files
        // filter.
        default:
          // All-files filter.
          str = "ALL(*.*)|*.*";
          // Ends the case.
          break;
      }
      // Returns the chosen filter.
      return str;
    }

    /// <summary>
    /// Imports phone numbers from contacts chosen in two dialogs. It first removes rows marked for
    /// overwrite, then adds one detail row per valid number found in each selected contact's PHONE
    /// and MOBILE_PHONE values, which are split on ';'.
    /// </summary>
    private void btnImport_Phone_Click(object sender, EventArgs e)
    {
      // Any error, including the item check below, ends in a message showing the exception's
      // Message.
      try
      {
        // The current memo text becomes the format pattern, so edits the user made after choosing
        // the template are included.
        content = txtContent_Sms.Memo.EditValue.ToString();
        // Address of the contact's organization, used as format argument 6.
        string org_address = string.Empty;
        // Name of the contact's organization, used as format argument 5.
        string org_name = string.Empty;
        // Month and year of this date become format arguments 2 and 3.
        DateTime dt_sendsms = (DateTime)txtDateSend.DateTime.EditValue;
        // Only a ZSN template requires an item code and a non-zero amount.
        if (isZSN)
        {
          // An empty item or an amount of 0 stops the import before any dialog opens.
          if (string.IsNullOrEmpty(txtItem.Textbox.EditValue.ToString()) || (decimal)txtAmount.NumericTextBox.EditValue == 0M)
          {
            // Caught by the outer handler, which shows the message.
            throw new Exception("Item is invalid! ");
          }
        }
        // First dialog: picks the organization, contact class, template and cycle filters.
        FrmCycle_Select frm = new FrmCycle_Select(this.GARRERIAMain);
        // Cancelling the first dialog ends the import with no change.
        if (frm.ShowDialog() == DialogResult.OK)
        {
          // Second dialog: lists the matching contacts, using the choices made in the first
          // dialog.
          FrmCycle_Warning_Gas frmImportPhone = new FrmCycle_Warning_Gas(this.GARRERIAMain, string.Empty, frm.org_id, frm.pr_detail_class_id, frm.template_sms, frm.filter_other, frm.cycle_date, frm.num_warning, true);
          // Shown as a standalone modal dialog, not as an MDI child.
          frmImportPhone.MdiParent = null;
          // Continues only on OK with a selection.
          if (frmImportPhone.ShowDialog() == DialogResult.OK && frmImportPhone.view_select != null)
          {
            // Wait dialog shown during the import; it is closed in finally.
            WaitDialogForm dlg = new WaitDialogForm("Import dữ liệu", "Đang import...vui lòng chờ");
            // The wait dialog is closed even when the import fails; the error is rethrown to the
            // outer handler.
            try
            {
              // Xử lý import
              //delete nhung data cu bi ghi de
              List<DataRow> listDelete = new List<DataRow>();
              // Rows are only collected here, because removing rows from Rows inside this foreach
              // would break the enumeration.
              foreach (DataRow info in mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.DataTable.Rows)
              {
                // Rows already marked Deleted are skipped.
                if (info.RowState != DataRowState.Deleted)
                {
                  // With overwrite checked, earlier imported rows are removed as well as rows
                  // without a phone.
                  if (chkGhiDe.CheckBox.Checked)
                  {
                    // Rows marked IMPORT or with an empty phone are dropped.
                    if (info["TYPE_NEW"].ToString() == Pos_Send_Sms_Type.IMPORT || info["PHONE"].ToString() == string.Empty)
                    {
                      // Collects the row for removal.
                      listDelete.Add(info);
                    }
                  }
                  else
                  {
                    // Without overwrite, only rows with an empty phone are removed, so rows from
                    // earlier imports stay and new rows are appended after them.
                    if (info["PHONE"].ToString() == string.Empty)
                    {
                      // Collects the row for removal.
                      listDelete.Add(info);
                    }
                  }
                }
              }
              //Xóa hết dữ liệu trước khi import
              foreach (DataRow info in listDelete)
              {
                // Shows which number is being removed.
                dlg.SetCaption("Đang xoá dữ liệu ghi đè - SĐT " + info["PHONE"].ToString());
                // Removes the collected row from the detail table.
                mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.DataTable.Rows.Remove(info);
              }
              // The detail row currently being added.
              DataRow myrow = null;
              // One pass per selected contact.
              for (int i = 0; i < frmImportPhone.view_select.Count; i++)
              {
                // Only ZSN messages need the organization name and address.
                if (isZSN)
                {
                  // A failed lookup is logged and does not stop the import.
                  try
                  {
                    // The organization ID is taken from the first six characters of PR_DETAIL_ID;
                    // a shorter ID makes Substring throw, and the catch logs it.
                    string org_id = frmImportPhone.view_select[i]["PR_DETAIL_ID"].ToString().Substring(0, 6);
                    // Looks up the organization row by that ID.
                    DataRow r_org = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_ORGANIZATION", "ORGANIZATION_ID", org_id);
                    // The name and address are set only when the organization is found.
                    if (r_org != null)
                    {
                      // Format argument 5.
                      org_name = r_org["ORGANIZATION_NAME"].ToString();
                      // Format argument 6.
                      org_address = r_org["ADDRESS"].ToString();
                    }
                  }
                  catch (Exception ex)
                  {
                    // Logs the failure; the contact is still imported.
                    this.GARRERIAMain.ExceptionManager.LogError(string.Format("Content: {0}", ex));
                  }
                }
                //Truong hop co sdt trong cot DienThoai
                string[] dienthaidh = frmImportPhone.view_select[i]["PHONE"].ToString().Trim().Split(';');
                // Each ';'-separated part is trimmed and checked separately; for example
                // "0901111222; 0902333444" gives two rows if both pass Is_Phone.
                for (int j = 0; j < dienthaidh.Length; j++)
                {
                  // Parts that fail Functions.Is_Phone, including empty ones, are skipped
                  // silently.
                  if (Functions.Is_Phone(dienthaidh[j].Trim()))
                  {
                    // Shows the number being imported.
                    dlg.SetCaption("Đang import dữ liệu - SĐT " + dienthaidh[j].Trim());
                    //Them vao chi tiet
                    myrow = mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.AddNew();
                    // Links the detail row to the header row through its PR_KEY.
                    myrow["FR_KEY"] = this.mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows[0]["PR_KEY"];
                    // Trimmed number.
                    myrow["PHONE"] = dienthaidh[j].Trim();

                    // ZSN rows get the pattern filled per contact; others get the memo text as it
                    // is.
                    if (isZSN)
                    {
                      // Arguments in order: {0} detail ID, {1} name, {2} month, {3} year, {4}
                      // item, {5} organization name, {6} address, {7} amount. For example "{0} -
                      // {4}" with ID "A1" and item "X9" gives "A1 - X9". A pattern with an index
                      // above 7 makes Format throw.
                      myrow["CONTENT_SMS"] = string.Format(content, frmImportPhone.view_select[i]["PR_DETAIL_ID"].ToString(),
                        frmImportPhone.view_select[i]["PR_DETAIL_NAME"].ToString(),
                        dt_sendsms.Month.ToString(),
                        dt_sendsms.Year.ToString(),
                        txtItem.Textbox.EditValue.ToString(),
                        org_name,
                        org_address,
                        Functions.ConvertToString(txtAmount.NumericTextBox.EditValue, ".", ",")
                        );
                    }
                    else
                    {
                      // The same memo text for every row.
                      myrow["CONTENT_SMS"] = txtContent_Sms.Memo.EditValue.ToString();
                    }
                    // Detail ID from the selected contact.
                    myrow["PR_DETAIL_ID"] = frmImportPhone.view_select[i]["PR_DETAIL_ID"];
                    // Detail name from the selected contact.
                    myrow["PR_DETAIL_NAME"] = frmImportPhone.view_select[i]["PR_DETAIL_NAME"];
                    //Neu chua import thi them vao import
                    myrow["TYPE_NEW"] = Pos_Send_Sms_Type.IMPORT;
                    // Luu vao du lieu
                    myrow.EndEdit();

                  }
                }
                //TH sdt trong bang khác
                string[] diedoitsdt = frmImportPhone.view_select[i]["MOBILE_PHONE"].ToString().Trim().Split(';');
                // Same handling for the MOBILE_PHONE column; a number present in both PHONE and
                // MOBILE_PHONE produces two rows.
                for (int j = 0; j < diedoitsdt.Length; j++)
                {
                  // Parts that fail Functions.Is_Phone are skipped.
                  if (Functions.Is_Phone(diedoitsdt[j].Trim()))
                  {
                    // Shows the number being imported.
                    dlg.SetCaption("Đang import dữ liệu - SĐT " + diedoitsdt[j].Trim());
                    //Them vao chi tiet
                    myrow = mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.AddNew();
                    // Links the row to the header row.
                    myrow["FR_KEY"] = this.mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows[0]["PR_KEY"];
                    // Trimmed number.
                    myrow["PHONE"] = diedoitsdt[j].Trim();

                    // Same content rule as for the PHONE column.
                    if (isZSN)
                    {
                      // Same eight format arguments as for the PHONE column.
                      myrow["CONTENT_SMS"] = string.Format(content, frmImportPhone.view_select[i]["PR_DETAIL_ID"].ToString(),
                        frmImportPhone.view_select[i]["PR_DETAIL_NAME"].ToString(),
                        dt_sendsms.Month.ToString(),
                        dt_sendsms.Year.ToString(),
                        txtItem.Textbox.EditValue.ToString(),
                        org_name,
                        org_address,
                        Functions.ConvertToString(txtAmount.NumericTextBox.EditValue, ".", ",")
                        );
                    }
                    else
                    {
                      // The same memo text for every row.
                      myrow["CONTENT_SMS"] = txtContent_Sms.Memo.EditValue.ToString();
                    }
                    // Detail ID from the selected contact.
                    myrow["PR_DETAIL_ID"] = frmImportPhone.view_select[i]["PR_DETAIL_ID"];
                    // Detail name from the selected contact.
                    myrow["PR_DETAIL_NAME"] = frmImportPhone.view_select[i]["PR_DETAIL_NAME"];
                    //Neu chua import thi them vao import
                    myrow["TYPE_NEW"] = Pos_Send_Sms_Type.IMPORT;
                    // Luu vao du lieu
                    myrow.EndEdit();

                  }
                }
              }
            }
            catch (Exception ex)
            {
              // Rethrows to the outer handler after the finally block closes the wait dialog.
              throw ex;
            }
            finally
            {
              // Always closes the wait dialog.
              dlg.Close();
            }


          }
        }


      }
      catch (Exception wx)
      {
        // Shows only the exception message.
        GARRERIAMessageBox.ShowErrorMessage(wx.Message);
      }
    }

    /// <summary>
    /// Same flow as btnSend_Sms_Click, but it always uses the label-and-template API call, with no
    /// ZSN check and no check that a label or template is chosen.
    /// </summary>
    private void btnSend_Sms_VNPT_Click(object sender, EventArgs e)
    {
      // Errors are reported through the exception manager and OnError, as in btnSend_Sms_Click.
      try
      {
        // A user without the right gets an exception here, before anything is saved.
        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.POS_SEND_SMS, DataAction.ExecuteAction, string.Empty);
        // Saves first, since the API call receives only PR_KEY and ORGANIZATION_ID.
        UpdateRecord();
        // An already-sent batch needs a second confirmation.
        if (Convert.ToString(cboStatus_Sms.ComboBox.EditValue) == Pos_Send_Sms_Status.SEND_SMS)
          if (GARRERIAMessageBox.ShowYesNoMessage("Bạn đã gửi tin nhắn. Bạn muốn tiếp tục gửi?") == DialogResult.No) return;
        // An empty detail table gets the no-phone error instead.
        if (mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd_Detail.DataTable.Rows.Count > 0)
        {
          // The final confirmation before sending.
          if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_SEND_SMS", "Bạn có chắc chắn muốn gửi tin nhắn?")) == DialogResult.Yes)
          {
            // Any send failure is rethrown to the outer handlers.
            try
            {
              // Filled by the API call.
              string str = string.Empty;
              // Identifies the batch by its PR_KEY and organization.
              Pos_SaleManager.ConnectApiSendSmsCDVNPT(this.GARRERIAMain, this.mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows[0]["PR_KEY"].ToString(), this.mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows[0]["ORGANIZATION_ID"].ToString(), ref str);
              // Only a case-insensitive "TRUE" counts as success.
              if (str.ToUpper() == "TRUE")
              {
                // Writes SEND_SMS through the combo's binding.
                cboStatus_Sms.ComboBox.EditValue = Pos_Send_Sms_Status.SEND_SMS;
                // Saves the new status.
                UpdateRecord();
                // Shown after the status is saved.
                GARRERIAMessageBox.ShowInfoMessage("Thành công");
              }
              else
              {
                // Shows the reply text; the status is left as it was.
                GARRERIAMessageBox.ShowErrorMessage("Gửi tin nhắn không thành công " + str);
              }
            }
            catch (Exception ex)
            {
              // Passes the exception on to the outer catch blocks of this method.
              throw ex;
            }
          }
        }
        else GARRERIAMessageBox.ShowErrorMessage("Bạn chưa có số điện thoại để gửi");
      }
      catch (GARRERIAException ex)
      {
        // Framework exceptions are logged and reported as they are.
        this.GARRERIAMain.ExceptionManager.ProcessException(ex);
        // Reports the error through the form.
        this.OnError(ex);
      }
      catch (Exception ex)
      {
        // Other exceptions are logged and wrapped before being reported.
        this.GARRERIAMain.ExceptionManager.ProcessException(ex);
        // Wraps the exception so OnError always receives a GARRERIAException.
        this.OnError(new GARRERIAException(ex));
      }
    }

    /// <summary>
    /// Keeps isZSN, content and the memo in step with the chosen template. A ZSN template puts its
    /// CONTENT into both content and the memo; any other template, or an ID not in the catalog,
    /// clears both and sets isZSN to false.
    /// </summary>
    private void cboTemplate_Id_ComboChange(object sender, EventArgs e)
    {
      // Any failure is logged and reported through OnError.
      try
      {
        // The newly selected template ID.
        string TEMPLATE_ID = cboTemplate_Id.ComboBox.EditValue.ToString();
        // Works on a copy, so the catalog table shared through ObjectManager.DataSet keeps no
        // primary key.
        DataTable dt_tmp = ObjectManager.DataSet.Tables["DM_TEMPLATESMS"].Copy();
        // Keys the copy on TEMPLATE_ID, so Rows.Find returns the single template row.
        dt_tmp.PrimaryKey = new DataColumn[] { dt_tmp.Columns["TEMPLATE_ID"] };
        // Null when the ID is not in the catalog, for example when the combo is cleared.
        DataRow info = dt_tmp.Rows.Find(TEMPLATE_ID);
        // A known template is classified by its TEMPLATE_SMS_ID.
        if (info != null)
        {
          // Only a ZSN template switches the import into formatted-message mode.
          if (info["TEMPLATE_SMS_ID"].ToString() == TemplateSms_Type.ZSN)
          {
            // Enables the item and amount checks and the formatting in the import.
            isZSN = true;
            // The template text becomes the format pattern.
            content = info["CONTENT"].ToString();
            // Setting the bound memo also writes the text into the header row's CONTENT_SMS
            // column.
            txtContent_Sms.Memo.EditValue = content;
          }
          else
          {
            // Any other template type turns formatting off.
            isZSN = false;
            // Clears the pattern.
            content = string.Empty;
            // Clears the memo, and through its binding CONTENT_SMS as well, so text typed earlier
            // is lost.
            txtContent_Sms.Memo.EditValue = content;
          }
        }
        else
        {
          // An unknown template ID turns formatting off too.
          isZSN = false;
          // Clears the pattern.
          content = string.Empty;
          // Clears the memo and CONTENT_SMS.
          txtContent_Sms.Memo.EditValue = content;
        }
      }
      catch (Exception ex)
      {
        // Logs the failure.
        this.GARRERIAMain.ExceptionManager.ProcessException(ex);
        // Wraps the exception for OnError.
        this.OnError(new GARRERIAException(ex));
      }
    }
  }
}
