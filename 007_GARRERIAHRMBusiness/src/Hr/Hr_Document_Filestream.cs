/*
 * Loads, creates and edits rows of an employee document table whose rows carry file content in a
 * binary column, using the ObjectBase data-object pattern. The constructors set the filter fields
 * (employee, document, table name) and then call LoadData and LoadFields, so those fields must be
 * set before any load. LoadData builds SQL text from lookup strings, doubled-quote literals and
 * bound date and employee parameters, fills DataSet under TableName and points DataTable at the
 * result. LoadDataByID and LoadDataByFrkey select rows in other ways. AddNew stamps a new row from
 * the same fields, and VALUE_BYTE reads or writes the binary cell of the row at Row_index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Data;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.HR;
using DbCommand = System.Data.Common.DbCommand;
namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Data object for one document table; every constructor passes the same table key to the base,
    /// which supplies TableName, DataSet, DataTable and the id field used by the queries below.
    /// </summary>
    public class Hr_Document_Filestream : ObjectBase
    {
        /// <summary>
        /// Picks which DataTable row VALUE_BYTE reads and writes; it starts at 0, the first row.
        /// </summary>
        private Int32 _row_index;
        /// <summary>
        /// A new Guid for each instance; AddNew writes it into every row it creates, so rows added
        /// through one instance share this key and LoadDataByFrkey can select them again.
        /// </summary>
        public Guid Fr_Key = Guid.NewGuid();
        /// <summary>
        /// When non-empty, LoadDataByFrkey adds a parameterised condition on this value.
        /// </summary>
        public string Document_Type_Id = string.Empty;
        /// <summary>
        /// Both dates default to today; the no-employee branch of LoadData adds a date range only
        /// when they format differently, and both branches bind them as parameters.
        /// </summary>
        private DateTime _day_start = DateTime.Today;
        private DateTime _day_end = DateTime.Today;
        /// <summary>
        /// Checked with StartsWith against the salary table name to choose a query branch, then
        /// embedded as a quoted SQL literal after its quotes are doubled.
        /// </summary>
        private string _tbl_name = string.Empty;
        private string _employee_id = string.Empty;
        private string _document_id = string.Empty;
        private string _document_name = string.Empty;
        /// <summary>
        /// Copied into each row created by AddNew.
        /// </summary>
        public string Pr_Org_ID = string.Empty;
        /// <summary>
        /// With isempty true no query runs, and only the field list is built.
        /// </summary>
        public Hr_Document_Filestream(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Strings.Get(5340457))
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// The fields are assigned before LoadData because LoadData reads them to build its filter;
        /// loading first would take the no-employee branch with an empty table name.
        /// </summary>
        public Hr_Document_Filestream(GARRERIAMain ftsmain, string employee_id, string document_id,string tbl_name)
            : base(ftsmain, Strings.Get(5340457))
        {
            _employee_id = employee_id;
            _document_id = document_id;
            _tbl_name = tbl_name;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Same as the previous constructor, but the supplied DataSet goes to the base, so the
        /// loaded table is added to a set the caller already holds.
        /// </summary>
        public Hr_Document_Filestream(GARRERIAMain ftsmain, DataSet ds,string employee_id, string document_id, string tbl_name)
            : base(ftsmain, ds, Strings.Get(5340457))
        {
            _employee_id = employee_id;
            _document_id = document_id;
            _tbl_name = tbl_name;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// None of these setters reload data; call LoadData after changing a filter value.
        /// </summary>
        public DateTime Day_start
        {
            get { return _day_start; }
            set { _day_start = value; }
        }
        public DateTime Day_end
        {
            get { return _day_end; }
            set { _day_end = value; }
        }
        public string Tbl_Name
        {
            get { return _tbl_name; }
            set { _tbl_name = value; }
        }
        public string Employee_ID
        {
            get { return _employee_id; }
            set { _employee_id = value; }
        }
        public string Document_ID
        {
            get { return _document_id; }
            set { _document_id = value; }
        }
        public string Document_Name
        {
            get { return _document_name; }
            set { _document_name = value; }
        }
        public Int32 Row_index
        {
            get { return _row_index; }
            set { _row_index = value; }
        }
        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, registering each column with a
        /// DbType and a boolean flag, both read from the numeric lookup; ExcludedFieldList is set
        /// last.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(7285), (DbType)Numbers.Get(437464), Numbers.Get(437468) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(71900), (DbType)Numbers.Get(437472), Numbers.Get(437476) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(3925798), (DbType)Numbers.Get(437480), Numbers.Get(437484) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(1211252), (DbType)Numbers.Get(437488), Numbers.Get(437492) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(215465), (DbType)Numbers.Get(437496), Numbers.Get(437500) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(5337392), (DbType)Numbers.Get(437504), Numbers.Get(437508) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(36984), (DbType)Numbers.Get(437512), Numbers.Get(437516) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(36334), (DbType)Numbers.Get(437520), Numbers.Get(437524) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(1212367), (DbType)Numbers.Get(437528), Numbers.Get(437532) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(5337415), (DbType)Numbers.Get(437536), Numbers.Get(437540) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(5337432), (DbType)Numbers.Get(437544), Numbers.Get(437548) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(5337451), (DbType)Numbers.Get(437552), Numbers.Get(437556) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(5337478), (DbType)Numbers.Get(437560), Numbers.Get(437564) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(5337505), (DbType)Numbers.Get(437568), Numbers.Get(437572) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(11982), (DbType)Numbers.Get(437576), Numbers.Get(437580) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(12435), (DbType)Numbers.Get(437584), Numbers.Get(437588) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(5337524), (DbType)Numbers.Get(437592), Numbers.Get(437596) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(3926450), (DbType)Numbers.Get(437600), Numbers.Get(437604) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(3871632), (DbType)Numbers.Get(437608), Numbers.Get(437612) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(5337547), (DbType)Numbers.Get(437616), Numbers.Get(437620) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(36371), (DbType)Numbers.Get(437624), Numbers.Get(437628) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(36412), (DbType)Numbers.Get(437632), Numbers.Get(437636) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(36334), (DbType)Numbers.Get(437640), Numbers.Get(437644) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(5337556), (DbType)Numbers.Get(437648), Numbers.Get(437652) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(4025373), (DbType)Numbers.Get(437656), Numbers.Get(437660) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(72050), (DbType)Numbers.Get(437664), Numbers.Get(437668) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(5311182), (DbType)Numbers.Get(437672), Numbers.Get(437676) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(5311205), (DbType)Numbers.Get(437680), Numbers.Get(437684) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Strings.Get(5337583), (DbType)Numbers.Get(437688), Numbers.Get(437692) != 0));
            ExcludedFieldList = Strings.Get(5337606);
        }

        /// <summary>
        /// Binds this object to the CRUD permission entry for this document table.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_DOCUMENT_FILESTREAM;
        }
        /// <summary>
        /// Each lookup table is added only when the DataSet lacks it, so repeated calls do not hit
        /// the duplicate-name error that DataSet.Tables.Add raises.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(Strings.Get(3514654)) < 0)
            {
                DataTable tblinfo = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Strings.Get(3514654), Strings.Get(37454));
            }
            if (DataSet.Tables.IndexOf(Strings.Get(31283)) < 0)
            {
                // A copy is added, so edits to this DataSet leave the shared organization table
                // unchanged.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, reloads the first lookup table on every call; the organization copy
        /// is still added only when absent.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable tblinfo = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Strings.Get(3514654), Strings.Get(37454));
            if (DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
        }

        public override void LoadData()
        {
            string cmd = string.Empty;
            DbCommand _cmd = null;
            // Non-empty employee id: the query is tied to that employee through a bound parameter
            // whose name is the last piece of the text.
            if (_employee_id.Length > 0)
            {
                string[] arr = new string[6];
                arr[0] = Strings.Get(37246);
                arr[1] = TableName;
                arr[2] = Strings.Get(5337742);
                arr[3] = TableName;
                arr[4] = Strings.Get(5337940);
                arr[5] = GARRERIAMain.BuildParameterName(Strings.Get(36984));
                cmd = string.Concat(arr);
                // In this branch the extra Condittion text is appended only on the web; the
                // no-employee branch appends it on any platform.
                if (GARRERIAMain.IsWeb)
                {
                    if (!string.Equals(Condittion, string.Empty))
                    {
                        cmd += Strings.Get(37289) + Condittion;
                    }
                }
                // Salary tables skip the organization and document filters and keep only the
                // table-name condition.
                if (_tbl_name.StartsWith(HR_Table_Name.PR_EMPLOYEE_SALARY_NEW))
                {
                    // Doubling single quotes keeps the value inside its SQL literal; a name such
                    // as O'Neil becomes O''Neil.
                    cmd += Strings.Get(5338198) + _tbl_name.Replace("'", "''") + Strings.Get(71643);
                }
                else
                {
                    // The organization filter text has one substring replaced by another before it
                    // is appended to the query.
                    cmd += Strings.Get(37289) + GetPrOrganizationFilter().Replace(Strings.Get(36334), Strings.Get(5338233));
                    cmd += Strings.Get(5338198) + _tbl_name.Replace("'", "''") + Strings.Get(71643);
                    // string.Equals(null, "") is false, so a null Document_ID passes this guard,
                    // and the ?? below turns it into an empty literal.
                    if (!string.Equals(Document_ID,string.Empty))
                    {
                        cmd += Strings.Get(5338316) + (Document_ID ?? string.Empty).Replace("'", "''") + Strings.Get(71643);
                    }
                }
                _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                // Both day parameters and the employee parameter are bound in this branch no
                // matter which conditions were appended.
                GARRERIAMain.DbMain.AddInParameter(_cmd, Strings.Get(36188), (DbType)Numbers.Get(437736), _day_start);
                GARRERIAMain.DbMain.AddInParameter(_cmd, Strings.Get(101298), (DbType)Numbers.Get(437740), _day_end);
                GARRERIAMain.DbMain.AddInParameter(_cmd, Strings.Get(36984), (DbType)Numbers.Get(437744), _employee_id);

                // Clearing first keeps rows from an earlier load from surviving alongside the new
                // result in the same table.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, TableName);
                // Read back from the DataSet because LoadDataSet fills the table named TableName,
                // which may not have existed before.
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                // No employee id: the query starts from the table with no employee condition.
                cmd = Strings.Get(5338357) + TableName + Strings.Get(5338733);
                if (!string.IsNullOrEmpty(Condittion))
                {
                    cmd += Strings.Get(37289) + Condittion;
                }
                if (_tbl_name.StartsWith(HR_Table_Name.PR_EMPLOYEE_SALARY_NEW))
                {
                    cmd += Strings.Get(5339071) + _tbl_name.Replace("'", "''") +
                            Strings.Get(71643);
                }
                else
                {
                    // The dates are compared as text in one format, so two values that format the
                    // same count as one day and no range is added.
                    if (_day_start.ToString(Strings.Get(1768159)) != _day_end.ToString(Strings.Get(1768159)))
                    {
                        // The range condition binds both day parameters by name between fixed text
                        // pieces.
                        string[] arr1 = new string[6];
                        arr1[0] = cmd;
                        arr1[1] = Strings.Get(5339148);
                        arr1[2] = GARRERIAMain.BuildParameterName(Strings.Get(36188));
                        arr1[3] = Strings.Get(5339189);
                        arr1[4] = GARRERIAMain.BuildParameterName(Strings.Get(101298));
                        arr1[5] = Strings.Get(5021);
                        cmd = string.Concat(arr1);
                    }
                    // The organization filter and the table-name condition are appended here
                    // whether or not a range was added.
                    cmd += Strings.Get(37289) + GetPrOrganizationFilter().Replace(Strings.Get(36334), Strings.Get(5338233));
                    cmd += Strings.Get(5338198) + _tbl_name.Replace("'", "''") +
                            Strings.Get(71643);
                }
                _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                // The day parameters are bound even when the range text was skipped.
                GARRERIAMain.DbMain.AddInParameter(_cmd, Strings.Get(36188), (DbType)Numbers.Get(437776), _day_start);
                GARRERIAMain.DbMain.AddInParameter(_cmd, Strings.Get(101298), (DbType)Numbers.Get(437780), _day_end);
                GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            
            
            // On the web, the employee ids in the result are used to load an extra table tied to
            // those employees and to the current user.
            if (GARRERIAMain.IsWeb)
            {
                if (DataTable.Rows.Count > 0)
                {
                    // row.Field<string> yields null for a DBNull cell, and Distinct drops repeats:
                    // three rows for two employees give two ids joined by the separator.
                    string strlist = string.Join(Strings.Get(5024), (from DataRow row in DataTable.AsEnumerable() select row.Field<string>(Strings.Get(36984))).Distinct().ToList());
                    string[] arr1 = new string[5];
                    arr1[0] = Strings.Get(5339230);
                    arr1[1] = Functions.PopulateString(strlist);
                    arr1[2] = Strings.Get(5339486);
                    // The current user's employee id goes into a quoted literal, with null treated
                    // as empty and quotes doubled.
                    arr1[3] = (GARRERIAMain.UserInfo.EmployeeId ?? string.Empty).Replace("'", "''");
                    arr1[4] = Strings.Get(71643);
                    cmd = string.Concat(arr1);

                    // Loads the extra table into the same DataSet through a raw command; nothing
                    // runs when the result has no rows.
                    DataTable tblinfo1 = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Strings.Get(105930), Strings.Get(5553), Strings.Get(13907), cmd);
                }
            }
        }

        /// <summary>
        /// Runs a fixed query on the table to get its column layout, then makes sure the lookup
        /// tables are present.
        /// </summary>
        public override void LoadEmptyData()
        {
            string cmd = Strings.Get(5339575) + TableName + Strings.Get(214181);
            DbCommand _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Loads the rows matching one id value; the parameter takes its name from IdField and its
        /// type from IdFieldType, and the command text places the table name in three spots.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string[] arr2 = new string[11];
            arr2[0] = Strings.Get(37246);
            arr2[1] = TableName;
            arr2[2] = Strings.Get(5339785);
            arr2[3] = TableName;
            arr2[4] = Strings.Get(5339987);
            arr2[5] = TableName;
            arr2[6] = Strings.Get(280362);
            arr2[7] = IdField;
            arr2[8] = Strings.Get(105576);
            arr2[9] = GARRERIAMain.BuildParameterName(IdField);
            arr2[10] = Strings.Get(5021);
            string cmd = string.Concat(arr2);
          
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            // The value is passed as given; its type must fit IdFieldType.
            GARRERIAMain.DbMain.AddInParameter(_cmd, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are ensured after the main load, as in LoadEmptyData.
            LoadOtherDm();
        }

        /// <summary>
        /// Loads the rows that share a key value, such as the Fr_Key written by AddNew, with
        /// optional filters on document type and table name.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            // Clearing keeps the column schema, which the column check further down relies on.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string[] arr1 = new string[9];
            arr1[0] = Strings.Get(37246);
            arr1[1] = TableName;
            arr1[2] = Strings.Get(5339785);
            arr1[3] = TableName;
            arr1[4] = Strings.Get(5339987);
            arr1[5] = TableName;
            arr1[6] = Strings.Get(5340331);
            arr1[7] = GARRERIAMain.BuildParameterName(Strings.Get(289803));
            arr1[8] = Strings.Get(5021);
            string cmd = string.Concat(arr1);

            // Each optional condition is appended only when its value is non-empty, yet all three
            // parameters are bound below either way.
            if (!String.IsNullOrEmpty(Document_Type_Id))
            {
                cmd += Strings.Get(5340352) + GARRERIAMain.BuildParameterName(Strings.Get(3925798)) + Strings.Get(5021);
            }

            if (!String.IsNullOrEmpty(Tbl_Name))
            {
                cmd += Strings.Get(5340401) + GARRERIAMain.BuildParameterName(Strings.Get(5337415)) + Strings.Get(5021);
            }
            // The ordering clause depends on the schema of the earlier load: it is added only when
            // the current DataTable already has that column, and skipped when DataTable is null.
            if (DataTable != null)
            {
                if (DataTable.Columns.IndexOf(Strings.Get(204285)) >= 0)
                {
                    cmd += Strings.Get(152980) + TableName + Strings.Get(5340434);
                }
            }
            DbCommand _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            GARRERIAMain.DbMain.AddInParameter(_cmd, Strings.Get(289803), IdFieldType, fr_key);
            GARRERIAMain.DbMain.AddInParameter(_cmd, Strings.Get(3925798), (DbType)Numbers.Get(437904), Document_Type_Id);
            GARRERIAMain.DbMain.AddInParameter(_cmd, Strings.Get(5337415), (DbType)Numbers.Get(437908), Tbl_Name);
            GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Creates a row through the base and fills it from this object's fields, taking the time
        /// from the server, not the local clock.
        /// </summary>
        public override DataRow AddNew()
        {
            DateTime DateNow = Functions.GetDateTimeServer(GARRERIAMain);
            DataRow R = base.AddNew();
            R[Strings.Get(36984)] = _employee_id;
            R[Strings.Get(1211252)] = _document_id;
            R[Strings.Get(71900)] = Fr_Key;
            R[Strings.Get(5337415)] = _tbl_name;
            R[Strings.Get(11982)] = GARRERIAMain.UserInfo.UserID;
            R[Strings.Get(36334)] = Pr_Org_ID;
            // A non-empty document id takes the name from the document lookup; otherwise the
            // Document_Name set by the caller is used.
            if (!string.Equals(_document_id, string.Empty))
            {
                R[Strings.Get(1212367)] = Dm_Document.GetDocumentName(GARRERIAMain, _document_id);
            }
            else
            {
                R[Strings.Get(1212367)] = _document_name;
            }
            // The server date is written only when an employee id is set; otherwise that column
            // keeps what the base put there.
            if (!string.Equals(_employee_id, string.Empty))
            {
                R[Strings.Get(215465)] = DateNow;
            }
            // EndEdit ends the row's edit before it is returned to the caller.
            R.EndEdit();
            return R;
        }

        /// <summary>
        /// Returns true when the configured lookup number is non-zero; it takes no input and
        /// touches no rows.
        /// </summary>
        public bool UpLoad()
        {
            return Numbers.Get(437912) != 0;
        }
        /// <summary>
        /// Reads or writes the binary cell of the row at Row_index; Row_index must be below
        /// Rows.Count, or indexing the row throws.
        /// </summary>
        public byte[] VALUE_BYTE
        {
            get
            {
                if (DataTable.Rows.Count > 0)
                {
                    // A DBNull cell reads as null instead of failing the byte[] cast.
                    if (!Equals(DataTable.Rows[_row_index][Strings.Get(5337524)], DBNull.Value))
                    {
                        return (byte[])(DataTable.Rows[_row_index][Strings.Get(5337524)]);
                    }
                }
                return null;
            }
            set
            {
                // On an empty table the assignment is dropped without error; the value is only
                // written to the DataTable row, not to the database.
                if (DataTable.Rows.Count > 0)
                {
                    DataTable.Rows[_row_index][Strings.Get(5337524)] = value;
                }
            }
        }
    }
}
