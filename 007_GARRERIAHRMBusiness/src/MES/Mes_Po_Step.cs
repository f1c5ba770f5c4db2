/*
 * Maps the MES_Po_Step table onto ObjectBase. The constructor may load rows, then declares the
 * column list. LoadData reads steps through MES_View_Po_Step joined to billofMats, and LoadOtherDm
 * adds lookup tables to the same DataSet only when they are missing. When business rules are
 * checked, each newly added step moves its matching waiting production order detail rows to
 * processed and saves them. To limit LoadData to one order key, set Po_Key_Detail first and then
 * call LoadData again, because the constructor runs while that field is still empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using DevExpress.Xpo;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.MES
{
    public class Mes_Po_Step : ObjectBase
    {
        public DateTime DayStart = DateTime.Now;
        public DateTime DayEnd = DateTime.Now;
        /// <summary>
        /// Empty means no filter. Otherwise it must parse as a Guid, or LoadData throws a
        /// FormatException.
        /// </summary>
        public string Po_Key_Detail = string.Empty;
        #region constructor
        public Mes_Po_Step(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, "MES_Po_Step", NoDanhMuc)                      
        {
            // Field initializers have already run, so Po_Key_Detail is empty here and this load
            // returns every row.
            if (!isEmpty)
                this.LoadData();
            this.LoadFields();

        }
        #endregion

        public override void LoadFields()
        {
                FieldCollection = new List<FieldInfo>();
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id", System.Data.DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Po_Key", System.Data.DbType.Guid, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Datatype", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SoNgay", System.Data.DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SoGio", System.Data.DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SoPhut", System.Data.DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DayStart", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DayEnd", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tiensu", 
                                                       System.Data.DbType.Guid, true)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Key",
                                                      System.Data.DbType.Guid, false)); 
            ExcludedFieldList = "Created";
        }

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, none of the lookup tables are loaded.
            if (!NoDanhmuc)
            {
                // Each IndexOf check stops a table that is already in the DataSet from being
                // loaded a second time.
                if (DataSet.Tables.IndexOf("MES_Step") < 0)
                {
                    DataTable merg1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MES_Step", "MES_Step", "MES_Step");
                }

                if (DataSet.Tables.IndexOf("MES_View_Po_Step") < 0)
                {
                    // The left join keeps steps whose step_key has no MES_Step row, leaving StepId
                    // and StepName null for them.
                    string strSel = "select mes_po_step.*, MES_Step.StepId, MES_Step.StepName from mes_po_step with (nolock) left join MES_Step on mes_po_step.step_key = MES_Step.id";
                    DbCommand dbSel = GARRERIAMain.DbMain.GetSqlStringCommand(strSel);
                    GARRERIAMain.DbMain.LoadDataSet(dbSel, DataSet, "MES_View_Po_Step");
                }
                if (DataSet.Tables.IndexOf("billofMafs") < 0)
                {
                    // The rows come from billofMats but are stored under the DataSet name
                    // billofMafs.
                    DataTable merg2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "billofMafs", "billofMats", "billofMafs");
                }
                if (DataSet.Tables.IndexOf("po_detail") < 0)
                {
                    DataTable merg3 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "po_detail", "MES_Po_Detail", "po_detail");
                }
            }
        }

        public override void LoadEmptyData()
        {
            // The condition 1= 0 matches no rows, so only the column schema reaches the DataSet,
            // ready for new rows.
            string strSql = "SELECT " + this.TableName + ".* FROM  " + this.TableName + "  WHERE 1= 0";

            DbCommand dbComm = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            GARRERIAMain.DbMain.LoadDataSet(dbComm, DataSet, TableName);

            this.DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // This SQL runs on the database, so MES_View_Po_Step here names a database object, not
            // the DataSet table that LoadOtherDm fills.
            string strSql = "SELECT MES_View_Po_Step.*, billofMats.SoLuong_Bom, billofMats.CongDoanSP FROM  MES_View_Po_Step left join billofMats on MES_View_Po_Step.ProId = billofMats.Id  WHERE 1= 1   ";


            if (!string.Empty.Equals(Po_Key_Detail))
            {
                strSql = GARRERIAFnc.StringHandle.FormatSQL(strSql, "Po_Key = @Po_Key");
            }


            DbCommand dbComm = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            

            if (!string.Empty.Equals(Po_Key_Detail))
            {
                // Binds the value for the Po_Key = @Po_Key condition added above. Both steps use
                // the same non-empty check, so the condition and its parameter are always added
                // together.
                GARRERIAMain.DbMain.AddInParameter(dbComm, "Po_Key", System.Data.DbType.Guid, Guid.Parse(Po_Key_Detail));
            }            

            GARRERIAMain.DbMain.LoadDataSet(dbComm, DataSet, TableName);

            this.DataTable = DataSet.Tables[TableName];
        }

        public override void CheckBusinessRules()
        {
            // The base rules run before any detail rows are changed.
            base.CheckBusinessRules();

            // Collects the distinct Ids of unsaved new rows only. For example, added rows A and B
            // give the string A', 'B.
            string PoId_List = string.Join(
                "', '", 
                DataTable.AsEnumerable()
                .Where(row => row.RowState == DataRowState.Added)
                .Select(row => row.Field<Guid>("Id"))
                .Distinct()
            );

            Mes_Po_Detail objPo_Detail = new Mes_Po_Detail(this.GARRERIAMain, true, false);
            
            string[] arrSql = new string[11];
            arrSql[0] = "select ";
            arrSql[1] = objPo_Detail.TableName;
            arrSql[2] = ".* from ";
            arrSql[3] = objPo_Detail.TableName;
            arrSql[4] = ", (select billofMats.Id as billofMats from billofMats) t where t.billofMats = ";
            arrSql[5] = objPo_Detail.TableName;
            arrSql[6] = ".SanPham and ";
            // Splitting on the same separator turns A', 'B back into [A, B]. With no added rows,
            // the list is one empty string, so a single parameter is bound to an empty value.
            string[] PoIds = PoId_List.Split(new string[] { "', '" }, StringSplitOptions.None);
            arrSql[7] = IdField;
            // For two ids this produces in (@parameter0, @parameter1), so each id matches one
            // parameter bound in the loop below.
            arrSql[8] = " in (" + string.Join(", ", PoIds.Select((id, i) => "@parameter" + i)) + ") and Status = '";
            arrSql[9] = Mes_Status.WAITTING;
            arrSql[10] = "'";

            // The comma join with the billofMats subquery keeps only detail rows whose SanPham
            // exists as a billofMats Id.
            string strSql = GARRERIAFnc.StringHandle.FormatSQL(arrSql);

            DbCommand dbSel = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            // Each id in the joined list goes in as its own string parameter of the IN list.
            for (int i = 0; i < PoIds.Length; i++)
                GARRERIAMain.DbMain.AddInParameter(dbSel, "@parameter" + i, System.Data.DbType.String, PoIds[i]);

            GARRERIAMain.DbMain.LoadDataSet(dbSel, objPo_Detail.DataSet, objPo_Detail.TableName);
                        
            // Every row loaded by this query is set to processed. Rows outside the query keep
            // their status.
            foreach (DataRow row in objPo_Detail.DataSet.Tables[objPo_Detail.TableName].Rows)
            {
                row["Status"] = Mes_Status.PROCESSED;
                row.EndEdit();
            }            
            // Writes the changed detail rows back to the database.
            objPo_Detail.UpdateData();
        }
    }
}
