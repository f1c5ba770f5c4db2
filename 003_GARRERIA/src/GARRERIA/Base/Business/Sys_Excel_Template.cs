/*
 * Wraps the GARRERIA_Sys_Excel_Template table as a business object on top of ObjectBase. It loads
 * the table's rows, a list of typed field descriptors and two lookup tables into the object's
 * DataSet. Each constructor decides whether rows are read at once, and all of them then build the
 * field list. ID_Owner is the shared filter state: LoadData limits rows to it when it is set, and
 * AddNew writes it into each new row. Because ID_Owner is still empty while a constructor runs,
 * rows loaded there are unfiltered, so a caller who wants one owner's templates sets ID_Owner and
 * calls LoadData again.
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
    /// <summary>
    /// Business object over the GARRERIA_Sys_Excel_Template table; each row is one spreadsheet
    /// import template, and its cell mappings live in Sys_Excel_Template_Detail.
    /// </summary>
    public sealed class Sys_Excel_Template : GARRERIA.Base.Classes.ObjectBase
    {
        #region Constructors

        public Sys_Excel_Template(GARRERIAMain ftsmain)
            : base(ftsmain, "Sys_Excel_Template")
        {
            // ID_Owner is still empty at this point, so the query has no where clause and reads
            // every template row.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips the query, leaving rows to a later LoadData or
        /// LoadEmptyData call.
        /// </summary>
        public Sys_Excel_Template(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Sys_Excel_Template")
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Works like the two-argument form, but NoDanhMuc is handed to the base constructor, and
        /// LoadOtherDm reads NoDanhmuc to decide whether the lookup tables are loaded.
        /// </summary>
        public Sys_Excel_Template(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "Sys_Excel_Template", NoDanhMuc)
        {
            if (!isempty) LoadData();
            LoadFields();
        }
        #endregion

        /// <summary>
        /// Owner filter and default: an empty value means LoadData reads all owners, while any
        /// other value limits rows to that owner and is copied into rows created by AddNew.
        /// </summary>
        public string ID_Owner = string.Empty;   

        #region method overridding

        public override void LoadFields()
        {
            // A fresh list is built on each call, so calling LoadFields again replaces the
            // descriptors rather than appending to them; each entry pairs a column name with the
            // DbType given here.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FileName", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TemplatePath", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FromRow", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ToRow", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FromColumn", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ToColumn", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID_Owner", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TemplateName", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Maping", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UpdateBy", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreateDate", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreateBy", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UpdateDate", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HoaDonNgoai", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID_Template", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FormularMaping", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BuildFrom", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RemoveFirstDocRow", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remark", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TemplateOption", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GridOption", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Order", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RowDataType", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WorkSheet", DbType.Int32));
            // ID_Owner stays in the field list above but is also named in ExcludedFieldList, which
            // the base class consumes.
            ExcludedFieldList = "ID_Owner";
        }

        public override void SetRole()
        {
            // Binds this object to the CRUD_SYS_EXCEL_TEMPLATE entry of MIRORIAFunctionCollection.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_SYS_EXCEL_TEMPLATE;
        }
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // The check by table name lets repeated calls reuse an already loaded
                // Cat_LoaiHoaDon table instead of loading a second copy into the DataSet; the same
                // check guards Sys_GridView_User below.
                if (this.DataSet.Tables.IndexOf("Cat_LoaiHoaDon") < 0)
                {
                    string connout = @"SELECT GARRERIA_Cat_LoaiHoaDon.*  From GARRERIA_Cat_LoaiHoaDon with (nolock) ";
                    DataTable r = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Cat_LoaiHoaDon", string.Empty, string.Empty, connout);
                }
                if (this.DataSet.Tables.IndexOf("Sys_GridView_User") < 0)
                {
                    string connout = @"SELECT GARRERIA_Sys_GridView_User.*  From GARRERIA_Sys_GridView_User with (nolock) ";
                    DataTable r = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Sys_GridView_User", string.Empty, string.Empty, connout);
                }
            }
        }

        public override void LoadData()
        {
            string connout = @"SELECT GARRERIA_Sys_Excel_Template.* from GARRERIA_Sys_Excel_Template with (nolock)";
            // The filter clause is appended only for a non-empty owner; for example, ID_Owner "A1"
            // yields "... with (nolock) where GARRERIA_Sys_Excel_Template.ID_Owner = @ID_Owner"
            // with "A1" bound as the parameter.
            if (ID_Owner != string.Empty)
            {
                connout += " where GARRERIA_Sys_Excel_Template.ID_Owner = @ID_Owner";
            }

            DbCommand dBCommand = GARRERIAMain.DbMain.GetSqlStringCommand(connout);

            GARRERIAMain.DbMain.AddInParameter(dBCommand, "ID_Owner", DbType.String, this.ID_Owner);
            LoadDataByCommand(dBCommand);
        }

        public override void LoadEmptyData()
        {
            // The always-false condition matches no rows, so the result carries only the table's
            // column layout.
            string connout = @"SELECT * from GARRERIA_Sys_Excel_Template with (nolock) where 0=1";

            DbCommand dBCommand = GARRERIAMain.DbMain.GetSqlStringCommand(connout);

            LoadDataByCommand(dBCommand);
        }

        public override DataRow AddNew()
        {
            DataRow dataR = base.AddNew();
            // Stamps the current owner on the new row; when ID_Owner is empty, the column receives
            // an empty string.
            dataR["ID_Owner"] = ID_Owner;
            return dataR;
        }
        #endregion
    }
    #endregion
}
