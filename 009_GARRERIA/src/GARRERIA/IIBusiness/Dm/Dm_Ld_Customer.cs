/*
 * Defines the customer table for the ObjectBase framework and customizes how new rows are created.
 * The constructors call LoadData (unless isempty is true) and then LoadFields, which registers
 * nineteen columns through FieldManager. AddNew extends the base row by filling fld_cus_id with an
 * identifier built from the user's organization, the organization code and a generated transaction
 * number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using App.Helpers;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.IIBusiness.Dm {
    public class Dm_Ld_Customer : ObjectBase {
        public Dm_Ld_Customer(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Ld_Customer") {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no LoadData call happens; LoadFields still runs, so the column
        /// metadata is available either way.
        /// </summary>
        public Dm_Ld_Customer(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Ld_Customer") {
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Builds a fresh list on each call; fld_cus_id, the column AddNew fills, is the only one
        /// passed true, and fld_id_type is the only Int32 column.
        /// </summary>
        public override void LoadFields() {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_cus_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_cus_code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_id_type", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_id_no", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_title", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_first_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_middle_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_last_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_address", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_contact_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_organization_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_organization_type", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_email", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_web_site", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_auth_note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_inactive", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fld_sys_note", DbType.String, false));
        }

        /// <summary>
        /// Takes the row from base.AddNew, writes the generated id into it, and calls EndEdit so
        /// that assignment is committed on the row before it is returned.
        /// </summary>
        public override DataRow AddNew() {
            DataRow _dr = base.AddNew();
            // The id is OrganizationID, then Ld_Organization.Code, then the GetTranNo result for
            // "Dm_Ld_Customer". The date passed keeps today's month and day but takes its year
            // from DayStartOfCurrentYear, so if that start falls in year Y, numbering uses today's
            // day and month in year Y.
            _dr["fld_cus_id"] = StringConcatenator.Concatenate(GARRERIAMain.UserInfo.OrganizationID, Ld_Organization.Code, GARRERIA.Base.Utilities.Functions.GetTranNo("Dm_Ld_Customer", string.Empty, new DateTime(GARRERIAMain.DayStartOfCurrentYear.Year, DateTime.Today.Month, DateTime.Today.Day), GARRERIAMain, null, true));
            _dr.EndEdit();
            return _dr;
        }
    }
}
