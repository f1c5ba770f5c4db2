/*
 * Builds a report's data from the ofm_work table plus a separate name lookup, and supplies named
 * report parameters from the system variables. Each constructor creates the DataSet, fills it
 * through LoadData, binds it with SetDataSource and then calls the base SetParameter.
 * GetPrarameterList and GetParameter cover the same seven names, and any other name resolves to an
 * empty string.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using DevExpress.XtraReports.UI;
using System.ComponentModel;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Rpt_Ofm_Work_Info : TransactionOutput
    {
        /// <summary>
        /// Set only by the second constructor. Otherwise it stays false, so LoadData takes the
        /// branch that can use pr_key.
        /// </summary>
        private bool distinct;

        /// <summary>
        /// Holds the work rows under tablename and the name lookup under "prkey". It must be
        /// created before LoadData runs.
        /// </summary>
        private DataSet ds;

        private IContainer components;

        /// <summary>
        /// Stays empty when the second constructor is used, which skips the pr_key column text and
        /// the not-null condition.
        /// </summary>
        private string pr_key = string.Empty;

        public Rpt_Ofm_Work_Info(GARRERIAMain garreriaMain, string filename, int numberblank, string Pr_key)
            : base(garreriaMain, null, null, "sys_outward", filename, numberblank)
        {
            pr_key = Pr_key;
            ds = new DataSet();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        public Rpt_Ofm_Work_Info(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, "sys_outward", filename, numberblank)
        {
            ds = new DataSet();
            this.distinct = distinct;
            LoadData();
            SetDataSource();
            SetParameter();
        }

        public void LoadData()
        {
            string sqlstring = string.Empty;
            DbCommand cmd;
            string tblsource = "ofm_work";
            // Both branches start from the same query text. Only the non-distinct branch can
            // append the pr_key column and bind its parameter.
            if (distinct)
            {
                sqlstring = Utils.ReplaceFirstAppearence("@fieldsname$@fieldnamealias$*", tblsource, "@tablealias$");
                cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
                base.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, tablename);
            }
            else
            {
                sqlstring = Utils.ReplaceFirstAppearence("@fieldsname$@fieldnamealias$*", tblsource, "@tablealias$");
                // For example, a report built with a Pr_key has distinct false and a non-empty
                // pr_key, so the column text is appended and the value is bound. A report built
                // with distinct true has an empty pr_key, and none of this runs.
                if (pr_key != string.Empty)
                {
                    sqlstring = string.Concat(sqlstring, ", sys_customer_personality.fullname as prkey", "@pr_key$");
                }
                cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
                if (pr_key != string.Empty)
                {
                    base.GARRERIAMain.DbMain.AddInParameter(cmd, "@pr_key$", DbType.String, pr_key);
                }
                base.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, tablename);
            }
            // This second query runs in every case and fills a separate "prkey" table, with the id
            // bound to pr_key even when pr_key is empty. The not-null condition is added only when
            // pr_key has a value.
            sqlstring = "select sys_customer_personality.fullname from sys_customer_personality where sys_customer_personality.id = @id$s";
            if (pr_key.ToString() != string.Empty)
            {
                sqlstring = Utils.StringConcat(sqlstring, " AND sys_customer_personality.pr_key is not null");
            }
            cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "@id$", DbType.String, pr_key.ToString());
            base.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "prkey");
        }

        public override void SetDataSource()
        {
            // The report binds to the whole DataSet but reads its rows from the table named by
            // tablename.
            base.DataSource = ds;
            base.DataMember = tablename;
        }

        protected override string GetParameter(string paraname)
        {
            // Each listed name is read from the system variables and trimmed. Any name not listed
            // returns an empty string, including names spelled differently, such as "@tieude1"
            // with a trailing $ added.
            switch (paraname)
            {
                case "@department_name$":
                    return base.GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "@frdate$":
                    return base.GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "@indate$":
                    return base.GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "@processdate$":
                    return base.GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "@title$":
                    return base.GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "@todate$":
                    return base.GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "@tieude1":
                    return base.GARRERIAMain.SystemVars[paraname].ToString().Trim();
                default:
                    return "";
            }
        }

        /// <summary>
        /// Lists the same seven names that GetParameter resolves, in the order the report receives
        /// them.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList arrayList = new ArrayList();
            int index = arrayList.Add("@department_name$");
            index = arrayList.Add("@frdate$");
            index = arrayList.Add("@tieude1");
            index = arrayList.Add("@processdate$");
            index = arrayList.Add("@title$");
            index = arrayList.Add("@indate$");
            index = arrayList.Add("@todate$");
            return arrayList;
        }

        protected override void Dispose(bool disposing)
        {
            // components is null unless InitializeComponent has run, so it is disposed only when
            // present. The base dispose always follows.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
