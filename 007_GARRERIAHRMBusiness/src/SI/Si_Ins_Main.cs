/*
 * Loads, reshapes and writes the records behind an ObjectBase subclass that keeps its rows in a
 * shared DataSet. LoadFields declares the column schema, LoadData fills the main table with a
 * query whose text depends on web mode, multi-organization mode and the user's organization
 * settings, and LoadData then calls LoadOtherDm to add lookup tables, each only when its name is
 * not yet in the DataSet. LoadDataTree reloads a side table through LoadAttachInfo and turns its
 * rows into a nested parent/child structure, stored as JSON in a one-row table. Check_Ins_Period
 * and Check_Ins_Period_Is_Closed each query a single period row by id. SetData_Insurance copies
 * selected employee rows into a separate Si_Employee_Insurance object, saves them with one
 * UpdateData call, and reports GARRERIAException failures through the public error field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Dynamic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using A;

namespace GARRERIA.HRMBusiness.SI
{
    /// <summary>
    /// Carries a date range and a year next to the DataSet inherited from ObjectBase; all three
    /// constructors pass the same resource table name to the base class and build the field list,
    /// and they differ only in where the rows come from.
    /// </summary>
    public class Si_Ins_Main : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Set to the date at construction, like _Day_End; they are read and written only through
        /// their properties, so no query here depends on them.
        /// </summary>
        private DateTime _Day_Start = DateTime.Today;
        private DateTime _Day_End = DateTime.Today;
        /// <summary>
        /// _Year is the only one of the three fields that the queries read: the web branch of
        /// LoadData and the last query in LoadAttachInfo bind it as an Int32 parameter, so set Year
        /// before calling either of them.
        /// </summary>
        private int _Year = DateTime.Today.Year;
        /// <summary>
        /// Filled only by SetData_Insurance when it catches a GARRERIAException. It is never
        /// cleared, so it can still hold the text of an earlier failure.
        /// </summary>
        public string error = string.Empty;

        /// <summary>
        /// Khëi t¹o viÖc loader thÔng tin tõ DB
        /// </summary>
        public Si_Ins_Main(GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018030))
        {
            // LoadData runs before LoadFields, and no caller can set Year before the constructor
            // returns, so this first load binds the current calendar year whenever the web branch
            // is taken.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="isempty">Truyền vào "true: Tạo DataTable trống, false: Tạo datatable thật" </param>
        public Si_Ins_Main(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018030))
        {
            // With isempty true nothing is queried: the main table is not filled and LoadOtherDm
            // is not run, so the lookup tables are also missing until LoadData or LoadEmptyData is
            // called.
            if (!isempty)
            {
                LoadData();
            };
            LoadFields();
        }

        /// <summary>
        /// Khëi t¹o viÖc gán thÔng tin tõ DataSet
        /// </summary>
        public Si_Ins_Main(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018030))
        {
            // The DataSet is handed to the base constructor and no query runs, so the lookup
            // tables are present only if the given DataSet already holds them.
            LoadFields();
        }
        #region HÖ thèng

        public DateTime Day_Start
        {
            get { return _Day_Start; }
            set { _Day_Start = value; }
        }

        public DateTime Day_End
        {
            get { return _Day_End; }
            set { _Day_End = value; }
        }

        /// <summary>
        /// Changing Year does not reload anything; the new value takes effect on the next LoadData
        /// (web branch) or LoadDataTree call.
        /// </summary>
        public int Year
        {
            get { return _Year; }
            set { _Year = value; }
        }
        #endregion

        #region Built-in functions
        /// <summary>
        /// Khëi t¹o c¸c cét dïng cho DataSet
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces the old one, so calling LoadFields again rebuilds the schema
            // rather than appending duplicate entries.
            base.FieldCollection = new List<FieldInfo>(); 

            // Each entry pairs a column name from the resource lookup with a DbType and a boolean
            // flag computed from a looked-up value; the order of these calls is the order of
            // FieldCollection.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(7285), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61160) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(175306), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61168) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(960218), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61176) != 0));
            // This column name is the period id used across the class: LoadOtherDm and
            // LoadAttachInfo read it from one row of a side table, LoadDataTree uses it as each
            // node's id, and the primary key set in LoadOtherDm is built on it.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(327992), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61184) != 0));
            // LoadDataTree reads this column into each node's key property.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1062522), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61192) != 0));
            // LoadDataTree reads this column as the parent id; an empty value makes the node a
            // root.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1132543), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61200) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017290), System.Data.DbType.Int16, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61208) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(175325), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61216) != 0));
            // SetData_Insurance writes the day_start argument into this column, and day_end into
            // the next three DateTime columns.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(961844), System.Data.DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61224) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(961865), System.Data.DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61232) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014547), System.Data.DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61240) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014570), System.Data.DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61248) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(36984), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61256) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(38149), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61264) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1001946), System.Data.DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61272) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1001973), System.Data.DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61280) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1002004), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61288) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(12238), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61296) != 0));
            // SetData_Insurance copies this Int64 column unchanged from each employee row.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(12261), System.Data.DbType.Int64, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61304) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017819), System.Data.DbType.Int64, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61312) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(38309), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61320) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(174735), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61328) != 0));
            // SetData_Insurance fills these three Double columns from employee-row columns with
            // different names, so the source table must carry those names.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(961899), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61336) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(961920), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61344) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(961945), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61352) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(961972), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61360) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(961993), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61368) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1062501), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61376) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(962039), System.Data.DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61384) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(962066), System.Data.DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61392) != 0));
            // The Double columns from here down are the amounts SetData_Insurance either copies,
            // caps against a reference row, or fills from the employee's previous record.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017501), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61400) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017478), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61408) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017459), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61416) != 0));
            // SetData_Insurance writes this amount either from the employee row or from a fixed
            // looked-up value, depending on the sum of three Int16 flags.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014589), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61424) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017340), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61432) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017375), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61440) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017392), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61448) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1013345), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61456) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1021608), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61464) != 0));
            // SetData_Insurance sets this column to a fixed looked-up value on every new row it
            // creates.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017417), System.Data.DbType.Int16, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61472) != 0));
            // These three Int16 columns are copied from the employee row, and their sum decides
            // how the amount column is filled.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017318), System.Data.DbType.Int16, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61480) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017307), System.Data.DbType.Int16, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61488) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017329), System.Data.DbType.Int16, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61496) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(11982), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61504) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017534), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61512) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017577), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61520) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017620), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61528) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017663), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61536) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017706), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61544) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014616), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61552) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014651), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61560) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014686), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61568) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017749), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61576) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017784), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61584) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(12172), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61592) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1132584), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61600) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1132603), System.Data.DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61608) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1132628), System.Data.DbType.Int16, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61616) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1132653), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61624) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1132680), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61632) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1132711), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61640) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1132738), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61648) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1132769), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61656) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1132796), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61664) != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1132827), System.Data.DbType.Double, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61672) != 0));
            // Assigned after the field list is complete, from a single resource string.
            base.ExcludedFieldList = GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1132844);
        }

        /// <summary>
        /// LoadOtherDm
        /// </summary>
        public override void LoadOtherDm()
        {

            // Each block below checks DataTableCollection.IndexOf for one table name against a
            // looked-up threshold; IndexOf returns -1 for a missing name, so a table already in
            // the DataSet is not reloaded on later calls.
            string strCommand = string.Empty;
            DbCommand cmm = null;
            // This table is filled by several queries in a row. Only the first is preceded by
            // Clear, so rows from the later queries are added to the same table.
            if (DataSet.Tables.IndexOf(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018055)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61676))
            {
                // The organization-scoped branch runs only in multi-organization mode and when the
                // user's organization id differs from a fixed resource value; the else branch runs
                // every other time.
                if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(103642))
                {
                    // The filter text is rewritten by replacing one resource substring with
                    // another, and the result is reused in all three queries of this branch.
                    string filter = GetOrganizationFilter();
                    filter = filter.Replace(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(12172), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1133308));
                    strCommand = GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1133367);
                    cmm = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                    if (DataSet.Tables[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018055)] != null)
                    {
                        // Clearing first keeps rows from an earlier call out of the table; the
                        // guard skips Clear when the table does not yet exist.
                        DataSet.Tables[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018055)].Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(cmm, DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018055));

                    string dotdanghl = string.Empty;
                    // If the row count does not pass the looked-up threshold, dotdanghl stays
                    // empty and that empty string is what gets concatenated into the next query.
                    if (DataSet.Tables[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018055)].Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61680))
                    {
                        dotdanghl = DataSet.Tables[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018055)].Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61684)][GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(327992)].ToString();
                    }
                    //Phương án
                    var arr = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61688)];
                    // string.Concat joins the array in index order, so the looked-up indices
                    // assigned here decide where the period value and the filter fall in the final
                    // text.
                    arr[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61692)] = GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1133783);
                    arr[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61696)] = dotdanghl;
                    arr[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61700)] = GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1134027);
                    arr[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61704)] = filter;
                    arr[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61708)] = GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1134323);
                    strCommand = string.Concat(arr);

                    cmm = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                    // This load targets the same table name without a Clear, so its rows join
                    // those of the first query.
                    GARRERIAMain.DbMain.LoadDataSet(cmm, DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018055));

                    //Mục tiêu
                    strCommand = string.Concat(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1134404), filter);
                    // The second query is a fixed prefix followed by the same rewritten filter.
                    cmm = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                    GARRERIAMain.DbMain.LoadDataSet(cmm, DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018055));

                    //Số đã phân bổ
                    strCommand = string.Concat(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1134804), filter, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1135046));
                    // The third query wraps the filter between a prefix and a suffix; the else
                    // branch ends its last query with the same suffix.
                    cmm = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                    GARRERIAMain.DbMain.LoadDataSet(cmm, DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018055));
                }
                else
                {
                    // Same first query and Clear as the other branch, so both branches start from
                    // the same rows before their own queries are added.
                    strCommand = GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1133367);
                    cmm = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                    if (DataSet.Tables[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018055)] != null)
                    {
                        DataSet.Tables[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018055)].Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(cmm, DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018055));

                    string dotdangapluong = string.Empty;
                    // Same row-count guard as above: with too few rows the period value stays
                    // empty and is embedded as an empty string.
                    if (DataSet.Tables[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018055)].Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61712))
                    {
                        dotdangapluong = DataSet.Tables[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018055)].Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61716)][GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(327992)].ToString();
                    }
                    // Unlike the other branch, this query embeds the period value but no
                    // organization filter.
                    strCommand = string.Concat(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1135117), dotdangapluong, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1135355));
                    cmm = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                    GARRERIAMain.DbMain.LoadDataSet(cmm, DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018055));

                    strCommand = GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1135446);
                    // filter2 is built from GetOrganizationFilter with the same substring
                    // replacement as filter, so both branches scope their queries the same way.
                    string filter2 = GetOrganizationFilter();
                    filter2 = filter2.Replace(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(12172), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1133308));
                    // A separator fragment is placed between the base query and filter2, unlike
                    // the direct concatenation in the other branch.
                    strCommand = string.Concat(strCommand, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(37289), filter2);
                    cmm = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                    GARRERIAMain.DbMain.LoadDataSet(cmm, DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018055));

                    strCommand = GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1136232);
                    strCommand = string.Concat(strCommand, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(37289), filter2, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1135046));
                    cmm = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                    GARRERIAMain.DbMain.LoadDataSet(cmm, DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1018055));
                }
            }
            // In multi-organization mode the organization filter is passed to LoadTableByCommand
            // as an argument and also embedded between two fragments in the command text;
            // otherwise the table comes from LoadLocalizedTable with no filter.
            if (DataSet.Tables.IndexOf(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(105930)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61720))
            {
                if (GARRERIAMain.IsMultiOrganization)
                {
                    var strFilter = string.Concat(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(105963), GetOrganizationFilter(), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(106038));
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(105930), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(5553), GetOrganizationFilter(), strFilter);
                }
                else
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(105930), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(5553), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(13907));
                }
            }
            if (DataSet.Tables.IndexOf(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(13236)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61724))
            {
                if (GARRERIAMain.IsMultiOrganization)
                {
                    // The filter is appended to a fixed prefix here and is also passed on its own
                    // to LoadTableByCommand.
                    var _tempParam = string.Concat(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(966156), GetOrganizationFilter());
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(13236), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(5553), GetOrganizationFilter(), _tempParam);
                }
                else
                {
                    // Outside multi-organization mode a fixed query text is used, along with a
                    // different fourth argument than in the branch above.
                    string sql = GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(966229);
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(13236), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(5553), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(37454), sql);
                }
            }
            // The next two tables load through LoadLocalizedTable in every mode, each with its own
            // second argument.
            if (DataSet.Tables.IndexOf(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(45006)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61728))
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(45006), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(45031), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
            }
            if (DataSet.Tables.IndexOf(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(174779)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61732))
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(174779), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(196590), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
            }

            if (DataSet.Tables.IndexOf(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1136662)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61736))
            {
                // This table's filter is fixed text and does not depend on the organization.
                string filter = GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1136699);
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1136662), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(5553), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(13907), filter);
                DataTable dt = DataSet.Tables[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1136662)];
                // The key array's length and the slot filled come from looked-up values; the slot
                // holds the period-id column.
                DataColumn[] Keys = new DataColumn[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61740)];
                Keys[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61744)] = DataSet.Tables[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1136662)].Columns[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(327992)];
                // With a primary key set, the table supports Rows.Find by period id, and setting
                // it throws if the loaded rows already hold duplicate or null values in that
                // column.
                dt.PrimaryKey = Keys;
            }
            // These three tables load the same way, differing only in table name.
            if (DataSet.Tables.IndexOf(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1136756)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61748))
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1136756), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(5553), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(13907));
            }
            if (DataSet.Tables.IndexOf(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1136779)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61752))
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1136779), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(5553), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(13907));
            }
            if (DataSet.Tables.IndexOf(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(157822)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61756))
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(157822), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(5553), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(13907));
            }
            // The next two tables are added only in web mode, and each guard keeps Tables.Add from
            // being called again on later reloads.
            if (GARRERIAMain.IsWeb)
            {
                if (DataSet.Tables.IndexOf(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(960354)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61760))
                {
                    // The table comes from a static loader on Si_Reason_Type, called with a fixed
                    // resource argument.
                    DataSet.Tables.Add(Si_Reason_Type.LoadInsReasonType(GARRERIAMain, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(960391)));
                }
                if (DataSet.Tables.IndexOf(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(960398)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61764))
                {
                    DataSet.Tables.Add(Si_Tran_Type.LoadInsTranType(GARRERIAMain));
                }
            }
        }
        /// <summary>
        /// Khôi t¹o DataSet rçng vµ khai b¸o c¸c cét cña DataSet
        /// </summary>
        public override void LoadEmptyData()
        {
            // Loads the main table from a fixed query with no organization or year filter, then
            // loads the lookup tables. Unlike LoadData, it does not reassign DataTable and does
            // not clear existing rows first.
            string strCommand = GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1136804);
            DbCommand cmm = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmm, DataSet, TableName);
            this.LoadOtherDm();
        }

        /// <summary>
        /// LoadData()
        /// </summary>
        public override void LoadData()
        {
            // There are two paths: the non-web path builds its query, loads and returns early, and
            // the web path builds different query text and also binds _Year.
            string strCommand = string.Empty;
            DbCommand cmm = null;
            if (!GARRERIAMain.IsWeb)
            {
                // Multi-organization users whose organization id differs from the fixed resource
                // value get an organization-filtered query; here the filter's substring is
                // replaced by a different text than in LoadOtherDm.
                if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(103642))
                {
                    string filter = this.GetOrganizationFilter();
                    filter = filter.Replace(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(12172), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1098691));
                    strCommand = string.Concat(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1137774), filter, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1140100));
                }
                else
                {
                    strCommand = GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1140298);
                    // When ListPrOrganizationID is not empty, an extra clause built by
                    // Functions.PopulateString from that list is added before the fixed suffix;
                    // when it is empty, the base query is followed directly by the suffix.
                    if (GARRERIAMain.UserInfo.ListPrOrganizationID != string.Empty)
                    {
                        strCommand = string.Concat(strCommand, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1145136), GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
                    }
                    strCommand = string.Concat(strCommand, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1145207));
                }
                cmm = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                // Existing rows are cleared before reloading so a repeated LoadData does not keep
                // stale rows next to the new ones.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmm, DataSet, TableName);
                // DataTable is re-pointed at the table now in the DataSet, which covers the first
                // load, when DataTable was still null.
                DataTable = DataSet.Tables[TableName];
                LoadOtherDm();
                // The early return keeps the non-web path from also running the year-bound query
                // below, so Year has no effect on this path.
                return;
            }
            if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(103642))
            {
                string filter = this.GetOrganizationFilter();
                filter = filter.Replace(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(12172), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1098691));
                // Same filter handling as the non-web path, with a different query prefix and
                // suffix.
                strCommand = string.Concat(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1137774), filter, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1145547));
            }
            else
            {
                // The web fallback query follows the same optional-clause pattern as the non-web
                // path, with its own base text.
                strCommand = GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1145829);
                if (GARRERIAMain.UserInfo.ListPrOrganizationID != string.Empty)
                {
                    strCommand = string.Concat(strCommand, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1145136), GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
                }
                strCommand = string.Concat(strCommand, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1145207));
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            if (DataTable != null) { DataTable.Clear(); }
            // The year parameter is added after the text is fixed, whichever branch built it.
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(147133), DbType.Int32, _Year);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Exactly one of the two security fields is assigned, chosen by IsCheckSecurityNew.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_INSURANCE;
            }
            else
            {
                this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_INSURANCE;
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the side table read by LoadDataTree from three queries run in a row. The table
        /// is cleared only before the first, so the rows of all three end up together in one table.
        /// </summary>
        void LoadAttachInfo()
        {
            var strCommand = string.Empty;
            DbCommand cmm = null;
            // The first query uses the same text as the first query in LoadOtherDm.
            strCommand = GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1133367);
            cmm = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            if (DataSet.Tables[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1150531)] != null)
            {
                DataSet.Tables[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1150531)].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmm, DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1150531));

            var dotdanghl = string.Empty;
            // With too few rows, dotdanghl stays empty and the next query embeds an empty period
            // value.
            if (DataSet.Tables[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1150531)].Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61772))
            {
                dotdanghl = DataSet.Tables[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1150531)].Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61776)][GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(327992)].ToString();
            }
            //Phương án
            strCommand = string.Concat(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1150560), dotdanghl, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1150806));

            //Phát sinh biến động
            var filter2 = GetOrganizationFilter();
            // Same substring replacement as in LoadOtherDm, so the two methods scope their queries
            // the same way.
            filter2 = filter2.Replace(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(12172), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1133308));
            strCommand = string.Concat(strCommand, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(37289), filter2);
            cmm = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmm, DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1150531));

            //Tăng lao động
            strCommand = GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1151174);
            strCommand = string.Concat(strCommand, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(37289), filter2, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1151486));
            cmm = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            // Only this query is bound to _Year; the two earlier ones are not year-scoped.
            GARRERIAMain.DbMain.AddInParameter(cmm, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(147133), DbType.Int32, _Year);
            GARRERIAMain.DbMain.LoadDataSet(cmm, DataSet, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1150531));
        }
        /// <summary>
        /// Laod dữ liệu cho tree
        /// </summary>
        public void LoadDataTree()
        {
            // LoadAttachInfo must run first, because the nodes are built from the table it fills.
            LoadAttachInfo();

            DataTable dt = DataSet.Tables[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1150531)];
            // Nodes are keyed by period id, so a later row with the same id replaces the earlier
            // one. For example, rows A, B, B keep only the second B.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            foreach (DataRow row in dt.Rows)
            {
                // ToString turns DBNull into an empty string, which is what the null and empty
                // checks below test.
                string insPeriodID = row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(327992)].ToString();
                string paID = row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1132543)].ToString();
                string muctieuID = row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1062522)].ToString();
                // Rows with an empty id are skipped and never appear in the tree.
                if (!string.IsNullOrEmpty(insPeriodID))
                {
                    dynamic expando = new ExpandoObject();
                    expando.child = insPeriodID;
                    // An empty parent id becomes null, which the second pass treats as a root.
                    expando.parent = string.IsNullOrEmpty(paID) ? null : paID;
                    expando.key = muctieuID;
                    expando.children = new List<object>();
                    // This starting value is overwritten for every node in the third pass.
                    expando.isExpanded = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(61904) != 0;
                    dic[insPeriodID] = expando;
                }
            }
            List<object> children = new List<object>();
            // A node becomes a root when it has no parent or its parent id matches no node;
            // otherwise it is appended to its parent's children list. So an orphan whose parent
            // row was skipped is still shown, at the top level.
            foreach (dynamic dic_obj in dic.Values)
            {
                // If parent ids form a loop, such as A under B and B under A, neither node reaches
                // the root list.
                if (dic_obj.parent == null || !dic.ContainsKey(dic_obj.parent))
                {
                    children.Add(dic_obj);
                }
                else
                {
                    dic[dic_obj.parent].children.Add(dic_obj);
                }

            }
            // isExpanded is recomputed from each node's final child count, which is known only
            // after the second pass has attached every child.
            foreach (dynamic dic_obj in dic.Values)
            {
                dic_obj.isExpanded = dic_obj.children.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62268);
            }

            // Only the root list is serialized; each descendant is nested through its children
            // list, and the ExpandoObject member names become the JSON property names.
            string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(children);
            // Any table left by an earlier call is removed first, because Tables.Add throws
            // DuplicateNameException when the name is already present.
            if (DataSet.Tables.IndexOf(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1151769)) >= A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62272))
            {
                DataSet.Tables.Remove(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1151769));
            }
            // The result is a one-column, one-row table whose single cell holds the whole JSON
            // text.
            DataTable table = new DataTable(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1151769));
            table.Columns.Add(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1151786), typeof(string));
            DataRow dtRow = table.NewRow();
            dtRow[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1151786)] = jsonData;
            table.Rows.Add(dtRow);
            DataSet.Tables.Add(table);
        }

        /// <summary>
        /// Kiểm tra kỳ đóng <code>Si_ins_period_id</code>
        /// </summary>
        /// <param name="Ins_Period_id"></param>
        /// <returns></returns>
        public bool Check_Ins_Period(string Ins_Period_id, out DateTime day_start, out DateTime day_end, out DateTime date_create)
        {
            // All three out values start as today's date, so a caller that ignores the result
            // still gets defined dates when no row matches.
            bool check_result = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62276) != 0;
            day_start = DateTime.Today;

            day_end = DateTime.Today;
            date_create = DateTime.Today;

            string c;
            // The query text is a fixed prefix, a parameter name from BuildParameterName, another
            // fragment and the organization filter, so the period is looked up only within the
            // user's organization scope.
            c = string.Concat(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1098963), GARRERIAMain.BuildParameterName(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(327992)), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(92954), GetOrganizationFilter());
            DbCommand cmm = GARRERIAMain.DbMain.GetSqlStringCommand(c);
            // The id is passed as a bound parameter declared as Int32, not embedded in the text.
            GARRERIAMain.DbMain.AddInParameter(cmm, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(327992), DbType.Int32, Ins_Period_id);

            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmm, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(358534));

            // When no row is found, the out values stay at today and the result gets one looked-up
            // flag; otherwise it gets another.
            if (dt.Rows.Count == 0)
            {
                check_result = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62284) != 0;
            }
            else
            {
                // Only the first matching row is read. Convert.ToDateTime throws
                // InvalidCastException when a cell holds DBNull, and that exception is not caught
                // here.
                day_start = Convert.ToDateTime(dt.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62288)][GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(79346)]);

                day_end = Convert.ToDateTime(dt.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62292)][GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(79365)]);

                date_create = Convert.ToDateTime(dt.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62296)][GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(215465)]);
                check_result = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62300) != 0;
            }
            return check_result;
        }

        /// <summary>
        /// Kiểm tra kỳ đóng <code>Si_ins_period_id</code>
        /// </summary>
        /// <param name="Ins_Period_id"></param>
        /// <returns>Is closed</returns>
        public short Check_Ins_Period_Is_Closed(string Ins_Period_id)
        {
            // Uses the same query and parameter as Check_Ins_Period; the starting value is what
            // the caller gets when no row passes the count check.
            var is_closed = (short)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62304);

            string c;
            c = string.Concat(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1098963), GARRERIAMain.BuildParameterName(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(327992)), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(92954), GetOrganizationFilter());
            DbCommand cmm = GARRERIAMain.DbMain.GetSqlStringCommand(c);
            GARRERIAMain.DbMain.AddInParameter(cmm, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(327992), DbType.Int32, Ins_Period_id);

            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmm, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(358534));

            if (dt.Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62312))
            {
                // A DBNull status cell makes Convert.ToInt16 throw InvalidCastException. Otherwise
                // the value is compared with one looked-up code, and the result is one of two
                // fixed codes.
                if (Convert.ToInt16(dt.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62316)][GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1001864)]) == A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62320))
                {
                    is_closed = (short)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62324); //Closed
                }
                else
                {
                    is_closed = (short)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62328);
                }
            }
            return is_closed;
        }


        /// <summary>
        /// Hµm cËp nhËt b¶ng dïng chung cho c¶ hµm AddNew & EditData.
        /// </summary>
        /// <param name="tblemployee">Danh s¸ch nh©n viªn ph¸t sinh biÕn ®éng</param>
        /// <returns></returns>
        public bool SetData_Insurance(DataTable tblemployee, string si_tran_type, string si_reason_type, string Ins_Period_id, DateTime day_start, DateTime day_end)
        {
            // Only GARRERIAException is caught; the other exceptions raised by the conversions
            // below go to the caller.
            try
            {

                // A separate Si_Employee_Insurance object receives the new rows, so the rows of
                // this object's own DataSet are not changed.
                Si_Employee_Insurance _si_employee_insurance = new Si_Employee_Insurance(GARRERIAMain, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62332) != 0);

                // The transaction type, reason type and period are set on the target before any
                // row is added.
                _si_employee_insurance.Tran_Type = si_tran_type;
                _si_employee_insurance.Ins_Reason_Type = si_reason_type;

                _si_employee_insurance.Ins_Period = Ins_Period_id;

                // The reference row used for capping is read once, as of day_end, and shared by
                // every employee in the loop.
                var strCommand = string.Concat(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1151803), GARRERIAMain.BuildParameterName(GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(12406)), GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1131841));
                DbCommand cmm = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                GARRERIAMain.DbMain.AddInParameter(cmm, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(12406), DbType.DateTime, day_end);

                DataTable tblms = GARRERIAMain.DbMain.LoadDataTable(cmm, GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1042620));
                foreach (DataRow drms in tblemployee.Rows)
                {
                    // Deleted rows are skipped because reading their current values throws
                    // DeletedRowInaccessibleException.
                    if (drms.RowState != DataRowState.Deleted)
                    {
                        // Only rows whose selection column equals a looked-up value are copied;
                        // the rest are ignored.
                        if (System.Convert.ToInt16(drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(106639)]) == A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62344))
                        {
                            // Fetches the employee's most recent earlier record as of day_end; a
                            // null result is handled below with default values.
                            DataRow rl = Si_Ins_Employee.GetLast_Ins_Employee_Info(GARRERIAMain, drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString(), day_end);

                            DataRow new_row = _si_employee_insurance.AddNew();
                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(961844)] = day_start;
                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(961865)] = day_end;
                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014547)] = day_end;
                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014570)] = day_end;
                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(36984)] = drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString();
                            // The two columns are copied together only when the first is non-empty
                            // in the source row; otherwise both keep the values AddNew gave them.
                            if (!string.IsNullOrEmpty(drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(960218)].ToString()))
                            {
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(960218)] = drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(960218)];
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017290)] = drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017290)];
                            }
                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(961899)] = drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1033046)];
                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(961920)] = drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1033075)];
                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(961945)] = drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1033120)];
                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017819)] = string.Empty;
                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(12261)] = drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(12261)];
                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(12238)] = drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(12238)];
                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(38309)] = drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(38309)];
                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(174735)] = drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(174735)];
                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(12172)] = drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(12172)];


                            // When an earlier record exists, its values are carried forward; the
                            // last four assignments map columns under different names.
                            if (rl != null)
                            {
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(961972)] = rl[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(961972)];
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(962016)] = rl[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(962016)];
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(961993)] = rl[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(961993)];
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(962066)] = rl[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(962066)];
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017340)] = rl[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014589)];
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017534)] = rl[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014616)];
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017577)] = rl[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014651)];
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017620)] = rl[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014686)];
                            }
                            else
                            {
                                // Without an earlier record, three text columns become empty, one
                                // date becomes day_end and one amount gets a fixed looked-up
                                // value.
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(961972)] = string.Empty;
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(962016)] = string.Empty;
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(961993)] = string.Empty;
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(962066)] = day_end;
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017340)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62348);
                            }

                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017318)] = drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1099151)];
                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017307)] = drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1099128)];
                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017329)] = drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1099174)];
                            // The three Int16 flags copied just above are summed. For example, 1,
                            // 0 and 0 give 1; if the sum is at or under the looked-up threshold,
                            // the amount is replaced by a fixed value, otherwise it is copied from
                            // the employee. A DBNull flag makes Convert.ToInt16 throw.
                            if ((Convert.ToInt16(drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1099151)]) + Convert.ToInt16(drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1099128)]) + Convert.ToInt16(drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1099174)])) <= A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62352))
                            {
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014589)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62356);
                            }
                            else
                            {
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014589)] = drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014589)];
                            }


                            // Capping runs only when the reference query returned the looked-up
                            // number of rows; otherwise these three amount columns are not set in
                            // this method.
                            if (tblms.Rows.Count == A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62360))
                            {
                                // Each of the three amounts starts from the employee's raw amount,
                                // not from the value the flag rule may have just written, and is
                                // then lowered to its own cap. For example, 30,000,000 against a
                                // cap of 29,800,000 becomes 29,800,000, while 5,000,000 stays
                                // unchanged.
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014616)] = drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014589)];
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014651)] = drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014589)];
                                new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014686)] = drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014589)];

                                // The comparison uses decimal, but when the amount is not over the
                                // cap the stored value is still the original cell object copied
                                // above.
                                if (System.Convert.ToDecimal(drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014589)]) > System.Convert.ToDecimal(tblms.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62364)][GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1151918)]))
                                {
                                    new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014616)] = tblms.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62368)][GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1151918)];
                                }
                                if (System.Convert.ToDecimal(drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014589)]) > System.Convert.ToDecimal(tblms.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62372)][GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1151949)]))
                                {
                                    new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014651)] = tblms.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62376)][GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1151949)];
                                }
                                if (System.Convert.ToDecimal(drms[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014589)]) > System.Convert.ToDecimal(tblms.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62380)][GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1151980)]))
                                {
                                    new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1014686)] = tblms.Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62384)][GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1151980)];
                                }
                            }

                            // Every new row gets the same fixed value in this column, and day_end
                            // in the next.
                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017417)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62388);
                            new_row[GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1017436)] = day_end;

                            // EndEdit commits the row's pending edits so the later UpdateData call
                            // sees the finished values.
                            new_row.EndEdit();
                        }
                    }
                }

                // Saves all added rows at once. Failures other than GARRERIAException leave this
                // method unhandled and reach the caller.
                _si_employee_insurance.UpdateData();
                // The success flag is returned only after UpdateData completes without throwing.
                return A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62392) != 0;
            }
            catch (GARRERIAException ex)
            {
                // The message is built from the field name, the exception id and the extra
                // information, with the same separator between them, placed at looked-up array
                // positions and joined in index order.
                string[] parts = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62396)];
                parts[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62400)] = ex.FieldName;
                parts[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62404)] = GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1152011);
                parts[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62408)] = ex.ExceptionID;
                parts[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62412)] = GARRERIA.Base.Classes.GARRERIAResource.cf60debdbad1bdeea0b0f6f50ebc79051(1152011);
                parts[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62416)] = ex.ExtraInformation;
                error = string.Concat(parts);
                // Returns a flag that differs from the one on the success path, so callers should
                // read error only after this return.
                return A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(62420) != 0;
            }
        }
    }
}
