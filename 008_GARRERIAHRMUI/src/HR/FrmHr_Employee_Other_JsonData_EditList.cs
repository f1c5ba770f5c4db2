/*
 * Shows an employee's supplementary HR record in an editable grid, with the rows filled from
 * stored JSON data. The constructor keeps the JSON master key and the employee ID, sets up the
 * form, and then runs ConfigGrid, LoadLayout and LoadData in that order. On its first pass,
 * LoadData only creates the business objects. On a later pass, LoadData reads the JSON rows for
 * the key and step and copies them into DataObject. BindGrid builds the grid over DataObject, adds
 * a column for each listed field using visibility and read-only flags from GARRERIAConst, and
 * binds the data last.
 */
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMUI.Systems;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Inherits list-editing behaviour from FrmDataEditList and overrides data loading, grid
    /// binding and dictionary form lookup.
    /// </summary>
    public class FrmHr_Employee_Other_JsonData_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// frKeyJson selects which JSON rows are loaded, and employeeID is set on the business
        /// object. Both are stored before InitializeComponent and the loading calls, because
        /// LoadData reads the stored fields.
        /// </summary>
        public FrmHr_Employee_Other_JsonData_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string frKeyJson, string employeeID, int step_id = 0) : base(ftsmain)
        {
            sFr_Key_Json = "";
            sEmployee_ID = "";

            sFr_Key_Json = frKeyJson;
            sEmployee_ID = employeeID;
            // The step used for loading always comes from GARRERIAConst.Interview_Step_TimViec.
            iStep_ID = GARRERIAConst.Interview_Step_TimViec;
            InitializeComponent();

            // The footer text is shown only when HIDE_FOOTER is 0; any other value hides it.
            ShowTextFooter = (GARRERIAConst.HIDE_FOOTER == 0);

            // These calls run after InitializeComponent, so the form's components already exist
            // when the grid, its saved layout and its data are set up.
            ConfigGrid();
            LoadLayout();
            LoadData();
        }
        /// <summary>
        /// A second Hr_Employee_Other built over DataObject's DataSet. LoadData sets the JSON flag,
        /// key, employee and step on it before the JSON rows are read.
        /// </summary>
        GARRERIA.HRMBusiness.HR.Hr_Employee_Other oData;
        string sFr_Key_Json;
        string sEmployee_ID;
        /// <summary>
        /// The step passed with the key to Json_Data.LoadDataByMasterFrKey, which narrows the JSON
        /// rows it fetches.
        /// </summary>
        int iStep_ID;
        private System.ComponentModel.IContainer components = null;
        public override void LoadData()
        {

            // On the first call nothing is read. The two business objects are created and the
            // method returns, so JSON rows load only on a call made after DataObject exists.
            if (DataObject == null)
            {
                DataObject = new GARRERIA.HRMBusiness.HR.Hr_Employee_Other(GARRERIAMain, GARRERIAConst.LoadDataNow);
                oData = new GARRERIA.HRMBusiness.HR.Hr_Employee_Other(DataObject.DataSet);
                return;
            }

            // Whether to load from JSON comes from a global setting. The key, employee and step
            // come from the constructor's stored values.
            oData.IsLoadFromJsonData = GARRERIAConst.Hr_Employee_IsLoadFromJsonData;
            oData.Fr_Key_JsonData = sFr_Key_Json;
            oData.EMPLOYEE_ID = sEmployee_ID;
            oData.Step_ID = iStep_ID;

            // Reads the JSON rows stored under the master key for this step, then copies them into
            // DataObject, the object the grid is built on. Json_Data receives the key and step
            // directly here, not through oData.
            GARRERIA.HRMBusiness.Common.Json_Data oJson_Data = new HRMBusiness.Common.Json_Data(GARRERIAMain, GARRERIAConst.Common_Json_DataNow);
            oJson_Data.LoadDataByMasterFrKey(sFr_Key_Json, iStep_ID);
            oJson_Data.LoadJsonDataToObjectBase(DataObject);
        }

        public override void BindGrid()
        {
            // The grid is created over DataObject's DataSet and table before any column is
            // configured. Each column call looks up its field through GetFieldInfo by column name.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // STT - Initial order of columns
            grid.SetTextColumn(DataObject.GetFieldInfo("ORDER"), GARRERIAConst.Hr_Employee_Other_ORDER_VISIBLE, GARRERIAConst.Hr_Employee_Other_ORDER_READOnly);
            // Họ lót - The first name
            grid.SetTextColumn(DataObject.GetFieldInfo("FIRST_NAME"), GARRERIAConst.Hr_Employee_Other_FIRST_NAME_VISIBLE, GARRERIAConst.Hr_Employee_Other_FIRST_NAME_READOnly);
            // Tên nhân viên - The last name
            grid.SetTextColumn(DataObject.GetFieldInfo("LAST_NAME"), GARRERIAConst.Hr_Employee_Other_LAST_NAME_VISIBLE, GARRERIAConst.Hr_Employee_Other_LAST_NAME_READOnly);
            // Tên bắt đàu sử dụng - Start name using
            grid.SetTextColumn(DataObject.GetFieldInfo("USING_NAME"), GARRERIAConst.Hr_Employee_Other_USING_NAME_VISIBLE, GARRERIAConst.Hr_Employee_Other_USING_NAME_READOnly);
            // Chức vụ - Position
            grid.SetTextColumn(DataObject.GetFieldInfo("POSITION_ID"), GARRERIAConst.Hr_Employee_Other_POSITION_ID_VISIBLE, GARRERIAConst.Hr_Employee_Other_POSITION_ID_READOnly);
            // Phòng ban - Department
            grid.SetTextColumn(DataObject.GetFieldInfo("DEPARTMENT_ID"), GARRERIAConst.Hr_Employee_Other_DEPARTMENT_ID_VISIBLE, GARRERIAConst.Hr_Employee_Other_DEPARTMENT_ID_READOnly);
            // Nơi làm việc - Working place
            grid.SetTextColumn(DataObject.GetFieldInfo("WORKING_PLACE"), GARRERIAConst.Hr_Employee_Other_WORKING_PLACE_VISIBLE, GARRERIAConst.Hr_Employee_Other_WORKING_PLACE_READOnly);
            // Chi nhánh - Branch
            grid.SetTextColumn(DataObject.GetFieldInfo("BRANCH_ID"), GARRERIAConst.Hr_Employee_Other_BRANCH_ID_VISIBLE, GARRERIAConst.Hr_Employee_Other_BRANCH_ID_READOnly);
            // Nganh nghe - Type
            grid.SetTextColumn(DataObject.GetFieldInfo("TYPE_ID"), GARRERIAConst.Hr_Employee_Other_TYPE_ID_VISIBLE, GARRERIAConst.Hr_Employee_Other_TYPE_ID_READOnly);
            // Cách làm việc - Work Style
            grid.SetTextColumn(DataObject.GetFieldInfo("WORKING_STYLE"), GARRERIAConst.Hr_Employee_Other_WORKING_STYLE_VISIBLE, GARRERIAConst.Hr_Employee_Other_WORKING_STYLE_READOnly);
            //Bonus
            grid.SetTextColumn(DataObject.GetFieldInfo("BONUS"), GARRERIAConst.Hr_Employee_Other_BONUS_VISIBLE, GARRERIAConst.Hr_Employee_Other_BONUS_READOnly);

            // Boolean flags get check-box columns, which take no visibility or read-only constant,
            // unlike the text columns above.
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_EMPLOYEE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_PART_TIME"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_WORK"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_SHIFT"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_ANGEL"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_TEMPORARY"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_BLOCK_EDIT_SALARY"));


            // Ghi chú - Note
            grid.SetTextColumn(DataObject.GetFieldInfo("NOTE"), GARRERIAConst.Hr_Employee_Other_NOTE_VISIBLE, GARRERIAConst.Hr_Employee_Other_NOTE_READOnly);

            // Number columns take a visibility constant only, with no read-only flag.
            grid.SetNumberColumn(DataObject.GetFieldInfo("INTERVIEW_ID"), GARRERIAConst.Hr_Employee_Other_INTERVIEW_ID_VISIBLE);

            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_CHECK_ID"));
            // Cấp bậc - level
            grid.SetTextColumn(DataObject.GetFieldInfo("JOB_POSITION_ID"), GARRERIAConst.Hr_Employee_Other_JOB_POSITION_ID_VISIBLE, GARRERIAConst.Hr_Employee_Other_JOB_POSITION_ID_READOnly);


            grid.SetTextColumn(DataObject.GetFieldInfo("JOB_ID"), GARRERIAConst.Hr_Employee_Other_JOB_ID_VISIBLE, GARRERIAConst.Hr_Employee_Other_JOB_ID_READOnly);
            grid.SetTextColumn(DataObject.GetFieldInfo("JOB_STEP_ID"), GARRERIAConst.Hr_Employee_Other_JOB_STEP_ID_VISIBLE, GARRERIAConst.Hr_Employee_Other_JOB_STEP_ID_READOnly);


            // SalaryScale_Chon_bang_luong
            grid.SetTextColumn(DataObject.GetFieldInfo("SALARYSCALE_ID"), GARRERIAConst.Hr_Employee_Other_SALARYSCALE_ID_VISIBLE, GARRERIAConst.Hr_Employee_Other_SALARYSCALE_ID_READOnly);

            grid.SetTextColumn(DataObject.GetFieldInfo("PROBATION_CONTRACT_ID"), GARRERIAConst.Hr_Employee_Other_PROBATION_CONTRACT_ID_VISIBLE, GARRERIAConst.Hr_Employee_Other_PROBATION_CONTRACT_ID_READOnly);

            grid.SetTextColumn(DataObject.GetFieldInfo("SALARYSCALE_IDSUB"), GARRERIAConst.Hr_Employee_Other_SALARYSCALE_IDSUB_VISIBLE, GARRERIAConst.Hr_Employee_Other_SALARYSCALE_IDSUB_READOnly);
            grid.SetCheckColumn(DataObject.GetFieldInfo("DONGCOT"));

            // Ghi chu
            grid.SetTextColumn(DataObject.GetFieldInfo("NOTE_SALARYSCALE_BAC"), GARRERIAConst.Hr_Employee_Other_NOTE_SALARYSCALE_BAC_VISIBLE, GARRERIAConst.Hr_Employee_Other_NOTE_SALARYSCALE_BAC_READOnly);



            grid.SetTextColumn(DataObject.GetFieldInfo("ADM_USER_ID"), GARRERIAConst.Hr_Employee_Other_ADM_USER_ID_VISIBLE, GARRERIAConst.Hr_Employee_Other_ADM_USER_ID_READOnly);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ADM_BRANCH_ID"), GARRERIAConst.Hr_Employee_Other_ADM_BRANCH_ID_VISIBLE, GARRERIAConst.Hr_Employee_Other_ADM_BRANCH_ID_READOnly);

            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_AGREEMENT"));
            grid.SetTextColumn(DataObject.GetFieldInfo("RE_START_WORK_AT"), GARRERIAConst.Hr_Employee_Other_RE_START_WORK_AT_VISIBLE, GARRERIAConst.Hr_Employee_Other_RE_START_WORK_AT_READOnly);

            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_RIP"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("EMPLOYEE_NO"), GARRERIAConst.Hr_Employee_Other_EMPLOYEE_NO_VISIBLE);
            // So quyet dinh
            grid.SetTextColumn(DataObject.GetFieldInfo("DECISION_NO"), GARRERIAConst.Hr_Employee_Other_DECISION_NO_VISIBLE, GARRERIAConst.Hr_Employee_Other_DECISION_NO_READOnly);

            // DATE_VALID is the only date column. It is given empty strings for both of its extra
            // arguments.
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_VALID"), "", "");
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_PREGNANCY"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("ORDER_PREGNANCY"), GARRERIAConst.Hr_Employee_Other_ORDER_PREGNANCY_VISIBLE);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_MATERNITY"));
            grid.SetTextColumn(DataObject.GetFieldInfo("MATERNITY"), GARRERIAConst.Hr_Employee_Other_MATERNITY_VISIBLE, GARRERIAConst.Hr_Employee_Other_MATERNITY_READOnly);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_ACTIVE_MATERNITY"));
            grid.SetTextColumn(DataObject.GetFieldInfo("YEAR_MATERNITY"), GARRERIAConst.Hr_Employee_Other_YEAR_MATERNITY_VISIBLE, GARRERIAConst.Hr_Employee_Other_YEAR_MATERNITY_READOnly);


            // BindData runs after every column is set, so the grid is filled with its final column
            // configuration.
            grid.BindData();
        }



        /// <summary>
        /// Maps a lookup table name to the form type used for its list, through the shared UI
        /// resolver.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Edit-detail forms are resolved through the HRM-specific resolver, not the shared one
        /// used for lists.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

       
        /// <summary>
        /// Releases the designer container only on explicit disposal and only if it was created. It
        /// then always passes control to the base class so inherited resources are released too.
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
        /// Creates the container that Dispose releases, and sets the form's client size, caption
        /// and name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 132);
            this.Text = "FrmThu_Nhập";
            this.Name = "FrmThu_Nhập";
        }
    }
}
