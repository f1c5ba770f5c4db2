/*
 * Builds a report that loads either one keyed record or a general result set into a DataSet, binds
 * it, and supplies values for named report parameters. Each full constructor stores its inputs,
 * then calls LoadData, SetDataSource and SetParameter in that order, so the data is loaded and
 * bound before SetParameter runs. LoadData picks one of two SQL texts depending on primarykey,
 * then rewrites one column of every loaded row using the Dm_Punishment_Status lookup. GetParameter
 * answers the six names that GetPrarameterList publishes, mostly with trimmed system variables and
 * once with a localized form of today's date.
 */
namespace GARRERIA.HRMBusiness.DisciplinaryTreat {
    using System;
    using System.Collections;
    using System.Linq;
    using System.Data;
    using System.Data.Common;
    using System.ComponentModel;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Utilities;
    using global::A;
    using static global::A.c3d586b2f2a690f87fde30de9e7735f43;

    public class Rpt_Self_Criticism : TransactionOutput
    {
        /// <summary>
        /// Set only by the keyed constructor; when it is null or its ToString is empty, LoadData
        /// runs the parameterless query instead of the keyed one.
        /// </summary>
        private object primarykey;
        private DataSet myDS;
        private DbCommand dbCMD;
        private bool distinctValue;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Sent as the second query parameter, but only on the keyed path; otherwise it stays empty
        /// and is never read.
        /// </summary>
        private string Employee_Id = string.Empty;
        public string mOrganizationFilter = cf60debdbad1bdeea0b0f6f50ebc79051(13907);
        public Rpt_Self_Criticism()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// The key and employee id are assigned before LoadData because LoadData reads them to
        /// choose its query, and myDS is created first because LoadData fills it and SetDataSource
        /// binds it.
        /// </summary>
        public Rpt_Self_Criticism(GARRERIAMain garreriaMain, string filename, int numberblank, object pr_key, string Employee_Id) : base(garreriaMain, null, null, cf60debdbad1bdeea0b0f6f50ebc79051(5172697), filename, numberblank)
        {
            this.primarykey = pr_key;
            this.Employee_Id = Employee_Id;
            myDS = new DataSet();
            InitializeComponent();
            LoadData(c985915003141564e4021d221b01942db.c7a4c285f65396d2fcd374cf49aa4c9d6);
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// primarykey is never assigned here and stays null, so LoadData always takes the
        /// parameterless branch for reports built through this constructor.
        /// </summary>
        public Rpt_Self_Criticism(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct) : base(garreriaMain, null, null, cf60debdbad1bdeea0b0f6f50ebc79051(5172697), filename, numberblank)
        {
            this.distinctValue = distinct;
            myDS = new DataSet();
            InitializeComponent();
            LoadData(c985915003141564e4021d221b01942db.c7a4c285f65396d2fcd374cf49aa4c9d6);
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// Fills myDS under the same table name the constructors pass to the base class. After
        /// loading, it replaces a value in each row with its text from the punishment-status
        /// lookup.
        /// </summary>
        public void LoadData(DataTable data)
        {
            string sql = string.Empty;
            //Load General information
            if (primarykey != null)
                if (!string.IsNullOrEmpty(primarykey.ToString()))
                {
                    // Keyed path: the query takes two input parameters, primarykey and then
                    // Employee_Id, each with the DbType given by the cast value.
                    sql = cf60debdbad1bdeea0b0f6f50ebc79051(5202067);
                    dbCMD = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCMD, cf60debdbad1bdeea0b0f6f50ebc79051(1652788), (DbType)cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420548), primarykey);
                    GARRERIAMain.DbMain.AddInParameter(dbCMD, cf60debdbad1bdeea0b0f6f50ebc79051(36984), (DbType)cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420552), this.Employee_Id);
                    GARRERIAMain.DbMain.LoadDataSet(dbCMD, myDS, cf60debdbad1bdeea0b0f6f50ebc79051(5172697));
                }
                else
                {
                    // A key whose ToString is empty is handled like a null key, and gets the same
                    // parameterless query as the outer else branch.
                    sql = cf60debdbad1bdeea0b0f6f50ebc79051(5203019);
                    dbCMD = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.LoadDataSet(dbCMD, myDS, cf60debdbad1bdeea0b0f6f50ebc79051(5172697));
                }
            else
            {
                sql = cf60debdbad1bdeea0b0f6f50ebc79051(5203019);
                dbCMD = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbCMD, myDS, cf60debdbad1bdeea0b0f6f50ebc79051(5172697));
            }
            // For each loaded row, the first lookup row whose key column equals this row's value
            // as a string supplies the replacement; when there is no match the value is kept.
            // Dm_Punishment_Status is called again on every pass of the loop. A DBNull value never
            // matches, because ToString turns it into an empty string while Field<string> returns
            // null. For example, if a row holds "X" and the lookup has rows ("X","A") and
            // ("X","B"), the row becomes "A".
            foreach (DataRow item in myDS.Tables[cf60debdbad1bdeea0b0f6f50ebc79051(5172697)].Rows)
            {
                var current = item;
                var row = Dt_Statistic.Dm_Punishment_Status(GARRERIAMain).AsEnumerable().FirstOrDefault(r => r.Field<string>(cf60debdbad1bdeea0b0f6f50ebc79051(4654)) == current[cf60debdbad1bdeea0b0f6f50ebc79051(5169817)].ToString());
                if (row != null)
                    current[cf60debdbad1bdeea0b0f6f50ebc79051(5169817)] = row[cf60debdbad1bdeea0b0f6f50ebc79051(4659)];
            }
        }
        /// <summary>
        /// Using for Windows Preview
        /// Method Name : SetDataSource
        /// </summary>
        public override void SetDataSource()
        {
            // The whole DataSet is bound, and DataMember picks the table the report reads by the
            // base class's tablename.
            this.DataSource = myDS;
            this.DataMember = this.tablename;
        }
        /// <summary>
        /// Maps a report parameter name to its display value; a name not listed in
        /// GetPrarameterList returns an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            if (myDS.Tables[this.tablename].Rows.Count > cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420556))
            {
                DataRow myR = myDS.Tables[this.tablename].Rows[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420560)];
            }
            // The first name is looked up as a system variable under the same name; the next four
            // are each looked up under a different variable name. Every result is converted with
            // ToString and trimmed.
            if (paraname == cf60debdbad1bdeea0b0f6f50ebc79051(402751))
            {
                return GARRERIAMain.SystemVars.GetSystemVar(cf60debdbad1bdeea0b0f6f50ebc79051(402751)).ToString().Trim();
            }
            else if (paraname == cf60debdbad1bdeea0b0f6f50ebc79051(402776))
            {
                return GARRERIAMain.SystemVars.GetSystemVar(cf60debdbad1bdeea0b0f6f50ebc79051(402927)).ToString().Trim();
            }
            else if (paraname == cf60debdbad1bdeea0b0f6f50ebc79051(402807))
            {
                return GARRERIAMain.SystemVars.GetSystemVar(cf60debdbad1bdeea0b0f6f50ebc79051(175089)).ToString().Trim();
            }
            else if (paraname == cf60debdbad1bdeea0b0f6f50ebc79051(402834))
            {
                return GARRERIAMain.SystemVars.GetSystemVar(cf60debdbad1bdeea0b0f6f50ebc79051(154934)).ToString().Trim();
            }
            else if (paraname == cf60debdbad1bdeea0b0f6f50ebc79051(402857))
            {
                return GARRERIAMain.SystemVars.GetSystemVar(cf60debdbad1bdeea0b0f6f50ebc79051(402942)).ToString().Trim();
            }
            else if (paraname == cf60debdbad1bdeea0b0f6f50ebc79051(402904))
            {
                // The date is put together in a fixed-size array of alternating parts: a localized
                // label, a separator string, today's day, and the same again for month and year.
                // The parts are then joined without adding anything between them. Day and month
                // come from int.ToString and so have no leading zero (the 5th of March gives "5"
                // and "3"). DateTime.Today is read each time the method is called.
                var ngay_truyen = new string[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420564)];
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420568)] = GARRERIAMain.MsgManager.Localize(cf60debdbad1bdeea0b0f6f50ebc79051(402973));
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420572)] = cf60debdbad1bdeea0b0f6f50ebc79051(5021);
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420576)] = DateTime.Today.Day.ToString();
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420580)] = cf60debdbad1bdeea0b0f6f50ebc79051(5021);
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420584)] = GARRERIAMain.MsgManager.Localize(cf60debdbad1bdeea0b0f6f50ebc79051(402988));
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420588)] = cf60debdbad1bdeea0b0f6f50ebc79051(5021);
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420592)] = DateTime.Today.Month.ToString();
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420596)] = cf60debdbad1bdeea0b0f6f50ebc79051(5021);
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420600)] = GARRERIAMain.MsgManager.Localize(cf60debdbad1bdeea0b0f6f50ebc79051(403007));
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420604)] = cf60debdbad1bdeea0b0f6f50ebc79051(5021);
                ngay_truyen[cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(420608)] = DateTime.Today.Year.ToString();
                return string.Concat(ngay_truyen);
            }
            else
                return "";
        }
        #region -- ARRAYLIST getPrarameterList() --
        /// <summary>
        /// Lists the six parameter names in the same order that GetParameter tests them, so a name
        /// added to one must also be handled in the other. The index returned by Add is discarded.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList myArrList = new ArrayList();
            int a;
            a = myArrList.Add(cf60debdbad1bdeea0b0f6f50ebc79051(402751));
            a = myArrList.Add(cf60debdbad1bdeea0b0f6f50ebc79051(402776));
            a = myArrList.Add(cf60debdbad1bdeea0b0f6f50ebc79051(402807));
            a = myArrList.Add(cf60debdbad1bdeea0b0f6f50ebc79051(402834));
            a = myArrList.Add(cf60debdbad1bdeea0b0f6f50ebc79051(402857));
            a = myArrList.Add(cf60debdbad1bdeea0b0f6f50ebc79051(402904));
            return myArrList;
        }
        #endregion
        #region -- void Dispose --
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, while the base
            // cleanup runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
