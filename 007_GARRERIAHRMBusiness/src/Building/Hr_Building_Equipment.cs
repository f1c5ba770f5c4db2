/*
 * Holds the rows of one table through ObjectBase, loads them with SQL text built from string
 * pieces, and prices single rows from a grouped balance snapshot. The constructors either run
 * LoadData, skip it, or adopt a supplied DataSet, and each ends with LoadFields so FieldCollection
 * is built. Type decides which of four queries LoadDataByFrkey runs and is written into every row
 * AddNew creates, so it should be set before either call. GetBlance replaces the public
 * dt_item_price table, which GetUnitPrice then scans; until GetBlance runs, that table is the
 * empty one created with the object, so GetUnitPrice changes nothing. CheckBusinessRules reads the
 * table that LoadOtherDm checks for and loads by the same name.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Utilities;
using Base = GARRERIA.Base;

namespace GARRERIA.HRMBusiness.Building
{
    /// <summary>
    /// Every constructor hands the base the same 7141142 string. The members used below (DataSet,
    /// DataTable, TableName, TableNameOrig, IdField, IdFieldType, LoadDataByCommand,
    /// GetOrganizationFilter) come from ObjectBase or its bases.
    /// </summary>
    public class Hr_Building_Equipment : GARRERIA.Base.Classes.ObjectBase
    {
        #region Members

        /// <summary>
        /// Empty until the Type setter runs. LoadDataByFrkey compares it with the DESIGN,
        /// CONSTRUCTION and WIRING_PRO constants and may bind it as a query parameter, and AddNew
        /// copies it into each new row. Whatever it holds at those calls therefore decides both
        /// which query runs and what new rows are stamped with.
        /// </summary>
        private string _type = string.Empty;
        /// <summary>
        /// Starts as an empty table, so GetUnitPrice finds no match before GetBlance has run.
        /// GetBlance clears this instance and then points the field at a fresh copy, so any outside
        /// reference taken earlier is left holding the cleared, empty table rather than the new
        /// prices.
        /// </summary>
        public DataTable dt_item_price = new DataTable(); //dt de xac dinh lai don gia ban thay doi cong trinh
        /// <summary>
        /// Set only by the four-argument constructor; objects made by the other three constructors
        /// keep it null.
        /// </summary>
        private Hr_Building_Manager HrBuildManager;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Queries the table straight away through LoadData, then builds the field list with
        /// LoadFields.
        /// </summary>
        public Hr_Building_Equipment(GARRERIAMain ftsmain)
            : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7141142))
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true the query is skipped entirely, leaving the data as the base
        /// constructor left it; LoadFields runs either way, so the field list is present in both
        /// cases.
        /// </summary>
        public Hr_Building_Equipment(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7141142))
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Adopts an existing DataSet instead of querying. The last base argument is the result of
        /// comparing the integer from the 568972 call with zero.
        /// </summary>
        public Hr_Building_Equipment(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7141142), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568972) != 0)
        {
            LoadFields();
        }

        /// <summary>
        /// Same as the DataSet constructor except that it also keeps the manager reference and
        /// passes the result of a different call (568976) into the same base slot, so its flag need
        /// not match the three-argument constructor's.
        /// </summary>
        public Hr_Building_Equipment(GARRERIAMain ftsmain, DataSet ds, Hr_Building_Manager hr_huilding_manager)
            : base(ftsmain, ds, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7141142), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568976) != 0)
        {
            this.HrBuildManager = hr_huilding_manager;
            LoadFields();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// A plain wrapper over _type with no checks. Changing it after loading does not reload
        /// rows or restamp existing ones; it only affects later LoadDataByFrkey and AddNew calls.
        /// </summary>
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Replaces FieldCollection with a new list on each call instead of appending to it, so
        /// calling it twice still leaves one set of entries. Each of the 18 entries comes from
        /// FieldManager.GetFieldInfo with TableName, a name, a DbType and a flag from comparing an
        /// integer with zero; five are Int32, twelve are String and one is DateTime. Several names
        /// recur elsewhere: 71900 and 7130387 as parameter names in LoadDataByFrkey, 7130387 as the
        /// column AddNew stamps, and 1724829 as the column CheckBusinessRules and GetUnitPrice
        /// match on.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285), DbType.Int32, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568264) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71900), DbType.Int32, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568268) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1724829), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568272) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(106688), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568276) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(106711), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568280) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130322), DbType.Int32, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568284) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12328), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568288) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130349), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568292) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130366), DbType.Int32, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568296) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130387), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568300) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130416), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568304) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130443), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568308) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12311), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568312) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2177930), DbType.Int32, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568316) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2177959), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568320) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2177988), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568324) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1724844), DbType.DateTime, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568328) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36292), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568332) != 0)
            };

            /* Excluded Fields */
            this.ExcludedFieldList = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130474);
        }

        /// <summary>
        /// Asks TableManager for the 2045110 table, filtered by the 37454 string, only when
        /// DataSet.Tables.IndexOf for that name falls below the integer it is compared with;
        /// IndexOf gives -1 when the name is missing. CheckBusinessRules later indexes
        /// DataSet.Tables by this same name and calls Rows.Find on it, so that check depends on the
        /// table being present and keyed.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2045110)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568408))
            {
                DataTable dt = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2045110), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
            }
        }

        /// <summary>
        /// Builds a query with no parameters. pv alternates fixed strings with TableNameOrig three
        /// times and ends with the 7130800 string, and the whole array goes to the
        /// A.c8ca0e9e7ddaee987de04b9305293229e call, whose return is used as the SQL text;
        /// LoadDataByCommand from the base then runs it. LoadEmptyData and LoadDataByID share these
        /// first six pieces, while the LoadDataByFrkey branches share only the first four and use
        /// 7130981 in place of 7130755, so a change to the opening must be copied to each of them.
        /// </summary>
        public override void LoadData()
        {
            // The array size and every index come from integer calls, not literals. Adding or
            // moving a piece therefore means changing both the size call and each index call; a
            // slot left unset stays null in the array passed on.
            string[] pv = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568412)];
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568416)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37246);
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568420)] = this.TableNameOrig;
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568424)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130569);
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568428)] = this.TableNameOrig;
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568432)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130755);
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568436)] = this.TableNameOrig;
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568440)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130800);
            string sql = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(pv);


            // GetSqlStringCommand wraps the text as a plain SQL command. Nothing is bound, because
            // this query takes no values from the caller.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            LoadDataByCommand(cmd);

        }

        /// <summary>
        /// Uses the same pieces as LoadData except for the final string (7130849 instead of
        /// 7130800), so the two queries agree up to their last piece; the result also goes through
        /// LoadDataByCommand.
        /// </summary>
        public override void LoadEmptyData()
        {
            string[] pv = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568444)];
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568448)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37246);
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568452)] = this.TableNameOrig;
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568456)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130569);
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568460)] = this.TableNameOrig;
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568464)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130755);
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568468)] = this.TableNameOrig;
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568472)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130849);
            string sql = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(pv);


            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            LoadDataByCommand(cmd);

        }

        /// <summary>
        /// Extends the LoadData opening with 7130918, IdField, 1726977 and a placeholder from
        /// BuildParameterName(IdField). The id is bound through AddInParameter with IdFieldType
        /// rather than written into the text, so idvalue reaches the database only as a parameter
        /// value, whatever its content.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string[] pv = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568476)];
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568480)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37246);
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568484)] = this.TableNameOrig;
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568488)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130569);
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568492)] = this.TableNameOrig;
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568496)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130755);
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568500)] = this.TableNameOrig;
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568504)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130918);
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568508)] = this.IdField;
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568512)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1726977);
            pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568516)] = GARRERIAMain.BuildParameterName(this.IdField);
            string sql = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(pv);

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);

            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// Picks one of four queries by testing _type in order against DESIGN, CONSTRUCTION and
        /// WIRING_PRO through the A.c8f971c689d0907a7bb89af14c2f3b6dc call, with a fallback for
        /// anything else. Every branch binds fr_key under the 71900 name using this table's
        /// IdFieldType, so fr_key is sent typed as this table's own id. The branches differ in
        /// their trailing SQL pieces and in how many further values they bind: one, two, one and
        /// none.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            // cmd has no initial value and each of the four branches assigns both sql and cmd
            // before use, so the compiler rejects any new branch that reads cmd before assigning
            // it.
            string sql = string.Empty;
            DbCommand cmd;

            // DESIGN branch: after the shared opening it appends 7131026, the 71900 placeholder,
            // 7131109, the 7130387 placeholder and 7131160. _type is sent as a String under
            // 7130387, the same name AddNew writes _type into and LoadFields declares as a String
            // field.
            if (A.c8f971c689d0907a7bb89af14c2f3b6dc.c324b81e19024e7536cd92dffc5038cd9(_type, Hr_Building_Tran_Type.DESIGN))
            {
                string[] pv = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568520)];
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568524)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37246);
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568528)] = this.TableNameOrig;
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568532)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130569);
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568536)] = this.TableNameOrig;
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568540)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130981);
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568544)] = this.TableNameOrig;
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568548)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131026);
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568552)] = GARRERIAMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71900));
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568556)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131109);
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568560)] = GARRERIAMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130387));
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568564)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131160);
                sql = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(pv);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71900), this.IdFieldType, fr_key);
                GARRERIAMain.DbMain.AddInParameter(cmd, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130387), DbType.String, _type);
                LoadDataByCommand(cmd);
            }
            else
            {
                // CONSTRUCTION branch: uses 7131199 after the shared opening and binds three
                // values: fr_key, _type under 7131286, and the DESIGN constant under 7131317. This
                // one query therefore receives both type values.
                if (A.c8f971c689d0907a7bb89af14c2f3b6dc.c324b81e19024e7536cd92dffc5038cd9(_type, Hr_Building_Tran_Type.CONSTRUCTION))
                {
                    string[] pv = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568572)];
                    pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568576)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37246);
                    pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568580)] = this.TableNameOrig;
                    pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568584)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130569);
                    pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568588)] = this.TableNameOrig;
                    pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568592)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130981);
                    pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568596)] = this.TableNameOrig;
                    pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568600)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131199);
                    pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568604)] = GARRERIAMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71900));
                    pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568608)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131109);
                    pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568612)] = GARRERIAMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131286));
                    pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568616)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1225937);
                    pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568620)] = GARRERIAMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131317));
                    pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568624)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131348);
                    sql = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(pv);
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71900), this.IdFieldType, fr_key);
                    GARRERIAMain.DbMain.AddInParameter(cmd, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131286), DbType.String, _type);
                    // The DESIGN value is a fixed constant, not read from any field, so it does
                    // not follow changes to _type.
                    GARRERIAMain.DbMain.AddInParameter(cmd, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131317), DbType.String, Hr_Building_Tran_Type.DESIGN);
                    LoadDataByCommand(cmd);
                }
                else
                {
                    // WIRING_PRO comes from Hr_Building_Provider_Tran_Type, a different constant
                    // class from the two checks above. This branch reuses the CONSTRUCTION pieces
                    // up to the _type placeholder under 7131286, then ends with 7131421, and binds
                    // only fr_key and _type.
                    if (A.c8f971c689d0907a7bb89af14c2f3b6dc.c324b81e19024e7536cd92dffc5038cd9(_type, Hr_Building_Provider_Tran_Type.WIRING_PRO))
                    {
                        string[] pv = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568636)];
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568640)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37246);
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568644)] = this.TableNameOrig;
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568648)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130569);
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568652)] = this.TableNameOrig;
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568656)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130981);
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568660)] = this.TableNameOrig;
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568664)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131199);
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568668)] = GARRERIAMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71900));
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568672)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131109);
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568676)] = GARRERIAMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131286));
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568680)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131421);
                        sql = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(pv);
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71900), this.IdFieldType, fr_key);
                        GARRERIAMain.DbMain.AddInParameter(cmd, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131286), DbType.String, _type);
                        LoadDataByCommand(cmd);
                    }
                    else
                    {
                        // Fallback for every other _type, including the empty default. The text
                        // ends right after the 71900 placeholder and 7131492, and only fr_key is
                        // bound, so _type plays no part in this query.
                        string[] pv = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568688)];
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568692)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37246);
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568696)] = this.TableNameOrig;
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568700)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130569);
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568704)] = this.TableNameOrig;
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568708)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130981);
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568712)] = this.TableNameOrig;
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568716)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131199);
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568720)] = GARRERIAMain.BuildParameterName(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71900));
                        pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568724)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131492);
                        sql = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(pv);
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71900), this.IdFieldType, fr_key);
                        LoadDataByCommand(cmd);
                    }
                }
            }

        }

        /// <summary>
        /// Runs the base checks first, so a failure there is raised before any of these. Each row
        /// that is not Deleted must then pass two checks. The first failure throws a
        /// GARRERIAException built from a message string, TableName, a column name and row_no, and
        /// this stops validation of the remaining rows.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // row_no starts from an integer call and rises once per row in DataTable.Rows, deleted
            // rows included, so the number in an exception counts deleted rows still held in the
            // table. For example, if the first row is Deleted, the second row is reported as the
            // start value plus one.
            var row_no = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568728);
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Deleted rows are skipped because reading a current value from a Deleted DataRow
                // throws DeletedRowInaccessibleException.
                if ((dr.RowState != DataRowState.Deleted))
                {

                    /* Check empty item */
                    if (dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1724829)].ToString().Trim() == string.Empty)
                    {
                        // Reached only when the 1724829 value is empty after Trim. Rows.Find then
                        // looks up that same untrimmed value by primary key in the 2045110 table,
                        // and the exception is thrown only when no row has it. Rows.Find throws
                        // MissingPrimaryKeyException if that table has no primary key, and the
                        // Tables indexer returns null if DataSet holds no table by that name.
                        if (DataSet.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2045110)].Rows.Find(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1724829)]) == null)
                        {
                            throw new GARRERIAException(null, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131559), this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1724829), row_no);
                        }
                    }

                    // The row fails only when the 106688 and 106711 values both parse to zero: for
                    // example, 0 and 5 passes, and 0 and 0 throws. The exception is built with the
                    // 32194 string in the position where the first check passes 1724829.
                    if (Functions.ParseDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(106688)]) == 0)
                    {
                        if (Functions.ParseDecimal(dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(106711)]) == 0)
                        {
                            throw new GARRERIAException(null, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2826072), this.TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(32194), row_no);
                        }
                    }
                }
                row_no++;
            }
        }

        /// <summary>
        /// Drops added rows whose 1724829 value is an empty string. RejectChanges on an Added row
        /// removes it from DataTable.Rows, which would break the running foreach, so the method
        /// restarts itself from the top and returns at once. Each call removes at most one row:
        /// three empty added rows take four calls in all. Unchanged and Modified rows are never
        /// touched. Unlike CheckBusinessRules, the value is not trimmed here, so a value of spaces
        /// is kept; DBNull gives an empty string through ToString and is removed.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Added)
                {
                    /* Check empty item */
                    if (dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1724829)].ToString() == string.Empty)
                    {
                        // For an Added row there is no original version to go back to, so this
                        // call is the step that takes the row out of the table.
                        dr.RejectChanges();
                        RemoveEmptyRows();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Stamps _type into the 7130387 column of the row base.AddNew returns. Setting Type after
        /// AddNew does not update rows already added.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newrow = base.AddNew();
            newrow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130387)] = _type;
            return newrow;
        }

        /// <summary>
        /// Builds a price snapshot up to todate. Four queries fill one table in a local DataSet, a
        /// fixed value is forced for two cost methods, Functions.GroupTable produces a grouped
        /// table, and a copy of that table becomes dt_item_price. Dates are turned into text by
        /// Functions.ParseDate and placed in the SQL text rather than bound as parameters, and
        /// org_filter is placed the same way.
        /// </summary>
        public void GetBlance(DateTime todate)
        {
            // Taken once and placed unchanged into all four queries of whichever branch runs,
            // right after the 37289 piece, so every query gets the same text in that position.
            string org_filter = GetOrganizationFilter();

            DataSet ds = new DataSet();
            string sql = string.Empty;

            DbCommand cmd;
            // The branch depends on the 7131604 system variable passed through the
            // A.ccdac954feb201854304b53e641fd3021 call. The two branches differ only in their
            // fixed text pieces: the dates, org_filter and the target table are placed identically
            // in both.
            if (A.ccdac954feb201854304b53e641fd3021.cdbb08bbf4e289abe5ec004ae860b3480(this.GARRERIAMain.SystemVars.GetSystemVar(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131604))))
            {
                string[] pv = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568744)];
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568748)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7131675);
                // The period for the first three queries starts at
                // GARRERIAMain.DayStartOfFirstYear; the fourth query is built from todate alone.
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568752)] = Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear);
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568756)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37289);
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568760)] = org_filter;
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568764)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7132659);
                sql = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(pv);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // Every LoadDataSet call in this method names the same 7133005 table, so the four
                // result sets collect in that one table of ds rather than in four. The rewrite
                // loop and GroupTable then read them together.
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7133005));
                string[] pv1 = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568768)];
                pv1[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568772)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7133020);
                pv1[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568776)] = Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear);
                pv1[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568780)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7134028);
                pv1[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568784)] = Functions.ParseDate(todate);
                pv1[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568788)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37289);
                pv1[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568792)] = org_filter;
                pv1[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568796)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7134063);
                sql = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(pv1);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7133005));
                string[] pv2 = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568800)];
                pv2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568804)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7134423);
                pv2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568808)] = Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear);
                pv2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568812)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7134028);
                pv2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568816)] = Functions.ParseDate(todate);
                pv2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568820)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37289);
                pv2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568824)] = org_filter;
                pv2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568828)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7134063);
                sql = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(pv2);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7133005));
                string[] pv3 = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568832)];
                pv3[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568836)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7135387);
                pv3[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568840)] = Functions.ParseDate(todate);
                pv3[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568844)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37289);
                pv3[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568848)] = org_filter;
                pv3[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568852)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7134063);
                sql = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(pv3);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7133005));

            }
            else
            {
                // This second set of four queries runs when the system variable test is false.
                // Apart from the fixed strings it mirrors the branch above, so a change to the
                // dates or the filter must be made in both branches.
                string[] pv = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568856)];
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568860)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7136371);
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568864)] = Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear);
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568868)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37289);
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568872)] = org_filter;
                pv[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568876)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7137299);
                sql = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(pv);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7133005));
                string[] pv1 = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568880)];
                pv1[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568884)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7137647);
                pv1[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568888)] = Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear);
                pv1[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568892)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7134028);
                pv1[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568896)] = Functions.ParseDate(todate);
                pv1[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568900)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37289);
                pv1[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568904)] = org_filter;
                pv1[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568908)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7138599);
                sql = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(pv1);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7133005));
                string[] pv2 = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568912)];
                pv2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568916)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7138961);
                pv2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568920)] = Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear);
                pv2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568924)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7134028);
                pv2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568928)] = Functions.ParseDate(todate);
                pv2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568932)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37289);
                pv2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568936)] = org_filter;
                pv2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568940)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7138599);
                sql = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(pv2);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7133005));
                string[] pv3 = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568944)];
                pv3[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568948)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7139869);
                pv3[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568952)] = Functions.ParseDate(todate);
                pv3[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568956)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37289);
                pv3[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568960)] = org_filter;
                pv3[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568964)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7138599);
                sql = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(pv3);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7133005));
            }
            // For rows whose 7140797 value, as text, equals CostMethod.BQ or CostMethod.BQTT, the
            // 32238 column is overwritten with a fixed integer before grouping; rows with any
            // other cost method keep the value their query returned. GetUnitPrice later reads a
            // 32238 column from the grouped copy.
            foreach (DataRow dr in ds.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7133005)].Rows)
            {
                if ((dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7140797)].ToString() == GARRERIA.ShareBusiness.Acc.CostMethod.BQ) || (dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7140797)].ToString() == GARRERIA.ShareBusiness.Acc.CostMethod.BQTT))
                    dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(32238)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(568968);
            }
            // AcceptChanges marks the overwritten rows Unchanged, so the table holds no pending
            // edits when GroupTable reads it.
            ds.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7133005)].AcceptChanges();
            // GroupTable receives ds, the source 7133005 name, the 7140820 name that is read back
            // from ds right after, and two further strings. The copy below needs ds to contain a
            // 7140820 table after this call; otherwise the indexer returns null and Copy throws.
            Functions.GroupTable(ds, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7133005), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7140820), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7140841), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7141035));
            //luu lai dt dt_item_price
            if (dt_item_price != null)
                dt_item_price.Clear();
            // Copy takes both schema and rows into a new table, which is why clearing ds next
            // leaves dt_item_price intact.
            dt_item_price = ds.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7140820)].Copy();
            // Runs only after the copy, so only the local ds and its tables are emptied.
            Functions.ClearDataSet(ds);
        }

        #region GetUnitPrice

        /// <summary>
        /// Prices one row from dt_item_price. It scans in order for the first snapshot row whose
        /// 1724829 value, as text, equals the row's, writes four columns of dr_item from it, ends
        /// the edit and stops. A null table, a null row or no match leaves dr_item unchanged and
        /// raises no error. dr_item must carry the 7130322, 12328, 7130366, 7130443, 106688, 106711
        /// and 7130349 columns. The scan is linear, so each call costs up to one pass over the
        /// snapshot.
        /// </summary>
        public void GetUnitPrice(DataRow dr_item)
        {
            if (dt_item_price != null)
            {
                if (dr_item != null)
                {
                    foreach (DataRow r in dt_item_price.Rows)
                    {
                        if (r[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1724829)].ToString() == dr_item[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1724829)].ToString())
                        {
                            // The 7130322 column gets the result of the
                            // A.ca371e70aa4f14caeaee1d77fb026aea0 call on the 106711 and 106688
                            // values parsed as decimals. It uses only dr_item's own values, not
                            // the snapshot row's.
                            dr_item[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130322)] = A.ca371e70aa4f14caeaee1d77fb026aea0.c324b81e19024e7536cd92dffc5038cd9(Functions.ParseDecimal(dr_item[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(106711)]), Functions.ParseDecimal(dr_item[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(106688)]));
                            // This assignment must stay before the next one, because the next
                            // statement reads 12328 back from dr_item and so picks up the snapshot
                            // value just copied rather than the row's previous one.
                            dr_item[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12328)] = r[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(32238)];
                            // Combines dr_item's 106711 value, the freshly written 12328 value and
                            // the 7130349 value through nested A.c97a9ffa7ba94df71c958b2d5c7e54545
                            // calls and one A.ce139820e77b75ae9fec71d4e6ad7a25e call with
                            // decimal.One. All three inputs pass through Functions.ParseDecimal
                            // first.
                            dr_item[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130366)] = A.c97a9ffa7ba94df71c958b2d5c7e54545.c324b81e19024e7536cd92dffc5038cd9(A.c97a9ffa7ba94df71c958b2d5c7e54545.c324b81e19024e7536cd92dffc5038cd9(Functions.ParseDecimal(dr_item[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(106711)]), Functions.ParseDecimal(dr_item[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12328)])), A.ce139820e77b75ae9fec71d4e6ad7a25e.c324b81e19024e7536cd92dffc5038cd9(decimal.One, Functions.ParseDecimal(dr_item[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130349)])));
                            // The 7130443 column takes the snapshot row's 32194 value unchanged.
                            dr_item[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7130443)] = r[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(32194)];
                            // EndEdit ends any edit still open on dr_item, so the four values are
                            // committed as its current version before the method returns. Because
                            // it returns after the first match, any later matching snapshot rows
                            // are never used.
                            dr_item.EndEdit();
                            return;
                        }
                    }
                }
            }
        }

        #endregion GetUnitPrice

        #endregion Methods
    }
}
