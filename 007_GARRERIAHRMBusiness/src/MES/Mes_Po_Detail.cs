/*
 * Loads rows of the Mes_Dt table for one purchase order or one BOM key, on top of the ObjectBase
 * data model. The constructor may load rows, then always builds the field list. LoadData picks its
 * filter from the public Po_No and Pr_Key fields, so these must be set before a reload. Each load
 * replaces the contents of the shared DataSet table that base.DataTable points to. LoadOtherDm
 * adds lookup tables to that same DataSet, each one only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.MES
{
    public class Mes_Po_Detail : ObjectBase
    {
        public DateTime DayStart = DateTime.Now;
        public DateTime DayEnd = DateTime.Now;
        public string Po_No = string.Empty;
        public string Pr_Key = string.Empty;

        public Mes_Po_Detail(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, "Mes_Dt", NoDanhMuc)
        {
            // Field initializers have already run, so a load here sees Po_No and Pr_Key as empty
            // and takes the IsBom_Id branch of LoadData.
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        #region Public methods
        public override void LoadFields()
        {
            // A new list is built on each call, so calling this again replaces the field set
            // rather than extending it; all eight fields are registered as strings.
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsBom_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Po_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Column1", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Product_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Product_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Lo_No", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is added only when its name is absent, because adding a second
            // table with the same name to the DataSet would throw.
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("NVKD") < 0)
                {
                    DataTable NVKD = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "NVKD", "NVKD", "CRM");
                }

                if (this.DataSet.Tables.IndexOf("Lsx") < 0)
                {
                    DataTable Lsx = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Lsx", "Dt_LSX", "CRM");
                }

                if (this.DataSet.Tables.IndexOf("Dm_Status") < 0)
                {
                    this.DataSet.Tables.Add(Mes_Status.Dm_Status(this.GARRERIAMain));
                }
            }
        }

        public override void LoadEmptyData()
        {
            base.LoadEmptyData();
        }

        public override void LoadData()
        {
            // Clearing first means a reload under a new filter does not keep rows from the
            // previous filter.
            if (base.DataTable != null && base.DataTable.Rows.Count > 0)
                base.DataTable.Clear();

            string[] selectFieldNames = new string[5];
            selectFieldNames[0] = "*";
            selectFieldNames[1] = this.TableName;
            selectFieldNames[2] = "Qty_Amt = 1";
            selectFieldNames[3] = GetBomKeyFilter();
            selectFieldNames[4] = "BC_BOM";

            string strCommand = string.Concat("SELECT ", selectFieldNames[0], " FROM ", selectFieldNames[1], " ");

            // Po_No takes precedence. With Po_No empty, the query matches IsBom_Id against Pr_Key;
            // with Po_No set, Pr_Key is ignored.
            if (Po_No == string.Empty)
            {
                strCommand = string.Concat(strCommand, "WHERE IsBom_Id = @IsBom_Id");
            }
            else
            {
                strCommand = string.Concat(strCommand, "WHERE Po_Id = @Po_Id");
            }

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            // Both parameters are always added, though the command text refers to only one of
            // them.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "IsBom_Id", DbType.String, this.Pr_Key);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Po_Id", DbType.String, this.Po_No);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, this.TableName);

            // Re-reads the table by name so base.DataTable points to the table the load just
            // filled.
            base.DataTable = base.DataSet.Tables[this.TableName];
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
        #endregion

        #region Private methods
        private string GetBomKeyFilter()
        {
            // An empty Pr_Key yields a filter on ClassKey equal to IdField and ProcessId equal to
            // CRM; any other key yields an empty string.
            if (this.Pr_Key == string.Empty)
            {
                return string.Concat("ClassKey = '", this.IdField, "' AND ProcessId = 'CRM'");
            }
            else
                return string.Empty;
        }
        #endregion
    }
}
