/*
 * Declares Job_Tran_Role_Assigment, an ObjectBase subclass that registers the columns of its
 * table, reads rows into the shared DataSet under TableName, and then attaches several lookup
 * tables to the same DataSet. The constructors call LoadFields and LoadData in a chosen order.
 * LoadData and LoadEmptyData both start from GetSelectQuery, clear any earlier rows, refill and
 * rebind DataTable, and finish with LoadOtherDm. The public Pr_Organization field controls whether
 * LoadData adds an extra query clause. Job_Tran_Statistics nests Job_Tran_Step_Type, which turns
 * three static step codes into localized combobox items and a two-column DataTable.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
    public class Job_Tran_Role_Assigment : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Read by LoadData each time it runs; the empty default means no extra clause is appended.
        /// Field initializers run before any constructor body, so the LoadData call made by the
        /// first constructor always sees the empty value; to load with a value, set it and call
        /// LoadData again.
        /// </summary>
        public string Pr_Organization = "";
        /// <summary>
        /// Registers the fields first and only then loads data and lookup tables.
        /// </summary>
        public Job_Tran_Role_Assigment(GARRERIAMain ftsmain) : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3850957))
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// When isEmpty is true nothing is read and the caller must load data later, for example
        /// through LoadEmptyData. Here LoadData runs before LoadFields, the reverse of the other
        /// constructor. NoDanhmuc goes to the base and is later checked by LoadOtherDm.
        /// </summary>
        public Job_Tran_Role_Assigment(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3850957), NoDanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // Builds a new list each call, so calling LoadFields again replaces the earlier
            // registrations rather than adding duplicates.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            // Each registration passes TableName, a column key, a DbType and a flag made by
            // comparing a looked-up value with zero. Eleven columns are registered as strings,
            // followed by one boolean.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(349000) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36334), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(349008) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2674102), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(349016) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3848840), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(349024) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(349032) != 0));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12238), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(349040) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3848657), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(349048) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12435), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(349056) != 0));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3848889), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(349064) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12406), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(349072) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(11982), DbType.String, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(349080) != 0));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3848778), DbType.Boolean, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(349088) != 0));

            // Uses the same key as the boolean field registered just above, naming that field as
            // excluded.
            ExcludedFieldList = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3848778);
        }

        public override void LoadOtherDm()
        {
            // With NoDanhmuc set, no lookup table is added and the DataSet holds only the main
            // table.
            if (!NoDanhmuc)
            {
                // IndexOf returns -1 for a name the DataSet does not hold; each block compares
                // that index with a bound and loads or copies its table only when the index is
                // below it.
                if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3848813)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(349096))
                {
                    DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3848813), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
                }

                if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(85069)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(349100))
                {
                    // The only lookup here with a computed filter: it joins the organization
                    // filter, a fixed piece, and the Pr_Organization filter after a text
                    // replacement. The replaced text uses the same key as the second registered
                    // field and the first parameter that LoadData binds.
                    DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(85069), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3848904), A.c728a5c05c76e1f196b388dcf2a0c7b01.c324b81e19024e7536cd92dffc5038cd9(GetOrganizationFilter(), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37289), GetPrOrganizationFilter().Replace(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36334), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(95473)), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(418852)));
                }

                if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13813)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(349104))
                {
                    DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13813), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1665638), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
                }


                if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(31283)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(349108))
                {
                    // Copy gives a new table with the same schema and rows; a DataTable can belong
                    // to only one DataSet, so adding the shared instance itself would throw.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3362429)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(349112))
                {
                    // Copied for the same reason as the organization table, so the status table
                    // returned by LoadStatusManager stays outside this DataSet.
                    DataSet.Tables.Add(Job_Tran_Status.LoadStatusManager(GARRERIAMain).Copy());
                }
            }
        }
        /// <summary>
        /// Wraps TableName between two fixed pieces; both loaders append their own text to this
        /// result.
        /// </summary>
        private string GetSelectQuery()
        {
            return A.c4a1f921514c1d803f1956fd34aa4f501.c324b81e19024e7536cd92dffc5038cd9(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3849234), TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3849319));
        }
        /// <summary>
        /// Uses a different suffix from LoadData and binds no parameters, so nothing in the command
        /// depends on Pr_Organization.
        /// </summary>
        public override void LoadEmptyData()
        {
            String sqlQuery = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(GetSelectQuery(), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(273413));
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQuery);
            if (DataTable != null)
            {
                // Filling into a table that already has rows would leave the old rows next to the
                // new ones, so existing rows are cleared first.
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Points DataTable at the filled table, which matters on the first load when DataTable
            // was still null.
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are added after the main table, and the IndexOf checks keep them from
            // being added twice across repeated loads.
            LoadOtherDm();
        }
        public override void LoadData()
        {
            String sqlQuery = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(GetSelectQuery(), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3374908));
            // Only a non-empty Pr_Organization extends the query; an empty or null value leaves
            // the base query unchanged.
            if (!string.IsNullOrEmpty(Pr_Organization))
            {
                sqlQuery = A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(sqlQuery, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3849521));
            }
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQuery);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // Both parameters are bound whether or not the extra clause was appended, so the query
            // text alone decides whether they are used.
            GARRERIAMain.DbMain.AddInParameter(cmd, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36334), DbType.String, Pr_Organization);
            // The second parameter is Pr_Organization placed between two fixed strings; with an
            // empty Pr_Organization it is just those two strings joined.
            GARRERIAMain.DbMain.AddInParameter(cmd, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1876248), DbType.String, A.c4a1f921514c1d803f1956fd34aa4f501.c324b81e19024e7536cd92dffc5038cd9(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3850935), Pr_Organization, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3850946)));
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are refreshed only when missing, so a repeat LoadData with a new
            // Pr_Organization reuses the filtered organization lookup built on the first call.
            LoadOtherDm();
        }
    }

    /// <summary>
    /// Has no members of its own besides the empty constructor and serves only as the container of
    /// Job_Tran_Step_Type.
    /// </summary>
    public class Job_Tran_Statistics
    {
        public Job_Tran_Statistics()
        {
        }

        public class Job_Tran_Step_Type
        {
            public Job_Tran_Step_Type()
            {
            }
            /// <summary>
            /// These are static and not readonly, so reassigning one changes every later
            /// ListStepType and DM_STEP_TYPE result.
            /// </summary>
            public static string START = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4234071);
            public static string RUN = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3864996);
            public static string END = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5175429);


            /// <summary>
            /// Returns a new list on each call in the fixed order START, RUN, END; each item keeps
            /// the raw code as its Id and the localized text for that code, looked up with a second
            /// key, as its Name.
            /// </summary>
            public static List<GARRERIA.Base.Classes.ItemCombobox> ListStepType(GARRERIAMain garreRiaMain)
            {
                return new List<GARRERIA.Base.Classes.ItemCombobox>{
                    new GARRERIA.Base.Classes.ItemCombobox(  START, garreRiaMain.ResourceManager.GetLocalizedText(START,A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(8020581))),
                    new GARRERIA.Base.Classes.ItemCombobox(  RUN, garreRiaMain.ResourceManager.GetLocalizedText(RUN, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(8020600))),
                     new GARRERIA.Base.Classes.ItemCombobox( END, garreRiaMain.ResourceManager.GetLocalizedText(END, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7966755))),

                };
            }
            /// <summary>
            /// Columns.Add with only a name creates string columns, so Id and Name are stored as
            /// text. One row is added per item in list order, giving three rows; for example, the
            /// first row holds the START code and its localized text.
            /// </summary>
            public static DataTable DM_STEP_TYPE(GARRERIAMain garreRiaMain)
            {
                List<GARRERIA.Base.Classes.ItemCombobox> dstype = Job_Tran_Step_Type.ListStepType(garreRiaMain);
                DataTable dmstatus = new DataTable(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3852227));
                DataColumn keyid = dmstatus.Columns.Add(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4654));
                DataColumn keyname = dmstatus.Columns.Add(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4659));
                foreach (GARRERIA.Base.Classes.ItemCombobox st in dstype)
                {
                    DataRow r1 = dmstatus.NewRow();
                    r1[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4654)] = st.Id;
                    r1[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4659)] = st.Name;
                    dmstatus.Rows.Add(r1);
                }
                return dmstatus;
            }
        }
    }
}
