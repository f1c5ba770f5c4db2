/*
 * Manages employees' fingerprint templates, face data, passwords and privileges, and moves them
 * between the database grid and time-clock devices. The constructor loads the data through one
 * business object, held both as the base DataObject and as FingerObject. It then builds the
 * department tree and the employee grid, and fills a checkbox list with active devices whose
 * connection string matches AUTO. Handlers combine the checked devices from getListSelect with
 * grid rows whose select column is 1. For each device they queue command rows in one
 * Hr_Device_Commands object and save them with a single UpdateData call. Other handlers reload by
 * date range, pull the user list from one device, toggle editing of four columns, or send folder
 * photos re-encoded by CompressImage as Base64 JPEG.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Form quản lý vân tay + mật mã + hình mặt
    /// </summary>
    public class FrmHr_Employee_FingerDataFace : FrmDataEditList
    {
        /// <summary>
        /// Typed alias of the base DataObject. It is assigned by the first LoadData call and reused
        /// by every later call, so it is null only until the constructor's LoadData runs.
        /// </summary>
        HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace FingerObject;
        /// <summary>
        /// Device list passed to the constructor. Its DataTable fills lvDriver, and the send
        /// handlers call Rows.Find on it with a device ID, which needs a primary key on that table
        /// or Find throws.
        /// </summary>
        HRMBusiness.TimeKeeping.Dm_Time_Device DeviceObject;
        /// <summary>
        /// Gate that UpdateRecord checks before saving. It is true while edit mode from
        /// btnDelete_Click is on, and briefly inside frmFingerData_Enroll_Click.
        /// </summary>
        bool _is_checked = false;
        /// <summary>
        /// Click counter for btnDelete_Click, incremented in its finally block. An even value turns
        /// editing on and an odd value turns it off and saves, so starting at 0 makes the first
        /// click enable editing.
        /// </summary>
        int i = 0;
        /// <summary>
        /// Shared by btnCopy_Click and btnLoadMachine_Click. Each creates a new dialog, and their
        /// catch blocks hide it only when it is not null.
        /// </summary>
        private DevExpress.Utils.WaitDialogForm waitDialog;
        /// <summary>
        /// Taken from the isFaceIMG system variable. It selects between the UPDATE_USERFACEIMG and
        /// UPDATE_FACETMP_Format command formats in btn_Click, and LoadData copies it into
        /// FingerObject.IsFaceIMG on reloads.
        /// </summary>
        private bool _isfaceIMG;
        /// <summary>
        /// Holds two 32x32 icons under the keys "Offline" and "Online", which load_lvDriver assigns
        /// as each item's ImageKey.
        /// </summary>
        private ImageList images;
        /// <summary>
        /// Start of the date range from the constructor. Only the first LoadData call passes it to
        /// the business object; btnCopy_Click reads the date pickers instead.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// End of the same range, paired with reportOptionTwo and seeded into dpDen.
        /// </summary>
        private DateTime reportPeriodDate = DateTime.Today;
        /// <summary>
        /// Department id of the tree node that has focus, refreshed by FocusedNodeChanged from the
        /// row behind that node.
        /// </summary>
        private string _focusedDepartmentId = string.Empty;
        private HRMBusiness.TimeKeeping.Sdk.Sdk_Pl sdkObject = new HRMBusiness.TimeKeeping.Sdk.Sdk_Pl();

        /// <summary>
        /// Designer-only constructor. It builds the controls but loads no data, so FingerObject and
        /// DeviceObject stay null.
        /// </summary>
        public FrmHr_Employee_FingerDataFace()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. The fields and relation names are set before InitializeComponent,
        /// LoadData runs before BindTreeList because the tree reads DataObject's DataSet, and
        /// SetControls runs after LoadData because cboCondition binds to a table in that DataSet.
        /// </summary>
        public FrmHr_Employee_FingerDataFace(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, HRMBusiness.TimeKeeping.Dm_Time_Device device)
            : base(ftsmain, true)
        {
            // Convert.ToBoolean returns false when the variable is null and throws on a string
            // that is not "True" or "False".
            _isfaceIMG = Convert.ToBoolean(ftsmain.SystemVars["isFaceIMG"]);
            reportOptionTwo = day_start;
            reportPeriodDate = day_end;
            DeviceObject = device;
            // department_id links the tree and the grid rows, and parent_id builds the hierarchy.
            // FocusedNodeChanged reads RelTreeListIdField from the focused row.
            RelTreeListIdField = "department_id";
            RelGridIdField = "department_id";
            ParentRelGridIdField = "parent_id";

            InitializeComponent();

            // The pickers start at the constructor's range, and btnCopy_Click reads them back on
            // each reload.
            dpTu.DateTime.EditValue = reportOptionTwo;
            dpDen.DateTime.EditValue = reportPeriodDate;

            ShowTreeList = true;

            // The first call creates the business object; BindTreeList below depends on the
            // DataSet it brings.
            LoadData();
            BindTreeList();
            ConfigGrid();
            ConfigTreeList();

            //Set focus Mặc định
            int InitializeID = treeList.SetFocusedNode(treeList.Nodes[0]);

            LoadLayout();
            // Fills both combos. cboCondition's value is later read by btnCopy_Click and
            // cboConmand's value drives btn_Click.
            SetControls();

            #region Icon On-Off

            // Assigned to LargeImageList before load_lvDriver runs, so the "Online" and "Offline"
            // keys it sets resolve to these icons in LargeIcon view.
            images = new ImageList();
            images.ImageSize = new Size(32, 32);

            images.Images.Add("Offline", global::Resources.ImageResources.device_off);
            images.Images.Add("Online", global::Resources.ImageResources.device_online);

            lvDriver.LargeImageList = images;

            // Columns are created before any item is added. load_lvDriver puts the device ID in
            // the second subitem, which getListSelect reads.
            config_lvDriver();
            load_lvDriver();

            // A non-empty result lists duplicate enroll entries. Here it only produces an error
            // message and the form still opens, whereas btnLoadMachine_Click refuses to download
            // while it is non-empty.
            string Check_enroll = FingerObject.Check_Enroll_Duplicate();
            if (Check_enroll.Length > 0)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Resources.HRMResource", "HRMResource.hr_employee_finger.status.finger") + ": " + Check_enroll);

            }
            #endregion
        }

        #region Button Click Event
        /// <summary>
        /// Cấu hình ListView Driver
        /// </summary>
        private void config_lvDriver()
        {
            //Columns
            lvDriver.Columns.Add(Dm_Time_Device._DescDevice, 150, HorizontalAlignment.Left);
            lvDriver.Columns.Add(Dm_Time_Device._IDDevice, 50, HorizontalAlignment.Left);
        }

        /// <summary>
        /// Load Dữ liệu thiết bị vô Listview Driver
        /// </summary>
        private void load_lvDriver()
        {
            // Lists a device only when is_actived is true and its connect string SqlLike-matches
            // AUTO, so every item in lvDriver is an AUTO device. IsConnect picks the icon. Any
            // exception, such as DBNull in is_actived or a non-numeric ID, stops the loop; items
            // already added stay and the message is shown.
            try
            {
                foreach (DataRow row in DeviceObject.DataTable.Rows)
                {
                    if (Convert.ToBoolean(row["is_actived"]))
                    {
                        #region Nếu kết nối TCP/IP
                        // Devices of other connection types are left out of the list entirely.
                        if (GARRERIA.Base.Utilities.StringProcess.SqlLike(row[Dm_Time_Device._ConnectStr].ToString(), GARRERIA.HRMBusiness.TimeKeeping.Dm_Connect_Type_List.AUTO))
                        {
                            // Both branches build the same item and differ only in the icon key.
                            if (Convert.ToBoolean(row[Dm_Time_Device._IsConnect]))
                            {
                                //tạo item và Tag
                                ListViewItem tag = new ListViewItem(row[Dm_Time_Device._DescDevice].ToString().Trim());
                                ListViewItem.ListViewSubItem tag_id = tag.SubItems.Add(row[Dm_Time_Device._IDDevice].ToString().Trim());

                                // The Tag holds the ID as an int, but getListSelect reads the
                                // subitem text instead.
                                tag.Tag = Convert.ToInt32(row[Dm_Time_Device._IDDevice].ToString().Trim());
                                tag.ImageKey = "Online";

                                //add item
                                ListViewItem item = lvDriver.Items.Add(tag);
                            }
                            else
                            {
                                //tạo item và Tag
                                ListViewItem tag = new ListViewItem(row[Dm_Time_Device._DescDevice].ToString().Trim());
                                ListViewItem.ListViewSubItem tag_id = tag.SubItems.Add(row[Dm_Time_Device._IDDevice].ToString().Trim());

                                tag.Tag = Convert.ToInt32(row[Dm_Time_Device._IDDevice].ToString().Trim());
                                tag.ImageKey = "Offline";

                                //add item
                                ListViewItem item = lvDriver.Items.Add(tag);
                            }

                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        #endregion
        #region Các button
        /// <summary>
        /// BindTreeList
        /// </summary>
        public override void BindTreeList()
        {
            // The tree is built from the department table in DataObject's DataSet, using the
            // department id as node key and parent_id as parent link. This is why LoadData must
            // have run first.
            treeList.CreateTreeList(DataObject.DataSet.Tables[HRMBusiness.TimeKeeping.Hr_Department._TableName], HRMBusiness.TimeKeeping.Hr_Department._Departments_id, HRMBusiness.TimeKeeping.Hr_Department._Parent_id);

            treeList.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Department._Departments_id), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Department._Parent_id), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Department._Department_name), true);
            treeList.BindData();
        }

        /// <summary>
        /// FocusedNodeChanged
        /// </summary>
        /// <param name="node"></param>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            base.FocusedNodeChanged(node);
            // The base handler runs first. The id is then read from the DataRowView behind the
            // node through the relation field set in the constructor.
            _focusedDepartmentId = ((DataRowView)treeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
        }
        /// <summary>
        /// LoadLayout
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is applied first, then the toolbar's new, copy, delete and save
            // actions are hidden, because edits are saved only through btnDelete_Click and
            // frmFingerData_Enroll_Click.
            base.LoadLayout(ftsmain);
            //ToolBar config
            ToolBar.NewVisible = BarItemVisibility.Never;
            ToolBar.CopyVisible = BarItemVisibility.Never;
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.NewVisible = BarItemVisibility.Never;
            ToolBar.SaveVisible = BarItemVisibility.Never;
            ToolBar.SaveNewVisible = BarItemVisibility.Never;
            ToolBar.SaveCloseVisible = BarItemVisibility.Never;

            //Grid Config
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            // A header height of 40 together with the word wrap set in GridColumnHeaderCustomDraw
            // lets long captions take two lines.
            grid.ViewGrid.ColumnPanelRowHeight = 40;

            // These lookups index grid columns by field name, so the grid must already contain
            // them. All start read-only, and btnDelete_Click unlocks only Password,
            // Department_code, employeeCode and Privilege.
            grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Employee_Code].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Last_Name].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Middle_Name].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._First_Name].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Employee_Name].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._BirthDay].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._FingerData_All].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._FaceData].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Password].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Department_code].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._employeeCode].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Privilege].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["is_actived"].OptionsColumn.AllowEdit = false;

            // Rows grow to fit content, which the 100-pixel image column in BindGrid needs.
            grid.ViewGrid.OptionsView.RowAutoHeight = true;
        }
        /// <summary>
        /// LoadData
        /// </summary>
        public override void LoadData()
        {
            // On the first call the business object is built from the constructor's date range and
            // both references point at it. Later calls push _isfaceIMG into IsFaceIMG and reload
            // that same object; the first path does not set IsFaceIMG here.
            if (FingerObject == null)
            {
                DataObject = new HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace(GARRERIAMain, reportOptionTwo, reportPeriodDate);
                FingerObject = DataObject as HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace;
            }
            else
            {
                FingerObject.IsFaceIMG = _isfaceIMG;
                FingerObject.LoadData();
            }
        }
        /// <summary>
        /// BindGrid
        /// </summary>
        public override void BindGrid()
        {
            // Binds the grid to FingerObject's DataTable. The combo columns below take their
            // lookup tables (positions, employee statuses, work) from the same DataSet, and the
            // sex list comes from Hr_Employee_Sex.
            grid.CreateGrid(FingerObject.DataSet, FingerObject.DataTable, FingerObject.TableName);
            grid.SetTextColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Employee_Code), true, false);

            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Last_Name), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Middle_Name), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._First_Name), true, false);
            grid.SetTextColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Employee_Name), true, false);
            grid.SetDateColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._BirthDay), "", "");
            grid.SetComboMultiColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Sex), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetDateColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Start_Date), "", "");
            grid.SetComboMultiColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._position_id), FingerObject.DataSet.Tables[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Position_TableName], HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._position_name, HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._position_id, ComboComType.NameOnly, true);
            grid.SetTextColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._position_name), true, false);
            grid.SetComboMultiColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._employee_status_code), FingerObject.DataSet.Tables[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._employee_status], HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._employee_status_name, HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._employee_status_code, ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._work_id), FingerObject.DataSet.Tables[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Work_TableName], HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._work_name, HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._work_id, ComboComType.NameOnly, true);
            // Privilege is shown as a checkbox, but btn_Click reads it as an integer capped at
            // 255.
            grid.SetCheckColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Privilege));
            grid.SetTextColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Department_code), true, false);
            grid.SetNumberColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._employeeCode), 0);
            grid.SetTextColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._FingerData_All), true, false);
            grid.SetNumberColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Cate_FingerNumber), 0);
            grid.SetTextColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._FaceData), true, false);
            // Face images are stretched into a 100-pixel column.
            grid.SetImageColumn(DataObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._FaceData_Image), PictureSizeMode.Stretch.ToString(), 100);
            grid.SetNumberColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._FaceData_Number), 0);
            grid.SetTextColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Password), true, false);
            grid.SetCheckColumn(FingerObject.GetFieldInfo("is_actived"));
            grid.SetTextColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._PrivilegeToString), true, false);
            grid.SetTextColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Departments_id), true, false);
            grid.SetTextColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Department_name), true, false);
            grid.SetTextColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Parent_id), true, false);
            // Check-header column whose value the command handlers test with Convert.ToInt16(...)
            // == 1, so a checked value of true converts to 1 and counts as selected.
            grid.SetCheckHeaderColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._IsSelect));
            grid.SetTextColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Status), true, false);
            grid.SetTextColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._TimeKeepingType), true, false);
            grid.SetTextColumn(FingerObject.GetFieldInfo(HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._labour_contract), true, false);

            grid.BindData();
        }
        /// <summary>
        ///  UpdateRecord
        /// </summary>
        public override void UpdateRecord()
        {
            // Saves through the base form only while _is_checked is true. Every exception is
            // caught here and shown as a fixed message, so callers such as btnDelete_Click never
            // see a save failure.
            try
            {
                if (_is_checked)
                {
                    base.UpdateRecord();
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage("Chưa bật chế độ chỉnh sửa dữ liệu vân tay!");
                }
            }
            catch (Exception)
            {
                GARRERIAMessageBox.ShowErrorMessage("Lỗi cập nhật dữ liệu vân tay!");
            }
        }
        #endregion

        /// <summary>
        /// CheckChanged
        /// </summary>
        /// <returns></returns>
        protected override ChangedStatus CheckChanged()
        {
            // Always reports ReadOnly to the base form, whatever the grid holds.
            return ChangedStatus.ReadOnly;
        }
        /// <summary>
        /// GridColumnHeaderCustomDraw
        /// </summary>
        /// <param name="e"></param>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            // Turns on word wrap for every real column header; the base form may also raise this
            // event with a null Column, which is left untouched.
            if (e.Column != null)
            {
                e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            }
        }

        /// <remarks>
        /// Hàm load dữ liệu toàn bộ nhân viên của thiết bị được chọn trên Listview Driver
        /// </remarks>
        private ArrayList getListSelect()
        {
            // Returns the text of the second subitem (the device ID string) for each checked item,
            // in list order, or an empty list when nothing is checked. Callers convert these
            // strings with Convert.ToInt32 or Convert.ToInt16, which throws on non-numeric text.
            ArrayList Arrdevices = new ArrayList();

            for (int i = 0; i < lvDriver.Items.Count; i++)
            {
                if (lvDriver.Items[i].Checked)
                {
                    string itemID = lvDriver.Items[i].SubItems[1].Text;
                    int index = Arrdevices.Add(itemID);
                }
            }

            return Arrdevices;
        }

        #region Messagge Control

        private string STATUS_UPDATE_PICTURE = string.Empty;

        #endregion

        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // The pickers and status combo are copied into the business object before
                // reloading. A null combo value makes ToString throw, and that exception goes to
                // the exception manager.
                FingerObject.Day_Start = Convert.ToDateTime(dpTu.DateTime.EditValue);
                FingerObject.Day_End = Convert.ToDateTime(dpDen.DateTime.EditValue);
                FingerObject.Employee_Startus = cboCondition.ComboBox.EditValue.ToString().Trim();
                
                // The wait dialog is shown only for the duration of FingerObject.LoadData and is
                // hidden again on success or in the catch.
                waitDialog = new DevExpress.Utils.WaitDialogForm("Đang tải dữ liệu...", GARRERIAMain.ResourceManager.GetLocalizedText("Resources.HRMCommonResource", "HRMResource.hr_employee_finger.notify.down_data_newest"), new Size(400, 40));
                FingerObject.LoadData();
                waitDialog.Hide();
            }
            catch (Exception exx)
            {
                if (waitDialog != null)
                    waitDialog.Hide();
                //Catch any unusual exceptions.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(exx);
            }
        }

        /// <summary>
        /// Thiết lập phương thức liên kết cho các Combox trên toolbox
        /// </summary>
        public override void SetControls()
        {
            // The status combo lists the employee status table from DataObject's DataSet, so
            // LoadData must run first. Its initial value comes from Hr_Default_Values.
            cboCondition.Set(this.GARRERIAMain, Hr_Employee_FingerDataFace._employee_status, base.DataObject.DataSet, Hr_Employee_FingerDataFace._employee_status_code, Hr_Employee_FingerDataFace._employee_status_name, ComboComType.NameOnly, true);
            cboCondition.ComboBox.EditValue = GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain);

            // The command combo's EditValue is the command-type code that btn_Click compares with
            // the Dm_Conmands_List constants.
            cboConmand.Set(GARRERIA.HRMBusiness.TimeKeeping.Dm_Conmands_List.GetConmands_Driver(GARRERIAMain), "", 0, 0);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggle driven by the parity of i. For example, i=0 unlocks the four editable
                // columns, sets _is_checked and turns the caption red; i=1 relocks them, saves and
                // resets the caption. Because i++ sits in finally, the toggle advances even if a
                // step throws.
                if (i % 2 == 0)
                {
                    grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Password].OptionsColumn.AllowEdit = true;
                    grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Department_code].OptionsColumn.AllowEdit = true;
                    grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._employeeCode].OptionsColumn.AllowEdit = true;
                    grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Privilege].OptionsColumn.AllowEdit = true;

                    _is_checked = true;

                    btnDelete.Text = "Chỉnh sửa dữ liệu";
                    btnDelete.ForeColor = Color.Red;
                }
                else
                {
                    try
                    {
                        grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Password].OptionsColumn.AllowEdit = false;
                        grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Department_code].OptionsColumn.AllowEdit = false;
                        grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._employeeCode].OptionsColumn.AllowEdit = false;
                        grid.ViewGrid.Columns[HRMBusiness.TimeKeeping.Hr_Employee_FingerDataFace._Privilege].OptionsColumn.AllowEdit = false;

                        // UpdateRecord runs before _is_checked is cleared, because it checks that
                        // flag to decide whether to save.
                        UpdateRecord();

                        _is_checked = false;
                    }
                    catch (GARRERIAException ex)
                    {
                        //Catch all business exceptions and suppress them from client.
                        GARRERIAMain.ExceptionManager.ProcessException(ex);
                    }
                    finally
                    {
                        // In finally, so the caption returns to its normal text and colour whether
                        // or not the save step threw.
                        btnDelete.Text = "Quản lý dữ liệu vân tay";
                        btnDelete.ForeColor = Color.Black;
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                //Catch all business exceptions and suppress them from client.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                i++;
            }
        }

        private void frmFingerData_Enroll_Click(object sender, EventArgs e)
        {
            // Clean_FingerTemp's result is not checked. The gate flag is forced on around
            // UpdateRecord so the save runs without edit mode, and since UpdateRecord catches its
            // own exceptions the reset that follows is always reached.
            bool isCleaned = FingerObject.Clean_FingerTemp();
            _is_checked = true;
            UpdateRecord();
            _is_checked = false;
        }

        /// <summary>
        /// Sends the chosen command to each checked device. For each AUTO device one
        /// Hr_Device_Commands object collects command rows for every selected employee via AddNew,
        /// and UpdateData then saves them once for that device. Any exception ends the whole run
        /// and hides the wait dialog.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboConmand.ComboBox.EditValue != string.Empty)
                {
                    string _command_type = string.Empty;
                    string _enroll_id = string.Empty;
                    string _enroll_name = string.Empty;

                    int _cardno = 0;

                    string _password = string.Empty;
                    string _department_code = string.Empty;

                    ArrayList ArrSelect = getListSelect();

                    HRMBusiness.TimeKeeping.ConvertFont cvFont = new HRMBusiness.TimeKeeping.ConvertFont();
                    // The current culture is captured before the thread switches to en-US.
                    // ToTitleCase below uses the captured culture's rules, while formatting done
                    // after the switch, such as the lengths passed to string.Format, uses en-US.
                    CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                    bool is_ANSI = false;
                    // When true, names pass through getANSIString before title-casing.
                    is_ANSI = Convert.ToBoolean(GARRERIAMain.SystemVars["isConvertTCVN3ToUnicode"]);

                    // Defaults to the _FPVersion_v10 constant and is replaced by the
                    // FacePictureDateBasePath system variable when that can be read. The empty
                    // catch keeps the default. This value and _PathPic2 (from "Path", else empty)
                    // are used only by UPDATE_FACETMP_Format.
                    string _PathPic = HRMBusiness.TimeKeeping.Dm_Conmands_List._FPVersion_v10;
                    string _PathPic2 = "";

                    try
                    {
                        _PathPic = GARRERIAMain.SystemVars["FacePictureDateBasePath"].ToString();
                    }
                    catch { };


                    try
                    {
                        _PathPic2 = GARRERIAMain.SystemVars["Path"].ToString();
                    }
                    catch { };


                    if (ArrSelect.Count > 0)
                    {
                        GARRERIAMain.WaitDialogShow("", "", 350, 40);

                        for (int i = 0; i < ArrSelect.Count; i++)
                        {
                            // The connection type is checked again per device ID. A device that
                            // does not match gets an error message and is skipped.
                            if (StringProcess.SqlLike(DeviceObject.Check_Type_Connect_Device(Convert.ToInt32(ArrSelect[i])), GARRERIA.HRMBusiness.TimeKeeping.Dm_Connect_Type_List.AUTO))
                            {
                                // One command object per device, so each device's rows are saved
                                // by its own UpdateData call.
                                GARRERIA.HRMBusiness.TimeKeeping.Hr_Device_Commands cmd = new GARRERIA.HRMBusiness.TimeKeeping.Hr_Device_Commands(GARRERIAMain, true);

                                // Finds the device row by its ID to get the serial number. When no
                                // row is found, nothing is queued and UpdateData is not called for
                                // that device.
                                DataRow rowDevice = DeviceObject.DataTable.Rows.Find(ArrSelect[i]);

                                _command_type = cboConmand.ComboBox.EditValue.ToString();

                                cmd.Description = cboConmand.ComboBox.Text.ToString();

                                // ID is threaded through each queued command. Each branch stores
                                // the current ID in Device_commands_id, passes it to
                                // Load_Device_commands_id, and keeps the return value for the next
                                // command.
                                int ID = cmd.Load_Device_commands_id(0);

                                if (rowDevice != null)
                                {
                                    foreach (DataRow row in FingerObject.DataTable.Rows)
                                    {
                                        // A DBNull in the select column makes Convert.ToInt16
                                        // throw, which the outer catch turns into a message and
                                        // ends the run.
                                        if (Convert.ToInt16(row[Hr_Employee_FingerDataFace._IsSelect]) == 1)
                                        {
                                            _enroll_id = row[Hr_Employee_FingerDataFace._employeeCode].ToString();

                                            _enroll_name = "";

                                            if (is_ANSI)
                                            {
                                                _enroll_name = cvFont.getANSIString(row[Hr_Employee_FingerDataFace._Employee_Name].ToString());
                                            }
                                            else
                                            {
                                                _enroll_name = row[Hr_Employee_FingerDataFace._Employee_Name].ToString();
                                            }

                                            // Lower-casing first makes ToTitleCase capitalise
                                            // words written in capitals. For example, "ABC DEF"
                                            // becomes "abc def" and then "Abc Def".
                                            _enroll_name = culture.TextInfo.ToTitleCase(_enroll_name.ToLower());

                                            // The Privilege value is capped before it goes into
                                            // the command. For example, 300 becomes 255, while
                                            // values of 255 or less pass unchanged.
                                            _cardno = Convert.ToInt32(row[Hr_Employee_FingerDataFace._Privilege]);
                                            if (_cardno > 255)
                                            {
                                                _cardno = 255;
                                            }

                                            _password = row[Hr_Employee_FingerDataFace._Password].ToString();
                                            _department_code = row[Hr_Employee_FingerDataFace._Department_code].ToString();

                                            // Templates are '|'-separated and the position in this
                                            // array becomes the finger index. For example, "a||b"
                                            // yields indexes 0 and 2, because empty segments are
                                            // skipped without renumbering.
                                            string[] arrFinger = row[Hr_Employee_FingerDataFace._FingerData_All].ToString().Split(Convert.ToChar("|"));

                                            string _FACETMP = row[Hr_Employee_FingerDataFace._FaceData].ToString();

                                            // A single user-info command carrying id, name,
                                            // privilege, password and department code.
                                            if (_command_type == HRMBusiness.TimeKeeping.Dm_Conmands_List.UPDATE_USERINFO)
                                            {
                                                cmd.Device_commands_id = ID;

                                                ID = cmd.Load_Device_commands_id(ID);

                                                cmd.SerialNumber = rowDevice[Dm_Time_Device._SerialNumber].ToString();

                                                cmd.Commands = cmd.Command_Str(_command_type, _enroll_id, _enroll_name, "", "", "", "", _cardno, _password, _department_code);

                                                DataRow rowOut = cmd.AddNew();
                                            }
                                            else if (_command_type == HRMBusiness.TimeKeeping.Dm_Conmands_List.UPDATE_FINGERTMP)
                                            {
                                                cmd.Device_commands_id = ID;

                                                ID = cmd.Load_Device_commands_id(ID);

                                                cmd.SerialNumber = rowDevice[Dm_Time_Device._SerialNumber].ToString();

                                                cmd.Commands = cmd.Command_Str(HRMBusiness.TimeKeeping.Dm_Conmands_List.UPDATE_USERINFO, _enroll_id, _enroll_name, "", "", "", "", _cardno, _password, _department_code);

                                                DataRow rowOut = cmd.AddNew();

                                                for (int j = 0; j < arrFinger.Length; j++)
                                                {
                                                    if ((arrFinger[j].ToString() != string.Empty))
                                                    {
                                                        cmd.Device_commands_id = ID;
                                                        ID = cmd.Load_Device_commands_id(ID);

                                                        cmd.SerialNumber = rowDevice[Dm_Time_Device._SerialNumber].ToString();

                                                        // The finger index, the template's length as text
                                                        // and the fixed version constant go into the three
                                                        // empty slots that the user-info form of Command_Str
                                                        // leaves blank.
                                                        cmd.Commands = cmd.Command_Str(_command_type, _enroll_id, _enroll_name, j.ToString(), arrFinger[j].ToString().Length.ToString(), HRMBusiness.TimeKeeping.Dm_Conmands_List._FPVersion_v10, arrFinger[j].ToString(), _cardno, _password, _department_code);

                                                        DataRow rowOut2 = cmd.AddNew();
                                                    }
                                                }
                                            }
                                            else if (_command_type == HRMBusiness.TimeKeeping.Dm_Conmands_List.DELETE_USERINFO)
                                            {
                                                cmd.Device_commands_id = ID;

                                                ID = cmd.Load_Device_commands_id(ID);

                                                cmd.SerialNumber = rowDevice[Dm_Time_Device._SerialNumber].ToString();

                                                cmd.Commands = cmd.Command_Str(_command_type, _enroll_id, _enroll_name, "", "", "", "", _cardno, _password, _department_code);

                                                DataRow rowOut = cmd.AddNew();
                                            }
                                            else if (_command_type == HRMBusiness.TimeKeeping.Dm_Conmands_List.UPDATE_FACETMP)
                                            {
                                                try
                                                {
                                                    cmd.Device_commands_id = ID;

                                                    ID = cmd.Load_Device_commands_id(ID);

                                                    cmd.SerialNumber = rowDevice[Dm_Time_Device._SerialNumber].ToString();

                                                    cmd.Commands = cmd.Command_Str(HRMBusiness.TimeKeeping.Dm_Conmands_List.UPDATE_USERINFO, _enroll_id, _enroll_name, "", "", "", "", _cardno, _password, _department_code);

                                                    DataRow rowOut = cmd.AddNew();


                                                    if (_FACETMP.ToString() != string.Empty)
                                                    {
                                                        if (_FACETMP.Length > 0)
                                                        {
                                                            cmd.Device_commands_id = ID;

                                                            ID = cmd.Load_Device_commands_id(ID);
                                                            if (_isfaceIMG)
                                                            {
                                                                cmd.Commands = string.Format(HRMBusiness.TimeKeeping.Dm_Conmands_List.UPDATE_USERFACEIMG, _enroll_id, _enroll_id, _FACETMP.Length, _FACETMP);
                                                            }
                                                            else
                                                            {
                                                                cmd.Commands = string.Format(HRMBusiness.TimeKeeping.Dm_Conmands_List.UPDATE_FACETMP_Format, _enroll_id, _PathPic, _FACETMP, _PathPic2);
                                                            }

                                                            DataRow rowOut2 = cmd.AddNew();
                                                        }
                                                    }
                                                }
                                                catch (Exception _exx)
                                                {
                                                    GARRERIA.Base.Systems.ExceptionManager.SaveLogError(_exx.Message, _exx);
                                                }
                                            }
                                            else if (_command_type == HRMBusiness.TimeKeeping.Dm_Conmands_List.UPDATE_FACETMP_ONLY)
                                            {
                                                try
                                                {
                                                    cmd.SerialNumber = rowDevice[Dm_Time_Device._SerialNumber].ToString();

                                                    if (_FACETMP.ToString() != string.Empty)
                                                    {
                                                        if (_FACETMP.Length > 0)
                                                        {
                                                            cmd.Device_commands_id = ID;

                                                            ID = cmd.Load_Device_commands_id(ID);

                                                            if (_isfaceIMG)
                                                            {
                                                                cmd.Commands = string.Format(HRMBusiness.TimeKeeping.Dm_Conmands_List.UPDATE_USERFACEIMG, _enroll_id, _enroll_id, _FACETMP.Length, _FACETMP);
                                                            }
                                                            else
                                                            {
                                                                cmd.Commands = string.Format(HRMBusiness.TimeKeeping.Dm_Conmands_List.UPDATE_FACETMP_Format, _enroll_id, _PathPic, _FACETMP, _PathPic2);
                                                            }

                                                            DataRow rowOut2 = cmd.AddNew();
                                                        }
                                                    }
                                                }
                                                catch (Exception _exx)
                                                {
                                                    GARRERIA.Base.Systems.ExceptionManager.SaveLogError(_exx.Message, _exx);
                                                }
                                            }
                                            else if (_command_type == HRMBusiness.TimeKeeping.Dm_Conmands_List.GET_FACETMP)
                                            {
                                                try
                                                {
                                                    cmd.Device_commands_id = ID;
                                                    ID = cmd.Load_Device_commands_id(ID);

                                                    cmd.SerialNumber = rowDevice[Dm_Time_Device._SerialNumber].ToString();

                                                    cmd.Commands = string.Format(HRMBusiness.TimeKeeping.Dm_Conmands_List.GET_FACETMP_Format, _enroll_id);

                                                    DataRow rowOut = cmd.AddNew();
                                                }
                                                catch (Exception _exx)
                                                {
                                                    GARRERIA.Base.Systems.ExceptionManager.SaveLogError(_exx.Message, _exx);
                                                }
                                            }
                                        }
                                    }
                                    GARRERIAMain.WaitDialogSetCaption("Bắt đầu cập nhật dữ liệu lên máy");

                                    // Saves all rows queued for this device after every selected
                                    // employee has been processed.
                                    cmd.UpdateData();
                                }
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowErrorMessage("Máy chấm công " + lvDriver.Items[i].Text.ToString() + " không hỗ trợ kiểu kết nối này!");
                            }
                        }

                        GARRERIAMain.WaitDialogHide();
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.GetMessage("Message", "hr_employee_finger.conmand.error.not_select_device"));
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.GetMessage("Message", "hr_employee_finger.conmand.error.not_select_command"));
                }
            }
            catch (Exception ex)
            {
                // Hides the wait dialog that the send loop may have left open before showing the
                // error.
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Opens the command detail form modally with no parent list; the dialog result is not
        /// used.
        /// </summary>
        private void btnDevCommand_Click(object sender, EventArgs e)
        {
            FrmHr_Device_Commands_EditDetail frm = new FrmHr_Device_Commands_EditDetail(GARRERIAMain, (FrmDataList)null, false, true, null, "");

            DialogResult flag = frm.ShowDialog();
        }

        /// <summary>
        /// Pulls the full user list from exactly one checked device into the grid. It is refused
        /// while duplicate enroll entries exist, and zero or several checked devices only produce a
        /// message.
        /// </summary>
        private void btnLoadMachine_Click(object sender, EventArgs e)
        {
            try
            {
                string Check_enroll = FingerObject.Check_Enroll_Duplicate();
                if (Check_enroll.Length > 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Resources.HRMResource", "HRMResource.hr_employee_finger.status.finger") + ": " + Check_enroll);
                }
                else
                {
                    ArrayList ArrSelect = getListSelect();

                    if (ArrSelect.Count == 1)
                    {
                        waitDialog = new DevExpress.Utils.WaitDialogForm("Đang tải dữ liệu...", GARRERIAMain.MsgManager.GetMessage("Message", "hr_employee_finger.deleting.update.finger"), new Size(400, 40));

                        // The ID string is converted to a 16-bit value, so an ID above 32767
                        // throws OverflowException, which the catch reports.
                        int Device_id = Convert.ToInt16(ArrSelect[0]);

                        DataTable tbl = DeviceObject.DownAllUserInfo(Device_id);

                        if (FingerObject.DataTable != null)
                        {
                            // Clear empties the rows but keeps the schema. Setting the primary key
                            // after clearing cannot hit duplicate values, and it lets Rows.Find
                            // below detect repeated enroll numbers.
                            FingerObject.DataTable.Clear();
                        }

                        FingerObject.DataTable.PrimaryKey = new DataColumn[] { FingerObject.DataTable.Columns[Hr_Employee_FingerDataFace._employeeCode] };

                        if (waitDialog!=null) waitDialog.Hide();
                        if (tbl != null)
                        {
                            if (tbl.Rows.Count > 0)
                            {
                                // Loads the employee table so each device user can be matched to
                                // an employee record through Rows.Find on that table's key.
                                FingerObject.LoadOtherDm(Hr_Employee.__TableName);

                                foreach (DataRow row in tbl.Rows)
                                {
                                    // Skips a device row whose enroll number is already in the
                                    // grid. For example, if two device rows share enroll number
                                    // 15, only the first is added.
                                    if (FingerObject.DataTable.Rows.Find(row[Hr_Employee_FingerDataFace._Device_EnrollNumber]) == null)
                                    {
                                        DataRow rowOut = FingerObject.AddNew();

                                        rowOut[Hr_Employee_FingerDataFace._employeeCode] = row[Hr_Employee_FingerDataFace._Device_EnrollNumber];
                                        rowOut[Hr_Employee_FingerDataFace._Employee_Name] = row[Hr_Employee_FingerDataFace._Device_Name];
                                        rowOut[Hr_Employee_FingerDataFace._Password] = row[Hr_Employee_FingerDataFace._Device_Password];
                                        rowOut[Hr_Employee_FingerDataFace._FingerData_All] = row[Hr_Employee_FingerDataFace._Device_FingerData_All];
                                        rowOut[Hr_Employee_FingerDataFace._Cate_FingerNumber] = row[Hr_Employee_FingerDataFace._Device_Cate_FingerNumber];
                                        rowOut[Hr_Employee_FingerDataFace._Privilege] = row[Hr_Employee_FingerDataFace._Device_Privilege];
                                        rowOut[Hr_Employee_FingerDataFace._PrivilegeToString] = row[Hr_Employee_FingerDataFace._Device_PrivilegeToString];

                                        DataRow q = FingerObject.DataSet.Tables[Hr_Employee.__TableName].Rows.Find(row[Hr_Employee_FingerDataFace._Device_EnrollNumber]);

                                        // When no employee matches, the row keeps only the device
                                        // fields; names, dates and department stay empty.
                                        if (q != null)
                                        {
                                            rowOut[Hr_Employee_FingerDataFace._Employee_Code] = q[Hr_Employee_FingerDataFace._Employee_Code];
                                            rowOut[Hr_Employee_FingerDataFace._Sex] = q[Hr_Employee_FingerDataFace._Sex];
                                            rowOut[Hr_Employee_FingerDataFace._BirthDay] = q[Hr_Employee_FingerDataFace._BirthDay];
                                            rowOut[Hr_Employee_FingerDataFace._Start_Date] = q[Hr_Employee_FingerDataFace._Start_Date];
                                            rowOut[Hr_Employee_FingerDataFace._Departments_id] = q[Hr_Employee_FingerDataFace._Departments_id];
                                            rowOut[Hr_Employee_FingerDataFace._Department_name] = q[Hr_Employee_FingerDataFace._Department_name];
                                            rowOut[Hr_Employee_FingerDataFace._Parent_id] = q[Hr_Employee_FingerDataFace._Parent_id];
                                            rowOut[Hr_Employee_FingerDataFace._employee_status_code] = q[Hr_Employee_FingerDataFace._employee_status_code];
                                            rowOut[Hr_Employee_FingerDataFace._work_id] = q[Hr_Employee_FingerDataFace._work_id];
                                            rowOut[Hr_Employee_FingerDataFace._position_id] = q[Hr_Employee_FingerDataFace._position_id];
                                        }
                                    }
                                }
                            }
                        }

                        // The completion message appears even when the device returned null or no
                        // rows.
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.GetMessage("Message", "Thông báo.1"));
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Resources.HRMCommonResource", "HRMResource.all.message.notify.choose.device"));
                    }
                }
            }
            catch (Exception ex)
            {
                if (waitDialog != null)
                    waitDialog.Hide();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Builds an SQL-style list from the selected employeeCode values. For example, codes 12
        /// and 15 give "('12','15')". That list and the filtered view go to Update_Finger_Auto, and
        /// an empty selection only shows a message.
        /// </summary>
        private void btnAlgorithm_Click(object sender, EventArgs e)
        {
            try
            {
                string listEmployee = string.Empty;
                DataView viewSelect = new DataView(FingerObject.DataTable);
                viewSelect.RowFilter = Hr_Employee_FingerDataFace._IsSelect + " = 1";

                foreach (DataRowView rowView in viewSelect)
                {
                    if (listEmployee == string.Empty)
                    {
                        listEmployee = "'" + rowView[Hr_Employee_FingerDataFace._employeeCode].ToString() + "'";
                    }
                    else
                    {
                        listEmployee = listEmployee + ",'" + rowView[Hr_Employee_FingerDataFace._employeeCode].ToString() + "'";
                    }
                }

                if (listEmployee != string.Empty)
                {
                    listEmployee = "(" + listEmployee + ")";
                    FingerObject.Update_Finger_Auto(listEmployee, viewSelect);
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Resources.HRMCommonResource", "HRMResource.all.message.notify.choose.employee"));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sends face photos from a chosen folder to each checked AUTO device. For each selected
        /// employee it finds an image file, queues user info plus a Base64 JPEG from CompressImage,
        /// and collects success and error lists. After one confirmation it calls UpdateData for the
        /// device.
        /// </summary>
        private void btnDelOtherInfoData_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog folderDlg = new FolderBrowserDialog())
                {
                    folderDlg.Description = "Vui lòng chọn thư mục lưu dữ liệu ảnh khuôn mặt nhân viên!";
                    folderDlg.ShowNewFolderButton = false;
                    folderDlg.RootFolder = Environment.SpecialFolder.MyComputer;

                    if (folderDlg.ShowDialog() == DialogResult.OK)
                    {
                        if (!string.IsNullOrWhiteSpace(folderDlg.SelectedPath))
                        {
                            try
                            {
                                try
                                {
                                    string imageFile = String.Empty;
                                    string empoloyeecode = String.Empty;
                                    string empoloyeename = String.Empty;
                                    int privilege = 0;
                                    string password = String.Empty;
                                    string departmentcode = String.Empty;
                                    string errorMessage = String.Empty;
                                    bool isConfirm = true;
                                    string empoloyeecodeOld = String.Empty;
                                    string successList = String.Empty;

                                    // The variables above are declared outside the device loop, so
                                    // successList, errorMessage and isConfirm carry over from one
                                    // device to the next.
                                    ArrayList ArrSelect = getListSelect();

                                    HRMBusiness.TimeKeeping.ConvertFont cvFont = new HRMBusiness.TimeKeeping.ConvertFont();
                                    CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                                    bool is_ANSI = false;
                                    is_ANSI = Convert.ToBoolean(GARRERIAMain.SystemVars["isConvertTCVN3ToUnicode"]);

                                    if (ArrSelect.Count > 0)
                                    {
                                        GARRERIAMain.WaitDialogShow("", "", 350, 40);

                                        for (int i = 0; i < ArrSelect.Count; i++)
                                        {
                                            if (StringProcess.SqlLike(DeviceObject.Check_Type_Connect_Device(Convert.ToInt32(ArrSelect[i])), GARRERIA.HRMBusiness.TimeKeeping.Dm_Connect_Type_List.AUTO))
                                            {
                                                GARRERIA.HRMBusiness.TimeKeeping.Hr_Device_Commands cmd = new GARRERIA.HRMBusiness.TimeKeeping.Hr_Device_Commands(GARRERIAMain,true);

                                                DataRow rowDevice = DeviceObject.DataTable.Rows.Find(ArrSelect[i]);

                                                cmd.Description = cboConmand.ComboBox.Text.ToString();

                                                int ID = cmd.Load_Device_commands_id(0);

                                                if (rowDevice != null)
                                                {
                                                    foreach (DataRow row in FingerObject.DataTable.Rows)
                                                    {
                                                        if (Convert.ToInt16(row[Hr_Employee_FingerDataFace._IsSelect]) == 1)
                                                        {
                                                            empoloyeecode = row[Hr_Employee_FingerDataFace._employeeCode].ToString();
                                                            empoloyeecodeOld = row[Hr_Employee_FingerDataFace._Employee_Code].ToString();

                                                            // Candidates are tried in order: employeeCode with
                                                            // _fingertmp, employeeCode with _fingertmpjpg,
                                                            // Employee_Code with _fingertmp, then Employee_Code
                                                            // with _fingertmpjpg. The first existing file wins;
                                                            // if none exists, the last candidate remains and
                                                            // fails the check below.
                                                            imageFile = folderDlg.SelectedPath + "\\" + empoloyeecode + HRMBusiness.TimeKeeping.Dm_Conmands_List._fingertmp;
                                                            if (!System.IO.File.Exists(imageFile))
                                                            {
                                                                imageFile = folderDlg.SelectedPath + "\\" + empoloyeecode + HRMBusiness.TimeKeeping.Dm_Conmands_List._fingertmpjpg;

                                                                if (!System.IO.File.Exists(imageFile))
                                                                {
                                                                    imageFile = folderDlg.SelectedPath + "\\" + empoloyeecodeOld + HRMBusiness.TimeKeeping.Dm_Conmands_List._fingertmp;

                                                                    if (!System.IO.File.Exists(imageFile))
                                                                    {
                                                                        imageFile = folderDlg.SelectedPath + "\\" + empoloyeecodeOld + HRMBusiness.TimeKeeping.Dm_Conmands_List._fingertmpjpg;
                                                                    }                                                                    
                                                                }
                                                            }

                                                            if (System.IO.File.Exists(imageFile))
                                                            {
                                                                empoloyeename = "";

                                                                if (is_ANSI)
                                                                {
                                                                    empoloyeename = cvFont.getANSIString(row[Hr_Employee_FingerDataFace._Employee_Name].ToString());
                                                                }
                                                                else
                                                                {
                                                                    empoloyeename = row[Hr_Employee_FingerDataFace._Employee_Name].ToString();
                                                                }

                                                                empoloyeename = culture.TextInfo.ToTitleCase(empoloyeename.ToLower());

                                                                // The privilege is capped at 255, as in btn_Click.
                                                                privilege = Convert.ToInt32(row[Hr_Employee_FingerDataFace._Privilege]);
                                                                if (privilege > 255)
                                                                {
                                                                    privilege = 255;
                                                                }

                                                                password = row[Hr_Employee_FingerDataFace._Password].ToString();
                                                                departmentcode = row[Hr_Employee_FingerDataFace._Department_code].ToString();

                                                                try
                                                                {
                                                                    cmd.Device_commands_id = ID;
                                                                    ID = cmd.Load_Device_commands_id(ID);

                                                                    cmd.SerialNumber = rowDevice[Dm_Time_Device._SerialNumber].ToString();

                                                                    // The user-info command is queued before
                                                                    // compression, so it stays queued even if
                                                                    // compression yields nothing or throws.
                                                                    cmd.Commands = cmd.Command_Str(HRMBusiness.TimeKeeping.Dm_Conmands_List.UPDATE_USERINFO, empoloyeecode, empoloyeename, "", "", "", "", privilege, password, departmentcode);

                                                                    DataRow rowOut = cmd.AddNew();

                                                                    // 100 KB is the limit CompressImage checks against
                                                                    // the JPEG byte length, not the Base64 text, which
                                                                    // is about a third longer.
                                                                    long maxSizeKB = 100;
                                                                    string base64Convert = CompressImage(imageFile, maxSizeKB);

                                                                    if (base64Convert != string.Empty)
                                                                    {
                                                                        if (base64Convert.Length > 0)
                                                                        {
                                                                            cmd.Device_commands_id = ID;
                                                                            ID = cmd.Load_Device_commands_id(ID);

                                                                            cmd.Commands = string.Format(HRMBusiness.TimeKeeping.Dm_Conmands_List.UPDATE_USERFACEIMG, empoloyeecode, empoloyeecode, base64Convert.Length, base64Convert);

                                                                            DataRow rowOut2 = cmd.AddNew();

                                                                            // The success list names employees by Employee_Code,
                                                                            // while error messages use employeeCode.
                                                                            successList = (successList == string.Empty) ? empoloyeecodeOld : successList + ", " + empoloyeecodeOld;
                                                                        }
                                                                    }
                                                                    // Both paths continue to the next row, so the "not
                                                                    // found" text below is reached only when no image
                                                                    // file exists.
                                                                    continue;
                                                                }
                                                                catch (Exception exImage)
                                                                {
                                                                    // Exceptions are collected one per line as "Nhân
                                                                    // viên <code>: <message>".
                                                                    errorMessage = errorMessage + ((errorMessage == string.Empty) ? "Nhân viên " + empoloyeecode.ToString() + ": " + exImage.Message : "\r\nNhân viên " + empoloyeecode.ToString() + ": " + exImage.Message);
                                                                    continue;
                                                                }
                                                            }

                                                            // Missing files are appended after a single prefix.
                                                            // For example, missing codes 7 and 9 give "Không tìm
                                                            // thấy ảnh của nhân viên: 7, 9".
                                                            errorMessage = errorMessage + ((errorMessage == string.Empty) ? "Không tìm thấy ảnh của nhân viên: " + empoloyeecode.ToString() : ", " + empoloyeecode.ToString());
                                                        }
                                                    }

                                                    // When nothing has been prepared yet, this returns
                                                    // and no later device in the list is processed.
                                                    if (successList == string.Empty)
                                                    {
                                                        GARRERIAMain.WaitDialogHide();
                                                        GARRERIAMessageBox.ShowErrorMessage("Không có ảnh khuôn mặt nào để gửi lên máy!");
                                                        return;
                                                    }

                                                    GARRERIAMain.WaitDialogHide();

                                                    // The confirmation is asked once per click, because
                                                    // isConfirm is cleared before asking. Answering No
                                                    // returns without calling UpdateData, so this device
                                                    // and every remaining one get nothing saved.
                                                    if (isConfirm)
                                                    {
                                                        isConfirm = false;
                                                        if (GARRERIAMessageBox.ShowYesNoMessage("Gửi ảnh khuôn mặt của các nhân viên: " + successList) == DialogResult.No)
                                                        {
                                                            return;
                                                        }
                                                    }

                                                    // UpdateData saves this device's queued rows; the
                                                    // accumulated error text is shown afterwards.
                                                    GARRERIAMain.WaitDialogShow("Bắt đầu cập nhật dữ liệu lên máy", "", 350, 40);
                                                    cmd.UpdateData();

                                                    if (errorMessage != string.Empty)
                                                    {
                                                        GARRERIAMessageBox.ShowErrorMessage(errorMessage);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                GARRERIAMain.WaitDialogHide();
                                                GARRERIAMessageBox.ShowErrorMessage("Máy chấm công " + lvDriver.Items[i].Text.ToString() + " không hỗ trợ kiểu kết nối này!");
                                            }
                                        }

                                        GARRERIAMain.WaitDialogHide();
                                    }
                                    else
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.GetMessage("Message", "hr_employee_finger.conmand.error.not_select_device"));
                                    }
                                }
                                catch (Exception exSend)
                                {
                                    GARRERIAMain.WaitDialogHide();
                                    GARRERIAMessageBox.ShowErrorMessage(exSend.Message);
                                }
                            }
                            catch (Exception ex)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Fits the image inside 720x1280, then encodes JPEG at quality 75, 70, 65 and 60 until the
        /// size in whole KB is at most maxSizeKB, returning Base64. For example, 140 KB at 75, 110
        /// at 70 and 95 at 65 returns the 65 version. If nothing fits, it logs and returns an empty
        /// string. A missing or unreadable file makes the Bitmap constructor throw.
        /// </summary>
        public static string CompressImage(string inputPath, long maxSizeKB)
        {
            using (var original = new Bitmap(inputPath))
            {
                int maxWidth = 720;
                int maxHeight = 1280;
                using (var resized = ResizeWithAspectRatio(original, maxWidth, maxHeight))
                {
                    long quality = 75;
                    long step = 5;
                    using (var ms = new MemoryStream())
                    {
                        while (quality >= 60) // không nén dưới 60 để giữ chất lượng ổn
                        {
                            SaveJpegWithQuality(ms, resized, quality);

                            // Integer division means any length up to 103,423 bytes passes a 100
                            // KB limit, since 103,423 / 1024 = 100.
                            if (ms.Length / 1024 <= maxSizeKB)
                            {
                                return Convert.ToBase64String(ms.ToArray());
                            }

                            quality -= step;
                            // Truncates the stream so the next attempt starts empty instead of
                            // appending to the previous encoding.
                            ms.SetLength(0); // reset stream để dùng lại
                        }
                        // The loop exits only after quality has dropped to 55, so this log runs
                        // whenever no quality level fitted.
                        if (quality < 60)
                        {
                            GARRERIAException.SaveLogError("Cant Update IMG TCP", new Exception("File không nén được dưới 100KB với chất lượng tối thiểu"));
                        }

                        return string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Encodes the bitmap as JPEG at the given quality (0 to 100) into the stream at its
        /// current position.
        /// </summary>
        private static void SaveJpegWithQuality(Stream stream, Bitmap bitmap, long quality)
        {
            ImageCodecInfo jpegCodec = GetEncoderInfo(ImageFormat.Jpeg);
            EncoderParameters encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = new EncoderParameter(Encoder.Quality, quality);
            bitmap.Save(stream, jpegCodec, encoderParams);
        }

        /// <summary>
        /// Scales down to fit both limits and never scales up. For example, 3000x4000 (ratio 0.75)
        /// gives height 1280 and width 960, then width is capped to 720 and height becomes 960.
        /// 2000x1000 gives 720x360, and 400x300 stays as is. Sizes are truncated by the int casts,
        /// and the caller owns the returned bitmap.
        /// </summary>
        private static Bitmap ResizeWithAspectRatio(Bitmap source, int maxWidth, int maxHeight)
        {
            int width, height;

            double ratio = ((double)source.Width / source.Height);

            // Landscape images start from the width limit; portrait and square images start from
            // the height limit. The two checks below then enforce the other limit.
            if (source.Width > source.Height)
            {
                width = Math.Min(maxWidth, source.Width);
                height = (int)(width / ratio);
            }
            else
            {
                height = Math.Min(maxHeight, source.Height);
                width = (int)(height * ratio);
            }

            if (width > maxWidth)
            {
                width = maxWidth;
                height = (int)(width / ratio);
            }

            if (height > maxHeight)
            {
                height = maxHeight;
                width = (int)(height * ratio);
            }

            // The scaled copy is drawn with high-quality bicubic interpolation into a new bitmap
            // of the computed size.
            Bitmap result = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.DrawImage(source, 0, 0, width, height);
            }

            return result;
        }

        /// <summary>
        /// Returns the first entry in the codec list whose FormatID equals the format's Guid, or
        /// null when none matches.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(ImageFormat format)
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
            foreach (var codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }

        /// <summary>
        /// Opens FrmHr_Device_Commands_List with this form as its owner; the dialog result is not
        /// used.
        /// </summary>
        private void btnCommandList_Click(object sender, EventArgs e)
        {
            try
            {
                Form frm = new FrmHr_Device_Commands_List(GARRERIAMain);
                // The form is shown as a modal dialog over this one, which is itself modal, so
                // it is given no MDI parent. The catch here reports any failure.
                DialogResult result = frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Disposes the components container before the base form; child controls in Controls are
        /// disposed by the base Form.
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

        /// <summary>
        /// Designer layout. The left panel's groups are docked Top, and those added later end up
        /// higher, so grpFilter (added last) sits at y 20, then grpCommand at 155, grpDevice at 285
        /// and splitter1 at 485. lvDriver has CheckBoxes on, which getListSelect depends on. The
        /// bottom buttons map as follows: btnDelete to the edit toggle, btnEnroll to the
        /// fingerprint clean-and-save, and btnDelOtherInfoData to the face-photo send.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_FingerDataFace));
            this.grpFilter = new GARRERIAGroupBox();
            this.btnCommandList = new GARRERIAButton();
            this.cboCondition = new GARRERIAComboCom();
            this.dpDen = new GARRERIADateCom();
            this.dpTu = new GARRERIADateCom();
            this.btnCopy = new GARRERIAButton();
            this.grpCommand = new GARRERIAGroupBox();
            this.grpCommandInner = new GARRERIAGroupBox();
            this.cboConmand = new GARRERIAComboCom();
            this.btn = new GARRERIAButton();
            this.btnAlgorithm = new GARRERIAButton();
            this.btnDevCommand = new GARRERIAButton();
            this.grpDevice = new GARRERIAGroupBox();
            this.lvDriver = new GARRERIAListView();
            this.grpBottom = new GARRERIAGroupBox();
            this.pnlButtons = new GARRERIAShadowPanel();
            this.btnDelOtherInfoData = new GARRERIAButton();
            this.btnEnroll = new GARRERIAButton();
            this.btnDelete = new GARRERIAButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFilter)).BeginInit();
            this.grpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCommand)).BeginInit();
            this.grpCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCommandInner)).BeginInit();
            this.grpCommandInner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDevice)).BeginInit();
            this.grpDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(253, 41);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(847, 520);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.splitter1);
            this.groupBox.Controls.Add(this.grpDevice);
            this.groupBox.Controls.Add(this.grpCommand);
            this.groupBox.Controls.Add(this.grpFilter);
            this.groupBox.Location = new System.Drawing.Point(0, 41);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(250, 520);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(3, 520);
            // 
            // groupTop
            // 
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(1100, 41);
            // 
            // grpFilter
            // 
            this.grpFilter.Controls.Add(this.btnCommandList);
            this.grpFilter.Controls.Add(this.cboCondition);
            this.grpFilter.Controls.Add(this.dpDen);
            this.grpFilter.Controls.Add(this.dpTu);
            this.grpFilter.Controls.Add(this.btnCopy);
            this.grpFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFilter.Location = new System.Drawing.Point(2, 20);
            this.grpFilter.Margin = new System.Windows.Forms.Padding(4);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(246, 135);
            this.grpFilter.TabIndex = 0;
            this.grpFilter.Text = "Điều kiện lọc";
            // 
            // btnCommandList
            // 
            this.btnCommandList.HelpText = "";
            this.btnCommandList.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCommandList.ImageOptions.Image")));
            this.btnCommandList.Location = new System.Drawing.Point(5, 100);
            this.btnCommandList.Margin = new System.Windows.Forms.Padding(4);
            this.btnCommandList.Name = "btnCommandList";
            this.btnCommandList.Size = new System.Drawing.Size(115, 26);
            this.btnCommandList.TabIndex = 4;
            this.btnCommandList.Text = "Danh sách lệnh";
            this.btnCommandList.ToolTip = "Xem danh sách lệnh gửi máy chấm công";
            this.btnCommandList.Click += new System.EventHandler(this.btnCommandList_Click);
            // 
            // cboCondition
            // 
            this.cboCondition.BackColor = System.Drawing.Color.Transparent;
            this.cboCondition.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboCondition.HelpText = "";
            this.cboCondition.IsChanged = false;
            this.cboCondition.LabelLength = 70;
            this.cboCondition.LabelText = "Tình trạng";
            this.cboCondition.Location = new System.Drawing.Point(5, 70);
            this.cboCondition.Margin = new System.Windows.Forms.Padding(4);
            this.cboCondition.Name = "cboCondition";
            this.cboCondition.Size = new System.Drawing.Size(235, 24);
            this.cboCondition.TabIndex = 2;
            this.cboCondition.Text = "Tình trạng";
            // 
            // dpDen
            // 
            this.dpDen.BackColor = System.Drawing.Color.Transparent;
            this.dpDen.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dpDen.HelpText = "";
            this.dpDen.IsChanged = false;
            this.dpDen.LabelText = "Đến ngày";
            this.dpDen.Location = new System.Drawing.Point(5, 45);
            this.dpDen.Margin = new System.Windows.Forms.Padding(4);
            this.dpDen.Name = "dpDen";
            this.dpDen.Size = new System.Drawing.Size(235, 24);
            this.dpDen.TabIndex = 1;
            this.dpDen.Text = "Đến ngày";
            // 
            // dpTu
            // 
            this.dpTu.BackColor = System.Drawing.Color.Transparent;
            this.dpTu.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dpTu.HelpText = "";
            this.dpTu.IsChanged = false;
            this.dpTu.LabelText = "Từ ngày";
            this.dpTu.Location = new System.Drawing.Point(5, 20);
            this.dpTu.Margin = new System.Windows.Forms.Padding(4);
            this.dpTu.Name = "dpTu";
            this.dpTu.Size = new System.Drawing.Size(235, 24);
            this.dpTu.TabIndex = 0;
            this.dpTu.Text = "Từ ngày";
            // 
            // btnCopy
            // 
            this.btnCopy.HelpText = "";
            this.btnCopy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.ImageOptions.Image")));
            this.btnCopy.Location = new System.Drawing.Point(125, 100);
            this.btnCopy.Margin = new System.Windows.Forms.Padding(4);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(115, 26);
            this.btnCopy.TabIndex = 3;
            this.btnCopy.Text = "Tải dữ liệu";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // grpCommand
            // 
            this.grpCommand.Controls.Add(this.grpCommandInner);
            this.grpCommand.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCommand.Location = new System.Drawing.Point(2, 155);
            this.grpCommand.Margin = new System.Windows.Forms.Padding(4);
            this.grpCommand.Name = "grpCommand";
            this.grpCommand.Size = new System.Drawing.Size(246, 130);
            this.grpCommand.TabIndex = 1;
            this.grpCommand.Text = "Lệnh máy chấm công";
            // 
            // grpCommandInner
            // 
            this.grpCommandInner.Controls.Add(this.cboConmand);
            this.grpCommandInner.Controls.Add(this.btn);
            this.grpCommandInner.Controls.Add(this.btnAlgorithm);
            this.grpCommandInner.Controls.Add(this.btnDevCommand);
            this.grpCommandInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCommandInner.Location = new System.Drawing.Point(2, 20);
            this.grpCommandInner.Margin = new System.Windows.Forms.Padding(4);
            this.grpCommandInner.Name = "grpCommandInner";
            this.grpCommandInner.Size = new System.Drawing.Size(242, 108);
            this.grpCommandInner.TabIndex = 0;
            this.grpCommandInner.Text = "Gửi lệnh";
            // 
            // cboConmand
            // 
            this.cboConmand.BackColor = System.Drawing.Color.Transparent;
            this.cboConmand.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboConmand.HelpText = "";
            this.cboConmand.IsChanged = false;
            this.cboConmand.LabelLength = 50;
            this.cboConmand.LabelText = "Lệnh";
            this.cboConmand.Location = new System.Drawing.Point(5, 22);
            this.cboConmand.Margin = new System.Windows.Forms.Padding(4);
            this.cboConmand.Name = "cboConmand";
            this.cboConmand.Size = new System.Drawing.Size(230, 24);
            this.cboConmand.TabIndex = 0;
            this.cboConmand.Text = "Lệnh";
            // 
            // btn
            // 
            this.btn.HelpText = "";
            this.btn.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn.ImageOptions.Image")));
            this.btn.Location = new System.Drawing.Point(5, 50);
            this.btn.Margin = new System.Windows.Forms.Padding(4);
            this.btn.Name = "btn";
            this.btn.Size = new System.Drawing.Size(112, 26);
            this.btn.TabIndex = 1;
            this.btn.Text = "Thực hiện";
            this.btn.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnAlgorithm
            // 
            this.btnAlgorithm.HelpText = "";
            this.btnAlgorithm.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAlgorithm.ImageOptions.Image")));
            this.btnAlgorithm.Location = new System.Drawing.Point(122, 50);
            this.btnAlgorithm.Margin = new System.Windows.Forms.Padding(4);
            this.btnAlgorithm.Name = "btnAlgorithm";
            this.btnAlgorithm.Size = new System.Drawing.Size(112, 26);
            this.btnAlgorithm.TabIndex = 2;
            this.btnAlgorithm.Text = "Cập nhật vân tay";
            this.btnAlgorithm.ToolTip = "Cập nhật dữ liệu vân tay cho các nhân viên được chọn";
            this.btnAlgorithm.Click += new System.EventHandler(this.btnAlgorithm_Click);
            // 
            // btnDevCommand
            // 
            this.btnDevCommand.HelpText = "";
            this.btnDevCommand.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDevCommand.ImageOptions.Image")));
            this.btnDevCommand.Location = new System.Drawing.Point(5, 78);
            this.btnDevCommand.Margin = new System.Windows.Forms.Padding(4);
            this.btnDevCommand.Name = "btnDevCommand";
            this.btnDevCommand.Size = new System.Drawing.Size(229, 26);
            this.btnDevCommand.TabIndex = 3;
            this.btnDevCommand.Text = "Chi tiết lệnh";
            this.btnDevCommand.Click += new System.EventHandler(this.btnDevCommand_Click);
            // 
            // grpDevice
            // 
            this.grpDevice.Controls.Add(this.lvDriver);
            this.grpDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpDevice.Location = new System.Drawing.Point(2, 285);
            this.grpDevice.Margin = new System.Windows.Forms.Padding(4);
            this.grpDevice.Name = "grpDevice";
            this.grpDevice.Size = new System.Drawing.Size(246, 200);
            this.grpDevice.TabIndex = 2;
            this.grpDevice.Text = "Máy chấm công";
            // 
            // lvDriver
            // 
            this.lvDriver.CheckBoxes = true;
            this.lvDriver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDriver.FullRowSelect = true;
            this.lvDriver.GridLines = true;
            this.lvDriver.HideSelection = false;
            this.lvDriver.Location = new System.Drawing.Point(2, 20);
            this.lvDriver.Margin = new System.Windows.Forms.Padding(4);
            this.lvDriver.Name = "lvDriver";
            this.lvDriver.ShadeColor = System.Drawing.Color.WhiteSmoke;
            this.lvDriver.Size = new System.Drawing.Size(242, 178);
            this.lvDriver.SortOrder = false;
            this.lvDriver.TabIndex = 0;
            this.lvDriver.UseCompatibleStateImageBehavior = false;
            this.lvDriver.View = System.Windows.Forms.View.LargeIcon;
            // 
            // grpBottom
            // 
            this.grpBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpBottom.Location = new System.Drawing.Point(0, 561);
            this.grpBottom.Margin = new System.Windows.Forms.Padding(4);
            this.grpBottom.Name = "grpBottom";
            this.grpBottom.Size = new System.Drawing.Size(1100, 5);
            this.grpBottom.TabIndex = 4;
            this.grpBottom.Text = "Thông tin";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.pnlButtons.Appearance.Options.UseBackColor = true;
            this.pnlButtons.BorderColor = System.Drawing.Color.Empty;
            this.pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlButtons.Controls.Add(this.btnDelOtherInfoData);
            this.pnlButtons.Controls.Add(this.btnEnroll);
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 566);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(4);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.NoBorderColor = true;
            this.pnlButtons.ShowCaption = false;
            this.pnlButtons.Size = new System.Drawing.Size(1100, 34);
            this.pnlButtons.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnlButtons.TabIndex = 5;
            // 
            // btnDelOtherInfoData
            // 
            this.btnDelOtherInfoData.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelOtherInfoData.HelpText = "";
            this.btnDelOtherInfoData.Location = new System.Drawing.Point(622, 0);
            this.btnDelOtherInfoData.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelOtherInfoData.Name = "btnDelOtherInfoData";
            this.btnDelOtherInfoData.Size = new System.Drawing.Size(160, 34);
            this.btnDelOtherInfoData.TabIndex = 0;
            this.btnDelOtherInfoData.Text = "Gửi ảnh khuôn mặt";
            this.btnDelOtherInfoData.ToolTip = "Gửi ảnh khuôn mặt nhân viên lên máy chấm công";
            this.btnDelOtherInfoData.Click += new System.EventHandler(this.btnDelOtherInfoData_Click);
            // 
            // btnEnroll
            // 
            this.btnEnroll.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEnroll.HelpText = "";
            this.btnEnroll.Location = new System.Drawing.Point(782, 0);
            this.btnEnroll.Margin = new System.Windows.Forms.Padding(4);
            this.btnEnroll.Name = "btnEnroll";
            this.btnEnroll.Size = new System.Drawing.Size(150, 34);
            this.btnEnroll.TabIndex = 1;
            this.btnEnroll.Text = "Làm sạch dữ liệu vân tay";
            this.btnEnroll.ToolTip = "Xóa dữ liệu vân tay tạm và lưu lại";
            this.btnEnroll.Click += new System.EventHandler(this.frmFingerData_Enroll_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelete.HelpText = "";
            this.btnDelete.Location = new System.Drawing.Point(932, 0);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(168, 34);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Quản lý dữ liệu vân tay";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(2, 485);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(246, 3);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // FrmHr_Employee_FingerDataFace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.grpBottom);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmHr_Employee_FingerDataFace";
            this.Text = "FrmHr_Employee_FingerDataFace";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.grpBottom, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFilter)).EndInit();
            this.grpFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpCommand)).EndInit();
            this.grpCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpCommandInner)).EndInit();
            this.grpCommandInner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpDevice)).EndInit();
            this.grpDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private GARRERIAGroupBox grpFilter;
        /// <summary>
        /// Checkbox list of AUTO devices. The device ID is in the second subitem, and the checked
        /// items define the targets of every send handler.
        /// </summary>
        private GARRERIAListView lvDriver;
        private GARRERIAGroupBox grpBottom;
        private GARRERIAShadowPanel pnlButtons;
        private GARRERIAGroupBox grpCommand;
        /// <summary>
        /// Button for the edit-mode toggle; its caption and colour change with each click in
        /// btnDelete_Click.
        /// </summary>
        private GARRERIAButton btnDelete;
        private GARRERIAComboCom cboCondition;
        private GARRERIAComboCom cboConmand;
        /// <summary>
        /// Runs btn_Click, which sends the command chosen in cboConmand.
        /// </summary>
        private GARRERIAButton btn;
        private GARRERIAGroupBox grpCommandInner;
        private GARRERIAButton btnDevCommand;
        private GARRERIAGroupBox grpDevice;
        private GARRERIADateCom dpDen;
        private GARRERIADateCom dpTu;
        private GARRERIAButton btnCopy;
        /// <summary>
        /// Runs frmFingerData_Enroll_Click, which cleans the fingerprint temp data and saves.
        /// </summary>
        private GARRERIAButton btnEnroll;
        private GARRERIAButton btnAlgorithm;
        private System.Windows.Forms.Splitter splitter1;
        /// <summary>
        /// Runs btnDelOtherInfoData_Click, which sends face photos from a chosen folder.
        /// </summary>
        private GARRERIAButton btnDelOtherInfoData;
        private GARRERIAButton btnCommandList;
    }
}
