/*
 * Builds a detail editor for one temporary employee record held in the business object
 * Hr_Employee_Info_Temp_New, on top of a layout-based data edit base form. The parameterized
 * constructor stores the main context and employee id, builds the designer controls, then runs
 * layout loading, data loading, binding and control setup in that order before branching on
 * whether the record is new or existing. For a new record it adds a row and checks the displayed
 * Employee_Id against existing ids. It then sets toolbar visibility from iscontrol and, in compare
 * mode, loads a matching Hr_Employee row and highlights controls against it. Finally it wires id
 * validation on leave and puts focus on the id box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_Temp_New_EditDetail : FrmDataEditDetail_Layout
    {
        #region Declare
        private GARRERIAFunction SecurityFunction;
        /// <summary>
        /// The constructor dereferences this right after LoadData, BinControls and SetControls, so
        /// it must be assigned by then or a NullReferenceException follows; it supplies AddNew,
        /// LoadDataByID, CheckExistEmployeeId and the DataTable read for the id box.
        /// </summary>
        public Hr_Employee_Info_Temp_New Info_Temp_New;
        /// <summary>
        /// Assigned only in compare mode, to the first row of the Hr_Employee table, just before
        /// HighlightMismatchedControls runs; in every other case it stays null.
        /// </summary>
        private DataRow CompareRow;
        /// <summary>
        /// Starts as the constructor's employee_id and is copied into Info_Temp_New.Employee_Id;
        /// for a new record whose displayed id is not already taken, it is replaced with the
        /// untrimmed text of the id box.
        /// </summary>
        public string mEmployee_ID;
        /// <summary>
        /// Field initializers run before the constructor body, and nothing in the constructor
        /// changes this before use, so the id box is enabled in both branches and DateInput05's
        /// date box is enabled for new records.
        /// </summary>
        public bool is_edit = true;
        #endregion

        #region Controls
        private IContainer components;
        /// <summary>
        /// Designer-created editors and their layout items; of these, the constructor touches
        /// EmployeeIdInput, DateInput05 and TextInput36 directly.
        /// </summary>
        private GARRERIATextCom TextInput01;
        private GARRERIATextCom TextInput02;
        private GARRERIATextCom TextInput03;
        private GARRERIAComboCom ComboInput01;
        private GARRERIAComboCom ComboInput02;
        private GARRERIAComboCom ComboInput03;
        private GARRERIAComboCom ComboInput04;
        private GARRERIATextCom TextInput04;
        private GARRERIATextCom TextInput05;
        private GARRERIATextCom TextInput06;
        private GARRERIATextCom TextInput07;
        private GARRERIADateCom DateInput01;
        private GARRERIATextCom TextInput08;
        private GARRERIADateCom DateInput02;
        private GARRERIATextCom TextInput09;
        private GARRERIADateCom DateInput03;
        private GARRERIATextCom TextInput10;
        private GARRERIATextCom TextInput11;
        private GARRERIADateCom DateInput04;
        private GARRERIATextCom TextInput12;
        private GARRERIATextCom TextInput13;
        private GARRERIADateCom DateInput05;
        private GARRERIAComboCom ComboInput05;
        private GARRERIATextCom TextInput14;
        private GARRERIATextCom TextInput15;
        private GARRERIATextCom EmployeeIdInput;
        private LayoutControlItem LayoutItem01;
        private LayoutControlItem LayoutItem02;
        private LayoutControlItem LayoutItem03;
        private LayoutControlItem LayoutItem04;
        private LayoutControlItem LayoutItem05;
        private LayoutControlItem LayoutItem06;
        private LayoutControlItem LayoutItem07;
        private LayoutControlItem LayoutItem08;
        private LayoutControlItem LayoutItem09;
        private LayoutControlItem LayoutItem10;
        private LayoutControlItem LayoutItem11;
        private LayoutControlItem LayoutItem12;
        private LayoutControlItem LayoutItem13;
        private LayoutControlItem LayoutItem14;
        private LayoutControlItem LayoutItem15;
        private LayoutControlItem LayoutItem16;
        private LayoutControlItem LayoutItem17;
        private LayoutControlItem LayoutItem18;
        private LayoutControlItem LayoutItem19;
        private LayoutControlItem LayoutItem20;
        private LayoutControlItem LayoutItem21;
        private LayoutControlItem LayoutItem22;
        private LayoutControlItem LayoutItem23;
        private LayoutControlItem LayoutItem24;
        private LayoutControlItem LayoutItem25;
        private LayoutControlItem LayoutItem26;
        private GARRERIADateCom DateInput06;
        private GARRERIADateCom DateInput07;
        private GARRERIADateCom DateInput08;
        private GARRERIATextCom TextInput16;
        private GARRERIATextCom TextInput17;
        private GARRERIATextCom TextInput18;
        private GARRERIATextCom TextInput19;
        private GARRERIATextCom TextInput20;
        private LayoutControlItem LayoutItem27;
        private LayoutControlItem LayoutItem28;
        private LayoutControlItem LayoutItem29;
        private LayoutControlItem LayoutItem30;
        private LayoutControlItem LayoutItem31;
        private LayoutControlItem LayoutItem32;
        private LayoutControlItem LayoutItem33;
        private LayoutControlItem LayoutItem34;
        private GARRERIADateCom DateInput09;
        private LayoutControlItem LayoutItem35;
        private GARRERIATextCom TextInput21;
        private GARRERIATextCom TextInput22;
        private LayoutControlItem LayoutItem36;
        private LayoutControlItem LayoutItem37;
        private GARRERIATextCom TextInput23;
        private LayoutControlItem LayoutItem38;
        private GARRERIAComboCom ComboInput06;
        private LayoutControlItem LayoutItem39;
        private GARRERIADateCom DateInput10;
        private GARRERIADateCom DateInput11;
        private LayoutControlItem LayoutItem40;
        private LayoutControlItem LayoutItem41;
        private GARRERIATextCom TextInput24;
        private GARRERIADateCom DateInput12;
        private GARRERIATextCom TextInput25;
        private LayoutControlItem LayoutItem42;
        private LayoutControlItem LayoutItem43;
        private LayoutControlItem LayoutItem44;
        private GARRERIADateCom DateInput13;
        private LayoutControlItem LayoutItem45;
        private GARRERIANumericCom NumericInput01;
        private LayoutControlItem LayoutItem46;
        private GARRERIATextCom TextInput26;
        private GARRERIATextCom TextInput27;
        private GARRERIAComboCom ComboInput07;
        private GARRERIAComboCom ComboInput08;
        private GARRERIAComboCom ComboInput09;
        private GARRERIAComboCom ComboInput10;
        private GARRERIATextCom TextInput28;
        private GARRERIATextCom TextInput29;
        private GARRERIATextCom TextInput30;
        private GARRERIAComboCom ComboInput11;
        private GARRERIAComboCom ComboInput12;
        private GARRERIAComboCom ComboInput13;
        private GARRERIAComboCom ComboInput14;
        private GARRERIATextCom TextInput31;
        private GARRERIATextCom TextInput32;
        private LayoutControlItem LayoutItem47;
        private LayoutControlItem LayoutItem48;
        private LayoutControlItem LayoutItem49;
        private LayoutControlItem LayoutItem50;
        private LayoutControlItem LayoutItem51;
        private LayoutControlItem LayoutItem52;
        private LayoutControlItem LayoutItem53;
        private LayoutControlItem LayoutItem54;
        private LayoutControlItem LayoutItem55;
        private LayoutControlItem LayoutItem56;
        private LayoutControlItem LayoutItem57;
        private LayoutControlItem LayoutItem58;
        private LayoutControlItem LayoutItem59;
        private LayoutControlItem LayoutItem60;
        private LayoutControlItem LayoutItem61;
        private GARRERIADateCom DateInput14;
        private LayoutControlItem LayoutItem62;
        private GARRERIADateCom DateInput15;
        private GARRERIADateCom DateInput16;
        private LayoutControlItem LayoutItem63;
        private LayoutControlItem LayoutItem64;
        private GARRERIADateCom DateInput17;
        private LayoutControlItem LayoutItem65;
        private GARRERIATextCom TextInput33;
        private GARRERIATextCom TextInput34;
        private LayoutControlItem LayoutItem66;
        private LayoutControlItem LayoutItem67;
        private GARRERIATextCom TextInput35;
        private LayoutControlItem LayoutItem68;
        private GARRERIAComboCom ComboInput15;
        private GARRERIAComboCom ComboInput16;
        private LayoutControlItem LayoutItem69;
        private LayoutControlItem LayoutItem70;
        private GARRERIATextCom TextInput36;
        private LayoutControlItem LayoutItem71;
        private GARRERIANameIDCom NameIdInput01;
        private LayoutControlItem LayoutItem72;
        private FTSMRUEditCom MruInput01;
        private LayoutControlItem LayoutItem73;
        private FTSMRUEditCom MruInput02;
        private LayoutControlItem LayoutItem74;
        private GARRERIATextCom TextInput37;
        private LayoutControlItem LayoutItem75;
        private FTSMRUEditCom MruInput03;
        private LayoutControlItem LayoutItem76;
        private GARRERIATextCom TextInput38;
        private LayoutControlItem LayoutItem77;
        private FTSMRUEditCom MruInput04;
        private LayoutControlItem LayoutItem78;
        private GARRERIATextCom TextInput39;
        private LayoutControlItem LayoutItem79;
        private GARRERIAComboCom ComboInput17;
        private LayoutControlItem LayoutItem80;
        private GARRERIAComboCom ComboInput18;
        private LayoutControlItem LayoutItem81;
        private GARRERIATextCom TextInput40;
        private GARRERIATextCom TextInput41;
        private GARRERIATextCom TextInput42;
        private GARRERIATextCom TextInput43;
        private GARRERIATextCom TextInput44;
        private GARRERIATextCom TextInput45;
        private LayoutControlItem LayoutItem82;
        private LayoutControlItem LayoutItem83;
        private LayoutControlItem LayoutItem84;
        private LayoutControlItem LayoutItem85;
        private LayoutControlItem LayoutItem86;
        private LayoutControlItem LayoutItem87;
        private GARRERIATextCom TextInput46;
        private GARRERIATextCom TextInput47;
        private GARRERIATextCom TextInput48;
        private LayoutControlItem LayoutItem88;
        private LayoutControlItem LayoutItem89;
        private LayoutControlItem LayoutItem90;
        private GARRERIAComboCom ComboInput19;
        private GARRERIAComboCom ComboInput20;
        private LayoutControlItem LayoutItem91;
        private LayoutControlItem LayoutItem92;
        private GARRERIAMemoCom MemoInput01;
        private LayoutControlItem LayoutItem93;
        #endregion

        #region Construction

        /// <summary>
        /// This constructor only initializes components. GARRERIAMain and Info_Temp_New stay unset
        /// and no data is loaded.
        /// </summary>
        public FrmHr_Employee_Info_Temp_New_EditDetail()
        {
            // Set before InitializeComponent so the id is an empty string rather than null when
            // this constructor is used.
            mEmployee_ID = string.Empty;
            InitializeComponent();
        }

        /// <summary>
        /// isnew chooses between adding a row and loading the record identified by idfield, which
        /// is ignored for new records; iscontrol hides the toolbar entirely when true; iscompare
        /// turns on highlighting against the Hr_Employee row.
        /// </summary>
        public FrmHr_Employee_Info_Temp_New_EditDetail(GARRERIAMain ftsmain, string employee_id, bool iscontrol, bool isnew, Guid idfield, bool iscompare = false)
        {
            mEmployee_ID = string.Empty;
            mEmployee_ID = employee_id;
            // Stored before any loading because later steps call GARRERIAMain.MsgManager for the
            // duplicate-id message and GARRERIAMain.TableManager in compare mode.
            GARRERIAMain = ftsmain;

            InitializeComponent();


            // The order matters: data must be loaded before binding and control setup, and
            // Info_Temp_New is used immediately after these four calls.
            this.LoadLayout();
            LoadData();
            BinControls();
            SetControls();
            // Assigned before either AddNew or LoadDataByID runs, using the id passed to the
            // constructor.
            Info_Temp_New.Employee_Id = mEmployee_ID;

            if (isnew)
            {
                DataRow NewRow = Info_Temp_New.AddNew();

                DateInput05.DateTime.Enabled = is_edit;
                EmployeeIdInput.Enabled = is_edit;
                // Reads Employee_Id from the table's first row; if the table has no rows this
                // throws an IndexOutOfRangeException, and a DBNull value becomes an empty string.
                EmployeeIdInput.Textbox.EditValue = Info_Temp_New.DataTable.Rows[0]["Employee_Id"].ToString();

                // The check uses the trimmed id. On a duplicate the localized A0419 error is shown
                // and focus is aimed at the id box, but the form still opens and mEmployee_ID
                // keeps the constructor value; for example, with employee_id "E01" and a free id "
                // E02", mEmployee_ID becomes " E02" untrimmed.
                if (Info_Temp_New.CheckExistEmployeeId(EmployeeIdInput.Textbox.EditValue.ToString().Trim()))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("A0419"));
                    FocusControl = EmployeeIdInput;
                }
                else
                {
                    mEmployee_ID = EmployeeIdInput.Textbox.EditValue.ToString();
                }
            }
            else
            {
                // Existing records are loaded by idfield and skip the duplicate-id check; only the
                // id box's enabled state is set here.
                Info_Temp_New.LoadDataByID(idfield);
                EmployeeIdInput.Enabled = is_edit;
            }

            // When iscontrol is false the toolbar is shown but every button listed below is set to
            // Never, so none of these actions appear; when true the toolbar is hidden entirely.
            if (!iscontrol)

            {
                toolbar.Visible = true;
                toolbar.NewVisible = BarItemVisibility.Never;
                toolbar.NextVisible = BarItemVisibility.Never;
                toolbar.PreviousVisible = BarItemVisibility.Never;
                toolbar.GoItemVisible = BarItemVisibility.Never;
                toolbar.CopyVisible = BarItemVisibility.Never;
                toolbar.RefreshVisible = BarItemVisibility.Never;
                toolbar.HelpVisible = BarItemVisibility.Never;
                toolbar.UndoVisible = BarItemVisibility.Never;
                toolbar.SaveVisible = BarItemVisibility.Never;
                toolbar.DeleteVisible = BarItemVisibility.Never;
                toolbar.SaveNewVisible = BarItemVisibility.Never;
                toolbar.SaveCloseVisible = BarItemVisibility.Never;
            }
            else
            {
                toolbar.Visible = false;

            }

            if (iscompare)
            {
                // Tags are assigned before any comparison so HighlightMismatchedControls has them
                // when it walks the controls starting from this form.
                AssignControlTags();
                // The Hr_Employee table is loaded only if the DataSet lacks it, filtered on emp_id
                // taken from the first row's Employee_Id with single quotes doubled so an id like
                // O'Neil stays one literal; the filter is completed by a string table entry.
                if (!DataObject.DataSet.Tables.Contains("Hr_Employee"))
                    GARRERIAMain.TableManager.LoadTableByFilter(DataObject.DataSet, "Hr_Employee", "emp_id=" + DataObject.DataTable.Rows[0]["Employee_Id"].ToString().Replace("'", "''") + global::Resources.StringTable.Get(6511));
                // Indexes row 0 directly, so this throws an IndexOutOfRangeException if the filter
                // matched no employee.
                CompareRow = DataObject.DataSet.Tables["Hr_Employee"].Rows[0];
                HighlightMismatchedControls(this);
                // Runs after highlighting, so the comparison sees the data as loaded before
                // AcceptChanges is called on DataObject.
                DataObject.AcceptChanges();
            }
            // Subscribed last, after the initial duplicate check, so loading and populating the id
            // box do not raise it; the parameterless constructor never wires this handler.
            this.EmployeeIdInput.Leave += ValidateEmployeeId;
            // Keeps the control's current font size and only switches the textbox to bold Arial; a
            // new Font object is created on every construction.
            this.TextInput36.Textbox.Font = new Font("Arial", this.TextInput36.Font.Size, FontStyle.Bold);
            // Set unconditionally at the end, so focus targets the id box in every path, including
            // the duplicate-id branch that already assigned it.
            FocusControl = EmployeeIdInput;
        }

        #endregion
    }
}
