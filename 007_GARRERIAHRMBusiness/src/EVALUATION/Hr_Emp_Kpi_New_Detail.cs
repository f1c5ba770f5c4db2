/*
 * Loads and describes the rows of the Hr_Emp_Kpi_New table, which hold per-employee KPI detail
 * lines built from templates in Hr_Standard_Mask. Construction optionally runs LoadData and then
 * LoadFields, which registers the column list the base class works with. LoadData and
 * LoadEmptyData fill the shared DataSet under TableName by left-joining active template rows to
 * detail rows, then call or allow LoadOtherDm to add lookup tables to the same DataSet. The public
 * Fr_Key, Employee_Id and isManager fields must be set before LoadData for its filters to apply.
 * _lstMonth supplies the month text that both queries append.
 */
#region Using System
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
#endregion

namespace GARRERIA.HRMBusiness.EVALUATION
{
    using GARRERIA.HRMBusiness.JobOfferManagement;
    using System.Data.Common;

    /// <summary>
    /// Business object for one KPI detail table, keyed to its templates through Fr_Key =
    /// 'Hr_Standard_Mask-' + template Id.
    /// </summary>
    public class Hr_Emp_Kpi_New_Detail : ObjectBase
    {
        #region Public Constructor

        public string Fr_Key = String.Empty;
        public string Employee_Id = String.Empty;
        public string List_Employee_Id = String.Empty;
        public DateTime Day_Start;
        public DateTime Day_End;
        /// <summary>
        /// Chooses between the one-level and the multi-level Parent_Id filter in LoadData; read
        /// only when Fr_Key and Employee_Id are both set.
        /// </summary>
        public bool isManager;

        /// <summary>
        /// isEmpty skips the initial load; NoDanhMuc goes to the base constructor together with the
        /// fixed table name "Hr_Emp_Kpi_New".
        /// </summary>
        public Hr_Emp_Kpi_New_Detail(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, "Hr_Emp_Kpi_New", NoDanhMuc)
        {
            // Field initializers have already run, so during this call Fr_Key and Employee_Id are
            // still empty and LoadData takes the Condittion branch or the Pr_Key fallback; set
            // those fields and call LoadData again for a filtered load.
            if (!isEmpty)
            {
                LoadData();
            }
            // Runs whether or not data was loaded, so the field list is always available after
            // construction.
            LoadFields();
        }

        #endregion

        #region Override

        /// <summary>
        /// Rebuilds the field list from scratch on every call, so calling it again replaces the
        /// list rather than adding duplicate entries.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is assigned before the Add calls, dropping any entries left from an
            // earlier call.
            FieldCollection = new List<FieldInfo>();
            // The last argument marks a field as the key only when its name equals IdField, so at
            // most one entry in the list gets a true flag.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id", DbType.String, "Id".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Id", DbType.String, "Employee_Id".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Rank_Id", DbType.String, "Rank_Id".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Position_Id", DbType.String, "Position_Id".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Level_Id", DbType.String, "Level_Id".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Division_Id", DbType.String, "Division_Id".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Title_Kpi", DbType.String, "Title_Kpi".Equals(this.IdField)));
            // Kpi_Percentage is the single Int32 field; Create_Date and Edit_date are DateTime,
            // and every other field is declared as String.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Kpi_Percentage", DbType.Int32, "Kpi_Percentage".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Kpi_Format", DbType.String, "Kpi_Format".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Target", DbType.String, "Target".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Kpi_Calculation", DbType.String, "Kpi_Calculation".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Kpi_Frequency", DbType.String, "Kpi_Frequency".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Kpi_Source", DbType.String, "Kpi_Source".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Kpi_Evidence", DbType.String, "Kpi_Evidence".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status_Id", DbType.String, "Status_Id".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Refer_Manager_Percentage", DbType.String, "Refer_Manager_Percentage".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Refer_Manager", DbType.String, "Refer_Manager".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Kpi_Unit", DbType.String, "Kpi_Unit".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Plan_Of_Action", DbType.String, "Plan_Of_Action".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Adr_Pro", DbType.String, "Adr_Pro".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remark", DbType.String, "Remark".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Real_Data", DbType.String, "Real_Data".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eval_Percent_Man_Self", DbType.String, "Eval_Percent_Man_Self".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eval_Formula_Man_Self", DbType.String, "Eval_Formula_Man_Self".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eval_Total_Man_Self", DbType.String, "Eval_Total_Man_Self".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eval_Point_Man_Self", DbType.String, "Eval_Point_Man_Self".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eval_Detail_Man_Self", DbType.String, "Eval_Detail_Man_Self".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eval_Point_Manager", DbType.String, "Eval_Point_Manager".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_Manager", DbType.String, "Evaluation_Manager".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eval_Detail_Man", DbType.String, "Eval_Detail_Man".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eval_Point_Adjustment", DbType.String, "Eval_Point_Adjustment".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eval_Adjustment", DbType.String, "Eval_Adjustment".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eval_Detail_Adjustment", DbType.String, "Eval_Detail_Adjustment".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Master_Status_Id", DbType.String, "Master_Status_Id".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Master_Comment", DbType.String, "Master_Comment".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eval_Percent_Mas", DbType.String, "Eval_Percent_Mas".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eval_Formula_Mas", DbType.String, "Eval_Formula_Mas".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eval_Total_Mas", DbType.String, "Eval_Total_Mas".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eval_Point_Mas", DbType.String, "Eval_Point_Mas".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eval_Detail_Mas", DbType.String, "Eval_Detail_Mas".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eval_Point_Up_Manager", DbType.String, "Eval_Point_Up_Manager".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_Up_Manager", DbType.String, "Evaluation_Up_Manager".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eval_Detail_Up_Man", DbType.String, "Eval_Detail_Up_Man".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "List_Evaluation", DbType.String, "List_Evaluation".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_User", DbType.String, "Create_User".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_Date", DbType.DateTime, "Create_Date".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Edit_User", DbType.String, "Edit_User".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Edit_date", DbType.DateTime, "Edit_date".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Weight_Ty_Le", DbType.String, "Weight_Ty_Le".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Weight_Point", DbType.String, "Weight_Point".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cot1_Display_Point", DbType.String, "Cot1_Display_Point".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cot2_Display_Point", DbType.String, "Cot2_Display_Point".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cot3_Display_Point", DbType.String, "Cot3_Display_Point".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cot4_Display_Point", DbType.String, "Cot4_Display_Point".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cot5_Display_Point", DbType.String, "Cot5_Display_Point".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cot6_Display_Point", DbType.String, "Cot6_Display_Point".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cot7_Display_Point", DbType.String, "Cot7_Display_Point".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cot8_Display_Point", DbType.String, "Cot8_Display_Point".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "note_Status_Id", DbType.String, "note_Status_Id".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Kpi_Type", DbType.String, "Kpi_Type".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Percent_Kpi_Self_Eval", DbType.String, "Percent_Kpi_Self_Eval".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Percent_Ting_Self_Eval", DbType.String, "Percent_Ting_Self_Eval".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Percent_Td_Self_Eval", DbType.String, "Percent_Td_Self_Eval".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Percent_Manager_Self_Eval", DbType.String, "Percent_Manager_Self_Eval".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Percent_Own", DbType.String, "Percent_Own".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Percent_Kpi_Manager_Eval", DbType.String, "Percent_Kpi_Manager_Eval".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Percent_Ting_Manager_Eval", DbType.String, "Percent_Ting_Manager_Eval".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Percent_Td_Manager_Eval", DbType.String, "Percent_Td_Manager_Eval".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Percent_Manager", DbType.String, "Percent_Manager".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Percent_Manager_Manager_Eval", DbType.String, "Percent_Manager_Manager_Eval".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Qa_Date", DbType.String, "Qa_Date".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Position_QA", DbType.String, "Position_QA".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Comment_QA", DbType.String, "Comment_QA".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QA_Account", DbType.String, "QA_Account".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_Today", DbType.String, "Evaluation_Today".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_Month", DbType.String, "Evaluation_Month".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_FirstMonth", DbType.String, "Evaluation_FirstMonth".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_SecondMonth", DbType.String, "Evaluation_SecondMonth".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_ThirdMonth", DbType.String, "Evaluation_ThirdMonth".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_FourthMonth", DbType.String, "Evaluation_FourthMonth".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_FifthMonth", DbType.String, "Evaluation_FifthMonth".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_SixthMonth", DbType.String, "Evaluation_SixthMonth".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_SeventhMonth", DbType.String, "Evaluation_SeventhMonth".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_EightMonth", DbType.String, "Evaluation_EightMonth".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_NineMonth", DbType.String, "Evaluation_NineMonth".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_TenMonth", DbType.String, "Evaluation_TenMonth".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_ElevenMonth", DbType.String, "Evaluation_ElevenMonth".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_TwelfthMonth", DbType.String, "Evaluation_TwelfthMonth".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_PeriodInYear", DbType.String, "Evaluation_PeriodInYear".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_FirstPeriodInYear", DbType.String, "Evaluation_FirstPeriodInYear".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_SecondPeriodInYear", DbType.String, "Evaluation_SecondPeriodInYear".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_ThirdPeriodInYear", DbType.String, "Evaluation_ThirdPeriodInYear".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_FourthPeriodInYear", DbType.String, "Evaluation_FourthPeriodInYear".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_FifthPeriodInYear", DbType.String, "Evaluation_FifthPeriodInYear".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_SixthPeriodInYear", DbType.String, "Evaluation_SixthPeriodInYear".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_SeventhPeriodInYear", DbType.String, "Evaluation_SeventhPeriodInYear".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_EightPeriodInYear", DbType.String, "Evaluation_EightPeriodInYear".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_NinePeriodInYear", DbType.String, "Evaluation_NinePeriodInYear".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_TenPeriodInYear", DbType.String, "Evaluation_TenPeriodInYear".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_ElevenPeriodInYear", DbType.String, "Evaluation_ElevenPeriodInYear".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_TwelfthPeriodInYear", DbType.String, "Evaluation_TwelfthPeriodInYear".Equals(this.IdField)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "No", DbType.String, "No".Equals(this.IdField)));
            // Parent_Prkey is the column that AddNew stamps with a fixed marker on every new row.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Parent_Prkey", DbType.String, "Parent_Prkey".Equals(this.IdField)));

            // Comma-separated column names with no spaces, kept apart from the FieldCollection
            // entries above; Pr_Key, Del_Flag and Owner_Id are listed here even though none of
            // them has an entry in the list.
            ExcludedFieldList = "Pr_Key,No,Create_Date,Create_User,Edit_Date,Edit_User,Del_Flag,Owner_Id";
        }

        /// <summary>
        /// Adds lookup tables to the shared DataSet so that they sit next to the main table.
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup table is loaded at all.
            if (!this.NoDanhmuc)
            {
                // Each lookup is guarded by IndexOf, which returns -1 for a missing name, so
                // repeated calls skip tables already present instead of adding a second table with
                // the same name, which DataSet.Tables.Add would reject.
                if (this.DataSet.Tables.IndexOf("Hr_Employee") < 0)
                {
                    var dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Employee", "*", "1=1");
                }

                if (this.DataSet.Tables.IndexOf("Hr_Empployee_lk") < 0)
                {
                    var ft = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Empployee_lk", "*", "1=1");
                }

                if (this.DataSet.Tables.IndexOf("Dm_Status") < 0)
                {
                    // Dm_Status comes ready-made from GetDm_KPI and is added directly rather than
                    // loaded by the TableManager.
                    this.DataSet.Tables.Add(GetDm_KPI.GetDm_Status(this.GARRERIAMain));
                }

                if (this.DataSet.Tables.IndexOf("Dm_Kpi") < 0)
                {
                    var gm = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Kpi", "*", "1=1");
                }

                if (this.DataSet.Tables.IndexOf("Dm_Kpi_Calculation") < 0)
                {
                    // Builds the calculation lookup from translation rows for this table's
                    // Kpi_Calculation field, exposing Key_Id as Id and Dvalue as Name; ISNULL
                    // makes a row with a null Del_Flag count as not deleted.
                    string sqlCommand = string.Format(@"SELECT Key_Id AS Id, Dvalue AS [Name] FROM Ts_Translate WHERE Ftable = 'Hr_Emp_Kpi_New' AND Ffield = 'Kpi_Calculation' AND ISNULL(Del_Flag,0) = 0 ");
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), this.DataSet, "Dm_Kpi_Calculation");
                }

                if (this.DataSet.Tables.IndexOf("Dm_Kpi_Format") < 0)
                {
                    // A fixed three-row lookup built from literals joined with UNION ALL, with Ids
                    // '0', '1' and '2', so no table has to be read.
                    string strCommand = @"SELECT '0' Id,N'0 - Không xác định' Name UNION ALL SELECT '1' Id,N'1 - %' Name UNION ALL SELECT '2' Id,N'2 - VNĐ' Name ";
                    DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Dm_Kpi_Format");
                }

                if (this.DataSet.Tables.IndexOf("Dm_Evaluation_Period") < 0)
                {
                    // The evaluation-period lookup is built by Evaluation_Type_Id and added as a
                    // finished DataTable.
                    this.DataSet.Tables.Add(Evaluation_Type_Id.Dm_Evaluation_Period(this.GARRERIAMain));
                }

                if (this.DataSet.Tables.IndexOf("Hr_Posision") < 0)
                {
                    // Loaded through LoadTableByCommand, passing A.Name_Position AS [Name] so the
                    // lookup gets a Name column.
                    var id = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Hr_Posision", "*", "1=1", "A.Name_Position AS [Name]");
                }
            }
        }

        /// <summary>
        /// Loads the template rows for a blank form, with detail columns filled in only where a
        /// matching detail row already exists.
        /// </summary>
        public override void LoadEmptyData()
        {
            string[] s = new string[5];
            // The LEFT JOIN keeps every template row with Del_Flag '0' and Active '1' even when it
            // has no detail row, in which case the table's columns come back null.
            s[0] = "SELECT A.Pr_key, '0' No, " +
                        "A.Id, " +
                        "@Id_Sel [New_Sel], " +
                        "@Title_Kpi [Title_Kpi], " +
                        "A.Type_Calculation, " +
                        "@Target [Target], " +
                        "@Format [Kpi_Format], " +
                        this.TableName.ToString() + ".* " +
                "FROM Hr_Standard_Mask A LEFT JOIN " + this.TableName.ToString() + " ON  " +
                        this.TableName.ToString() + ".Fr_Key = 'Hr_Standard_Mask-' + A.Id " +
                "WHERE A.Rank_Id IN (LevelType) " +
                "AND A.Del_Flag = '0' and A.Active = '1' " +
                "ORDER BY (Case WHEN A.KPIType = N'KPI' Then 'QL0' " +
                                "WHEN A.KPIType = N'Thái độ' Then 'QL1' " +
                        "	    WHEN A.KPIType = N'Kiến thức' Then 'QL2'  " +
                        "	    WHEN A.KPIType = N'Kỹ năng' Then 'QL3' End),  " +
                        "A.Type_Calculation,A.Id ASC";
            // Localized text read through ResourceManager, with the given Vietnamese string as the
            // default.
            s[1] = this.GARRERIAMain.ResourceManager.GetLocalizedText("HR_EMP_KPI_NEW_DETAIL_TITLE_SEL", "Trắc nghiệm");
            s[2] = "@Format";
            s[3] = _lstMonth(true);
            s[4] = "QA";
            // The parts are joined with an empty separator, so each later element follows the one
            // before it directly, with no space or comma added.
            string sqlCommand = string.Join("", s);
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The table loads into the shared DataSet under TableName, and DataTable is taken from
            // it afterwards so that it refers to the filled table.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Unlike LoadData, this method adds the lookup tables itself at the end.
            this.LoadOtherDm();


        }

        /// <summary>
        /// Builds the template-to-detail query, adds a filter chosen by which public fields are
        /// set, binds the parameters and loads the result into the DataSet under TableName.
        /// </summary>
        public override void LoadData()
        {
            string[] s = new string[9];
            // The four CASE branches for Kpi_Percentage are identical: for a stored 35, 35 / 100.0
            // = 0.35, then 0.35 * 100 = 35.0, cast to 35. A KPIType outside the four listed values
            // gives NULL.
            s[0] = "SELECT A.Pr_key, '0' No, " +
                        this.TableName.ToString() + ".Fr_Key, " +
                        "A.Id, " +
                        "@Id_Sel AS [New_Sel], " +
                        "@Title_Kpi AS [Title_Kpi], " +
                        "A.Type_Calculation, " +
                        "@Target [Target], " +
                        "CAST((Case WHEN A.KPIType = N'KPI' THEN (Hr_Emp_Kpi_New.Kpi_Percentage / 100.0)  " +
                            "	WHEN A.KPIType = N'Thái độ' THEN (Hr_Emp_Kpi_New.Kpi_Percentage / 100.0)  " +
                            "	WHEN A.KPIType = N'Kiến thức' THEN (Hr_Emp_Kpi_New.Kpi_Percentage / 100.0)  " +
                            "	WHEN A.KPIType = N'Kỹ năng' THEN (Hr_Emp_Kpi_New.Kpi_Percentage / 100.0) END) * 100 AS INT) Kpi_Percentage, " +
                            "CAST(ACHIVEMENT AS INT) AS ACHIVEMENT, " +
                            "CAST((Case WHEN A.KPIType = N'KPI' THEN (Hr_Emp_Kpi_New.Weight_Ty_Le / 100)  " +
                            "	WHEN A.KPIType = N'Thái độ' THEN (Hr_Emp_Kpi_New.Weight_Ty_Le / 100)  " +
                            "	WHEN A.KPIType = N'Kiến thức' THEN (Hr_Emp_Kpi_New.Weight_Ty_Le / 100)  " +
                            "	WHEN A.KPIType = N'Kỹ năng' THEN (Hr_Emp_Kpi_New.Weight_Ty_Le / 100) END) * WEIGHT AS INT) Weight_Ty_Le, " +
                            "CAST((Case WHEN A.KPIType = N'KPI' THEN (Hr_Emp_Kpi_New.Weight_Point / 100)  " +
                            "	WHEN A.KPIType = N'Thái độ' THEN (Hr_Emp_Kpi_New.Weight_Point / 100)  " +
                            "	WHEN A.KPIType = N'Kiến thức' THEN (Hr_Emp_Kpi_New.Weight_Point / 100)  " +
                            "	WHEN A.KPIType = N'Kỹ năng' THEN (Hr_Emp_Kpi_New.Weight_Point / 100) END) * WEIGHT AS INT)  Weight_Point, " +
                            "WEIGHT, " +
                            "(Case WHEN A.KPIType = N'KPI' THEN Hr_Emp_Kpi_New.Cot1_Display_Point  " +
                            "	WHEN A.KPIType = N'Thái độ' THEN Hr_Emp_Kpi_New.Cot2_Display_Point  " +
                            "	WHEN A.KPIType = N'Kiến thức' THEN Hr_Emp_Kpi_New.Cot3_Display_Point  " +
                            "	WHEN A.KPIType = N'Kỹ năng' THEN Hr_Emp_Kpi_New.Cot4_Display_Point END) AS Eval_Percent_Man_Self, " +
                            "(Case WHEN A.KPIType = N'KPI' THEN Hr_Emp_Kpi_New.Cot1_Display_Point  " +
                            "	WHEN A.KPIType = N'Thái độ' THEN Hr_Emp_Kpi_New.Cot2_Display_Point  " +
                            "	WHEN A.KPIType = N'Kiến thức' THEN Hr_Emp_Kpi_New.Cot3_Display_Point  " +
                            "	WHEN A.KPIType = N'Kỹ năng' THEN Hr_Emp_Kpi_New.Cot4_Display_Point END) AS Eval_Point_Man_Self, " +
                            "(Case WHEN A.KPIType = N'KPI' THEN Hr_Emp_Kpi_New.Cot1_Display_Point  " +
                            "	WHEN A.KPIType = N'Thái độ' THEN Hr_Emp_Kpi_New.Cot2_Display_Point  " +
                            "	WHEN A.KPIType = N'Kiến thức' THEN Hr_Emp_Kpi_New.Cot3_Display_Point  " +
                            "	WHEN A.KPIType = N'Kỹ năng' THEN Hr_Emp_Kpi_New.Cot4_Display_Point END) AS Eval_Point_Manager, " +
                        this.TableName.ToString() + ".* FROM Hr_Standard_Mask A LEFT JOIN " + this.TableName.ToString() + " ON  " +
                        this.TableName.ToString() + ".Fr_Key = 'Hr_Standard_Mask-' + A.Id " +
                        "WHERE A.Rank_Id IN (LevelType) " +
                        "AND A.Del_Flag = '0' and A.Active = '1' ";

            s[1] = this.GARRERIAMain.ResourceManager.GetLocalizedText("HR_EMP_KPI_NEW_DETAIL_TITLE_SEL", "Trắc nghiệm");
            s[2] = "@Target";
            // A constant read from Job_Tran_Status and placed straight into the joined text.
            s[3] = Job_Tran_Status.CANCEL;
            s[4] = "@Title_Kpi";
            // Only when Fr_Key is set does this add a condition comparing the table's Fr_Key, a
            // dash and the template's KPIType against @Fr_Key; otherwise it adds an empty string.
            s[5] = !this.Fr_Key.Equals(String.Empty) ? " AND " + this.TableName + ".Fr_Key + '-' + " + "A.KPIType" + " = @Fr_Key " : "";
            s[6] = "AND Hr_Emp_Kpi_New.Fr_Key IN(LIST_EMP_KPI)";
            s[7] = _lstMonth(true);
            s[8] = "QA";
            // As in LoadEmptyData, the elements are joined with no separator.
            string sqlCommand = string.Join("", s);

            // The filter depends on what is set: Fr_Key takes priority, then Condittion, and when
            // neither is set a fallback filter is used.
            if (!this.Fr_Key.Equals(String.Empty))
            {
                // With Fr_Key set, rows must also have QA_Account equal to the same @Fr_Key value.
                sqlCommand = sqlCommand + " and Hr_Emp_Kpi_New.QA_Account = @Fr_Key ";
                // The hierarchy filter is added only when both Fr_Key and Employee_Id are
                // non-empty; Employee_Id itself does not appear in the SQL text of this filter.
                if (this.Employee_Id != String.Empty)
                {
                    if (!isManager)
                    {
                        // Non-manager case: the IN list holds the quoted text from
                        // BuildParameterName for the user's own Hr_Employee row, plus the Pr_Key
                        // of every employee whose Parent_Id is @UserId.
                        string sqlCommand1 = string.Join("", "and Hr_Emp_Kpi_New.Fr_Key in(select '" + this.GARRERIAMain.BuildParameterName("@UserId") + "' FROM dbo.Hr_Employee WHERE Hr_Employee.Pr_Key = @UserId " + "UNION ALL SELECT Pr_Key FROM dbo.Hr_Employee WHERE Hr_Employee.Parent_Id = @UserId)");
                        sqlCommand = sqlCommand + " " + sqlCommand1;
                    }
                    else
                    {
                        // Manager case: the first part returns the user's own Pr_Key, and the next
                        // three parts look one, two and three Parent_Id levels below @UserId, each
                        // returning the quoted BuildParameterName text for every row found.
                        string gfv = string.Join("", "and Hr_Emp_Kpi_New.Fr_Key IN(select Pr_Key FROM dbo.Hr_Employee WHERE Hr_Employee.Pr_Key = @UserId " +
                        "UNION ALL " +
                        "SELECT '" + this.GARRERIAMain.BuildParameterName("@UserId") + "' Pr_Key FROM dbo.Hr_Employee WHERE Parent_Id = @UserId " +
                        "UNION ALL " +
                        "SELECT '" + this.GARRERIAMain.BuildParameterName("@UserId") + "' Pr_Key FROM dbo.Hr_Employee WHERE Parent_Id IN(SELECT Pr_Key FROM dbo.Hr_Employee WHERE Hr_Employee.Parent_Id = @UserId) " +
                        "UNION ALL " +
                        "SELECT '" + this.GARRERIAMain.BuildParameterName("@UserId") + "' Pr_Key FROM dbo.Hr_Employee WHERE Parent_Id IN(SELECT Pr_Key FROM dbo.Hr_Employee WHERE Parent_Id IN(SELECT Pr_Key FROM dbo.Hr_Employee WHERE Hr_Employee.Parent_Id = @UserId))) ");
                        sqlCommand = sqlCommand + " " + gfv;
                    }
                }
            }
            else if (this.Condittion != String.Empty)
            {
                // Condittion is appended exactly as it is, so it must begin with its own connector
                // such as " AND ".
                sqlCommand = sqlCommand + this.Condittion;
            }
            else
            {
                // With no Fr_Key and no Condittion, a Pr_Key = '' condition is appended rather
                // than leaving the query without a filter.
                sqlCommand = sqlCommand + " and Pr_Key = ''";
            }

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            // Bound on every call, whichever branch was taken above.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@Employee_Id", DbType.String, this.Employee_Id);
            // @UserId always comes from the logged-in user's EmployeeId, not from the Employee_Id
            // field.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@UserId", DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);
            // @Fr_Key is added only in the case where the SQL text refers to it. For example, a
            // Fr_Key of "Hr_Standard_Mask-7" is bound as "Hr_Emp_Kpi_New-7".
            if (!this.Fr_Key.Equals(String.Empty))
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@Fr_Key", DbType.String, this.Fr_Key.Replace("Hr_Standard_Mask", "Hr_Emp_Kpi_New"));
            }

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // DataTable is reassigned after loading so that it refers to the table just filled in
            // the DataSet.
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Any exception in this block, including a system variable that Convert.ToBoolean
            // cannot read, is caught and discarded, so the loaded data stays as it is and LoadData
            // still returns normally.
            try
            {
                // Convert.ToBoolean on a null object returns false, so a missing variable skips
                // the step without raising an error.
                if (Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar("Editing_Kpi_Percentage")))
                {
                    // Passes the loaded DataTable and IdField to Hr_Position_Kpi.Edit_ParentPrKey
                    // when the Editing_Kpi_Percentage system variable is true.
                    Hr_Position_Kpi hr_Eval_Tem = new Hr_Position_Kpi(this.GARRERIAMain, false, false);
                    var reDt = hr_Eval_Tem.Edit_ParentPrKey(DataTable, this.IdField);
                }
            }
            catch { }
        }

        /// <summary>
        /// Creates a new row through the base class and then stamps it before returning it to the
        /// caller.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dtNew = base.AddNew();


            // Every new row gets this fixed Parent_Prkey marker, whatever value the base class put
            // there.
            dtNew["Parent_Prkey"] = "1-HR_EMP_KPI_NEW_DETAIL";
            return dtNew;

        }

        /// <summary>
        /// Builds the month text that the queries append, either a single month or a list of
        /// spellings for all twelve months.
        /// </summary>
        private string _lstMonth(bool isYear = false)
        {
            int month = 0;
            try
            {
                // A null setting gives 0 from Convert.ToInt32, and text that cannot be parsed
                // throws; the empty catch absorbs the throw and month stays 0, so both cases lead
                // to the full list.
                month = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar("EVALUATION_MONTH_NOW"));
            }
            catch
            {

            }
            string lstMonth = string.Empty;
            // The month value is used only when it is non-zero.
            if (month != 0)
            {
                // A configured month of 3 gives the text '3' with no parentheses, because isYear
                // only takes effect in the list branch.
                lstMonth = "'" + month + "'";
            }
            else
            {
                // For each month from 1 to 12 the list holds several quoted spellings, the number
                // again as N'n', and a BINARY_CHECKSUM of one name for that month, with commas
                // between all entries.
                lstMonth = string.Join("", @"'" + @"1" + @"',N'" + @"Jan" + @"',N'" + @"T1" + @"',N'" + @"Th1" + @"',N'" + @"Thg01" + @"',
                       N'" + @"Tháng 01" + @"',N'" + @"Tháng Một" + @"',N'" + @"Tháng 1" + @"',N'1',BINARY_CHECKSUM(N'" + @"Tháng Một" + @"')"
                        + ",N'" + @"2" + @"',N'" + @"Feb" + @"',N'" + @"T2" + @"',N'" + @"Th2" + @"',N'" + @"Thg02" + @"',N'" + @"Tháng 02" + @"',N'" + @"Tháng Hai" + @"',N'" + @"Tháng 2" + @"',N'2',BINARY_CHECKSUM(N'" + @"Tháng Hai" + @"')"
                        + ",N'" + @"3" + @"',N'" + @"Mar" + @"',N'" + @"T3" + @"',N'" + @"Th3" + @"',N'" + @"Thg03" + @"',N'" + @"Tháng 03" + @"',N'" + @"Tháng Ba" + @"',N'" + @"Tháng 3" + @"',N'3',BINARY_CHECKSUM(N'" + @"Tháng Ba" + @"')"
                        + ",N'" + @"4" + @"',N'" + @"Apr" + @"',N'" + @"T4" + @"',N'" + @"Th4" + @"',N'" + @"Thg04" + @"',N'" + @"Tháng 04" + @"',N'" + @"Tháng Tư" + @"',N'" + @"Tháng 4" + @"',N'4',BINARY_CHECKSUM(N'" + @"Tháng Tư" + @"')"
                        + ",N'" + @"5" + @"',N'" + @"May" + @"',N'" + @"T5" + @"',N'" + @"Th5" + @"',N'" + @"Thg05" + @"',N'" + @"Tháng 05" + @"',N'" + @"Tháng Năm" + @"',N'" + @"Tháng 5" + @"',N'5',BINARY_CHECKSUM(N'" + @"Tháng Năm" + @"')"
                        + ",N'" + @"6" + @"',N'" + @"Jun" + @"',N'" + @"T6" + @"',N'" + @"Th6" + @"',N'" + @"Thg06" + @"',N'" + @"Tháng 06" + @"',N'" + @"Tháng Sáu" + @"',N'" + @"Tháng 6" + @"',N'6',BINARY_CHECKSUM(N'" + @"Tháng Sáu" + @"')"
                        + ",N'" + @"7" + @"',N'" + @"Jul" + @"',N'" + @"T7" + @"',N'" + @"Th7" + @"',N'" + @"Thg07" + @"',N'" + @"Tháng 07" + @"',N'" + @"Tháng Bảy" + @"',N'" + @"Tháng 7" + @"',N'7',BINARY_CHECKSUM(N'" + @"Tháng Bảy" + @"')"
                        + ",N'" + @"8" + @"',N'" + @"Aug" + @"',N'" + @"T8" + @"',N'" + @"Th8" + @"',N'" + @"Thg08" + @"',N'" + @"Tháng 08" + @"',N'" + @"Tháng Tám" + @"',N'" + @"Tháng 8" + @"',N'8',BINARY_CHECKSUM(N'" + @"Tháng Tám" + @"')"
                        + ",N'" + @"9" + @"',N'" + @"Sep" + @"',N'" + @"T9" + @"',N'" + @"Th9" + @"',N'" + @"Thg09" + @"',N'" + @"Tháng 09" + @"',N'" + @"Tháng Chín" + @"',N'" + @"Tháng 9" + @"',N'9',BINARY_CHECKSUM(N'" + @"Tháng Chín" + @"')"
                        + ",N'" + @"10" + @"',N'" + @"Oct" + @"',N'" + @"T10" + @"',N'" + @"Th10" + @"',N'" + @"Thg10" + @"',N'" + @"Tháng 10" + @"',N'" + @"Tháng Mười" + @"',N'10',BINARY_CHECKSUM(N'" + @"Tháng Mười" + @"')"
                        + ",N'" + @"11" + @"',N'" + @"Nov" + @"',N'" + @"T11" + @"',N'" + @"Th11" + @"',N'" + @"Thg11" + @"',N'" + @"Tháng 11" + @"',N'" + @"Tháng Mười Một" + @"',N'11',BINARY_CHECKSUM(N'" + @"Tháng Mười Một" + @"')"
                        + ",N'" + @"12" + @"',N'" + @"Dec" + @"',N'" + @"T12" + @"',N'" + @"Th12" + @"',N'" + @"Thg12" + @"',N'" + @"Tháng 12" + @"',N'" + @"Tháng Mười Hai" + @"',N'12',BINARY_CHECKSUM(N'" + @"Tháng Mười Hai" + @"')");
                // When isYear is true the list is wrapped in parentheses; both callers in this
                // class pass true.
                lstMonth = isYear ? "(" + lstMonth + ")" : lstMonth;
            }
            // The result is either a single quoted month or the full list, and it is never empty.
            return lstMonth;
        }

        #endregion
    }
}
