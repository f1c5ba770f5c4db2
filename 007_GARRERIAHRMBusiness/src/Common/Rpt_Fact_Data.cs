/*
 * Loads a per-person report of decimal figures for a date range into one table of a shared
 * DataSet, and registers that table's columns with the base object. A constructor can query at
 * once, skip the query when isempty is true, or wrap a DataSet it is given. LoadData builds SQL
 * from a named dynamic command, binds Day_Start and Day_End as date parameters, fills the table,
 * and then LoadOtherDm adds the lookup tables. The first constructor queries before any date can
 * be set, so both parameters then hold the default DateTime value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace GARRERIA.HRMBusiness.Common
{
    public class Rpt_Fact_Data :GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Backs Day_Start and is bound as the dtLyHan parameter in LoadData.
        /// </summary>
        private DateTime dtLyHan;
        /// <summary>
        /// Backs Day_End and is bound as the dtLyHa parameter in LoadData.
        /// </summary>
        private DateTime private_dtLyHa;

        public Rpt_Fact_Data(GARRERIAMain ftsmain):base(ftsmain,@"Rpt_Fact_Data"){
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// When isempty is true, no query runs and only the field list is built, so a caller can
        /// set the dates first and then call LoadData.
        /// </summary>
        public Rpt_Fact_Data(GARRERIAMain ftsmain,bool isempty):base(ftsmain,@"Rpt_Fact_Data"){
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Uses the DataSet it is given and runs no query.
        /// </summary>
        public Rpt_Fact_Data(GARRERIAMain ftsmain, DataSet ds): base(ftsmain,ds,@"Rpt_Fact_Data"){
            this.LoadFields();
        }

        public Rpt_Fact_Data(GARRERIAMain ftsmain,DataSet ds,string tablename)
            : base(ftsmain, ds, tablename, @"Rpt_Fact_Data")
        {
            this.LoadFields();
        }

        public DateTime Day_Start
        {
            get { return dtLyHan; }
            set { dtLyHan = value; }
        }
        public DateTime Day_End
        {
            get { return private_dtLyHa; }
            set { private_dtLyHa = value; }
        }

        public override void LoadFields()
        {
            // The list is replaced on every call, so calling this again does not repeat any field.
            base.FieldCollection=new List<FieldInfo>();             
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,@"personal_id",DbType.Guid,false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"maso", DbType.String, false)); 
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"hoten", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"bophan", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"youtube", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"facebook", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"insta", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"website", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"tiktok", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"tuoitinh", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"thubinh", DbType.Decimal, false));
        }

         public override void LoadOtherDm()
        {
            if (!base.NoDanhmuc)  // Neu phai load den danh muc phu
            {
               
                // Each lookup table is loaded only if the DataSet lacks it, so repeated LoadData
                // calls on a shared DataSet don't add a second table with the same name.
                if (base.DataSet.Tables.IndexOf(@"QuanHe") < 0)
                {
                    DataTable quanHeTable = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, @"QuanHe", @"_Table.QuanHe_list", "");
                }
                if (base.DataSet.Tables.IndexOf(@"grp_phongban") < 0)
                {
                    DataTable phongBanTable = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, @"grp_phongban", @"_Table.grp_phongban_get", "number = 0 ");
                }
                if (base.DataSet.Tables.IndexOf(@"Time_Grain") < 0)
                    this.DataSet.Tables.Add(Time_Grain.Load(base.GARRERIAMain));
              
            }

        }

        public override void LoadData()
        {

            // The command text comes from the dynamic command named total_general_fact for the
            // original table name, and must use the two parameters bound below.
            StringBuilder sqlcmd = GARRERIAMain.DynamicCommand.CommandSQL(@"total_general_fact", this.TableNameOrig, @""); 
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd.ToString());

            GARRERIAMain.DbMain.AddInParameter(cmd, @"dtLyHan", DbType.Date, dtLyHan);
            GARRERIAMain.DbMain.AddInParameter(cmd, @"dtLyHa", DbType.Date, private_dtLyHa);

            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // The property is set after the fill so that it refers to the filled table.
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

          public override System.Data.DataRow AddNew()
        {
            System.Data.DataRow row = base.AddNew();           
            // Every new row gets a fresh Guid, so personal_id is never left empty.
            row[@"personal_id"] = Guid.NewGuid();
            return row;
        }
    }
}
