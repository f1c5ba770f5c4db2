/*
 * Builds the placeholder values for an HTML booking email. The booking register row for a GUID key
 * is loaded into the inherited data set, and the supplier rows matching that booking and its
 * supplier are loaded beside it. GetParameter reads the first register row, one supplier row and
 * system variables to answer each placeholder name, and GetVarList gives the names it answers.
 * Each constructor stores its key and optional row before loading data, since the load reads them,
 * and calls LoadParameter only after the data set is filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.TempHtml
{

    public class Rpt_Email_Ofm_Tran_Booking : TemplateHtm
    {
        /// <summary>
        /// Booking key; its string form must parse as a GUID, because the register query binds it
        /// as DbType.Guid.
        /// </summary>
        object prKey = null;
        DataTable dataTableByApply = null;

        /// <summary>
        /// Row given to the third constructor; only the "d1" placeholder reads it, and without it
        /// "d1" is empty.
        /// </summary>
        DataRow Dr_RowJob_ = null;
        /// <summary>
        /// When set, GetParameter filters supplier rows by this row's Re_Booking value instead of
        /// taking the first supplier row.
        /// </summary>
        DataRow dr_RowSupp_ = null;


        public Rpt_Email_Ofm_Tran_Booking(GARRERIAMain garreriaMain, DataTable dt)
            : base(garreriaMain, "APR03017_Tran_Booking")
        {
            this.dataTableByApply = dt;
            Report_File_Name = "Rpt_Email_Ofm_Tran_Booking.html";
            Report_DataSource_Load(dt);
            LoadParameter();
        }


        public Rpt_Email_Ofm_Tran_Booking(GARRERIAMain garreriaMain, object pr_key)
            : base(garreriaMain, "APR03017_Tran_Booking")
        {
            prKey = pr_key;
            Report_File_Name = "Rpt_Email_Ofm_Tran_Booking.html";
            Report_DataSource_Load(null);
            LoadParameter();
        }

        public Rpt_Email_Ofm_Tran_Booking(GARRERIAMain garreriaMain, object pr_key, DataRow rowJob)
            : base(garreriaMain, "APR03017_Tran_Booking")
        {
            prKey = pr_key;
            this.Dr_RowJob_ = rowJob;
            Report_File_Name = "Rpt_Email_Ofm_Tran_Booking.html";
            // The same row serves both as the job row for "d1" and as the supplier selector in
            // GetParameter.
            this.dr_RowSupp_ = rowJob;
            Report_DataSource_Load(null);
            LoadParameter();
        }

        /// <summary>
        /// The dt argument is not read; data always comes from the database using prKey. The
        /// register view is loaded under mTableName, and only when it returns a row is the supplier
        /// view loaded, under its own table name "V_Tran_Booking_Supp".
        /// </summary>
        void Report_DataSource_Load(DataTable dt)
        {
            string zSQL = @"SELECT * FROM V_Tran_Booking_Register WHERE Re_Booking = @Re_Booking";
            DbCommand myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(zSQL);
            GARRERIAMain.DbMain.AddInParameter(myCommand, "Re_Booking", DbType.Guid, Guid.Parse(prKey.ToString()));
            GARRERIAMain.DbMain.LoadDataSet(myCommand, mDataSet, mTableName);
            // DataTable is bound through TableName, while the rows below are read through
            // mTableName.
            DataTable = mDataSet.Tables[TableName];

            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                // Only the first register row drives the supplier lookup; any further rows stay in
                // the table but are not used here.
                DataRow dr_Row = mDataSet.Tables[mTableName].Rows[0];

                zSQL = "SELECT * FROM V_Tran_Booking_Supp WHERE Re_BookingDetail = @Re_BookingDetail AND Slsu_Supplier = @Slsu_Supplier";
                myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(zSQL);
                // Both keys are passed as strings here, unlike the GUID parameter of the first
                // query.
                GARRERIAMain.DbMain.AddInParameter(myCommand, "Re_BookingDetail", DbType.String, dr_Row["Re_Booking"].ToString());
                GARRERIAMain.DbMain.AddInParameter(myCommand, "Slsu_Supplier", DbType.String, dr_Row["Rg_Supplier"].ToString());
                GARRERIAMain.DbMain.LoadDataSet(myCommand, mDataSet, "V_Tran_Booking_Supp");
            }
        }




        /// <summary>
        /// Recomputes the CDN base and the current register and supplier rows on every call, then
        /// maps the placeholder name to a value; names not in the switch give an empty string.
        /// </summary>
        public override string GetParameter(String paraname)
        {
            string basePath = GARRERIAMain.SystemVars[GARRERIA.Tools.Constant.CDN_DOWNLOAD].ToString();
            char[] tchar = { '\\', '/' };
            // Trailing slashes and backslashes are trimmed, so a base of "files\\" and a base of
            // "files" both become "files".
            string cdnPath = basePath.TrimEnd(tchar);

            DataRow dr_Row_ = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                dr_Row_ = mDataSet.Tables[mTableName].Rows[0];
            }

            DataRow dr_RowSupp = null;
            // The supplier is chosen by matching Slsu_Supplier against the stored row's Re_Booking
            // column; if nothing matches, the supplier placeholders come out empty.
            if (this.dr_RowSupp_ != null)
            {
                if (mDataSet.Tables["V_Tran_Booking_Supp"].Rows.Count > 0)
                {
                    DataRow[] drSupp = mDataSet.Tables["V_Tran_Booking_Supp"].Select(string.Format("Slsu_Supplier = '{0}'", this.dr_RowSupp_["Re_Booking"]));
                    if (drSupp.Length != 0)
                        dr_RowSupp = drSupp[0];
                }
            }
            else if (mDataSet.Tables["V_Tran_Booking_Supp"].Rows.Count > 0)
            {
                // Without a stored row, the first supplier row is used.
                dr_RowSupp = mDataSet.Tables["V_Tran_Booking_Supp"].Rows[0];
            }

            switch (paraname)
            {
                case "atrh":
                    return GARRERIAMain.SystemVars["atrh"].ToString().Trim();
                case "dateNow":
                    return GARRERIAMain.SystemVars["dateTimeNow"].ToString().Trim();
                case "a1":
                    return GARRERIAMain.SystemVars["letcodeday"].ToString().Trim();
                case "a4":
                    return GARRERIAMain.SystemVars["singleSignature"].ToString().Trim();
                case "a3":
                    return GARRERIAMain.SystemVars["ImgRelPath"].ToString().Trim();
                case "b2":
                    return GARRERIAMain.SystemVars["b2"].ToString().Trim();
                case "b3":
                    return GARRERIAMain.SystemVars["b3"].ToString().Trim();
                // No separator is inserted: with cdnPath "files" and booking key K the result is
                // "filesa6K", so the trimmed base must be joined exactly this way.
                case "6055":
                    return string.Concat(cdnPath, "a6", dr_Row_["Re_Booking"].ToString());
                case "5055":
                    return string.Concat(cdnPath, "b4", dr_Row_["Re_Booking"].ToString());
                // Empty when the object was built without a job row.
                case "d1":
                    if (Dr_RowJob_ == null)
                        return "";
                    return Dr_RowJob_["Re_NameShow"].ToString();
                // Each supplier placeholder returns the column of the same name, or an empty
                // string when no supplier row was chosen.
                case "departmentName2":
                    if (dr_RowSupp != null)
                        return dr_RowSupp["departmentName2"].ToString();
                    return string.Empty;
                case "Slsu_Logo":
                    if (dr_RowSupp != null)
                        return dr_RowSupp["Slsu_Logo"].ToString();
                    return string.Empty;
                case "Slsu_Supplier":
                    if (dr_RowSupp != null)
                        return dr_RowSupp["Slsu_Supplier"].ToString();
                    return string.Empty;
                case "Slsu_Address":
                    if (dr_RowSupp != null)
                        return dr_RowSupp["Slsu_Address"].ToString();
                    return string.Empty;
                case "Slsu_Phone":
                    if (dr_RowSupp != null)
                        return dr_RowSupp["Slsu_Phone"].ToString();
                    return string.Empty;
                case "Slsu_FaxNumber":
                    if (dr_RowSupp != null)
                        return dr_RowSupp["Slsu_FaxNumber"].ToString();
                    return string.Empty;
                case "Slsu_Email":
                    if (dr_RowSupp != null)
                        return dr_RowSupp["Slsu_Email"].ToString();
                    return string.Empty;
                case "supp_Wardrobe":
                    if (dr_RowSupp != null)
                        return dr_RowSupp["supp_Wardrobe"].ToString();
                    return string.Empty;
                case "supp_SaleNote":
                    if (dr_RowSupp != null)
                        return dr_RowSupp["supp_SaleNote"].ToString();
                    return string.Empty;
                case "supp_Performance":
                    if (dr_RowSupp != null)
                        return dr_RowSupp["supp_Performance"].ToString();
                    return string.Empty;
            }
            return "";
        }
        /// <summary>
        /// Returns the 20 placeholder names, one for each case handled in GetParameter; a new name
        /// must be added in both places to be filled.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] tsVarList = { "atrh", "dateNow", "a1", "a4", "a3", "b2", "b3", "6055", "5055", "d1",
                "departmentName2", "Slsu_Logo", "Slsu_Supplier", "Slsu_Address", "Slsu_Phone", "Slsu_FaxNumber", "Slsu_Email", "supp_Wardrobe", "supp_SaleNote", "supp_Performance"};

            return new List<string>(tsVarList);
        }
    }
}
