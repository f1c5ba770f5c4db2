/*
 * Maps the Mes_Po table by declaring its columns and their database types, then loading either an
 * empty schema or filtered rows. Both loads use a SELECT that left-joins Mes_Assy, Mes_Comp,
 * Mes_Dept and Mes_Ssx to add their code and name columns. The public fields DayStart, DayEnd and
 * Po_No are filter state that callers set before calling LoadData. A non-empty Po_No takes
 * precedence, and the date range is then not applied. LoadEmptyData builds the table shape and
 * then adds lookup tables to the shared DataSet, while LoadData only refreshes the rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.MES
{
    public class Mes_Po : ObjectBase
    {
        /// <summary>
        /// Lower bound of the PoDate filter in LoadData, inclusive because SQL BETWEEN includes
        /// both ends; DayStart and DayEnd both default to the moment the object is created.
        /// </summary>
        public DateTime DayStart = DateTime.Now;
        public DateTime DayEnd = DateTime.Now;
        /// <summary>
        /// When non-empty, LoadData keeps only rows whose IdField belongs to a Mes_Po row with this
        /// Po_No and skips the date range; when empty, there is no Po_No filter.
        /// </summary>
        public string Po_No = string.Empty;
        /// <summary>
        /// Passing isEmpty as true skips LoadData, so the instance starts without fetched rows;
        /// LoadFields runs in either case, after any load.
        /// </summary>
        public Mes_Po(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc) : base(garreriaMain, Tables.Mes_Po, NoDanhMuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Registers each column with its DbType, reading each primary-key flag from Param under
        /// the key '&lt;column&gt;.IsPrimaryKey'. The joined columns, such as Assy_Code or
        /// Dept_Name, are listed alongside the table's own columns and match the extra columns the
        /// SELECT statements return.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, this.IdField, DbType.Int64, Param.GetBoolean("IdField.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ssx_Id", DbType.Int64, Param.GetBoolean("Ssx_Id.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ssx_Name", DbType.String, Param.GetBoolean("Ssx_Name.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ssx_Type", DbType.String, Param.GetBoolean("Ssx_Type.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Style", DbType.String, Param.GetBoolean("Style.IsPrimaryKey")));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Plan_Dvt_Id", DbType.String, Param.GetBoolean("Plan_Dvt_Id.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dvt_Id", DbType.String, Param.GetBoolean("Dvt_Id.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remark", DbType.String, Param.GetBoolean("Remark.IsPrimaryKey")));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PoDate", DbType.Date, Param.GetBoolean("PoDate.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Po_No", DbType.String, Param.GetBoolean("Po_No.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dept_Id", DbType.Int64, Param.GetBoolean("Dept_Id.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dept_Name", DbType.String, Param.GetBoolean("Dept_Name.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sl_Dat", DbType.Double, Param.GetBoolean("Sl_Dat.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sl_Huy", DbType.Double, Param.GetBoolean("Sl_Huy.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bonus", DbType.Double, Param.GetBoolean("Bonus.IsPrimaryKey")));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Assy_Id", DbType.Int64, Param.GetBoolean("Assy_Id.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Assy_Code", DbType.String, Param.GetBoolean("Assy_Code.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Assy_Name", DbType.String, Param.GetBoolean("Assy_Name.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Spec_Name", DbType.String, Param.GetBoolean("Spec_Name.IsPrimaryKey")));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Comp_Id", DbType.Int64, Param.GetBoolean("Comp_Id.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Comp_Name", DbType.String, Param.GetBoolean("Comp_Name.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Comp_No", DbType.String, Param.GetBoolean("Comp_No.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sl_Tui", DbType.Double, Param.GetBoolean("Sl_Tui.IsPrimaryKey")));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PrStart", DbType.Date, Param.GetBoolean("PrStart.IsPrimaryKey")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PrEnd", DbType.Date, Param.GetBoolean("PrEnd.IsPrimaryKey")));

            // IdField plus the short names of the joined lookups, stored as one comma-separated
            // string.
            ExcludedFieldList = "IdField,Assy,Comp,Lc,Dept,Ssx";
        }
        /// <summary>
        /// Each lookup table is loaded only if the DataSet does not already hold it, so repeated
        /// calls do not load it twice; when NoDanhmuc is true, nothing is added.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(Tables.Mes_Ssx) < 0)
                {
                    DataTable directionTable = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Tables.Mes_Ssx, Tables.Mes_Ssx, Structs.EmptyData);
                }
                if (this.DataSet.Tables.IndexOf(Tables.Dm_Status_Sx) < 0)
                {
                    // Unlike the other lookups, this table is built by Mes_Status.Dm_Status and
                    // added with Tables.Add, which throws if the DataSet already holds a table of
                    // the same name.
                    this.DataSet.Tables.Add(Mes_Status.Dm_Status(GARRERIAMain));
                }
                if (this.DataSet.Tables.IndexOf(Tables.Dm_Status) < 0)
                {
                    DataTable directionTable = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Tables.Dm_Status, "garreria_Status", Structs.EmptyData);
                }
                if (this.DataSet.Tables.IndexOf(Tables.Mes_Assy) < 0)
                {
                    DataTable directionTable = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Tables.Mes_Assy, "garreria_Assy", Structs.EmptyData);
                }
                if (this.DataSet.Tables.IndexOf(Tables.Mes_Comp) < 0)
                {
                    DataTable directionTable = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Tables.Mes_Comp, "garreria_Comp", Structs.EmptyData);
                }
                if (this.DataSet.Tables.IndexOf(Tables.Mes_Dept) < 0)
                {
                    DataTable directionTable = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Tables.Mes_Dept, "garreria_Dept", Structs.EmptyData);
                }
            }
        }
        /// <summary>
        /// WHERE 1 = 0 matches no row, so the query returns only the joined column layout. The
        /// result is stored in the DataSet under TableName and assigned to DataTable, and only then
        /// are the lookups loaded.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSql = string.Concat(@"SELECT  a.*,
		b.Assy_Code,b.Assy_Name,b.Spec_Name,
		c.Comp_No,c.Comp_Name,
		d.Dept_Name,
		e.Ssx_Name,e.Ssx_Type
	FROM ", TableName, @" a 
	LEFT OUTER JOIN Mes_Assy b 
		ON a.Assy_Id = b.IdField 
	LEFT OUTER JOIN Mes_Comp c 
	ON a.Comp_Id = c.IdField 
	LEFT OUTER JOIN Mes_Dept d 
		ON a.Dept_Id = d.IdField 
	LEFT OUTER JOIN Mes_Ssx e 
	ON a.Ssx_Id = e.IdField
	WHERE 1 = 0");
            DbCommand oDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(oDbCommand, this.DataSet, TableName);
            DataTable = this.DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Builds the same joined SELECT as LoadEmptyData but with WHERE (1 = 1 ...), so that each
        /// filter can be appended with a leading AND.
        /// </summary>
        public override void LoadData()
        {
            // Existing rows are cleared first so that the fill replaces them rather than adding to
            // them.
            if (this.DataTable.Rows.Count > 0)
            {
                this.DataTable.Clear();
            }
            string[] pArrValue = new string[5];
            pArrValue[0] = @"SELECT  a.*,
		b.Assy_Code,b.Assy_Name,b.Spec_Name,
		c.Comp_No,c.Comp_Name,
		d.Dept_Name,
		e.Ssx_Name,e.Ssx_Type
	FROM ";
            pArrValue[1] = this.TableName;
            pArrValue[2] = @" a 
	LEFT OUTER JOIN Mes_Assy b 
		ON a.Assy_Id = b.IdField 
	LEFT OUTER JOIN Mes_Comp c 
	ON a.Comp_Id = c.IdField 
	LEFT OUTER JOIN Mes_Dept d 
		ON a.Dept_Id = d.IdField 
	LEFT OUTER JOIN Mes_Ssx e 
	ON a.Ssx_Id = e.IdField
	WHERE (1 = 1";
            // F_Id_Field yields either an empty string or the Po_No subquery clause, which is
            // placed inside the parentheses opened after WHERE.
            pArrValue[3] = this.F_Id_Field;
            pArrValue[4] = ")";
            string strSql = string.Concat(pArrValue);
            // The date range is added only when Condittion is non-empty and Po_No is empty. For
            // example, with no Po_No the SQL ends in '... WHERE (1 = 1) AND a.PoDate BETWEEN
            // <start> AND <end>', with each bound formatted by Functions.ParseDate.
            if (this.Condittion != string.Empty)
            {
                if (this.Po_No == string.Empty)
                {
                    string[] pArrValue2 = new string[5];
                    pArrValue2[0] = strSql;
                    pArrValue2[1] = " AND a.PoDate BETWEEN ";
                    pArrValue2[2] = Functions.ParseDate(this.DayStart);
                    pArrValue2[3] = " AND ";
                    pArrValue2[4] = Functions.ParseDate(this.DayEnd);
                    strSql = string.Concat(pArrValue2);
                }
            }
            DbCommand oDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // @Po_No is bound on every call, even when F_Id_Field returned empty and the SQL never
            // references it; the value goes in as a parameter rather than being concatenated into
            // the text.
            GARRERIAMain.DbMain.AddInParameter(oDbCommand, "@Po_No", DbType.String, this.Po_No);
            GARRERIAMain.DbMain.LoadDataSet(oDbCommand, this.DataSet, this.TableName);
            DataTable = this.DataSet.Tables[this.TableName];
        }
        private string F_Id_Field
        {
            get
            {
                if (this.Po_No != string.Empty)
                {
                    return string.Concat(" AND a.", this.IdField, " IN (SELECT IdField FROM Mes_Po WHERE Po_No=@Po_No)");
                }
                return string.Empty;
            }
        }
    }
}
