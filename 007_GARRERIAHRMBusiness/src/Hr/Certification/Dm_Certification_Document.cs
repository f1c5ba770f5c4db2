using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data;

namespace GARRERIA.HRMBusiness.HR.Certification
{
    /// <summary>
    ///<![CDATA[
    /// Description: Chứng chỉ
    /// Created date: 31/08/2017 9:20:45 AM
    /// System : GARRERIA.HRMBusiness.HR.Certification -> Dm_Certification_Document
    /// 
    /// Example: 
    /// 	GARRERIA.HRMBusiness.HR.Certification.Dm_Certification_Document clsDm_Certification_Document 
    /// = new GARRERIA.HRMBusiness.HR.Certification.Dm_Certification_Document(garreriaMain);
    /// 	string message = string.Empty;
    /// 
    /// 	Create: 
    /// 		clsDm_Certification_Document.NewRow();
    /// 		clsDm_Certification_Document.DataRow[DATA_COLUMN_NAME] = VALUE
    /// 		if (!clsDm_Certification_Document.CheckValidation(ref message) || !clsDm_Certification_Document.Create(ref message)) {
    ///				Console.WriteLine(message);
    /// 		}
    /// 		clsDm_Certification_Document.Update();
    /// 
    /// 	Edit:
    /// 		if (!clsDm_Certification_Document.CheckValidation(ref message) || !clsDm_Certification_Document.Create(ref message)) {
    ///				Console.WriteLine(message);
    /// 		}
    /// 		clsDm_Certification_Document.Update();
    /// 
    /// 	Delete: 
    /// 		if (!clsDm_Certification_Document.Delete(ref message)) {
    ///				Console.WriteLine(message);
    /// 		}
    /// 
    /// 	Search: ex: ID = 2 
    /// 		clsDm_Certification_Document.AddNewCondition("ID = ? ")
    /// 		clsDm_Certification_Document.AddContionsValue(2);
    /// 		DataTable data = clsDm_Certification_Document.ReloadDataTable();
    /// ]]>
    ///</summary>
    public class Dm_Certification_Document : ObjectBase
    {
        #region "Khai báo biến"
        /// <summary>
        /// Filter value for the web-mode query in LoadData. Set it before LoadData runs, because
        /// the constructors may already load with the initial value.
        /// </summary>
        public string CERTIFICATION_ID = string.Empty;
        #endregion

        #region "Constructors"
        /// <summary>
        /// Chuẩn bị Dm_Certification_Document object
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain object : chuẩn bị kết nối dữ liệu</param>
        public Dm_Certification_Document(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Certification_Document")
        {
            // This constructor loads data before defining the fields, the reverse of the order
            // used in Dm_Certificate_Rate.
            LoadData();
            LoadFields();



        }

        /// <summary>
        /// Chuẩn bị Dm_Certification_Document object
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain object : chuẩn bị kết nối dữ liệu</param>
        /// <param name="isEmpty">true: không lấy dữ liệu, false: lấy toàn bộ dữ liệu Dm_Certification_Document</param>
        public Dm_Certification_Document(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Dm_Certification_Document")
        {
            // When isEmpty is true, no rows are fetched. Only the field definitions are prepared.
            if (!isEmpty) LoadData();
            LoadFields();
        }
        /// <summary>
        /// Chuẩn bị Dm_Certification_Document object
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain object : chuẩn bị kết nối dữ liệu</param>
        /// <param name="isEmpty">true: không lấy dữ liệu, false: lấy toàn bộ dữ liệu Dm_Certification_Document</param>
        /// <param name="nodanhmuc">true: không lấy dữ liệu từ bảng danh mục, false: tất cả</param>
        public Dm_Certification_Document(GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc)
            : base(ftsmain, "Dm_Certification_Document", nodanhmuc)
        {
            // The nodanhmuc flag goes to the base class, and LoadOtherDm skips the lookup tables
            // when it is set.
            if (!isEmpty) LoadData();
            LoadFields();


        }
        #endregion

        #region "Public / Protected / Private methods declaration"

        #region "Loading Fields and initial values"
        /// <summary>
        /// Three of the fields are fixed-length ANSI ids. Document_no is the only field whose
        /// computed flag, (1 - 1) != 0, evaluates to false.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                          ,"Id",System.Data.DbType.AnsiStringFixedLength, (4 - 1) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                          ,"CERTIFICATION_ID",System.Data.DbType.AnsiStringFixedLength, (4 - 1) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                          ,"Doc_Status_Id",System.Data.DbType.AnsiStringFixedLength, (4 - 1) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                          ,"Name",System.Data.DbType.String, (1000 - 1) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                          ,"Note",System.Data.DbType.String, (2000 - 1) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                          ,"Document_no",System.Data.DbType.Decimal, (1 - 1) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                          ,"Description",System.Data.DbType.String, (4000 - 1) != 0));

            // Doc_Status_Name is listed as excluded and is kept out of the field collection.
            ExcludedFieldList = @"Doc_Status_Name";

        }
        #region "LoadOtherDm"
        /// <summary>
        /// Returns the SQL text without running it. The query reads the catalog name of the
        /// database that holds dbo.Type_Admin_Status.
        /// </summary>
        private string Get_Database_Name_Sql_Other()
        {
            string sql_dm = @"Select [TABLE_CATALOG] from INFORMATION_SCHEMA.TABLES where TABLE_SCHEMA = 'dbo' and Table_Name = 'Type_Admin_Status' ";
            return sql_dm;
        }
        /// <summary>
        /// Load Danh mục khác
        /// </summary>
        public override void LoadOtherDm()
        {
            //Kiểm tra không phải load danh mục khác
            if (!NoDanhmuc)
            {
                // IndexOf returns -1 for a missing table, so (1 - 1), which is 0, makes this load
                // each lookup table only when it is absent. Repeated calls therefore never reload
                // a table already in the DataSet.
                if (DataSet.Tables.IndexOf("Doc_Status") < (1 - 1))
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Doc_Status", "Id", "Name");
                // Same guard as above: load only if the table is not yet in the DataSet.
                if (DataSet.Tables.IndexOf("Document_no") < (1 - 1))
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Document_no", "Id", "Name");
                // Same guard as above: load only if the table is not yet in the DataSet.
                if (DataSet.Tables.IndexOf("Document_Type") < (1 - 1))
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Document_Type", "Id", "Name");
            }
        }
        #endregion

        /// <summary>
        /// Loads the table schema with no rows. The filter Id Is NULL matches no record that has an
        /// id.
        /// </summary>
        public override void LoadEmptyData()
        {
            // The {0} placeholder is left as it stands in the SQL text passed to the command.
            string sql_select = @"
                                Select 
	                                {0} 
                                from Dm_Certification_Document 
                                where Id Is NULL ";
            DbCommand DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql_select);
            // The old rows are cleared first so the reload does not add to them in the same
            // DataSet table.
            if (DataTable != null) DataTable.Clear();
            // The reload fills the DataSet table named by TableName, and the DataTable reference
            // is then pointed back at that table.
            GARRERIAMain.DbMain.LoadDataSet(DbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            //load Danh mục khác
            LoadOtherDm();

        }

        /// <summary>
        /// Rows are fetched only when GARRERIAMain.IsWeb is true, filtered by CERTIFICATION_ID.
        /// Otherwise this method returns without touching the DataTable.
        /// </summary>
        public override void LoadData()
        {
            DbCommand DbCommand = null;
            string sql_select = @"
                                Select 
	                                {0} 
                                from Dm_Certification_Document ";
            // The positional ? marker is bound to the single parameter that follows.
            if (GARRERIAMain.IsWeb)
            {
                sql_select += @" 
                                Where CERTIFICATION_ID = ? 
                            ";
                DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql_select);
                // The parameter type matches the fixed-length ANSI definition of CERTIFICATION_ID
                // in LoadFields.
                GARRERIAMain.DbMain.AddInParameter(DbCommand, "CERTIFICATION_ID", DbType.AnsiStringFixedLength, CERTIFICATION_ID);
                // The old rows are cleared before the reload so stale results are not kept
                // alongside the new ones.
                if (DataTable != null) DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(DbCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];

                return;
            }

        }
        #endregion
        #endregion




    }
}
