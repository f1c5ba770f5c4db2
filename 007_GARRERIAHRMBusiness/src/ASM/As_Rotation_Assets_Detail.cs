/*
 * Loads and describes the rows of one database table or view, using the ObjectBase framework and
 * the shared GARRERIAMain services. Each constructor fills FieldCollection through LoadFields.
 * Unless an empty object is requested, it also fills DataTable through LoadData, which runs a
 * stored query text that can be filtered by FR_KEY. LoadOtherDm adds four lookup tables to the
 * same DataSet. SetRole sets the function code for this object.
 */
using System.Data;

using A = GARRERIA.Base.Statistic.Access;

using GARRERIA.Base.Security;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.ASM
{
    /// <summary>
    ///  As_Rotation_Assets_Detail
    /// </summary>
	public class As_Rotation_Assets_Detail : GARRERIA.Base.Classes.ObjectBase
    {

        #region Class variable definition
        /// <summary>
        /// Optional filter for LoadData. It is empty during construction, so the constructors
        /// always run the unfiltered query; to filter, assign FR_KEY and call LoadData again.
        /// </summary>
        public string FR_KEY =  string.Empty;
        
        #endregion


        #region Constructor of the class(es)
        /// <summary>
        /// Constructor
        /// </summary>
        public As_Rotation_Assets_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, A.As_V1.As_0.As_Rotation_Assets_Detail)
        {            
            //set the data columns
            LoadFields();

            //create the table and load.
            LoadData();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="isempty">True if create the empty table, false if assign the data</param>
        public As_Rotation_Assets_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, A.As_V1.As_0.As_Rotation_Assets_Detail)
        {
            // With isempty true no query is run, but LoadFields still runs, so the column metadata
            // is available without any rows.
            if(isempty == false)
            {
                //create the table and load.
                LoadData();
            }
            
            //set the data columns
            LoadFields();
        }
        #endregion

        
        #region Public methods
        /// <summary>
        /// LoadData
        /// </summary>
        public override void LoadData()
        {
            string sql = string.Empty;
            System.Data.Common.DbCommand dbCommand;
            //init the datatable and data
            InitData();

            // The query starts as the stored ViewEntryById text and is used unchanged when FR_KEY
            // is null or empty.
            sql = A.As_I1.As_0.ViewEntryById;
            if (!string.IsNullOrEmpty(FR_KEY))
            {
                // Single quotes are doubled before merging, so a key such as a'b goes into the
                // text as a''b and stays one quoted literal.
                sql = GARRERIA.Base.Utils.MergeParas(sql, A.As_I1.As_1.FR_KEY, FR_KEY.Replace("'", "''"), A.As_I1.As_1.FR_KEY);
            }
            // The command is built from the final SQL string, with no separate parameters, so the
            // merged key is part of the text itself.
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            //init the datatable and load
            InitTableData();
            // InitTableData runs before the fill, and the rows land in the DataSet table named
            // TableName. DataTable is then pointed at that same table, so both references share
            // the rows.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            //assign the datatable
            DataTable = DataSet.Tables[TableName]; 
        }

        /// <summary>
        /// Load the columns
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces the old one on each call, so calling LoadFields again does not
            // duplicate entries.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            // Each entry pairs a column with its DbType and a flag that is true when the matching
            // As_C4 constant is nonzero. FR_KEY is a Guid, the two date columns are AnsiString,
            // and all the rest are String.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.FR_KEY, DbType.Guid, A.As_C4.FR_KEY != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.RECORDID, DbType.String, A.As_C4.RECORDID != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.ASSET_ID, DbType.String, A.As_C4.ASSET_ID != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.PROCESS_MAIN_ID, DbType.String, A.As_C4.PROCESS_MAIN_ID != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.LOCATION_REVIEW, DbType.String, A.As_C4.LOCATION_REVIEW != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.DESCRIPTION, DbType.String, A.As_C4.DESCRIPTION != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.PROCESS_LOCATION_ID, DbType.String, A.As_C4.PROCESS_LOCATION_ID != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.LOCATION_TO, DbType.String, A.As_C4.LOCATION_TO != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.TYPE_IN_OUT, DbType.String, A.As_C4.TYPE_IN_OUT != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.LOCATION_ID, DbType.String, A.As_C4.LOCATION_ID != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.ROOM, DbType.String, A.As_C4.ROOM != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.EMPLOYEE_ID, DbType.String, A.As_C4.EMPLOYEE_ID != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.EMPLOYEE_NAME, DbType.String, A.As_C4.EMPLOYEE_NAME != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.EMPLOYEE_FROM_ID, DbType.String, A.As_C4.EMPLOYEE_FROM_ID != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.EMPLOYEE_FROM_NAME, DbType.String, A.As_C4.EMPLOYEE_FROM_NAME != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.RECORDSTATUS, DbType.String, A.As_C4.RECORDSTATUS != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.CREATEDBY, DbType.String, A.As_C4.CREATEDBY != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.CREATEDDATE, DbType.AnsiString, A.As_C4.CREATEDDATE != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.CREATEDTIME, DbType.String, A.As_C4.CREATEDTIME != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.UPDATEDBY, DbType.String, A.As_C4.UPDATEDBY != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.UPDATEDDATE, DbType.AnsiString, A.As_C4.UPDATEDDATE != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.As_I2.UPDATEDTIME, DbType.String, A.As_C4.UPDATEDTIME != 0));
            // An empty exclusion list leaves none of the fields above excluded.
            ExcludedFieldList = "";
        }

        /// <summary>
        /// LoadOtherDataMart
        /// </summary>
        public override void LoadOtherDm()
        {
            // DataTable collection IndexOf returns -1 for a missing name. Each lookup table is
            // loaded only when its index is below A.As_C4.NONE, and the result goes into this
            // object's DataSet.
            if (DataSet.Tables.IndexOf(A.As_V1.As_0.As_Nhanvien) < A.As_C4.NONE)
            {
                // This table is the only one joined on EMPLOYEE_ID against RECORDID. The other
                // three use RECORDID on both sides.
                DataTable table1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.As_V1.As_0.As_Nhanvien, A.As_I2.EMPLOYEE_ID, A.As_X6.RECORDID);
            }
            if (DataSet.Tables.IndexOf(A.As_V1.As_0.AD_NhanSu) < A.As_C4.NONE)
            {
                DataTable table2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.As_V1.As_0.AD_NhanSu, A.As_X6.RECORDID, A.As_X6.RECORDID);
            }
            if (DataSet.Tables.IndexOf(A.As_V1.As_0.AD_NhanSu_ThongTin) < A.As_C4.NONE)
            {
                DataTable table3 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.As_V1.As_0.AD_NhanSu_ThongTin, A.As_X6.RECORDID, A.As_X6.RECORDID);
            }
            if (DataSet.Tables.IndexOf(A.As_V1.As_0.sr_nhanvien) < A.As_C4.NONE)
            {
                DataTable table4 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.As_V1.As_0.sr_nhanvien, A.As_X6.RECORDID, A.As_X6.RECORDID);
            }
        }
        #endregion


        #region Role
            
		/// <summary>
        /// SetRole 
        /// </summary>
        public override void SetRole()
        {
            // Stores the CRUD function code for this detail object in mMIRORIAFunction, the field
            // this override sets.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ROTATION_ASSETS_DETAIL;
        }
		
        #endregion
    }
}
