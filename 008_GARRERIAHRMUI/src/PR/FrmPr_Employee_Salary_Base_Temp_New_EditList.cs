/*
 * Shows one employee's salary-base temp records in an editable grid on top of FrmDataEditList. The
 * four-argument constructor stores the employee id, type and key, joins the shared MDI parent,
 * then runs LoadData, ConfigGrid and LoadLayout in that order. LoadData creates the
 * Pr_Employee_Salary_Base_Temp_New business object on its first call and, on later calls, copies
 * the three stored values into it and reloads it. BindGrid builds the grid from that object's
 * dataset and sets each field's column type.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using DevExpress.XtraGrid;
using System.Data.SqlClient;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Forms;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_Employee_Salary_Base_Temp_New_EditList : FrmDataEditList
    {
        /// <summary>
        /// Employee_Id, TypeData and Fr_Key are only pushed into mTemp_New by the reload branch of
        /// LoadData, so changing them has no effect until LoadData runs again.
        /// </summary>
        public string Employee_Id = string.Empty;
        public string TypeData = string.Empty;
        public object Fr_Key;

        /// <summary>
        /// Holds the same instance as DataObject, cast to its concrete type; it is assigned only in
        /// the first branch of LoadData, and the reload branch relies on that.
        /// </summary>
        public Pr_Employee_Salary_Base_Temp_New mTemp_New;
        private IContainer components = null;
        /// <summary>
        /// Builds only the form's components; no data is loaded and the three public fields keep
        /// their empty or null defaults.
        /// </summary>
        public FrmPr_Employee_Salary_Base_Temp_New_EditList()
        {
            InitializeComponent();
        }
        public FrmPr_Employee_Salary_Base_Temp_New_EditList(GARRERIAMain garreriaMain, string Employee_Id, string Type_data,
            object Fr_Key) : base(garreriaMain)
        {
            // These are stored before LoadData runs, but the first LoadData call only creates the
            // business object and does not copy them into it.
            this.Employee_Id = Employee_Id;
            this.TypeData = Type_data;
            this.Fr_Key = Fr_Key;
            // The form is attached to the MDI parent held by MainFormHolder before its components
            // are built.
            this.MdiParent = MainFormHolder.SharedForm;
            InitializeComponent();
            // ShowTextFooter is true when the IntConstants value is nonzero.
            ShowTextFooter = IntConstants.Get(139120) != 0;
            // LoadData must come first so DataObject exists before the grid is configured and the
            // layout is loaded.
            LoadData();
            ConfigGrid();
            LoadLayout();
        }
        public override void LoadData()
        {
            if (DataObject == null)
            {
                // The second constructor argument is true when the IntConstants value is nonzero.
                DataObject = new Pr_Employee_Salary_Base_Temp_New(GARRERIAMain, IntConstants.Get(138856) != 0);
                mTemp_New = (Pr_Employee_Salary_Base_Temp_New)DataObject;
            }
            else
            {
                // The filter values are copied before mTemp_New.LoadData so the reload uses the
                // form's current employee, type and key.
                mTemp_New.Fr_Key = this.Fr_Key;
                mTemp_New.TypeData = this.TypeData;
                mTemp_New.Employee_Id = this.Employee_Id;
                mTemp_New.LoadData();
            }
        }
        public override void BindGrid()
        {
            // The grid is created from the business object's dataset, its table and that table's
            // name before any column is typed.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.DataTable.TableName);
            // Each text column gets its field info plus two booleans, each true when its
            // IntConstants value is nonzero.
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Id"), IntConstants.Get(138860) != 0, IntConstants.Get(138864) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("InOut_Salary_Tax_Id"), IntConstants.Get(138868) != 0, IntConstants.Get(138872) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("NtId"), IntConstants.Get(138876) != 0, IntConstants.Get(138880) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("Effect_Date_From"));
            grid.SetDateColumn(DataObject.GetFieldInfo("Effect_Date_To"));
            grid.SetDateColumn(DataObject.GetFieldInfo("Date_Apply"));
            // Number columns take the IntConstants value directly as an integer, not as a flag.
            grid.SetNumberColumn(DataObject.GetFieldInfo("Salary_Base"), IntConstants.Get(138884));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Salary_Kpi"), IntConstants.Get(138888));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Salary_Perform"), IntConstants.Get(138892));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Attendance_Bonus_Rate"), IntConstants.Get(138896));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Salary_Position"), IntConstants.Get(138900));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Ot_Hour"), IntConstants.Get(138904));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Ot_Rate"), IntConstants.Get(138908));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Ot2x "), IntConstants.Get(138912));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Ot3x"), IntConstants.Get(138916));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Salary_Tax"), IntConstants.Get(138920));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allow_Diligence"), IntConstants.Get(138924));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allow_Income"), IntConstants.Get(138928));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Public_Vehicle"), IntConstants.Get(138932));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Public_Handphone"), IntConstants.Get(138936));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allow_Other1"), IntConstants.Get(138940));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allow_Other2"), IntConstants.Get(138944));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allow_Other3"), IntConstants.Get(138948));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allownace_station"), IntConstants.Get(138952));
            grid.SetTextColumn(DataObject.GetFieldInfo("User_Id"), IntConstants.Get(138956) != 0, IntConstants.Get(138960) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Desc"), IntConstants.Get(138964) != 0, IntConstants.Get(138968) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Create_User"), IntConstants.Get(138972) != 0, IntConstants.Get(138976) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Update_User"), IntConstants.Get(138980) != 0, IntConstants.Get(138984) != 0);
            // These field names are read from StringTable instead of being written as literals.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(23897)), IntConstants.Get(138988) != 0, IntConstants.Get(138992) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(23920)), IntConstants.Get(138996) != 0, IntConstants.Get(139000) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(396424)), IntConstants.Get(139004) != 0, IntConstants.Get(139008) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(196778)), IntConstants.Get(139012) != 0, IntConstants.Get(139016) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(196803)), IntConstants.Get(139020) != 0, IntConstants.Get(139024) != 0);
            // Check columns take only the field info, with no extra settings.
            grid.SetCheckColumn(DataObject.GetFieldInfo("Is_Active_Apply"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("Is_Approved"));
            grid.SetTextColumn(DataObject.GetFieldInfo("AccNo_Base"), IntConstants.Get(139028) != 0, IntConstants.Get(139032) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("AccNo_Kpi"), IntConstants.Get(139036) != 0, IntConstants.Get(139040) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("AccNo_Performance"), IntConstants.Get(139044) != 0, IntConstants.Get(139048) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("AccNo_Attendance"), IntConstants.Get(139052) != 0, IntConstants.Get(139056) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("AccNo_Position"), IntConstants.Get(139060) != 0, IntConstants.Get(139064) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("Create_Date"));
            grid.SetDateColumn(DataObject.GetFieldInfo("Update_Date"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Approved_User"), IntConstants.Get(139068) != 0, IntConstants.Get(139072) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Code"), IntConstants.Get(139076) != 0, IntConstants.Get(139080) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Name"), IntConstants.Get(139084) != 0, IntConstants.Get(139088) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Avatar"), IntConstants.Get(139092) != 0, IntConstants.Get(139096) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Avatar_Url"), IntConstants.Get(139100) != 0, IntConstants.Get(139104) != 0);
            // BindData runs after every column has been typed, so it sees the full set of column
            // settings made above.
            grid.BindData();
        }
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, while base.Dispose
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// AutoScaleMode is set by casting an IntConstants integer to the enum, the client size
        /// comes from two more constants, and the title comes from StringTable.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(139108);
            this.ClientSize = new Size(IntConstants.Get(139112), IntConstants.Get(139116));
            this.Text = StringTable.Get(405956);
        }
    }
}
