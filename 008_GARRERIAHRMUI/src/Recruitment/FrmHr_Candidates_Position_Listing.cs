/*
 * Lists candidate applications per recruitment position in a grid, with a tree of positions beside
 * it and a filter bar above it for period, date range and recruitment stage. The constructor runs
 * a fixed chain. LoadFields registers column metadata, and LoadData fills the main table, the
 * lookup tables, the position tree and the user's approval permission text. The grid and tree are
 * then bound, and initcombo picks a default stage from that permission text. Filter turns the
 * chosen stage into per-column grid filters plus an inclusive date range, and it reruns on tree
 * node change, form activation and the Filter button. Editing opens a modal form whose RefreshList
 * events patch the local table in place, while adding or creating a candidate reloads the main
 * table through LoadData.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.Recruitment
{
    /// <summary>
    /// Danh sách ứng viên theo vị trí tuyển dụng
    /// </summary>
    public class FrmHr_Candidates_Position_Listing : FrmBase2ListingTree
    {
        /// <summary>
        /// Permission text that LoadData rereads from Hr_Permission_Approval on every call.
        /// initcombo compares it with the CommonAppSetting patterns to choose the default stage.
        /// DeleteTransaction refuses any deletion when it is empty and limits deletion for every
        /// role except Partern_All.
        /// </summary>
        private string roleText;
        /// <summary>
        /// Dòng đang được mở chỉnh sửa
        /// </summary>
        DataRow focusdataRow;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Period selector; its ComboChange handler, cbotime_Changed, copies the selected
        /// ReportPeriod's start and end into the two date editors.
        /// </summary>
        private GARRERIASingleComboCom cboPeriod;
        /// <summary>
        /// Together with txtToDate this bounds the inclusive candidates_position_date range that
        /// Filter applies. Filter casts its EditValue to DateTime, so it must hold a date whenever
        /// Filter runs.
        /// </summary>
        private GARRERIADateCom txtFromDate;
        private GARRERIADateCom txtToDate;
        /// <summary>
        /// Its Click handler runs Filter only after checking that the sender's name is this
        /// button's name.
        /// </summary>
        private GARRERIAButton btnFilter;
        /// <summary>
        /// Stage selector. Each item's value is either a Hr_Candidates_Position_Status key or a
        /// grid column name, and Filter switches on that value.
        /// </summary>
        private GARRERIAComboCom cboStatus;
        /// <summary>
        /// Opens FrmHr_Candidates_Insert_Position; when that dialog returns OK, the main list is
        /// reloaded.
        /// </summary>
        private GARRERIAButton btnAddCandidate;
        /// <summary>
        /// Khởi tạo form danh sách ứng viên theo vị trí
        /// </summary>
        /// <param name="ftsmain">Đối tượng GARRERIAMain</param>
        /// <param name="tran_class">Chuỗi xác định chức năng</param>
        /// <param name="tran_id">Chuỗi xác định giao diện</param>
        /// <param name="Dialog">Mở danh sách ở dạng Dialog</param>
        public FrmHr_Candidates_Position_Listing(GARRERIAMain ftsmain, Hr_Candidates_Position_Manager hr_candidates_position_manager, string tran_class, string tran_id, bool Dialog)
            : base(ftsmain,
                   hr_candidates_position_manager,
                   tran_class,
                   tran_id, Consts.LISTFRM_WIDTH,
                   Dialog)
        {
            // Must come first, because it creates the filter controls that initcombo and Filter
            // read later.
            InitializeComponent();

            // A fresh DataSet holds the main list together with the lookup and tree tables.
            // LoadData fetches a lookup or tree table only when no table of that name exists yet,
            // so those are loaded once per form instance.
            DataSet = new DataSet();

            // When tran_id is null or empty, Name stays exactly as InitializeComponent set it.
            if (tran_id != null)
            {
                if (tran_id != string.Empty)
                {
                    // Name is upper-cased before the replace, so the match runs against the
                    // upper-case name. If FrmIDHRMNames.FrmHr_Candidates_PositionUser does not
                    // occur in that form, the only effect is the change of case.
                    Name = Name.ToUpper().Replace(FrmIDHRMNames.FrmHr_Candidates_PositionUser, tran_id);
                }
            }
            // Both the tree node id and the grid row id use position_id, and position_parent is
            // given as the grid's parent field. These are set before any binding below runs.
            RelTreeListIdField = Hr_Candidates_Position.position_id;
            RelGridIdField = Hr_Candidates_Position.position_id;
            ParentRelGridIdField = Hr_Candidates_Position.position_parent;

            // The order matters. LoadFields must precede BindGrid and BindTreeList, because both
            // look columns up through GetFieldInfo. LoadData must also precede them, since they
            // read DataTable, the status list table and the tree table that it creates.
            LoadFields();
            LoadData();
            BindGrid();
            ConfigGrid();

            // The tree is switched on before BindTreeList builds it from the tree table that
            // LoadData assembled.
            ShowTreeList = true;
            BindTreeList();
            ConfigTreeList();
            LoadLayout();
            // Runs last because its default stage depends on roleText, which LoadData has just
            // filled.
            initcombo();
        }
        /// <summary>
        /// Load giao diện theo phân quyền người dùng
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is applied first, and the toolbar settings below override it.
            base.LoadLayout(ftsmain);
            // With no transaction id, or in FIND mode, the New button is hidden and Edit keeps
            // whatever the base layout gave it. In every other case both New and Edit are forced
            // visible.
            if (Tran_Id == string.Empty || Mode == FindMode.FIND)
            {
                this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            // groupControl holds the period, date, stage, Filter and Add candidate controls, and
            // it is shown in both branches.
            this.groupControl.Visible = true;
        }
        /// <summary>
        /// Load fields
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt from scratch, so a second call replaces the fields rather than
            // appending to them. Every column that BindGrid, BindTreeList or Filter looks up
            // through GetFieldInfo has to be registered here with its DbType. For example,
            // candidates_position_id is a Guid, the round and call-down flags are Boolean, and
            // has_view and view_count are Int32.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.candidates_position_id, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.candidates_id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.resource_name, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.created_user_id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.view_user_id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.created_user_name, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.candidates_rec_status_name, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.created_date, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.garreria_status, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.service_time, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.candidates_position_date, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.receive_date, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.has_view, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.candidates_position_code, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.auto_code, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.not_accepted_reasons_name, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.round1_checked, DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.round1_status, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.round1_empl_id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.round1_employee_name, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.round1_comment, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.round1_date, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.round2_checked, DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.round2_status, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.round2_empl_id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.round2_employee_name, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.round2_comment, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.round2_date, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.call_down_status, DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.call_empl_id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.comment, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.call_down_date, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.candidates_position_status, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.position_id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.position_name, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.parent_id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.position_code, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.position_parent, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.call_depart_name, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.fullname, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.gender, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.marriage, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.phone, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.place, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.email, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.date_of_birth, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.candidates_rec_status_id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Candidates_Position.view_count, DbType.Int32, true));
        }
        /// <summary>
        /// Bind dữ liệu grid và tạo các cột hiển thị dữ liệu
        /// </summary>
        public override void BindGrid()
        {
            // The grid is created over the DataSet and DataTable that LoadData filled, and each
            // column is configured after that. The key candidates_position_id and the ids
            // position_id and parent_id get false,false; most text columns get true,true, and
            // service_time gets true,false.
            grid.CreateGrid(DataSet, DataTable, TableName);

            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.candidates_position_id), false, false);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.candidates_id), true, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.fullname), true, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.email), true, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.phone), true, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.gender), true, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.marriage), true, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.place), true, true);
            grid.SetDateColumn(this.GetFieldInfo(Hr_Candidates_Position.date_of_birth), "", "");
            // Result status names come from the lookup returned by
            // Hr_Candidates_Rec_Status.GetResultStatus. Filter's Result stage and most of its
            // other stages place a filter on this column.
            grid.SetComboMultiColumn(this.GetFieldInfo(Hr_Candidates_Position.candidates_rec_status_id), Hr_Candidates_Rec_Status.GetResultStatus(GARRERIAMain));
            // view_count is shown with zero decimals; LoadTransaction raises it by one locally
            // after a long enough view.
            grid.SetNumberColumn(this.GetFieldInfo(Hr_Candidates_Position.view_count), 0);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.resource_name), true, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.created_user_name), true, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.candidates_rec_status_name), true, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.call_depart_name), true, true);
            // Names for this combo come from the Hr_Candidates_Position_Status.TableByList table,
            // which LoadData loads into the same DataSet. This is another reason LoadData must run
            // before BindGrid.
            grid.SetComboMultiColumn(this.GetFieldInfo(Hr_Candidates_Position.candidates_position_status), DataSet.Tables[Hr_Candidates_Position_Status.TableByList], Hr_Candidates_Position_Status.candidates_position_status_name, Hr_Candidates_Position.candidates_position_status, ComboComType.NameOnly, true);
            // garreria_status gets the full position status list, while both round status columns
            // below use GetStatusPosition. Filter and DeleteTransaction both read this column by
            // name.
            grid.SetComboMultiColumn(this.GetFieldInfo(Hr_Candidates_Position.garreria_status), Hr_Candidates_Position_Status.GetFullStatusPosition(GARRERIAMain));
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.candidates_position_code), true, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.auto_code), true, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.not_accepted_reasons_name), true, true);
            grid.SetDateColumn(this.GetFieldInfo(Hr_Candidates_Position.created_date), "", "");
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.service_time), true, false);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.position_id), false, false);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.position_name), true, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.parent_id), false, false);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.position_parent), true, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.position_code), true, true);
            grid.SetDateColumn(this.GetFieldInfo(Hr_Candidates_Position.candidates_position_date), "", "");
            grid.SetDateColumn(this.GetFieldInfo(Hr_Candidates_Position.receive_date), "", "");
            grid.SetNumberColumn(this.GetFieldInfo(Hr_Candidates_Position.has_view), 0);
            // Round 1 and round 2 share the same status list, and Filter addresses both columns by
            // their field names.
            grid.SetComboMultiColumn(this.GetFieldInfo(Hr_Candidates_Position.round1_status), Hr_Candidates_Position_Status.GetStatusPosition(GARRERIAMain));
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.round1_empl_id), true, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.round1_employee_name), true, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.round1_comment), true, true);
            grid.SetDateColumn(this.GetFieldInfo(Hr_Candidates_Position.round1_date), "", "");
            grid.SetComboMultiColumn(this.GetFieldInfo(Hr_Candidates_Position.round2_status), Hr_Candidates_Position_Status.GetStatusPosition(GARRERIAMain));
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.round2_empl_id), true, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.round2_employee_name), true, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.round2_comment), true, true);
            grid.SetDateColumn(this.GetFieldInfo(Hr_Candidates_Position.round2_date), "", "");
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.call_empl_id), true, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.comment), true, true);
            grid.SetDateColumn(this.GetFieldInfo(Hr_Candidates_Position.call_down_date), "", "");

            // The three Boolean flags get check-box columns, and these are set after all the other
            // columns.
            grid.SetCheckColumn(this.GetFieldInfo(Hr_Candidates_Position.round2_checked));
            grid.SetCheckColumn(this.GetFieldInfo(Hr_Candidates_Position.call_down_status));
            grid.SetCheckColumn(this.GetFieldInfo(Hr_Candidates_Position.round1_checked));
            // UpdateSummary runs after BindData so that the view's summaries reflect the newly
            // bound rows.
            grid.BindData();
            grid.ViewGrid.UpdateSummary();
        }
        /// <summary>
        /// Bind danh sách treelist và tạo các cột hiển thị dữ liệu
        /// </summary>
        public override void BindTreeList()
        {
            // The tree is built only when a DataSet exists; the constructor always creates one
            // before this call.
            if (DataSet != null)
            {
                // The tree reads the TableTreeList table that LoadData assembled and links nodes
                // through position_id and parent_id. Of its three columns, only position_name is
                // made visible.
                treeList.CreateTreeList(DataSet.Tables[Hr_Candidates_Position.TableTreeList], Hr_Candidates_Position.position_id, Hr_Candidates_Position.parent_id);

                treeList.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.position_id), false);
                treeList.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.parent_id), false);
                treeList.SetTextColumn(this.GetFieldInfo(Hr_Candidates_Position.position_name), true);

                treeList.BindData();

                ClearFilter = true;
            }
        }
        /// <summary>
        /// Lọc dữ liệu khi chọn nút trên cây
        /// </summary>
        /// <param name="node">Nút được chọn</param>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            // The stage and date filters are reapplied whenever the focused tree node changes. The
            // row indicator is then resized to the grid's new visible row count, which Filter may
            // have changed.
            Filter();
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }
        /// <summary>
        /// Hiển thị dữ liệu theo điều kiện lọc
        /// </summary>
        public override void Filter()
        {
            // Precondition: cboStatus must hold an EditValue, since ToString is called on it
            // directly. initcombo assigns one only when roleText matches one of its three
            // patterns.
            string strtype = this.cboStatus.ComboBox.EditValue.ToString().Trim();

            // An empty stage value skips everything, including the date range, so the grid keeps
            // whatever filters it had before.
            if (strtype != string.Empty)
            {
                string wfilter = string.Empty;
                string not_accept = Hr_Candidates_Position_Status.Not_Accepted;
                string not_work = Hr_Candidates_Position_Status.Not_Working;
                // Each case writes filters only on the columns it names, and columns a case leaves
                // out keep any filter set earlier; only All clears the four status columns.
                // Example: picking Round1NotAccept after On rewrites round1_status and
                // candidates_rec_status_id but leaves On's filters on round2_status and
                // garreria_status. A value matching no case applies only the date range below.
                switch (strtype)
                {
                    // All removes the stage filters from round1_status, round2_status,
                    // garreria_status and candidates_rec_status_id. The date range below is still
                    // applied afterwards.
                    case Hr_Candidates_Position_Status.All:
                        grid.ViewGrid.Columns[Hr_Candidates_Position.round1_status].ClearFilter();
                        grid.ViewGrid.Columns[Hr_Candidates_Position.round2_status].ClearFilter();
                        grid.ViewGrid.Columns[Hr_Candidates_Position.garreria_status].ClearFilter();
                        grid.ViewGrid.Columns[Hr_Candidates_Position.candidates_rec_status_id].ClearFilter();
                        break;
                    // The waiting stage filters all four status columns at once, using the
                    // expression constants OnT, S_ApprovedT, not_accepted_reasonsT and
                    // service_timeT.
                    case Hr_Candidates_Position_Status.On:
                        wfilter = Hr_Candidates_Position_Status.OnT;
                        grid.ViewGrid.Columns[Hr_Candidates_Position.round1_status].FilterInfo = new ColumnFilterInfo(wfilter);
                        grid.ViewGrid.Columns[Hr_Candidates_Position.round2_status].FilterInfo = new ColumnFilterInfo(CommonAppSetting.S_ApprovedT);
                        grid.ViewGrid.Columns[Hr_Candidates_Position.garreria_status].FilterInfo = new ColumnFilterInfo(Hr_Candidates_Position.not_accepted_reasonsT);
                        grid.ViewGrid.Columns[Hr_Candidates_Position.candidates_rec_status_id].FilterInfo = new ColumnFilterInfo(Hr_Candidates_Position.service_timeT);
                        break;
                    // For the Round 1, Round 2 and Final items, the item value is the column name
                    // itself. strtype therefore both selects the case and indexes
                    // grid.ViewGrid.Columns, and the filter text is that column name followed by
                    // OnHaveViewT.
                    case Hr_Candidates_Position.round1_status:
                        wfilter = strtype + Hr_Candidates_Position_Status.OnHaveViewT;
                        grid.ViewGrid.Columns[strtype].FilterInfo = new ColumnFilterInfo(wfilter);
                        grid.ViewGrid.Columns[Hr_Candidates_Position.round2_status].FilterInfo = new ColumnFilterInfo(CommonAppSetting.S_ApprovedT);
                        grid.ViewGrid.Columns[Hr_Candidates_Position.garreria_status].FilterInfo = new ColumnFilterInfo(Hr_Candidates_Position.not_accepted_reasonsT);
                        grid.ViewGrid.Columns[Hr_Candidates_Position.candidates_rec_status_id].FilterInfo = new ColumnFilterInfo(Hr_Candidates_Position.service_timeT);
                        break;
                    // The not-accepted stages build their expression from a prefix constant, then
                    // the Not_Accepted value, then a closing single quote. The closing quote pairs
                    // with a quote that the prefix opens.
                    case Hr_Candidates_Position_Status.Round1NotAccept:
                        grid.ViewGrid.Columns[Hr_Candidates_Position.round1_status].FilterInfo = new ColumnFilterInfo(Hr_Candidates_Position_Status.Round1NotAcceptT + not_accept + "'");
                        grid.ViewGrid.Columns[Hr_Candidates_Position.candidates_rec_status_id].FilterInfo = new ColumnFilterInfo(Hr_Candidates_Position.service_timeT);
                        break;
                    // Round 2 filters round2_status, garreria_status and the result column, but it
                    // leaves round1_status alone.
                    case Hr_Candidates_Position.round2_status:
                        wfilter = strtype + Hr_Candidates_Position_Status.OnHaveViewT;
                        grid.ViewGrid.Columns[strtype].FilterInfo = new ColumnFilterInfo(wfilter);
                        grid.ViewGrid.Columns[Hr_Candidates_Position.garreria_status].FilterInfo = new ColumnFilterInfo(Hr_Candidates_Position.not_accepted_reasonsT);
                        grid.ViewGrid.Columns[Hr_Candidates_Position.candidates_rec_status_id].FilterInfo = new ColumnFilterInfo(Hr_Candidates_Position.service_timeT);
                        break;
                    case Hr_Candidates_Position_Status.Round2NotAccept:
                        grid.ViewGrid.Columns[Hr_Candidates_Position.round2_status].FilterInfo = new ColumnFilterInfo(Hr_Candidates_Position_Status.Round2NotAcceptT + not_accept + "'");
                        grid.ViewGrid.Columns[Hr_Candidates_Position.candidates_rec_status_id].FilterInfo = new ColumnFilterInfo(Hr_Candidates_Position.service_timeT);
                        break;
                    // The final stage filters garreria_status and the result column only.
                    case Hr_Candidates_Position.garreria_status:
                        wfilter = strtype + Hr_Candidates_Position_Status.OnHaveViewT;
                        grid.ViewGrid.Columns[strtype].FilterInfo = new ColumnFilterInfo(wfilter);
                        grid.ViewGrid.Columns[Hr_Candidates_Position.candidates_rec_status_id].FilterInfo = new ColumnFilterInfo(Hr_Candidates_Position.service_timeT);
                        break;
                    case Hr_Candidates_Position_Status.OnNotAccept:
                        grid.ViewGrid.Columns[Hr_Candidates_Position.garreria_status].FilterInfo = new ColumnFilterInfo(Hr_Candidates_Position_Status.OnNotAcceptT + not_accept + "'");
                        grid.ViewGrid.Columns[Hr_Candidates_Position.candidates_rec_status_id].FilterInfo = new ColumnFilterInfo(Hr_Candidates_Position.service_timeT);
                        break;
                    // OnNotWork reuses the OnNotAcceptT prefix with the Not_Working value. Both
                    // negative final-round stages therefore filter garreria_status and differ only
                    // in the value they compare against.
                    case Hr_Candidates_Position_Status.OnNotWork:
                        grid.ViewGrid.Columns[Hr_Candidates_Position.garreria_status].FilterInfo = new ColumnFilterInfo(Hr_Candidates_Position_Status.OnNotAcceptT + not_work + "'");
                        grid.ViewGrid.Columns[Hr_Candidates_Position.candidates_rec_status_id].FilterInfo = new ColumnFilterInfo(Hr_Candidates_Position.service_timeT);
                        break;
                    // Result sets only the candidates_rec_status_id filter, using RecStatusT.
                    case Hr_Candidates_Position.candidates_rec_status_id:
                        wfilter = Hr_Candidates_Position_Status.RecStatusT;
                        grid.ViewGrid.Columns[Hr_Candidates_Position.candidates_rec_status_id].FilterInfo = new ColumnFilterInfo(wfilter);
                        break;
                }
                // Both dates are turned into filter literals by Functions.ParseDateAccess. The
                // direct DateTime casts require both editors to hold a date.
                string fromdate = Functions.ParseDateAccess((DateTime)this.txtFromDate.DateTime.EditValue);
                string todate = Functions.ParseDateAccess((DateTime)this.txtToDate.DateTime.EditValue);
                // The range is inclusive at both ends: [candidates_position_date]>= from and
                // candidates_position_date<= to. Assigning FilterInfo replaces the previous date
                // range rather than adding to it.
                string gv = "[" + Hr_Candidates_Position.candidates_position_date + "]" + ">=" + fromdate + " and " + Hr_Candidates_Position.candidates_position_date + "<= " + todate;
                grid.ViewGrid.Columns[Hr_Candidates_Position.candidates_position_date].FilterInfo = new ColumnFilterInfo(gv);

                // Summaries are recomputed for the rows that pass the new filters.
                grid.ViewGrid.UpdateSummary();
            }
        }
        /// <summary>
        /// Lấy danh sách dữ liệu hiển thị trên grid
        /// </summary>
        public override void LoadData()
        {
            // The list query is fixed, so all stage, date and tree narrowing happens client-side
            // in the grid filters.
            SqlQuery = Hr_Candidates_Position.SqlSelectListView;

            // The existing rows are cleared before LoadDataSet fills the table of the same name,
            // so a reload starts from an empty table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            // DataTable points at the DataSet's table, so BindGrid, RefreshList and
            // LoadTransaction all work on the same rows.
            DataTable = DataSet.Tables[TableName];
            // The permission is reread on every load, so reloads after New or Add candidate also
            // refresh the delete rights.
            roleText = Hr_Permission_Approval.GetPermission(this.GARRERIAMain, Hr_Permission_Approval_Type.Hr_Candidates_Position);
            // Each lookup table is loaded only when absent. All three calls pass their key field
            // together with Fwk_User.FULL_NAME_MODIFY, and other code later reaches these tables
            // through DataSet.Tables by name.
            if (DataSet.Tables.IndexOf(Consts.TABLE_FWK_USER) < 0)
            {
                DataTable subDataTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Consts.TABLE_FWK_USER,
                    Fwk_User.USER_ID, Fwk_User.FULL_NAME_MODIFY);

            }
            if (DataSet.Tables.IndexOf(Hr_Candidates_Position_Status.TableByList) < 0)
            {
                DataTable subDataTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Candidates_Position_Status.TableByList,
                    Hr_Candidates_Position_Status.candidates_position_status_id, Fwk_User.FULL_NAME_MODIFY);

            }
            if (DataSet.Tables.IndexOf(Consts.TABLE_HR_DIC) < 0)
            {
                DataTable subDataTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Consts.TABLE_HR_DIC,
                    Hr_Dic.dic_id, Fwk_User.FULL_NAME_MODIFY);

            }
            // The position tree is assembled once per DataSet. The base rows come from
            // SqlSelectCommandTree1, and rows from three more queries are appended to the same
            // table.
            if (DataSet.Tables.IndexOf(Hr_Candidates_Position.TableTreeList) < 0)
            {
                string strq = string.Empty;
                DataTable newtable = null;
                strq = Consts.SqlSelectCommandTree1;
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strq), DataSet, Hr_Candidates_Position.TableTreeList);
                newtable = DataSet.Tables[Hr_Candidates_Position.TableTreeList];
                string ewhere = string.Empty;
                // With no rows from the first query, ewhere stays empty and the second query is
                // built with an empty value in its place.
                if (newtable.Rows.Count > 0)
                {
                    ewhere = newtable.Rows[0][Hr_Candidates_Position.position_id].ToString();
                }
                // Doubling single quotes keeps the id a valid SQL string literal; for example, an
                // id O'A becomes O''A between SqlSelectCommandTree2 and SqlSelectCommandTree2End.
                strq = Consts.SqlSelectCommandTree2 + ewhere.Replace("'", "''") + Consts.SqlSelectCommandTree2End;
                // LoadDataTable returns a separate table, so each of its rows is copied into the
                // tree table through just five columns: position_id, position_name, parent_id,
                // parent_code and view_parent.
                foreach (DataRow row in GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strq), Hr_Candidates_Position.TableTreeList).Rows)
                {
                    DataRow newRow = newtable.NewRow();
                    newRow[Hr_Candidates_Position.position_id] = row[Hr_Candidates_Position.position_id];
                    newRow[Hr_Candidates_Position.position_name] = row[Hr_Candidates_Position.position_name];
                    newRow[Hr_Candidates_Position.parent_id] = row[Hr_Candidates_Position.parent_id];
                    newRow[Hr_Candidates_Position.parent_code] = row[Hr_Candidates_Position.parent_code];
                    newRow[Hr_Candidates_Position.view_parent] = row[Hr_Candidates_Position.view_parent];

                    newtable.Rows.Add(newRow);

                }

                // The third query takes no parameter, and its rows are copied in the same
                // five-column way.
                strq = Consts.SqlSelectCommandTree3;
                foreach (DataRow row in GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strq), Hr_Candidates_Position.TableTreeList).Rows)
                {
                    DataRow newRow = newtable.NewRow();
                    newRow[Hr_Candidates_Position.position_id] = row[Hr_Candidates_Position.position_id];
                    newRow[Hr_Candidates_Position.position_name] = row[Hr_Candidates_Position.position_name];
                    newRow[Hr_Candidates_Position.parent_id] = row[Hr_Candidates_Position.parent_id];
                    newRow[Hr_Candidates_Position.parent_code] = row[Hr_Candidates_Position.parent_code];
                    newRow[Hr_Candidates_Position.view_parent] = row[Hr_Candidates_Position.view_parent];

                    newtable.Rows.Add(newRow);

                }
                // The fourth query's rows are appended last, so tree rows follow the order of the
                // four queries.
                strq = Consts.SqlSelectCommandTree4;
                foreach (DataRow row in GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strq), Hr_Candidates_Position.TableTreeList).Rows)
                {
                    DataRow newRow = newtable.NewRow();
                    newRow[Hr_Candidates_Position.position_id] = row[Hr_Candidates_Position.position_id];
                    newRow[Hr_Candidates_Position.position_name] = row[Hr_Candidates_Position.position_name];
                    newRow[Hr_Candidates_Position.parent_id] = row[Hr_Candidates_Position.parent_id];
                    newRow[Hr_Candidates_Position.parent_code] = row[Hr_Candidates_Position.parent_code];
                    newRow[Hr_Candidates_Position.view_parent] = row[Hr_Candidates_Position.view_parent];

                    newtable.Rows.Add(newRow);

                }
                // The final pass sets view_parent to true where parent_code equals the row's own
                // position_id wrapped in single quotes. For example, a row with position_id P01
                // and parent_code 'P01' (quotes included) is marked, while parent_code P01 without
                // quotes keeps the value its query gave it.
                foreach (DataRow row in newtable.Rows)
                {
                    string pat = "'" + row[Hr_Candidates_Position.position_id].ToString() + "'";
                    if (row[Hr_Candidates_Position.parent_code].ToString() == pat)
                    {
                        row[Hr_Candidates_Position.view_parent] = true;
                    }
                }

            }
        }
        /// <summary>
        /// Khởi tạo danh sách trạng thái lọc và kỳ báo cáo
        /// </summary>
        private void initcombo()
        {
            // The items appear in display order, and each label is localized with an English
            // fallback text.
            List<ItemCombobox> items = new List<ItemCombobox>();
            items.Add(new ItemCombobox(Hr_Candidates_Position_Status.All, GARRERIAMain.ResourceManager.GetLocalizedText("STATUS_ALL", "All")));
            items.Add(new ItemCombobox(Hr_Candidates_Position_Status.On, GARRERIAMain.ResourceManager.GetLocalizedText("STATUS_ON", "Waiting for round 1")));
            items.Add(new ItemCombobox(Hr_Candidates_Position.round1_status, GARRERIAMain.ResourceManager.GetLocalizedText("STATUS_ROUND1", "Round 1")));
            items.Add(new ItemCombobox(Hr_Candidates_Position_Status.Round1NotAccept, GARRERIAMain.ResourceManager.GetLocalizedText("STATUS_ROUND1_NOT_ACCEPT", "Not accepted in round 1")));
            items.Add(new ItemCombobox(Hr_Candidates_Position.round2_status, GARRERIAMain.ResourceManager.GetLocalizedText("STATUS_ROUND2", "Round 2")));
            items.Add(new ItemCombobox(Hr_Candidates_Position_Status.Round2NotAccept, GARRERIAMain.ResourceManager.GetLocalizedText("STATUS_ROUND2_NOT_ACCEPT", "Not accepted in round 2")));
            items.Add(new ItemCombobox(Hr_Candidates_Position_Status.OnNotAccept, GARRERIAMain.ResourceManager.GetLocalizedText("STATUS_NOT_ACCEPT", "Not accepted")));
            items.Add(new ItemCombobox(Hr_Candidates_Position_Status.OnNotWork, GARRERIAMain.ResourceManager.GetLocalizedText("STATUS_NOT_WORK", "Not working")));
            items.Add(new ItemCombobox(Hr_Candidates_Position.garreria_status, GARRERIAMain.ResourceManager.GetLocalizedText("STATUS_FINAL", "Final round")));
            items.Add(new ItemCombobox(Hr_Candidates_Position.candidates_rec_status_id, GARRERIAMain.ResourceManager.GetLocalizedText("STATUS_RESULT", "Result")));
            cboStatus.Set(items);
            // The three permission checks are independent, so a later match overrides an earlier
            // one. If none matches, the stage selection is left as cboStatus.Set left it.
            if (roleText == CommonAppSetting.Partern_1)
            {
                cboStatus.ComboBox.EditValue = Hr_Candidates_Position_Status.On;
            }
            if (roleText == CommonAppSetting.Partern_2)
            {
                cboStatus.ComboBox.EditValue = Hr_Candidates_Position.round1_status;
            }
            if (roleText == CommonAppSetting.Partern_All)
            {
                cboStatus.ComboBox.EditValue = Hr_Candidates_Position.round2_status;
            }
            // The last period in the list is selected by default.
            ArrayList periods = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            cboPeriod.Set(periods);
            cboPeriod.ComboBox.SelectedIndex = periods.Count - 1;
            // When VIEW_CURRENT_YEAR is set, this runs after the period selection, so the
            // current-year start and end are the dates left in the editors.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar(Consts.VIEW_CURRENT_YEAR))
            {
                txtFromDate.DateTime.EditValue = GARRERIAMain.DayStartOfCurrentYear;
                txtToDate.DateTime.EditValue = GARRERIAMain.DayEndOfCurrentYear;
            }
        }
        /// <summary>
        /// LoadTransaction: Mở form chỉnh sửa dữ liệu
        /// </summary>
        /// <param name="tranid"></param>
        /// <param name="key"></param>
        public override void LoadTransaction(string tranid, object key)
        {
            // Remembers the row being opened by comparing key with the first column of each row,
            // as strings. LoadData loads the main list into the new DataSet before any other
            // table, so Tables[0] is that list.
            foreach (DataRow row in DataSet.Tables[0].Rows)
            {
                if (key.ToString() == row[0].ToString())
                {
                    focusdataRow = row;
                    break;
                }
            }
            // key is cast to Guid, so callers must pass the record's Guid key.
            FrmHr_Candidates_Position frmcandidates_position = new FrmHr_Candidates_Position(this.GARRERIAMain, Hr_Candidates_Position.TableName, (Guid)key);
            string tmp = frmcandidates_position.Text;
            // The title parts are read from the focused grid row, which is assumed to be the row
            // being opened.
            string strfullname = grid.ViewGrid.GetFocusedRowCellValue(Hr_Candidates_Position.fullname).ToString();
            string strcandidates_id = grid.ViewGrid.GetFocusedRowCellValue(Hr_Candidates_Position.candidates_id).ToString();
            string strposition_name = grid.ViewGrid.GetFocusedRowCellValue(Hr_Candidates_Position.position_name).ToString();


            // Example title: a base text T with candidate id C, full name N and position P becomes
            // T + TITLE_OPEN + C + TITLE_SEPARATOR + N + TITLE_CLOSE + P.
            frmcandidates_position.Text = tmp + Consts.TITLE_OPEN + strcandidates_id + Consts.TITLE_SEPARATOR + strfullname + Consts.TITLE_CLOSE + strposition_name;
            // Saves, updates and deletes made in the dialog come back through
            // frmCandidates_RefreshList and patch this list in place.
            frmcandidates_position.RefreshList += frmCandidates_RefreshList;
            frmcandidates_position.MdiParent = null;
            frmcandidates_position.UpdateInfo();
            // The modal dialog is timed, so only views lasting longer than BASE_TIMER_ALLOW_OPEN
            // seconds count as a view.
            DateTime dt = DateTime.Now;
            DialogResult dlgres = frmcandidates_position.ShowDialog();
            // The dialog's original title is restored once it closes.
            frmcandidates_position.Text = tmp;

            TimeSpan ts = DateTime.Now - dt;

            if (ts.TotalSeconds > BASE_TIMER_ALLOW_OPEN)
            {
                // The database count is updated first, and the local cell changes only if that
                // call returns true and the row has no pending change of its own. Example: a
                // stored view_count of 3 is shown as 4 without a reload.
                if (Hr_Candidates_Info.Update_View_Count(this.GARRERIAMain, strcandidates_id))
                {
                    if (focusdataRow.RowState == DataRowState.Unchanged)
                    {
                        focusdataRow[Hr_Candidates_Position.view_count] = Convert.ToInt32(focusdataRow[Hr_Candidates_Position.view_count]) + 1;
                        focusdataRow.EndEdit();
                    }

                }

            }


        }
        /// <summary>
        /// Tạo mới dữ liệu
        /// </summary>
        public override void NewTransaction()
        {
            try
            {
                // Opens the candidate main form as a dialog with an empty id. An OK result reloads
                // only the main list, while the tree and lookups stay as first loaded.
                FrmHr_CandidatesMain frm = new FrmHr_CandidatesMain(this.GARRERIAMain, "", true);
                DialogResult dlgres = frm.ShowDialog();
                if (dlgres == DialogResult.OK)
                {
                    LoadData();
                }
            }
            catch (GARRERIAException GARRERIAException)
            {
                throw GARRERIAException;
            }
        }
        /// <summary>
        /// Xóa dữ liệu
        /// </summary>
        /// <param name="tranid"></param>
        /// <param name="key"></param>
        public override void DeleteTransaction(string tranid, object key)
        {
            // Deletion returns silently when the garreria_status column is hidden or no permission
            // text was loaded.
            if (!grid.ViewGrid.Columns[Hr_Candidates_Position.garreria_status].Visible || roleText == string.Empty)
            {
                return;
            }
            string pat = grid.ViewGrid.GetRowCellValue(grid.ViewGrid.FocusedRowHandle, Hr_Candidates_Position.garreria_status).ToString();
            // Partern_All may delete any row. Other roles may delete only rows whose
            // garreria_status is empty or equals Approved; any other status shows the delete
            // warning and stops.
            if (roleText != CommonAppSetting.Partern_All)
            {
                if (pat != string.Empty)
                {
                    if (pat != Hr_Candidates_Position_Status.Approved)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(Consts.MSG_DELETE_WARNING));
                        return;
                    }

                }
            }
            // Nothing is deleted unless the user answers Yes.
            var dialogResult = GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize(Consts.MSG_CONFIRM_DELETE));
            if (dialogResult == DialogResult.Yes)
            {

                // A separate manager is created for each delete and loads just this record by its
                // Guid key.
                Hr_Candidates_Position_Manager hr_candidates_position_manager = new Hr_Candidates_Position_Manager(this.GARRERIAMain, tranid);
                {
                    // LoadRecordWithPrkey fills the manager's MASTER object. The delete below runs
                    // only when that object holds at least one row, so a key that no longer exists
                    // ends quietly.
                    hr_candidates_position_manager.LoadRecordWithPrkey((Guid)key);
                    {
                        // Xóa bản ghi
                        if (hr_candidates_position_manager.ObjectList[Consts.MASTER].DataTable.Rows.Count > 0)
                        {
                            hr_candidates_position_manager.DeleteData();
                            // After DeleteData, Filter reapplies the stage and date filters and
                            // refreshes the summaries.
                            Filter();
                        }
                    }

                    // The manager is disposed once its delete attempt is done.
                    hr_candidates_position_manager.Dispose();
                    hr_candidates_position_manager = null;
                }
            }
        }
        /// <summary>
        /// Sự kiện RefreshList
        /// </summary>
        /// <param name="sender">Đối tượng gọi sự kiện</param>
        /// <param name="e">Tranfer kiểu dữ liệu tự bổ sung</param>
        private void frmCandidates_RefreshList(object sender, RefreshListEventArgs e)
        {
            // Exceptions raised while patching the list go to ExceptionManager here instead of
            // escaping into the editing form that raised the event.
            try
            {
                RefreshList(e);
            }
            catch (GARRERIAException Fx)
            {
                GARRERIAMain.ExceptionManager.ProcessException(Fx);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Thực hiện RefreshList
        /// </summary>
        /// <param name="args">Đối tượng</param>
        public override void RefreshList(RefreshListEventArgs args)
        {
            // Each action patches DataTable in place rather than reloading it. Each one ends with
            // AcceptChanges so the rows stay Unchanged, which is the state LoadTransaction checks
            // before bumping view_count.
            switch (args.Action)
            {
                case TranActions.Delete:
                    // Delete removes every current row whose candidates_id equals PrKeyTran. The
                    // key text is placed between quotes in the DataView filter expression.
                    foreach (DataRowView rowview in new DataView(this.DataTable, Hr_Candidates_Position.candidates_id + " = '" + args.PrKeyTran + "'", Hr_Candidates_Position.candidates_position_id, DataViewRowState.CurrentRows))
                    {
                        if (rowview.Row.RowState != DataRowState.Deleted)
                        {
                            rowview.Delete();
                        }
                    }
                    // AcceptChanges turns the deleted rows into physical removals.
                    this.DataTable.AcceptChanges();
                    break;
                case TranActions.Update:

                    // Update does nothing when the master table is empty or its first row is
                    // marked Deleted.
                    if (args.ManagerBase.ObjectList[Consts.MASTER].DataTable.Rows.Count > 0)
                    {
                        int index = -1;
                        DataRow masterRow = args.ManagerBase.ObjectList[Consts.MASTER].DataTable.Rows[0];
                        if (masterRow.RowState != DataRowState.Deleted)
                        {
                            // tempId comes from the master object's IdField, and rows are matched
                            // on candidates_id against it.
                            Guid tempId = (Guid)masterRow[args.ManagerBase.ObjectList[Consts.MASTER].IdField];
                            foreach (DataRowView rowview in new DataView(this.DataTable, Hr_Candidates_Position.candidates_id + " = '" + tempId.ToString() + "'", Hr_Candidates_Position.candidates_position_id, DataViewRowState.CurrentRows))
                            {
                                if (rowview.Row.RowState != DataRowState.Deleted)
                                {
                                    // Only the first matched row's position is kept, so the
                                    // replacement rows go back where the old group started.
                                    if (index == -1)
                                    {
                                        index = Functions.GetRowIndex(this.DataTable, rowview.Row);
                                    }
                                    rowview.Delete();
                                }
                            }

                            // One new list row is built for each non-deleted row in the master
                            // table.
                            foreach (DataRow row in args.ManagerBase.ObjectList[Consts.MASTER].DataTable.Rows)
                            {
                                if (row.RowState != DataRowState.Deleted)
                                {
                                    DataRow newRow = this.DataTable.NewRow();
                                    // Every rebuilt row gets tempId as its candidates_position_id,
                                    // unless the column loop below overwrites it from the source
                                    // rows.
                                    newRow[Hr_Candidates_Position.candidates_position_id] = tempId;
                                    foreach (DataColumn dc in this.DataTable.Columns)
                                    {
                                        // Column names are compared after Trim and ToUpper against
                                        // COL_CANDIDATES_ID. That column is taken from row; every
                                        // other column comes from masterRow first and falls back
                                        // to row. If neither source has the column, the cell keeps
                                        // its default.
                                        if (dc.ColumnName.Trim().ToUpper() != Consts.COL_CANDIDATES_ID)
                                        {
                                            try
                                            {
                                                newRow[dc.ColumnName] = masterRow[dc.ColumnName];
                                            }
                                            catch
                                            {
                                                try
                                                {
                                                    newRow[dc.ColumnName] = row[dc.ColumnName];
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        else
                                            newRow[dc.ColumnName] = row[dc.ColumnName];
                                        newRow.EndEdit();
                                    }
                                    // Example: old rows at indexes 4 and 5 are deleted, so index
                                    // is 4. The first new row is inserted at 4, index becomes 5,
                                    // and the next goes in at 5, which keeps the original order.
                                    // With no matched row, new rows are appended at the end.
                                    if (index == -1)
                                    {
                                        this.DataTable.Rows.Add(newRow);
                                    }
                                    else
                                    {
                                        this.DataTable.Rows.InsertAt(newRow, index);
                                        index += 1;
                                    }
                                }
                            }
                            // The removals and insertions are committed so that none of them
                            // remain pending.
                            DataTable.AcceptChanges();
                        }

                    }

                    break;
                case TranActions.Save:

                    // Save edits no rows and only accepts pending changes, provided the master row
                    // exists and is not deleted.
                    if (args.ManagerBase.ObjectList[Consts.MASTER].DataTable.Rows.Count > 0)
                    {
                        DataRow masterRow = args.ManagerBase.ObjectList[Consts.MASTER].DataTable.Rows[0];
                        if (masterRow.RowState != DataRowState.Deleted)
                        {
                            Guid tempId = (Guid)masterRow[args.ManagerBase.ObjectList[Consts.MASTER].IdField];
                            DataTable.AcceptChanges();
                        }
                    }

                    break;

            }
        }
        /// <summary>
        /// Sự kiện kích hoạt FormActivated
        /// </summary>
        /// <param name="e">Đối tượng</param>
        protected override void OnActivated(EventArgs e)
        {
            // Filter runs every time the form is activated, for example on returning from a modal
            // dialog, so rows that were patched or reloaded meanwhile are filtered again.
            Filter();
        }
        /// <summary>
        /// Trả về đối tượng tìm kiếm khi nhấn nút tìm kiếm (Ctrl+T)
        /// </summary>
        /// <param name="tablename">Tên bảng</param>
        /// <returns>Đối tượng tìm kiếm </returns>
        public override Type GetFrmDicList(string tablename)
        {
            // The search form type is resolved by table name through GetTypeDic.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Lọc theo thời gian
        /// </summary>
        /// <param name="sender">Đối tượng</param>
        /// <param name="e">Tranfer kiểu dữ liệu tự bổ sung</param>
        private void cbotime_Changed(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Dates are copied only when a period is actually selected. Filter is not called
                // here, so the grid changes only when Filter runs.
                if (cboPeriod != null)
                {
                    if (cboPeriod.ComboBox.SelectedIndex >= 0)
                    {
                        // The items come from ReportPeriod.LoadReportPeriod, so SelectedItem is
                        // cast back to ReportPeriod to read its start and end days.
                        ReportPeriod reportPeriod = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                        txtFromDate.DateTime.EditValue = reportPeriod.DayStart;
                        txtToDate.DateTime.EditValue = reportPeriod.DayEnd;
                    }
                }
            }
            catch (GARRERIAException GARRERIAException)
            {
                GARRERIAMain.ExceptionManager.ProcessException(GARRERIAException);
            }
            catch (Exception Ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
        }
        /// <summary>
        /// Lọc theo dữ liệu
        /// </summary>
        /// <param name="sender">Đối tượng</param>
        /// <param name="e">EventArgs là lớp cơ sở cho các lớp chứa dữ liệu sự kiện</param>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            // Any exception from Filter is caught and dropped here, so the grid keeps its previous
            // filters and no message appears.
            try
            {
                if (((Control)sender).Name.ToString() == btnFilter.Name)
                {
                    Filter();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Sự kiện click Thêm ứng viên
        /// </summary>
        /// <param name="sender">Đối tượng</param>
        /// <param name="e">EventArgs là lớp cơ sở cho các lớp chứa dữ liệu sự kiện</param>
        private void btnAddCandidate_Click(object sender, EventArgs e)
        {
            // An OK result reloads the main list, which also rereads the permission text; a
            // cancelled dialog leaves the list untouched.
            FrmHr_Candidates_Insert_Position frm = new FrmHr_Candidates_Insert_Position(this.GARRERIAMain, true);
            DialogResult dlgres = frm.ShowDialog();
            if (dlgres == DialogResult.OK)
            {
                LoadData();
            }
        }
        /// <summary>
        /// Giải phóng tài nguyên
        /// </summary>
        /// <param name="disposing">Giải phóng tài nguyên được quản lý</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, and the base class
            // always releases its own resources afterwards.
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
        /// Khởi tạo các điều khiển trên form
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Candidates_Position_Listing));
            this.cboPeriod = new GARRERIASingleComboCom();
            this.txtFromDate = new GARRERIADateCom();
            this.txtToDate = new GARRERIADateCom();
            this.btnFilter = new GARRERIAButton();
            this.cboStatus = new GARRERIAComboCom();
            this.btnAddCandidate = new GARRERIAButton();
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
            this.groupControl.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupControl.Appearance.Options.UseBackColor = true;
            this.groupControl.Controls.Add(this.btnAddCandidate);
            this.groupControl.Controls.Add(this.cboStatus);
            this.groupControl.Controls.Add(this.txtToDate);
            this.groupControl.Controls.Add(this.txtFromDate);
            this.groupControl.Controls.Add(this.btnFilter);
            this.groupControl.Controls.Add(this.cboPeriod);
            this.groupControl.Size = new System.Drawing.Size(984, 62);
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(984, 31);
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(784, 412);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(984, 520);
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(200, 62);
            this.palFill.Size = new System.Drawing.Size(784, 458);
            // 
            // groupBottom
            // 
            this.groupBottom.Size = new System.Drawing.Size(784, 46);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Size = new System.Drawing.Size(200, 458);
            // 
            // palLeft
            // 
            this.palLeft.Size = new System.Drawing.Size(200, 458);
            // 
            // cboPeriod
            // 
            this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelLength = 70;
            this.cboPeriod.LabelText = "Period";
            this.cboPeriod.Location = new System.Drawing.Point(5, 6);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(250, 21);
            this.cboPeriod.TabIndex = 0;
            this.cboPeriod.Text = "Period";
            this.cboPeriod.ComboChange += new ComboChangedEventHandler(this.cbotime_Changed);
            // 
            // txtFromDate
            // 
            this.txtFromDate.BackColor = System.Drawing.Color.Transparent;
            this.txtFromDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFromDate.HelpText = "";
            this.txtFromDate.IsChanged = false;
            this.txtFromDate.LabelLength = 70;
            this.txtFromDate.LabelText = "From date";
            this.txtFromDate.Location = new System.Drawing.Point(260, 6);
            this.txtFromDate.Name = "txtFromDate";
            this.txtFromDate.Size = new System.Drawing.Size(180, 21);
            this.txtFromDate.TabIndex = 1;
            this.txtFromDate.Text = "From date";
            // 
            // txtToDate
            // 
            this.txtToDate.BackColor = System.Drawing.Color.Transparent;
            this.txtToDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtToDate.HelpText = "";
            this.txtToDate.IsChanged = false;
            this.txtToDate.LabelLength = 70;
            this.txtToDate.LabelText = "To date";
            this.txtToDate.Location = new System.Drawing.Point(445, 6);
            this.txtToDate.Name = "txtToDate";
            this.txtToDate.Size = new System.Drawing.Size(180, 21);
            this.txtToDate.TabIndex = 2;
            this.txtToDate.Text = "To date";
            // 
            // btnFilter
            // 
            this.btnFilter.HelpText = "";
            this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
            this.btnFilter.Location = new System.Drawing.Point(630, 5);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(80, 23);
            this.btnFilter.TabIndex = 3;
            this.btnFilter.Text = "Filter";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboStatus.HelpText = "";
            this.cboStatus.IsChanged = false;
            this.cboStatus.LabelLength = 70;
            this.cboStatus.LabelText = "Status";
            this.cboStatus.Location = new System.Drawing.Point(5, 32);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(450, 21);
            this.cboStatus.TabIndex = 4;
            this.cboStatus.Text = "Status";
            // 
            // btnAddCandidate
            // 
            this.btnAddCandidate.HelpText = "";
            this.btnAddCandidate.Image = ((System.Drawing.Image)(resources.GetObject("btnAddCandidate.Image")));
            this.btnAddCandidate.Location = new System.Drawing.Point(715, 5);
            this.btnAddCandidate.Name = "btnAddCandidate";
            this.btnAddCandidate.Size = new System.Drawing.Size(120, 23);
            this.btnAddCandidate.TabIndex = 5;
            this.btnAddCandidate.Text = "Add candidate";
            this.btnAddCandidate.ToolTip = "Add candidate";
            this.btnAddCandidate.Click += new System.EventHandler(this.btnAddCandidate_Click);
            // 
            // FrmHr_Candidates_Position_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 551);
            this.Name = "FrmHr_Candidates_Position_Listing";
            this.Text = "FrmHr_Candidates_Position_Listing";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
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
            this.ResumeLayout(false);
        }
    }
}
