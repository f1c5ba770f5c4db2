/*
 * Loads asset verification plan rows into the shared DataSet, filtered by the StartDate–EndDate
 * window. The constructors build the field list through LoadFields and, unless an empty instance
 * is asked for, run LoadData at once. At that point is_month is still false, so the first load
 * always uses the overlap query. Callers that later set is_month, the dates or Condittion must
 * call LoadData again. LoadData builds the SQL, binds the date parameters only when the text names
 * them, fills the DataTable and ends with LoadOtherDm.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.ASM
{
    /// <summary>
    /// Mô tả cho bảng : As_Assets_Verification_Plan
    /// </summary>
    public class As_Assets_Verification_Plan : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Chooses the query in LoadData: false keeps plans that overlap the window, and true keeps
        /// plans lying wholly inside it unless both dates are today or later.
        /// </summary>
        public bool is_month;
        /// <summary>
        /// Both dates start as the construction moment, time of day included, so a date that is
        /// never set is not earlier than DateTime.Today in LoadData.
        /// </summary>
        private DateTime mStartDate = DateTime.Now;
        private DateTime mEndDate = DateTime.Now;
        public As_Assets_Verification_Plan(GARRERIA.Base.Systems.GARRERIAMain ftsmain,string tableName): base(ftsmain,tableName)
        {
            LoadFields();
            LoadData();
        }
		public As_Assets_Verification_Plan(GARRERIA.Base.Systems.GARRERIAMain ftsmain,string tableName,bool isempty): base(ftsmain,tableName)
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }
		public DateTime StartDate
		{
			get {return mStartDate;}
			set{mStartDate = value;}
		}
		
		public DateTime EndDate
		{
			get {return mEndDate;}
			set {mEndDate = value;}
		}

        public override void LoadFields()
    	{
            // Each field is registered with its column name and DbType, and the last argument, "0"
            // != "0", always evaluates to false.
            base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            
            //Thêm vào hệ thống
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VPLAN_CODE", System.Data.DbType.String, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VPLAN_NAME", System.Data.DbType.String, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLAN_DATE", System.Data.DbType.DateTime, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", System.Data.DbType.String, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLST_CODE", System.Data.DbType.String, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", System.Data.DbType.String, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USE_LOCATION", System.Data.DbType.String, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SORT", System.Data.DbType.Decimal, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOCA_CODE", System.Data.DbType.String, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPA_CODE", System.Data.DbType.String, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "To_Date", System.Data.DbType.DateTime, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "From_Date", System.Data.DbType.DateTime, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Month", System.Data.DbType.Decimal, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quater", System.Data.DbType.String, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "year", System.Data.DbType.Double, "0" != "0"));
				
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRKEY", System.Data.DbType.Decimal, "0" != "0"));

            //Thêm vào danh sách cần disable
            base.ExcludedFieldList = "PRKEY";
        }


    	public override void LoadData()
		{
            string sqlStatement ="";
            if (!is_month)
            {
                // Overlap test: a plan from the 10th to the 20th matches a window of the 15th to
                // the 25th, because to_date 20 >= 15 and from_date 10 <= 25.
                sqlStatement = "SELECT * FROM As_Assets_Verification_Plan WHERE 1=1 and ((to_date>=" + GARRERIAMain.DbMain.BuildParameterName("@FromDate")
                    + " and from_date<=" + GARRERIAMain.DbMain.BuildParameterName("@ToDate")
                    + ") ) ";
            }
            else
            {
                // Reached only when is_month is true, and the parameter binding below is skipped
                // exactly when this test holds.
                if (StartDate >= DateTime.Today && EndDate >= DateTime.Today)
                {
                    sqlStatement = "";
                }
                else
                {
                    // Containment test: the same plan from the 10th to the 20th matches a window
                    // of the 1st to the 31st but not one of the 15th to the 25th.
                    sqlStatement = "SELECT * FROM As_Assets_Verification_Plan WHERE 1=1 and ((from_date>=" + GARRERIAMain.DbMain.BuildParameterName("@FromDate")
                        + " and to_date<=" + GARRERIAMain.DbMain.BuildParameterName("@ToDate")
                        + ") ) ";
                }
            }

            if (Condittion != null)
            {
                if (Condittion.Length > 0)
                {
                    // A non-empty Condittion is merged into the statement with "and", while a null
                    // or empty one leaves only the date filter.
                    sqlStatement = GARRERIA.Base.Converts.ConvertString.BindingValueFrom(sqlStatement, "and", this.Condittion);
                }
            }
            // Rows sort by the day of from_date before its month and year, so a plan starting 1
            // March comes before one starting 2 January, and PLAN_DATE only breaks ties.
            sqlStatement += " order by day(from_date),month(from_date),year(from_date),PLAN_DATE ";

            if ((this.DataTable != null)) this.DataTable.Clear();

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStatement);
         
             // This is the negation of the empty-statement case above, so parameters are bound
             // exactly when the SQL names them, and the two conditions must change together.
             if (!is_month || (StartDate < DateTime.Today || EndDate < DateTime.Today)) {
                 this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ToDate", DbType.DateTime, EndDate);
                 this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@FromDate", DbType.DateTime, StartDate);
             }


            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet,this.TableName);
            this.DataTable  = this.DataSet.Tables[this.TableName];

            LoadOtherDm();
		}
		
        //Nạp dữ liệu từ bảng khác vào
        public override void LoadOtherDm()
        {
            // The localized table is loaded only when the DataSet has no table of that name, so
            // when TableName is that same name, LoadData has already created it and the call is
            // skipped.
            if (this.DataSet.Tables.IndexOf("As_Assets_Verification_Plan") < 0)
            {
                System.Data.DataTable oas_assets = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "As_Assets_Verification_Plan", "PLAN_DATE", "ASC");
            }
        }

        public override void SetRole()
        {
            mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_AS_ASSETS_VERIFICATION_PLAN;
        }
    }
}
