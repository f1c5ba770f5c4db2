/*
 * Shows employee salary log rows in a read-only grid beside a department tree, filtered by a date
 * range and a data-type value. The parameterized constructor stores those filter values and then
 * calls LoadData, BindGrid and BindTreeList in that order, because the grid, the tree and the type
 * combo all read from the business object that LoadData creates. Choosing an entry in the period
 * combo copies its range into the two date pickers and into Day_Start and Day_End. The view
 * button's Click, wired in InitializeComponent to dtpFrom_EditValueChanged, pushes the dates and
 * the selected type into the business object and reloads it. Focusing a tree node stores that
 * node's Name value in Id_Select.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using GARRERIA.HRMBusiness.PR;

using Resources;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Danh sách mã lương.
    /// </summary>
    public partial class FrmPr_Employee_Salary_Log_List : FrmDataList
    {
        #region Khai báo biến toàn cục

        /// <summary>
        /// Typed reference to the same object held in DataObject. It is assigned only in the first
        /// branch of LoadData, so it stays null until LoadData has run once, and every method that
        /// reads it depends on that order.
        /// </summary>
        public Pr_Employee_Salary_Log mPr_Employee_Salary_Log = null;
        /// <summary>
        /// Start of the filter range. It defaults to today, is replaced by the constructor
        /// argument, and is then updated by the period combo and by the date pickers before each
        /// reload.
        /// </summary>
        public DateTime Day_Start = DateTime.Today;
        /// <summary>
        /// End of the filter range. It follows the same life cycle as Day_Start, and the two are
        /// always written together in this class.
        /// </summary>
        public DateTime Day_End = DateTime.Today;
        /// <summary>
        /// Type filter passed to the constructor. It is copied into the business object by
        /// LoadData's reload branch and is used to preselect cboTypeData; the view handler reads
        /// the combo's value directly instead of this field.
        /// </summary>
        public string mType_Data = String.Empty;

        /// <summary>
        /// Name value of the row behind the focused tree node. FocusedNodeChanged clears it and
        /// then refills it.
        /// </summary>
        private string Id_Select = String.Empty;
        #endregion

        #region Phương thức khởi tạo

        /// <summary>
        /// Builds only the controls. No business object is created here and mPr_Employee_Salary_Log
        /// stays null, so the grid, tree and combo set-up methods cannot run on an instance made
        /// this way.
        /// </summary>
        public FrmPr_Employee_Salary_Log_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The title passed to the base class comes from the string table. The remaining arguments
        /// become the initial filter, and they must be stored before LoadData is called below.
        /// </summary>
        public FrmPr_Employee_Salary_Log_List(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string Type_data)
            : base(ftsmain, StringTable.Get(153055))
        {
            InitializeComponent();

            // The tree's key column and the grid's relation column are both "Name". The parent
            // column "HP_Dept_Id" links each tree row to its parent when BindTreeList builds the
            // hierarchy.
            RelTreeListIdField = "Name";
            RelGridIdField = "Name";
            ParentRelGridIdField = "HP_Dept_Id";

            // The flag read from IntConstants is nonzero-means-true, the same convention used for
            // every boolean set from IntConstants in this form.
            ShowTreeList = IntConstants.Get(154096) != 0;
            Name = "FrmPr_Employee_Salary_Log_List";

            // The filter must be set before LoadData runs. On the reload path LoadData copies
            // these three fields into the business object; on the first call it only creates the
            // object.
            Day_Start = day_start;
            Day_End = day_end;
            mType_Data = Type_data;

            // Order matters here. LoadData creates mPr_Employee_Salary_Log, and BindGrid,
            // BindTreeList and LoadCbbTypeData all dereference it or its DataSet.
            this.LoadData();
            this.BindGrid();
            this.BindTreeList();

            // Guards against an empty department table. Without the count check, Nodes[0] would
            // throw when no nodes were built.
            if (treeList.Nodes.Count > 0)
            {
                // Focusing the first node raises the focus-change path, so Id_Select is filled
                // from that node's row.
                treeList.SetFocusedNode(treeList.Nodes[0]);
            }

            // The combos are filled after the grid and tree are bound, because the type combo
            // reads its items from the DataSet that LoadData produced.
            this.LoadCbbReport();
            this.LoadCbbTypeData();
            this.ConfigGrid();

            // The parameterless base LoadLayout is called here, and ConfigTreeList runs after it.
            base.LoadLayout();
            this.ConfigTreeList();
        }

        /// <summary>
        /// Turns the list into a view-only screen. The Edit, New and Delete toolbar items are
        /// hidden, the whole grid view is marked not editable, and editing is also switched off on
        /// each column.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            toolbar.EditVisible = BarItemVisibility.Never;
            toolbar.NewVisible = BarItemVisibility.Never;
            toolbar.DeleteVisible = BarItemVisibility.Never;

            grid.ViewGrid.OptionsBehavior.Editable = false;
            // Each column is looked up again by its FieldName. The per-column AllowEdit flag is
            // cleared in addition to the view-level Editable flag.
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                grid.ViewGrid.Columns[col.FieldName].OptionsColumn.AllowEdit = false;
            }
        }

        #endregion

        #region Định nghĩa các phương thức

        #region Load du lieu
        /// <summary>
        /// Two paths. The first call creates the business object and caches its typed reference,
        /// without copying filter fields and without calling its LoadData. Every later call copies
        /// mType_Data, Day_Start and Day_End into that object and then reloads it.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                // The false argument is passed straight through to the business object's
                // constructor; what it controls is not visible in this form.
                DataObject = new Pr_Employee_Salary_Log(GARRERIAMain, false);
                // DataObject and mPr_Employee_Salary_Log now refer to the same instance, so
                // changes made through either one are seen by the other.
                mPr_Employee_Salary_Log = (Pr_Employee_Salary_Log)this.DataObject;
            }
            else
            {
                // All three filter values are assigned before the reload call, so the business
                // object's LoadData sees the current range and type.
                mPr_Employee_Salary_Log.mType_Data = mType_Data;
                mPr_Employee_Salary_Log.Day_Start = Day_Start;
                mPr_Employee_Salary_Log.Day_End = Day_End;

                mPr_Employee_Salary_Log.LoadData();
            }
        }
        #endregion

        #region Hiển thị dữ liệu
        /// <summary>
        /// Hiển thị dữ liệu lên lưới
        /// </summary>
        public override void BindGrid()
        {
            // The grid is created from the business object's DataSet, main table and table name.
            // The Set*Column calls that follow then configure the columns by field info, and
            // BindData comes last, after every column has been described.
            grid.CreateGrid(mPr_Employee_Salary_Log.DataSet, mPr_Employee_Salary_Log.DataTable, mPr_Employee_Salary_Log.TableName);

            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("ID"), true, false);//Mã lương
            grid.SetDateColumn(mPr_Employee_Salary_Log.GetFieldInfo("Date_Salary_Log"), "", "");//Ngày lương
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("Name_Salary_Log"), true, false);//Mô tả
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("Name_Calculate"), true, false);//Tên hạng mục
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("Note"), true, false);//Diễn giải
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("Status"), true, false);//Trạng thái
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("Department_Name"), true, false);//Phòng ban
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("Employee_Name"), true, false);//Nhân viên
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("Employee_Code"), true, false);//Mã nhân viên
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("Name"), true, false);
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("HP_Dept_Id"), true, false);//Id Phòng ban 
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("Pos_Id"), true, false);//Chức danh
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("Pos_Name"), true, false);//Chức danh
            grid.SetDateColumn(mPr_Employee_Salary_Log.GetFieldInfo("Pos_Effective_At"), "", "");//Hiệu lực
            grid.SetDateColumn(mPr_Employee_Salary_Log.GetFieldInfo("Pos_Expired_At"), "", "");//Hết hiệu lực
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("Pos_Note"), true, false);//Ghi chu

            // From here on, each field is configured as a number, check or date column to match
            // its data, and the remaining text columns take their two flags from IntConstants,
            // read as nonzero-means-true.
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Pos_Base_Salary"));//Lương cơ bản
            grid.SetCheckColumn(mPr_Employee_Salary_Log.GetFieldInfo("Pos_Is_Commission_PIT"));//Tính thuế TNCN
            // These field names come from the string table rather than literals. Each is resolved
            // through GetFieldInfo in the same way as the literal names above.
            grid.SetDateColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(4662)), "", "");
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(4689)), IntConstants.Get(152916) != 0, IntConstants.Get(152920) != 0);
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(365298)));
            grid.SetCheckColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(381563)));
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(4591)), IntConstants.Get(152928) != 0, IntConstants.Get(152932) != 0);
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(4606)), IntConstants.Get(152936) != 0, IntConstants.Get(152940) != 0);
            grid.SetDateColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(4639)), "", "");
            grid.SetCheckColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(11042)));

            // A run of numeric fields whose names are looked up in the string table. Each one is
            // configured as a number column.
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(416781)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(416808)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(416831)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(367811)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(416872)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(416917)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(416948)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(416983)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(417018)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(417053)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(417088)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(417123)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(417158)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(417193)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(417228)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(417284)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(417321)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(417263)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(376822)));

            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383473)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383482)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383491)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383500)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383509)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383518)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383527)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383536)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383545)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383554)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383563)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383572)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383581)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383590)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383599)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383608)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383617)));

            // A further block of numeric fields named through the string table. These are also
            // configured as number columns.
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203535)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203550)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203565)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203580)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203595)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203610)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203625)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203640)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203655)));

            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383068)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383083)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383098)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383113)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383128)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383143)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383158)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383173)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383188)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383203)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383218)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383233)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383248)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383263)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383278)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383293)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383308)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383323)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383338)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383353)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383368)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383383)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383398)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383413)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383428)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383443)));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(383458)));

            // Text columns whose two boolean options are read from IntConstants, nonzero meaning
            // true, rather than hard-coded as true and false.
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203670)), IntConstants.Get(153232) != 0, IntConstants.Get(153236) != 0);
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203691)), IntConstants.Get(153240) != 0, IntConstants.Get(153244) != 0);
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203712)), IntConstants.Get(153248) != 0, IntConstants.Get(153252) != 0);
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203733)), IntConstants.Get(153256) != 0, IntConstants.Get(153260) != 0);
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203754)), IntConstants.Get(153264) != 0, IntConstants.Get(153268) != 0);
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203775)), IntConstants.Get(153272) != 0, IntConstants.Get(153276) != 0);
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203796)), IntConstants.Get(153280) != 0, IntConstants.Get(153284) != 0);
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203817)), IntConstants.Get(153288) != 0, IntConstants.Get(153292) != 0);
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203838)), IntConstants.Get(153296) != 0, IntConstants.Get(153300) != 0);

            // Five date columns named through the string table, each with empty strings for both
            // format arguments, as in the other date columns.
            grid.SetDateColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(294017)), "", "");
            grid.SetDateColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(294038)), "", "");
            grid.SetDateColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(294059)), "", "");
            grid.SetDateColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(294080)), "", "");
            grid.SetDateColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(294101)), "", "");

            // Five check columns named through the string table.
            grid.SetCheckColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203859)));
            grid.SetCheckColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203880)));
            grid.SetCheckColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203901)));
            grid.SetCheckColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203922)));
            grid.SetCheckColumn(mPr_Employee_Salary_Log.GetFieldInfo(StringTable.Get(203943)));

            // Sixty generic numeric fields, Number_1 through Number_60, are configured one by one
            // as number columns.
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_1"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_2"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_3"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_4"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_5"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_6"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_7"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_8"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_9"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_10"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_11"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_12"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_13"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_14"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_15"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_16"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_17"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_18"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_19"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_20"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_21"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_22"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_23"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_24"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_25"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_26"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_27"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_28"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_29"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_30"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_31"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_32"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_33"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_34"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_35"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_36"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_37"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_38"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_39"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_40"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_41"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_42"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_43"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_44"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_45"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_46"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_47"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_48"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_49"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_50"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_51"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_52"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_53"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_54"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_55"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_56"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_57"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_58"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_59"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_60"));

            // Forty more generic numeric fields, Number_L1 through Number_L40, are configured as
            // number columns.
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L1"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L2"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L3"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L4"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L5"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L6"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L7"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L8"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L9"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L10"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L11"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L12"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L13"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L14"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L15"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L16"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L17"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L18"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L19"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L20"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L21"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L22"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L23"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L24"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L25"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L26"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L27"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L28"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L29"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L30"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L31"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L32"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L33"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L34"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L35"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L36"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L37"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L38"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L39"));
            grid.SetNumberColumn(mPr_Employee_Salary_Log.GetFieldInfo("Number_L40"));

            // Three flag fields are shown as check boxes.
            grid.SetCheckColumn(mPr_Employee_Salary_Log.GetFieldInfo("Is_Child"));
            grid.SetCheckColumn(mPr_Employee_Salary_Log.GetFieldInfo("Is_Tree"));
            grid.SetCheckColumn(mPr_Employee_Salary_Log.GetFieldInfo("Is_Leaf"));

            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("Name_Detail"), true, false);//Mô tả chi tiết
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("Name_Odt_Money_Detail"), true, false);//Tên nhóm tiền sinh ra chi tiết phụ các khoản thu nhập
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("Name_Odt_Day_Detail"), true, false);//Tên nhóm tính ngày công
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("Name_Odt_Sys_Detail"), true, false);//Tên nhóm hệ thống tính lương
            grid.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("Name_Shift_Work_Log"), true, false);//Tên ca làm việc

            // Binds the data after all column definitions above, so the grid is filled with the
            // configured columns in place.
            grid.BindData();
        }
        #endregion

        #region Dữ liệu cho ComboBox

        /// <summary>
        /// Fills the period combo from ReportPeriod.LoadReportPeriod and selects a fixed default
        /// entry.
        /// </summary>
        private void LoadCbbReport()
        {
            ArrayList reportPeriods = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);

            cboFromTo.Set(reportPeriods);
            // Index 24 is the 25th entry, so the loaded period list is expected to hold at least
            // 25 items. Changing the selection here sets the default range shown to the user.
            cboFromTo.ComboBox.SelectedIndex = 24;

            int i = 0;

            while (i < cboFromTo.ComboBox.Properties.Items.Count)
            {
                ReportPeriod period = (ReportPeriod)cboFromTo.ComboBox.Properties.Items[i];


                i = i + 1;
            }
        }

        /// <summary>
        /// The items come from the "PR_COMBO_Type_Data" table in the business object's DataSet,
        /// using Type_Data_ID as the value and Type_Data_Name as the text, so this must run after
        /// LoadData.
        /// </summary>
        private void LoadCbbTypeData()
        {
            cboTypeData.Set(GARRERIAMain, "PR_COMBO_Type_Data", mPr_Employee_Salary_Log.DataSet, "Type_Data_ID", "Type_Data_Name", ComboComType.NameOnly, true);
            // Preselects the type passed to the constructor. The view handler later reads this
            // combo's EditValue rather than mType_Data.
            cboTypeData.ComboBox.EditValue = mType_Data;
        }

        #endregion

        #region Đổ dữ liệu cho Tree
        /// <summary>
        /// Keeps Id_Select in step with the focused department node. Any exception is passed to the
        /// exception manager instead of escaping the focus event.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Cleared first, so that if the base call or the row lookup throws, Id_Select is
                // empty rather than left holding the previous node's value.
                Id_Select = String.Empty;

                base.FocusedNodeChanged(node);

                // The node's bound record is read as a DataRowView, and its "Name" value, the tree
                // key column, is stored as a string.
                Id_Select = ((DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                // The indicator width is sized from the grid's current row count, which the base
                // focus handling may have changed.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
        #region Khởi tạo
        /// <summary>
        /// Applies the chosen period: it copies DayStart and DayEnd into both date pickers and into
        /// Day_Start and Day_End. It does not reload data; the view handler does that.
        /// </summary>
        private void cboFromTo_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Assumes that every combo item is a ReportPeriod, as put there by LoadCbbReport.
                // Only GARRERIAException is caught below, so other exceptions raised here leave
                // the handler.
                ReportPeriod period = (ReportPeriod)(cboFromTo.ComboBox.SelectedItem);

                this.dtpFrom.DateTime.EditValue = period.DayStart;
                this.dtpTo.DateTime.EditValue = period.DayEnd;

                Day_Start = period.DayStart;
                Day_End = period.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Wired to btnView's Click in InitializeComponent. It refreshes the business object with
        /// the current dates and type, then reloads it.
        /// </summary>
        private void dtpFrom_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Both pickers must hold a value that is neither null nor DBNull. If either one is
                // empty, Day_Start and Day_End keep their earlier values, for example those set by
                // the period combo, and both fields are left unchanged rather than just one.
                if (dtpFrom.DateTime.EditValue != null)
                {
                    if (dtpFrom.DateTime.EditValue != DBNull.Value)
                    {
                        if (dtpTo.DateTime.EditValue != null)
                        {
                            if (dtpTo.DateTime.EditValue != DBNull.Value)
                            {
                                Day_Start = Convert.ToDateTime(dtpFrom.DateTime.EditValue);
                                Day_End = Convert.ToDateTime(dtpTo.DateTime.EditValue);
                            }
                        }
                    }
                }
                // The type comes directly from the combo. If its EditValue is null, ToString
                // throws, and the catch below shows the exception text.
                mPr_Employee_Salary_Log.mType_Data = this.cboTypeData.ComboBox.EditValue.ToString();
                mPr_Employee_Salary_Log.Day_Start = Day_Start;
                mPr_Employee_Salary_Log.Day_End = Day_End;
                // The filter values are assigned first and the reload comes last, the same order
                // as in LoadData's reload branch.
                mPr_Employee_Salary_Log.LoadData();
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one shows the full exception text in an error
                // message box instead of passing it to the exception manager.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
            
        }

        #endregion

        #region Override

        /// <summary>
        /// Builds the department tree from the "HP_Dept" table, using "Name" as the key and
        /// "HP_Dept_Id" as the parent link, the fields set in the constructor.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(mPr_Employee_Salary_Log.DataSet.Tables["HP_Dept"], RelTreeListIdField, ParentRelGridIdField);
            // The key and department-name columns are created with true and the parent-link column
            // with false, which sets the parent link apart from the two visible-text columns.
            treeList.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo(RelTreeListIdField), true);
            treeList.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo(ParentRelGridIdField), false);
            treeList.SetTextColumn(mPr_Employee_Salary_Log.GetFieldInfo("Dept_Name"), true);
            treeList.BindData();
        }

        #endregion

        #endregion
    }
}
