/*
 * Wraps the Dm_Hr_Training_Lecturer table of training lecturers as an ObjectBase catalogue: a
 * constructor picks whether rows are loaded, then LoadFields registers the editable columns.
 * LoadData fills the table with rows whose eff_status is above zero, and LoadEmptyData loads only
 * the column layout and then the lookup tables (Dm_Bank, Dm_Cost_Item, Dm_Sex) through
 * LoadOtherDm. Both queries live in the DataSet under TableName, and DataTable is re-pointed after
 * each load. RefreshDm reloads the bank and cost-item lists, and GetLecturer_Name is a standalone
 * lookup of one lecturer's name by id.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Hr_Training_Lecturer : ObjectBase
    {
        /// <summary>
        /// Loads the rows before the fields are registered, so a lecturer list is ready as soon as
        /// the object exists.
        /// </summary>
        public Dm_Hr_Training_Lecturer(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Hr_Training_Lecturer")
        {
            LoadData();
            LoadFields();
        }


        /// <summary>
        /// When isempty is true, no query runs here and the table can be filled later, for example
        /// through LoadEmptyData.
        /// </summary>
        public Dm_Hr_Training_Lecturer(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Hr_Training_Lecturer")
        {
            if (isempty == false) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Same as the isempty overload, but also passes nodanhmuc to the base, which LoadOtherDm
        /// reads back as NoDanhmuc to skip loading the lookup tables.
        /// </summary>
        public Dm_Hr_Training_Lecturer(GARRERIAMain ftsmain, bool isempty,bool nodanhmuc) : base(ftsmain, "Dm_Hr_Training_Lecturer", nodanhmuc)
        {
            if (isempty == false) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Works on a DataSet supplied by the caller and runs no query, so the rows must already be
        /// there or be loaded later.
        /// </summary>
        public Dm_Hr_Training_Lecturer(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Hr_Training_Lecturer")
        {
            LoadFields();
        }
        public Dm_Hr_Training_Lecturer(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Hr_Training_Lecturer")
        {
            LoadFields();
        }

        /// <summary>
        /// Registers 26 columns, each with its DbType, such as AnsiString for codes and numbers,
        /// String for free text, DateTime for dates and Double for lecturer_pay.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "training_lecturer_id", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "training_lecturer_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "incredibles", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "internal", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "knowledge_management", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sex_id", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "birth_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contact_address", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "permanent_address", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id_card_no", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "date_range", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "place_of_issue", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id_card_front_img_path", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id_card_back_img_path", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ssi_no", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tax_no", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "bank_account", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "bank_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "training_lecture_pay_type", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "lecturer_pay", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "remark", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "phone", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "e_mail", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "user_create", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "date_create", DbType.DateTime, false));

            // The slash-separated names are columns the two queries return but that are absent
            // from FieldCollection: the audit columns eff_status, user_modified and date_modified,
            // plus the null placeholder columns.
            ExcludedFieldList = "eff_status/date_modified/user_modified/account/cost_item/cost_department/cost_business/plan_department/plan_business/lecturer_type/account_file";
        }
        public override void SetRole()
        {
            mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_HR_TRAINING_LECTURER;
        }
        /// <summary>
        /// Nothing loads when NoDanhmuc is true; otherwise each lookup table is added only if the
        /// DataSet lacks it, so repeated calls or a shared DataSet never load it twice.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (NoDanhmuc == false)
            {
                if (DataSet.Tables.IndexOf("Dm_Bank")<0)
                {
                    // Loads bank_id and name from Dm_Bank, keyed on bank_id, into the same
                    // DataSet.
                    DataTable dtbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Bank", "bank_id", "[bank_id],[name]");
                }

                if (DataSet.Tables.IndexOf("Dm_Cost_Item")<0)
                {
                    DataTable dtbl2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Cost_Item", "cost_item_id", "[cost_item_id],[cost_item_name]");
                }

                // Dm_Sex comes from Hr_Employee_Sex.Dm_Sex rather than from LoadLocalizedTable,
                // and is added to the DataSet directly.
                if (DataSet.Tables.IndexOf("Dm_Sex")<0) DataSet.Tables.Add(Hr_Employee_Sex.Dm_Sex(GARRERIAMain));

            }
        }
        /// <summary>
        /// The WHERE 0=1 filter matches no row, so the query yields only the column layout,
        /// including the eight null-valued placeholder columns.
        /// </summary>
        private string GetSqlEmpty() {
            return "SELECT	 [training_lecturer_id]"
      +",[training_lecturer_name]"
      +",[incredibles]"
      +",[internal]"
      +",[knowledge_management]"
      +",[sex_id]"
      +",[birth_date]"
      +",[contact_address]"
      +",[permanent_address]"
      +",[id_card_no]"
      +",[date_range]"
      +",[place_of_issue]"
      +",[id_card_front_img_path]"
      +",[id_card_back_img_path]"
      +",[ssi_no]"
      +",[tax_no]"
      +",[bank_account]"
      +",[bank_id]"
      +",[training_lecture_pay_type]"
      +",[lecturer_pay]"
      +",[remark]"
      +",[status]"
      +",[phone]"
      +",[e_mail]"
      +",[user_create]"
      +",[date_create]"
      +",[user_modified]"
      +",[date_modified]"
      +",[eff_status]"
      +",[sys_guid]"
      +",[sys_edit_version]"
      +",[sys_row_id]"
      +",null as [account]"
      +",null as [cost_item]"
      +",null as [cost_department]"
      +",null as [cost_business]"
      +",null as [plan_department]"
      +",null as [plan_business]"
      +",null as [lecturer_type]"
      +",null as [account_file]"
      +" FROM [Dm_Hr_Training_Lecturer] where 0=1";



        }

        /// <summary>
        /// The built-in empty query is passed together with a resource path to
        /// GetSqlFromStringResource, which produces the SQL text actually run. Unlike LoadData,
        /// this then calls LoadOtherDm so that the lookup lists exist for a new, empty table.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = DatabaseHelperBase.GetSqlFromStringResource(GetSqlEmpty(), "Hr_Training_Lecturer\\Dm_Hr_Training_Lecturer_Empty.sql");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Returns every row whose eff_status is above zero, ordered by sys_row_id, with the same
        /// null placeholder columns as the empty query.
        /// </summary>
        private string GetSql()
        {


            return "SELECT [training_lecturer_id]"
     + ",[training_lecturer_name]"
     + ",[incredibles]"
     + ",[internal]"
     + ",[knowledge_management]"
     + ",[sex_id]"
     + ",[birth_date]"
     + ",[contact_address]"
     + ",[permanent_address]"
     + ",[id_card_no]"
     + ",[date_range]"
     + ",[place_of_issue]"
     + ",[id_card_front_img_path]"
     + ",[id_card_back_img_path]"
     + ",[ssi_no]"
     + ",[tax_no]"
     + ",[bank_account]"
     + ",[bank_id]"
     + ",[training_lecture_pay_type]"
     + ",[lecturer_pay]"
     + ",[remark]"
     + ",[status]"
     + ",[phone]"
     + ",[e_mail]"
     + ",[user_create]"
     + ",[date_create]"
     + ",[user_modified]"
     + ",[date_modified]"
     + ",[eff_status]"
     + ",[sys_guid]"
     + ",[sys_edit_version]"
     + ",[sys_row_id]"
     + ",null as [account]"
     + ",null as [account_file]"
     + ",null as [cost_item]"
     + ",null as [cost_department]"
     + ",null as [cost_business]"
     + ",null as [plan_department]"
     + ",null as [plan_business]"
     + ",null as [lecturer_type]"
     + " FROM [Dm_Hr_Training_Lecturer]"
     + " Where [eff_status] > 0"
     + " ORDER BY [sys_row_id]";
        }

        /// <summary>
        /// Does not call LoadOtherDm, so the lookup tables appear only through LoadEmptyData,
        /// RefreshDm or a separate call.
        /// </summary>
        public override void LoadData()
        {
            string sql = DatabaseHelperBase.GetSqlFromStringResource(GetSql(), "Hr_Training_Lecturer\\Dm_Hr_Training_Lecturer_Get.sql");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Existing rows are cleared first so that rows from an earlier load do not stay
            // alongside the new ones.
            if (DataTable.Rows.Count > 0) DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // The table is looked up again by name after the load so that DataTable refers to the
            // table that now holds the loaded rows.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Reloads the bank and cost-item lists whether or not they are already present and
        /// regardless of NoDanhmuc. Dm_Sex is not refreshed.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dtblBankList = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Bank", "bank_id", "[bank_id],[name]");
            DataTable dtblCostItemList = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Cost_Item", "cost_item_id", "[cost_item_id],[cost_item_name]");
        }

        /// <summary>
        /// Returns an empty string when the id is empty or matches no row. The id must not be null,
        /// because its Length is read first.
        /// </summary>
        public static string GetLecturer_Name(GARRERIAMain garreriaMain, string Training_Lecturer_Id)
        {
            if (Training_Lecturer_Id.Length > 0)
            {
                // The id is bound as a named parameter built by BuildParameterName, not
                // concatenated into the SQL text.
                string sql = "SELECT [training_lecturer_name] FROM [Dm_Hr_Training_Lecturer] WHERE [training_lecturer_id] = " + garreriaMain.BuildParameterName("training_lecturer_id");
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
                garreriaMain.DbMain.AddInParameter(cmd, "training_lecturer_id", DbType.AnsiString, Training_Lecturer_Id);
                DataTable dtbl = garreriaMain.DbMain.LoadDataTable(cmd, "Dm_Hr_Training_Lecturer");
                if (dtbl.Rows.Count > 0)
                {
                    // Only the first matching row is used, and a database null name becomes an
                    // empty string through ToString.
                    return dtbl.Rows[0]["training_lecturer_name"].ToString();
                }

            }
            return "";
        }

    }

}
