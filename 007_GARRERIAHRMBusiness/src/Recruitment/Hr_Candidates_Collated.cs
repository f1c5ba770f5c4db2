/*
 * Loads, edits and saves rows of the candidate reference-check table, on top of the ObjectBase
 * framework, narrowed to one candidate, one position value, both, or neither. Constructors set the
 * candidate ID and position filter before calling LoadData. LoadData picks one of four SELECT
 * statements from which of the two values are non-empty, reloads the table into the shared
 * DataSet, then adds lookup tables through LoadOtherDm. LoadFields declares the column list
 * afterwards, and AddNew stamps new rows with the same ID and filter that shaped the query. A
 * static helper builds the two contact-type values both as combo items and as a keyed DataTable.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Candidates_Collated : ObjectBase
    {
        /// <summary>
        /// Candidate whose rows LoadData fetches and AddNew writes into new rows; empty means no
        /// candidate restriction.
        /// </summary>
        string _Candidates_ID = string.Empty;
        /// <summary>
        /// Value matched against the position column by LoadData and copied into new rows by
        /// AddNew; empty means no position restriction.
        /// </summary>
        string _Filter_Condition = string.Empty;
        /// <summary>
        /// With isempty true no query runs here, but fields are still declared; with false, both
        /// filters are empty, so LoadData selects every row.
        /// </summary>
        public Hr_Candidates_Collated(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Hr_Candidates_Collated_Name.Table_Name)
        {
            if (!isempty)
            {
                LoadData();

            }

            LoadFields();
        }
        /// <summary>
        /// Loads all rows for this candidate, whatever their position value.
        /// </summary>
        public Hr_Candidates_Collated(GARRERIAMain ftsmain, string candidates_id)
            : base(ftsmain, Hr_Candidates_Collated_Name.Table_Name)
        {
            _Candidates_ID = candidates_id;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Like the candidate constructor, but the table is loaded into a DataSet the caller
        /// supplies, next to whatever tables it already holds.
        /// </summary>
        public Hr_Candidates_Collated(GARRERIAMain ftsmain, DataSet ds, string candidates_id)
            : base(ftsmain, ds, Hr_Candidates_Collated_Name.Table_Name)
        {
            _Candidates_ID = candidates_id;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Loads rows matching both the candidate and the position value; an empty candidate with a
        /// non-empty condition loads by position alone.
        /// </summary>
        public Hr_Candidates_Collated(GARRERIAMain ftsmain, string candidates_id, string condition)
            : base(ftsmain, Hr_Candidates_Collated_Name.Table_Name)
        {
            _Candidates_ID = candidates_id;
            _Filter_Condition = condition;
            LoadData();
            LoadFields();
        }



        /// <summary>
        /// Setting this does not reload anything; LoadData must be called again for the new value
        /// to affect the rows.
        /// </summary>
        public string Candidates_ID
        {
            get { return _Candidates_ID;}
            set { _Candidates_ID = value;}
        }
        /// <summary>
        /// Like Candidates_ID, a new value only takes effect on the next LoadData or AddNew.
        /// </summary>
        public string Filter_Condition
        {
            get { return _Filter_Condition;}
            set { _Filter_Condition=value;}
        }
        /// <summary>
        /// Rebuilds the list from scratch on each call, in the order written here; only the
        /// candidate ID field is passed true as the last argument.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            //Info Candidates
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Hr_Candidates_Collated_Name.Field_Candidates_ID, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Collated_Name.Field_Collated_Fullname, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Collated_Name.Field_Collated_Date_Of_Birth, System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Collated_Name.Field_Collated_Sex, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Collated_Name.Field_Company_Name, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Collated_Name.Field_Work_Begin, System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Collated_Name.Field_Work_End, System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Collated_Name.Field_Collated_Position, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Collated_Name.Field_To_Perform_Job, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Collated_Name.Field_Level_Of_Experience_Achieved, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Collated_Name.Field_Address_Of_Company, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Collated_Name.Field_Contact_Position, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Collated_Name.Field_Contact_Fullname, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Collated_Name.Field_Contact_Phone, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Collated_Name.Field_Contact_Type, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Collated_Name.Field_Warning_Content, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Collated_Name.Field_Reason_For_Termination, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Candidates_Collated_Name.Field_Remark, System.Data.DbType.String, false));
        }
        /// <summary>
        /// Ties this object's permission checks to the CRUD function for this table.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_CANDIDATES_COLLATED;
        }

        #region [*** MAKE Sheltered FUNCTIONS ***]
        /// <summary>
        /// Each lookup is added only when no table of that name is already in the DataSet, so
        /// repeated LoadData calls or a shared DataSet don't hit the DuplicateNameException that
        /// DataTableCollection.Add throws for a repeated name.
        /// </summary>
        public override void LoadOtherDm()
        {
            // Dao tao nhan vien.
            if (DataSet.Tables.IndexOf(Hr_Training_Name.Table_Name) < 0)
            {
                DataTable _DataTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Training_Name.Table_Name, Hr_Training_Name.Field_Training_ID, string.Empty);

            }
            // Sex Employees
            if (DataSet.Tables.IndexOf(HrEmployeeCollection.Sex_Name) < 0)
            {
                DataSet.Tables.Add(Hr_Employee_Sex.Dm_Sex(GARRERIAMain));
            }
            // The contact-type table is built by Dm_Type_Contact at the end of this file.
            if (DataSet.Tables.IndexOf(Hr_Candidates_Collated_Name.Table_Collated_Type) < 0)
            {
                DataSet.Tables.Add(Hr_Candidates_Collated_Type.Dm_Type_Contact(GARRERIAMain));
            }

        }

        
        /// <summary>
        /// Reloads only the training lookup; the sex and contact-type tables, once added, keep the
        /// rows they were built with.
        /// </summary>
        public override void RefreshDm()
        {

            DataTable _DataTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Training_Name.Table_Name, Hr_Training_Name.Field_Training_ID, string.Empty);
        }

        /// <summary>
        /// Hàm xử lý load dữ liệu.
        /// </summary>
        public override void LoadData()
        {
            try
            {
               
                DbCommand dbCommand = null;
                string strSql = string.Empty;
                // Branch choice, for example: ID "" with filter "P" gives the position-only query;
                // ID "C1" with filter "" gives the candidate-only query; both set gives the AND
                // query; both empty gives every row.
                if ((_Candidates_ID == string.Empty) && (_Filter_Condition != string.Empty))
                {
                    // Only table and column names are concatenated; the filter value itself
                    // travels as a parameter named through BuildParameterName.
                    strSql = "SELECT * FROM " + TableName + " WHERE " + Hr_Candidates_Collated_Name.Field_Collated_Position + " = " + GARRERIAMain.BuildParameterName(Hr_Candidates_Collated_Name.Field_Collated_Position);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Candidates_Collated_Name.Field_Collated_Position, DbType.String, _Filter_Condition);
                }
                else if (_Candidates_ID != string.Empty)
                {
                    if (_Filter_Condition != string.Empty)
                    {
                        strSql = "SELECT * FROM " + TableName
                            + " WHERE " + Hr_Candidates_Collated_Name.Field_Candidates_ID + " = " + GARRERIAMain.BuildParameterName(Hr_Candidates_Collated_Name.Field_Candidates_ID)
                            + " AND " + Hr_Candidates_Collated_Name.Field_Collated_Position + " = " + GARRERIAMain.BuildParameterName(Hr_Candidates_Collated_Name.Field_Collated_Position);
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Candidates_Collated_Name.Field_Candidates_ID, DbType.String, _Candidates_ID);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Candidates_Collated_Name.Field_Collated_Position, DbType.String, _Filter_Condition);
                    }
                    else
                    {
                        strSql = "SELECT * FROM " + TableName + " WHERE " + Hr_Candidates_Collated_Name.Field_Candidates_ID + " = " + GARRERIAMain.BuildParameterName(Hr_Candidates_Collated_Name.Field_Candidates_ID);
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Candidates_Collated_Name.Field_Candidates_ID, DbType.String, _Candidates_ID);
                    }
                }
                else
                {
                    // WHERE 1 = 1 matches every row, so this branch returns the whole table.
                    strSql = "SELECT * FROM " + TableName + " WHERE 1 = 1";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                }

                // Clearing first keeps rows from an earlier query from staying beside the new
                // result; skipped when no table has been loaded yet.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                // Load du lieu
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                // Re-points DataTable at the table LoadDataSet filled under TableName.
                DataTable = DataSet.Tables[TableName];
                // Lookups are checked after every load, which matters when a caller's DataSet
                // lacks them.
                LoadOtherDm();

            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        

        /// <summary>
        /// Hàm thêm mới vào bảng trên giao diện.
        /// </summary>
        public override DataRow AddNew()
        {
            // The base creates the row; the two filter values are then written in so the row
            // belongs to the set that was loaded.
            DataRow _r = base.AddNew();
            // Both values are written even when empty; for example, with ID "C1" and filter "P"
            // the new row gets "C1" and "P" in those columns.
            _r[Hr_Candidates_Collated_Name.Field_Candidates_ID] = _Candidates_ID;
            _r[Hr_Candidates_Collated_Name.Field_Collated_Position] = _Filter_Condition;
            // Ends the edit so the assigned values are committed to the row.
            _r.EndEdit();

            return _r;
        }

        /// <summary>
        /// Hàm cập nhật dữ liệu vào SQL.
        /// </summary>
        public override void UpdateData()
        {
            // Saving is left entirely to the base class.
            base.UpdateData();
        }


        #endregion

       

    }


    public static partial class Hr_Candidates_Collated_Type
    {
        /// <summary>
        /// Each string is both the value stored in the table and the key passed to Localize for its
        /// display text.
        /// </summary>
        public static string Collated_In_Company = "CollatedInCompany";
        public static string Collated_Not_In_Company = "CollatedNotInCompany";

        /// <summary>
        /// Returns the same two values as Dm_Type_Contact, as value-label pairs for a combo box.
        /// </summary>
        public static List<ItemCombobox> GetEmployeeCollatedList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>() {
                new ItemCombobox(Collated_In_Company, ftsmain.MsgManager.Localize(Collated_In_Company)) ,
                new ItemCombobox(Collated_Not_In_Company, ftsmain.MsgManager.Localize(Collated_Not_In_Company))
            };
        }

        /// <summary>
        /// Builds the lookup table LoadOtherDm adds under Table_Collated_Type, with one row per
        /// contact-type value and its localized name.
        /// </summary>
        public static DataTable Dm_Type_Contact(GARRERIAMain ftsmain)
        {
            DataTable _dt = new DataTable(Hr_Candidates_Collated_Name.Table_Collated_Type);

            _dt.Columns.Add(Hr_Candidates_Collated_Name.Field_Contact_Value, typeof(string));
            _dt.Columns.Add(Hr_Candidates_Collated_Name.Field_Contact_Name, typeof(string));


            // Keying on the value column lets rows be found by stored value, and adding a second
            // row with an existing value would throw.
            _dt.PrimaryKey = new DataColumn[] { _dt.Columns[Hr_Candidates_Collated_Name.Field_Contact_Value] };
            _dt.Rows.Add(new object[] { Collated_In_Company, ftsmain.MsgManager.Localize(Collated_In_Company)});
            _dt.Rows.Add(new object[] { Collated_Not_In_Company, ftsmain.MsgManager.Localize(Collated_Not_In_Company)});


            return _dt;
        }
    }

}
