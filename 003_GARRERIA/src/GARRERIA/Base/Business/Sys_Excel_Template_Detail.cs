/*
 * Wraps the GARRERIA_Sys_Excel_Template_Detail table as a business object on ObjectBase, holding
 * rows that map spreadsheet cells (ColExcel, RowExcel) to field names. Rows are chosen by the
 * Fr_Key field: LoadData reads only rows whose Fr_Key column matches it, and reads nothing while
 * it is empty. Constructors run LoadData before Fr_Key can be assigned, so a caller sets Fr_Key
 * and calls LoadData again to get actual rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.Base.Business
{
    #region ClassDeclaration
    public sealed class Sys_Excel_Template_Detail : GARRERIA.Base.Classes.ObjectBase
    {
        #region Constructors

        public Sys_Excel_Template_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "Sys_Excel_Template_Detail")
        {
            // Fr_Key is still empty here, so this load takes the where 0=1 branch and the query
            // matches no rows.
            LoadData();
            LoadFields();
        }

        public Sys_Excel_Template_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Sys_Excel_Template_Detail")
        {
            if (!isempty) LoadData();
            LoadFields();
        }
        #endregion

        /// <summary>
        /// When it is not empty, this must be a Guid string, because LoadData converts it with new
        /// Guid, which throws FormatException on other text.
        /// </summary>
        public string Fr_Key = string.Empty;

        #region method overridding

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fr_Key", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ColExcel", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RowExcel", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FieldName", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Parameter1", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Parameter2", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Parameter3", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ColumnName", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UpdateBy", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreateDate", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreateBy", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UpdateDate", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type", DbType.String));
        }

        public override void LoadOtherDm()
        {
            // No lookup tables are loaded for this object in either case.
            if (!NoDanhmuc) { }
        }

        public override void LoadData()
        {
            string connout = @"SELECT GARRERIA_Sys_Excel_Template_Detail.* from GARRERIA_Sys_Excel_Template_Detail with (nolock)";

            if (Fr_Key != string.Empty)
            {
                connout += " where GARRERIA_Sys_Excel_Template_Detail.Fr_Key = @Fr_Key";
            }
            else
            {
                // An empty key matches nothing instead of returning the detail rows of every
                // template.
                connout += " where 0=1";
            }

            DbCommand dBCommand = GARRERIAMain.DbMain.GetSqlStringCommand(connout);
            if (Fr_Key != string.Empty)
            {
                // The key is sent as DbType.Guid, so the Fr_Key column is compared against a Guid
                // value rather than against the raw text.
                GARRERIAMain.DbMain.AddInParameter(dBCommand, "Fr_Key", DbType.Guid, new Guid(this.Fr_Key));
            }
            LoadDataByCommand(dBCommand);
        }
        #endregion
    }
    #endregion
}
