/*
 * Loads the print records for one print ID, with an optional series, whose serial range includes a
 * given serial number, and gives the report its named parameter values. The constructor stores the
 * filter values, then calls SetDataSource and then SetParameter. The PRINTS_NAME parameter is read
 * from the table that SetDataSource loads. GetPrarameterList returns the same names that
 * GetParameter handles.
 */
using System;
using System.Data;
using DevExpress.XtraReports.UI;
using System.Collections;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Prints
{
    public class Rpt_PrintsPrint : GARRERIA.Base.Forms.TransactionOutput
	{
		/// <summary>
		/// Serial number tested against each row's SERI_START to SERI_END range, both ends
		/// inclusive.
		/// </summary>
		private int mSeri_No;
		private string mPrints_Id = string.Empty;
		/// <summary>
		/// An empty value means the query does not filter by series.
		/// </summary>
		private string mPrints_Serie = string.Empty;
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Leaves the fields at their defaults and loads no data.
        /// </summary>
        public Rpt_PrintsPrint()
		{
			InitializeComponent();
		}
        /// <summary>
        /// The fields must be set before SetDataSource, because the query and its parameters read
        /// them.
        /// </summary>
        public Rpt_PrintsPrint(GARRERIAMain ftsmain, string filename, int seri_no, string prints_id, string prints_serie)
            : base(ftsmain, null, null, "RPT_PRINTS", filename, 0)
        {
			InitializeComponent();
			mPrints_Id = prints_id;
            mPrints_Serie = prints_serie;
			mSeri_No = seri_no;
			SetDataSource();
            SetParameter();
        }

        public override void SetDataSource()
        {
            this.DataSet = new DataSet();

            string strSQL = string.Empty;

            // For example, with an empty series and serial 150, every row for the ID whose range
            // includes 150 is returned, whatever its series.
            if (mPrints_Serie != string.Empty)
            {
                strSQL = "select * from PRINTS_VIEW where PRINTS_ID = " + base.GARRERIAMain.BuildParameterName("PRINTS_ID") + " and PRINTS_SERIE = " + base.GARRERIAMain.BuildParameterName("PRINTS_SERIE") + " and SERI_START <= " + base.GARRERIAMain.BuildParameterName("SERI_NO")
                    + " and SERI_END >= " + base.GARRERIAMain.BuildParameterName("SERI_NO")  + " order by TRAN_DATE";
            }
            else
            {
                strSQL = "select * from PRINTS_VIEW where PRINTS_ID = " + base.GARRERIAMain.BuildParameterName("PRINTS_ID") + " and SERI_START <= " + base.GARRERIAMain.BuildParameterName("SERI_NO")
                    + " and SERI_END >= " + base.GARRERIAMain.BuildParameterName("SERI_NO") + " order by TRAN_DATE";
            }
			
			System.Data.Common.DbCommand oCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			base.GARRERIAMain.DbMain.AddInParameter(oCommand, "PRINTS_ID", DbType.String, mPrints_Id);
			// PRINTS_SERIE is only added when the chosen query contains its placeholder.
			if (mPrints_Serie != string.Empty)
			{
				base.GARRERIAMain.DbMain.AddInParameter(oCommand, "PRINTS_SERIE", DbType.String, mPrints_Serie);
			}
			base.GARRERIAMain.DbMain.AddInParameter(oCommand, "SERI_NO", DbType.Int32, mSeri_No);
			// GetParameter also looks the table up by the name RPT_PRINTS, and the same name is
			// used as the DataMember below.
			DataTable oDataTable = base.GARRERIAMain.DbMain.LoadDataTable(oCommand, "RPT_PRINTS");
			oDataTable.AcceptChanges();
			this.DataSet.Tables.Add(oDataTable);

            this.DataSource = this.DataSet;
            this.DataMember = "RPT_PRINTS";
        }

        protected override string GetParameter(string paraname)
		{
			switch (paraname) 
			{
				case "COMPANY_NAME":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
				case "COMPANY_ADDRESS":
                    // The three parts are trimmed and joined with commas and no spaces, so an
                    // empty part still leaves its comma.
                    return base.GARRERIAMain.SystemVars.GetSystemVar("ADDRESS").ToString().Trim() + "," + base.GARRERIAMain.SystemVars.GetSystemVar("DISTRICT").ToString().Trim()
                          + "," + base.GARRERIAMain.SystemVars.GetSystemVar("CITY").ToString().Trim();
				case "COMPANY_PHONE":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
				case "COMPANY_FAX":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
				case "COMPANY_TAX_FILE_NUMBER":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();
                case "SERI_NO":
                    return mSeri_No.ToString();
                case "PRINTS_ID":
                    return mPrints_Id;
                case "PRINTS_SERIE":
                    return mPrints_Serie;
                case "PRINTS_NAME":
                    string strName = string.Empty;
                    // When no rows match, the name is returned as an empty string instead of
                    // reading a row that does not exist.
                    if (base.DataSet.Tables["RPT_PRINTS"].Rows.Count > 0)
                    {
                        strName = base.DataSet.Tables["RPT_PRINTS"].Rows[0]["PRINTS_NAME"].ToString().Trim();
                    }
                    return strName;
			} 
			// Any name not listed above gives an empty string.
			return "";
		}

		/// <summary>
		/// The names here match the cases that GetParameter handles.
		/// </summary>
		public override ArrayList GetPrarameterList()
		{

            ArrayList arrPara = new ArrayList { "COMPANY_NAME", "COMPANY_ADDRESS", "COMPANY_PHONE", "COMPANY_FAX", "COMPANY_TAX_FILE_NUMBER"
                                 ,"SERI_NO","PRINTS_ID","PRINTS_SERIE","PRINTS_NAME"};
            return arrPara;
		}
		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base class
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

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
