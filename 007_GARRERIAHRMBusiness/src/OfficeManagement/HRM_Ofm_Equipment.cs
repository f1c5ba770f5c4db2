/*
 * Defines data models for office equipment tables: the equipment table itself and the quality,
 * type and floor lookup tables. Each class passes its table name to ObjectBase and fills
 * FieldCollection with column metadata obtained from FieldManager. Only the equipment class
 * overrides LoadData. Its version builds a filtered, ordered select, loads the rows into the
 * shared DataSet and then adds the lookup tables to that same DataSet. Every constructor runs
 * LoadData before LoadFields, unless the isempty flag is true.
 */
namespace GARRERIA.HRMBusiness.OfficeManagement
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;

    /// <summary>
    /// Model for equipment rows; its lookups come from the department, floor, template, type and
    /// quality tables.
    /// </summary>
    public class Dm_Ofm_Equipment : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// The query runs before FieldCollection exists, so LoadData here must not depend on the
        /// field list.
        /// </summary>
        public Dm_Ofm_Equipment(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Ofm_Equipment")
        {
            this.LoadData();

            this.LoadFields();
        }
        /// <summary>
        /// When isempty is true, no query runs and the object gets field metadata only; when false,
        /// it behaves like the one-argument constructor.
        /// </summary>
        public Dm_Ofm_Equipment(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Ofm_Equipment")
        {
            if (!isempty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }
        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the
            // metadata rather than appending duplicates.
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // The last argument is true only for EquipmentID and false for the other eleven
            // columns.
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EquipmentID", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EquipmentCode", System.Data.DbType.String, false));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EquipmentName", System.Data.DbType.String, false));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EquipmentTypeID", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TemplateEquipmentID", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EquipmentNote", System.Data.DbType.String, false));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DepartmentID", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FloorID", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EquipmentQualityID", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", System.Data.DbType.String, false));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedBy", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedDate", System.Data.DbType.DateTime, false));
            // Names all eleven non-ID columns, comma-separated with no spaces, so EquipmentID is
            // the only declared field missing from this list.
            this.ExcludedFieldList = "EquipmentCode,EquipmentName,EquipmentTypeID,TemplateEquipmentID,EquipmentNote,DepartmentID,FloorID,EquipmentQualityID,Description,CreatedBy,CreatedDate";
        }

        /// <summary>
        /// Each lookup is loaded only when the DataSet has no table of that name, so later LoadData
        /// calls reuse lookups already present. Each call passes the table, its key column and its
        /// display column.
        /// </summary>
        public override void LoadOtherDm()
        {
            // DataTableCollection.IndexOf returns -1 for a missing name, so the test below is true
            // only when the table has not been loaded yet.
            if (this.DataSet.Tables.IndexOf("Dm_HRM_Department") < 0)
            {
                System.Data.DataTable dt_Dm_HRM_Department = base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_HRM_Department", "DepartmentID", "Description");
            }
            if (this.DataSet.Tables.IndexOf("Dm_Ofm_Floor") < 0)
            {
                // Floors are displayed by FloorName, while the other four lookups use Description.
                System.Data.DataTable dt_Dm_Ofm_Floor = base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Ofm_Floor", "FloorID", "FloorName");
            }
            if (this.DataSet.Tables.IndexOf("Dm_Ofm_Equipment_Template") < 0)
            {
                System.Data.DataTable dt_Dm_Ofm_Equipment_Template = base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Ofm_Equipment_Template", "TemplateEquipmentID", "Description");
            }
            if (this.DataSet.Tables.IndexOf("Dm_Ofm_Equipment_Type") < 0)
            {
                System.Data.DataTable dt_Dm_Ofm_Equipment_Type = base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Ofm_Equipment_Type", "EquipmentTypeID", "Description");
            }
            if (this.DataSet.Tables.IndexOf("Dm_Ofm_Equipment_Quality") < 0)
            {
                System.Data.DataTable dt_Dm_Ofm_Equipment_Quality = base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Ofm_Equipment_Quality", "EquipmentQualityID", "Description");
            }
        }

        public override void LoadData()
        {
            // Builds one of four where clauses. For example, with Condittion "FloorID = 3" and
            // IsOrganizationFilter true, the text becomes "select * from Dm_Ofm_Equipment where
            // FloorID = 3 and " followed by GetOrganizationFilter().
            string sqlCommand = "select * from Dm_Ofm_Equipment";
            // Condittion must not be null, because Length is read directly; an empty string falls
            // through to the branches without a caller condition.
            if (this.Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                    sqlCommand = string.Concat(sqlCommand, " where ", Condittion, " and ", this.GetOrganizationFilter());
                else
                    sqlCommand = string.Concat(sqlCommand, " where ", Condittion, " and ", base.GARRERIAMain.IdManager.GetStringValue(base.TableNameOrig, base.GARRERIAMain.UserInfo.OrganizationID));
            }
            else if (IsOrganizationFilter)
                sqlCommand = string.Concat(sqlCommand, " where ", this.GetOrganizationFilter());
            else
                sqlCommand = string.Concat(sqlCommand, " where ", base.GARRERIAMain.IdManager.GetStringValue(base.TableNameOrig, base.GARRERIAMain.UserInfo.OrganizationID));

            // The order by is appended after the where clause, so an empty IdField leaves the rows
            // in the order the database returns them.
            if (this.IdField.Length > 0)
            {
                sqlCommand = string.Concat(sqlCommand, " order by ", IdField);
            }
            // Rows from an earlier load are cleared before the new query fills the same named
            // table.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // Results go into this.DataSet under TableName, which is the same DataSet that
            // LoadOtherDm checks and extends.
            base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), this.DataSet, TableName);

            // Lookups are loaded after the main rows, so the IndexOf checks see any tables already
            // in the DataSet.
            this.LoadOtherDm();
        }
    }

    /// <summary>
    /// Quality lookup model, keyed by EquipmentQualityID and displayed by Description in the
    /// equipment lookups. It has no LoadData override, so its constructors run the inherited
    /// LoadData.
    /// </summary>
    public class Dm_Ofm_Equipment_Quality : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Ofm_Equipment_Quality(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Ofm_Equipment_Quality")
        {
            this.LoadData();

            this.LoadFields();
        }
        /// <summary>
        /// Same isempty rule as the equipment model: true skips loading rows but still sets up
        /// fields.
        /// </summary>
        public Dm_Ofm_Equipment_Quality(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Ofm_Equipment_Quality")
        {
            if (!isempty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // EquipmentQualityID is the only field here flagged true.
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EquipmentQualityID", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", System.Data.DbType.String, false));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedBy", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedDate", System.Data.DbType.DateTime, false));
        }
    }

    /// <summary>
    /// Type lookup model, keyed by EquipmentTypeID. It loads through the inherited LoadData.
    /// </summary>
    public class Dm_Ofm_Equipment_Type : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Ofm_Equipment_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Ofm_Equipment_Type")
        {
            this.LoadData();

            this.LoadFields();
        }
        public Dm_Ofm_Equipment_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Ofm_Equipment_Type")
        {
            if (!isempty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // EquipmentTypeID is the only field here flagged true, matching the key name passed
            // for this table in LoadOtherDm.
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EquipmentTypeID", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", System.Data.DbType.String, false));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedBy", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedDate", System.Data.DbType.DateTime, false));
        }
    }

    /// <summary>
    /// Floor lookup model, keyed by FloorID, with FloorName as the column the equipment model
    /// displays. It loads through the inherited LoadData.
    /// </summary>
    public class Dm_Ofm_Floor : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Ofm_Floor(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Ofm_Floor")
        {
            this.LoadData();

            this.LoadFields();
        }
        /// <summary>
        /// With isempty true, only field metadata is prepared.
        /// </summary>
        public Dm_Ofm_Floor(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Ofm_Floor")
        {
            if (!isempty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // FloorCode and FloorName are listed before FloorID, so FieldCollection order here
            // differs from the ID-first order used by the other three classes.
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FloorCode", System.Data.DbType.String, false));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FloorName", System.Data.DbType.String, false));
            // FloorID is the only field here flagged true, though it is third in the list.
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FloorID", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", System.Data.DbType.String, false));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedBy", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedDate", System.Data.DbType.DateTime, false));
        }
    }

}
