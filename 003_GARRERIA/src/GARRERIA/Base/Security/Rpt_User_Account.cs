/*
 * Builds a printable user-account report from one database query, with header text taken from
 * system variables. The full constructor runs SetData, SetDataSource and SetParameter in that
 * order, so the shared DataSet is filled before it is bound as the report's source. SetData fills
 * the table and, for a non-preview single row, swaps the stored encrypted value for the decrypted
 * one or a supplied replacement. GetPrarameterList names the parameters and GetParameter resolves
 * each name to a string.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using GARRERIA.Global;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Security
{
	public class Rpt_User_Account : GARRERIA.Base.Forms.TransactionOutput
	{
        private string userID;
        private bool isPreview;
        private string newPassword;
        private DataSet dataSet;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Used without the base arguments, this leaves isPreview true and never creates or loads
		/// the DataSet.
		/// </summary>
		public Rpt_User_Account()
		{
            this.userID = string.Empty;
            this.isPreview = true;
            this.newPassword = string.Empty;
            InitializeComponent();
		}

        public Rpt_User_Account(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string userID, bool isPreview = true, string newpassword = "")
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.userID = string.Empty;
            // This default is overwritten a few lines down by the isPreview argument.
            this.isPreview = false;
            this.newPassword = string.Empty;
            this.userID = userID;
            this.isPreview = isPreview;
            this.dataSet = new DataSet();
            this.newPassword = newpassword;
            InitializeComponent();
            // SetData must run before SetDataSource, which binds whatever the DataSet holds at
            // that moment.
            SetData();
            SetDataSource();
            SetParameter();
        }

        #region Get Data
        /// <summary>
        /// Preview mode runs a fixed command with no parameters, while normal mode passes the user
        /// ID as the "UserID" input parameter.
        /// </summary>
        private void SetData()
        {
            string strSQL = string.Empty;
            if (isPreview)
            {
                strSQL = "SELECT1";
            }
            else
            {
                strSQL = "Rpt_User_Account";
            }

            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            if (!isPreview)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCmd, "UserID", DbType.String, userID);
            }

            //Clear Data BEFORE SET
            if (dataSet.Tables["EquipmentTask"] != null)
            {
                // Clearing first stops a second load into the same table from adding rows after
                // the old ones.
                dataSet.Tables["EquipmentTask"].Clear();
            }
            //Load Datasource.
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, dataSet, "EquipmentTask");

            // The value is only rewritten when exactly one row came back, so zero or several rows
            // are shown as loaded.
            if ((dataSet.Tables["EquipmentTask"].Rows.Count == 1) && (!isPreview))
            {
                string pass_db = dataSet.Tables["EquipmentTask"].Rows[0]["EquipTaskPreRegister"].ToString();
                string passcode = Functions.Decrypt(pass_db);
                // For example, if the stored value decrypts to "abc", an empty newPassword leaves
                // "abc", while "xyz" replaces it with "xyz"; passing "abc" also gives "abc".
                if ((passcode != newPassword) && (newPassword != string.Empty))
                {
                    dataSet.Tables["EquipmentTask"].Rows[0]["EquipTaskPreRegister"] = newPassword;
                }
                else
                {
                    dataSet.Tables["EquipmentTask"].Rows[0]["EquipTaskPreRegister"] = passcode;
                }
                // AcceptChanges marks the edited row as unchanged, so the report sees the new
                // value as its original data.
                dataSet.AcceptChanges();
            }
        }
        #endregion

        #region Common

        public override void SetDataSource()
        {
            this.DataSource = dataSet;
            // DataMember is the base-class tablename, while SetData always loads into
            // "EquipmentTask".
            this.DataMember = tablename;
        }
        #endregion

        #region SetParameter

        /// <summary>
        /// Names with no case here, such as "ComAddress" from the parameter list, fall to the
        /// default and give an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "Title":
                    return GARRERIAMain.SystemVars.GetSystemVar("Title").ToString().Trim();
                case "Business":
                    return GARRERIAMain.SystemVars.GetSystemVar("EquipTaskPreRegisterBusiness").ToString().Trim();
                case "HospitalLogo":
                    return GARRERIAMain.SystemVars.GetSystemVar("HospitalLogo").ToString().Trim();
                case "Address":
                    return GARRERIAMain.SystemVars.GetSystemVar("Address").ToString().Trim();
                case "NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("EquipTaskPreRegisterComName").ToString().Trim();
                case "EquipTaskPreRegister":
                    return GARRERIAMain.SystemVars.GetSystemVar("EquipTaskPreRegister").ToString().Trim();
                case "AccName":
                    return GARRERIAMain.SystemVars.GetSystemVar("EquipTaskPreRegisterAsset").ToString().Trim();
                case "DateTime":
                    // Each date part follows its localized label, with the day and month padded to
                    // two digits and the year to four, so day 5 prints as "05".
                    var datetime = new string[] { GARRERIAMain.MsgManager.Localize("5747"), ": ", DateTime.Today.Day.ToString("00"), ": ", GARRERIAMain.MsgManager.Localize("5748"), ": ", DateTime.Today.Month.ToString("00"), ": ", GARRERIAMain.MsgManager.Localize("5749"), ": ", DateTime.Today.Year.ToString("0000") };
                    return string.Concat(datetime);
                default:
                    return "";
            }

        }

        /// <summary>
        /// The order of this list is the order in which the names are added to the report.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList Paralist = new ArrayList();

            Paralist.Add("Title");
            Paralist.Add("Business");
            Paralist.Add("HospitalLogo");
            Paralist.Add("Address");
            Paralist.Add("NAME");
            Paralist.Add("AccName");
            Paralist.Add("EquipTaskPreRegister");
            Paralist.Add("ComAddress");
            Paralist.Add("DateTime");
            return Paralist;

        }
        #endregion
        /// <summary>
        /// Only the container made in InitializeComponent is disposed here, and the rest goes to
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
