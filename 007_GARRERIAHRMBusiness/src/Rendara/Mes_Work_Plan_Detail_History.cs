/*
 * Wraps the Mes_Work_Plan_Detail_History table for the data layer. Both constructors bind the base
 * object to that table name, may load its data, and then build the field list. LoadDataImport
 * fills the object's DataTable from a date-filtered stored procedure. Callers set Start and End
 * before calling it. Both values are sent to the procedure as text, and a default DateTime in
 * either one counts as not set.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace GARRERIA.HRMBusiness.Rendara
{
    /// <summary>
    /// History of Mes_Work_Plan_Detail
    /// </summary>
	public class Mes_Work_Plan_Detail_History : ObjectBase
    {
        public DateTime Start;
        public DateTime End;
        
        #region Constructors

          /// <summary>
          ///  Creates the object and loads its data
          /// </summary>
        public  Mes_Work_Plan_Detail_History(GARRERIAMain ftsmain)
            : base(ftsmain,"[HRM_Rendara].[dbo].[Mes_Work_Plan_Detail_History]")
        {
            // Rows are loaded at once and then the column metadata is registered. This constructor
            // has no way to skip the load.
            LoadData();
            LoadFields();
        }

		/// <summary>
        ///  Creates the object, loading data unless isempty is true
        /// </summary>
        public  Mes_Work_Plan_Detail_History(GARRERIAMain ftsmain,bool isempty)
            : base(ftsmain,"[HRM_Rendara].[dbo].[Mes_Work_Plan_Detail_History]")
        {
            // Only this constructor turns on IsCheckId. With isempty true the object starts
            // without loaded rows but still gets its field list.
            this.IsCheckId = true;			
            if(!isempty) { LoadData(); }	
            LoadFields();
        }

		#endregion
        #region Methods
        

       
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries.
            this.FieldCollection = new List<FieldInfo>();
             // Each entry looks up a column by table and name through FieldManager, with its
             // DbType and a constant true flag. All 23 columns pass the same flag.
             this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "ID",   DbType.Int64, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "Operator_ID",   DbType.Int64, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "Serial",   DbType.Int64, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "Start",   DbType.DateTime, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "End",   DbType.DateTime, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "DurationSec",   DbType.Int32, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "Leader_ID",   DbType.Int64, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "ProductId",   DbType.Int64, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "Weight",   DbType.Double, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "Gram",   DbType.Double, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "Price",   DbType.Double, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "PriceType",   DbType.Int32, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "PriceTotal",   DbType.Double, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "CloneID",   DbType.Int64, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "Status",   DbType.Int32, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "StartHistory",   DbType.DateTime, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "NewwindowsPopup",   DbType.Int32, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "TimeStart",   DbType.Int64, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "Active",   DbType.Boolean, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "CreatedUserId",   DbType.Int64, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "CreatedDate",   DbType.DateTime, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "ModifiedUserId",   DbType.Int64, ( 1==1)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,  "ModifiedDate",   DbType.DateTime, ( 1==1)));
        }

      

        /// <summary>
        /// Loads the records between Start and End.
        /// </summary>
        public void LoadDataImport()
        {
            // Base text is the procedure name followed by its three placeholders, separated by
            // whitespace and commas.
            string str = @"
                        [HRM_Rendara].[dbo].[P_Mes_Work_Plan_Detail_GetBy_Date]
                                @Start
                                ,@End
                                ,@Active
                    ";
            // The rewrite happens only when both Start and End differ from the default DateTime.
            // If either is unset, the template is used as written.
            if (this.Start != DateTime.Parse("01/01/0001 00:00:00"))
            {
                if (this.End != DateTime.Parse("01/01/0001 00:00:00"))
                {
                    // The pieces are joined in array order, so the template is followed by each
                    // placeholder name and its GARRERIAList text, ending with "@Active".
                    string[] temp = new string[6];
                    temp[0] = str;
                    temp[1] = @"@Start";
                    temp[2] = this.GARRERIAMain.BuildParameterName("@Start");
                    temp[3] = @"@End";
                    temp[4] = this.GARRERIAMain.BuildParameterName("@End");
                    temp[5] = @"@Active";
                    str = string.Concat(temp);
                }
            }
            // A literal 3 is appended in both paths, directly after whatever text str ends with at
            // this point.
            str = str + "3";
            // The assembled text becomes the command, so the placeholder names in it must match
            // the parameter names added below.
            DbCommand cmd     = this.GARRERIAMain.DbMain.GetSqlStringCommand(str);

                // Dates are sent as strings in month/day/year, 24-hour form with no seconds, so
                // 14:05:37 becomes 14:05. Unset bounds are still sent, formatted from the default
                // DateTime.
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@Start", DbType.String, this.Start.ToString("MM/dd/yyyy HH:mm"));
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@End", DbType.String, this.End.ToString("MM/dd/yyyy HH:mm"));
           
            //assign data.

            if(this.DataTable != null){this.DataTable.Clear();}
            // Fills the DataSet table named after TableName. DataTable is then pointed at that
            // table so callers read the fresh result.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        #endregion


    }
}
