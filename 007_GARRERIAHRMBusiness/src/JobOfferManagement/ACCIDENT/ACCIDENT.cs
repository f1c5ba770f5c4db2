/*
 * Defines eight accident status codes, a localized picker list of them and a two-column lookup
 * table built from that list, plus a data object for accident report detail rows. The detail
 * object declares its columns in LoadFields and reads rows with a SELECT on its own table, either
 * all rows or those matching one pr_key. After each load it takes the DataTable reference back
 * from the shared DataSet, then adds related lookup tables to that DataSet unless NoDanhmuc is
 * set. Each lookup table is skipped when a table with that name is already in the DataSet.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.JobOfferManagement.ACCIDENT
{
    public class Hr_Status_Accident
    {
        public Hr_Status_Accident()
        { }
        /// <summary>
        /// Each value equals its constant's name and is used both as the stored Id and as the
        /// resource key for its label. The fields are static but not readonly, so an assignment
        /// anywhere changes them for every caller.
        /// </summary>
        public static string DRAFT = "DRAFT";//Nhap tam
        public static string WAITING = "WAITING";//Cho tiep nhan
        public static string RECEIVE = "RECEIVE";//Tiep nhan
        public static string INVESTIGATION = "INVESTIGATION";//Dang dieu tra
        public static string TEMPORARY = "TEMPORARY";//Tam ngung
        public static string PROCESSED = "PROCESSED";//Da xu ly
        public static string APPROVED = "APPROVED";//Phe duyet
        public static string CANCEL = "CANCEL";//Huy bo

        /// <summary>
        /// Returns the eight statuses in declaration order, DRAFT first and CANCEL last. Each Id is
        /// the raw code, and each Name comes from GetLocalizedText called with the code as key and
        /// an English label.
        /// </summary>
        public static List<ItemCombobox> GetListStatusHandover(GARRERIAMain garreRiaMain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(DRAFT, garreRiaMain.ResourceManager.GetLocalizedText(DRAFT, "Draft")),
                new ItemCombobox(WAITING, garreRiaMain.ResourceManager.GetLocalizedText(WAITING, "WAITING")),
                new ItemCombobox(RECEIVE, garreRiaMain.ResourceManager.GetLocalizedText(RECEIVE, "Receive")),
                new ItemCombobox(INVESTIGATION, garreRiaMain.ResourceManager.GetLocalizedText(INVESTIGATION, "INVESTIGATION")),
                new ItemCombobox(TEMPORARY, garreRiaMain.ResourceManager.GetLocalizedText(TEMPORARY, "TEMPORARY")),
                new ItemCombobox(PROCESSED, garreRiaMain.ResourceManager.GetLocalizedText(PROCESSED, "PROCESSED")),
                new ItemCombobox(APPROVED, garreRiaMain.ResourceManager.GetLocalizedText(APPROVED, "APPROVED")),
                new ItemCombobox(CANCEL, garreRiaMain.ResourceManager.GetLocalizedText(CANCEL, "CANCEL"))
            };
        }

        /// <summary>
        /// Copies the picker list, in the same order, into a DataTable named DM_STATUS_ACCIDENT
        /// with string columns Id and Name. For example, the first row holds Id "DRAFT" and the
        /// localized text for DRAFT.
        /// </summary>
        public static DataTable DM_STATUS_ACCIDENT(GARRERIAMain garreRiaMain)
        {
            List<ItemCombobox> itemCombobox = GetListStatusHandover(garreRiaMain);
            DataTable tb = new DataTable("DM_STATUS_ACCIDENT");
            DataColumn tb_id = tb.Columns.Add("Id");
            DataColumn tb_Name = tb.Columns.Add("Name");
            foreach(ItemCombobox item in itemCombobox)
            {
                DataRow row = tb.NewRow();
                row["Id"] = item.Id;
                row["Name"] = item.Name;
                tb.Rows.Add(row);
            }
            return tb;
        }
    }
    /// <summary>
    /// Bảng: Bảng chi tiết các yếu tố tác động. 
    /// </summary>
    public class Hr_Accident_Report_Detail : ObjectBase
    {
        /// <summary>
        /// Sets up the column list only and reads no rows.
        /// </summary>
        public Hr_Accident_Report_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Accident_Report_Detail")
        {
            this.LoadFields();
        }

        /// <summary>
        /// When isEmpty is false, LoadData runs before LoadFields, so FieldCollection is not yet
        /// set by this constructor during that load. NoDanhmuc goes to the base constructor, and
        /// LoadOtherDm tests NoDanhmuc to decide whether to load lookup tables.
        /// </summary>
        public Hr_Accident_Report_Detail(GARRERIAMain ftsmain, Boolean isEmpty, Boolean NoDanhmuc)
            : base(ftsmain, "Hr_Accident_Report_Detail", NoDanhmuc)
        {
            if (!isEmpty)
                this.LoadData();

            this.LoadFields();
        }

        /// <summary>
        /// Replaces FieldCollection with a new list of seventeen columns on every call. Each
        /// GetFieldInfo call passes the column name, its DbType and true.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_key", DbType.Int16, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Accident_Report_Pr_Key", DbType.Int16, true)); 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Employee_Pr_Key", DbType.Int16, true)); 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_sick", DbType.Boolean, true)); 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Industrial_Factors_Pr_Key", DbType.Int16, true)); 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, true)); 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Accident_Category_Pr_Key", DbType.Int16, true)); 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Physical_Bodies_Pr_Key", DbType.Int16, true)); 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Reason_Accident_Pr_Key", DbType.Int16, true)); 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Insurance_History_Pr_Key", DbType.Int16, true)); 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Diagnosis_Pr_Key", DbType.Int16, true)); 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Part_Body_Name_Pr_Key", DbType.Int16, true)); 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Description_Pr_Key", DbType.Int16, true)); 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Action_Accident_Pr_Key", DbType.Int16, true)); 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status_leave", DbType.Int16, true)); 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "input_user", DbType.Int16, true)); 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "input_date", DbType.DateTime, true)); 
            // The exclusion list is semicolon-delimited with a trailing semicolon, so a further
            // column is added as "name;".
            this.ExcludedFieldList = "pr_key;";
        }

        string getQueryString()
        {
            // Returns the unfiltered base query. Both loaders pass it through ConvertQueryString
            // with "@" before running it, and LoadDataByPrKey appends its WHERE clause to it.
            string queryString = "SELECT * FROM [@Hr_Accident_Report_Detail]";
            return queryString;
        }

        /// <summary>
        /// Khởi tạo dữ liệu
        /// </summary>
        public override void LoadEmptyData()
        {
            // No WHERE clause is added, so every row of the table is read.
            string quertString = getQueryString();
            quertString = GARRERIAMain.StringConvertManager.ConvertQueryString(quertString, "@");
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(quertString);
            // Clears rows from an earlier load because the fill writes into the same named table
            // of the shared DataSet.
            if (this.DataTable != null)
                this.DataTable.Clear();

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // The reference is taken again from the DataSet because DataTable can be null before
            // the first load, and the table exists only after the fill.
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Lookup tables are loaded only after the main rows are in place.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Lấy dữ liệu theo PrKey
        /// </summary>
        public void LoadDataByPrKey(string pr_key)
        {
            string queryString = getQueryString();
            // The key is bound as the parameter pr_key rather than written into the SQL text, so
            // the @pr_key marker has to remain in the text that ConvertQueryString returns.
            queryString += " WHERE [pr_key] = @pr_key";
            queryString = GARRERIAMain.StringConvertManager.ConvertQueryString(queryString, "@");
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(queryString);

            if (this.DataTable != null)
                this.DataTable.Clear();

            // A null pr_key throws NullReferenceException here, before any query runs.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_key", DbType.AnsiString, pr_key.ToString());
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            this.LoadOtherDm();
        }

        /// <summary>
        /// Lấy danh sách danh mục liên quan
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup table is loaded.
            if (!this.NoDanhmuc)
            {
                // IndexOf returns -1 when no table of that name exists, so each lookup is loaded
                // at most once per DataSet across repeated loads. Only five of the foreign-key
                // columns get a lookup here, each loaded with "Code" as its last argument; others
                // such as Hr_Reason_Accident_Pr_Key get none.
                if (this.DataSet.Tables.IndexOf("Hr_Employee") < 0)
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Employee", "Hr_Employee", "Code");

                if(this.DataSet.Tables.IndexOf("Hr_Accident_Category") < 0)
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Accident_Category", "Hr_Accident_Category", "Code");

                if (this.DataSet.Tables.IndexOf("Hr_Physical_Bodies") < 0)
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Physical_Bodies", "Hr_Physical_Bodies", "Code");

                if (this.DataSet.Tables.IndexOf("Hr_Insurance_History") < 0)
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Insurance_History", "Hr_Insurance_History", "Code");

                if (this.DataSet.Tables.IndexOf("Hr_Diagnosis") < 0)
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Diagnosis", "Hr_Diagnosis", "Code");
            }
        }
    }
}
