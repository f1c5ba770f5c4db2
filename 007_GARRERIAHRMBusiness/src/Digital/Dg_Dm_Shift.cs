/*
 * Manages shift records in the Dg_Dm_Shift table through ObjectBase, which supplies the data set,
 * data loading and row creation. LoadFields declares the columns and their database types, AddNew
 * fills a new row with the next numeric ShiftID and default values, and LoadOtherDm brings in the
 * role list as a lookup table. GetNewID reads the current highest ID straight from the database,
 * so the next ID depends on rows already saved, not on rows that have only been added in memory.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dg_Dm_Shift : ObjectBase
    {
        /// <summary>
        /// Builds the field list before loading data.
        /// </summary>
        public Dg_Dm_Shift(GARRERIAMain ftsmain)
            : base(ftsmain, "Dg_Dm_Shift")
        {
            this.LoadFields();
            this.LoadData();
        }

        /// <summary>
        /// When isEmpty is true no data is loaded; otherwise LoadData runs before LoadFields, the
        /// reverse of the other constructor.
        /// </summary>
        public Dg_Dm_Shift(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Dg_Dm_Shift")
        {
            if (isEmpty != true)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        #region Cac ham tu dinh nghia
        /// <summary>
        /// Replaces any earlier field list. FromHour, ToHour and their Registra variants are
        /// declared as DateTime, while RestHour and ShiftType are Decimal.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ShiftID", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ShiftName", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ShiftNameEnglish", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FromHour", DbType.DateTime, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ToHour", DbType.DateTime, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RestHour", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ShiftType", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FromHourRegistra", DbType.DateTime, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ToHourRegistra", DbType.DateTime, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ModifiedDate", DbType.DateTime, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ModifiedBy", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedDate", DbType.DateTime, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DoUser", DbType.AnsiStringFixedLength, false));
        }

        /// <summary>
        /// ShiftID is set only when GetNewID returns a value; otherwise it keeps whatever
        /// base.AddNew gave it. ModifiedBy starts blank, ShiftType starts at 1, and EndEdit commits
        /// these edits to the row.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            string strID = this.GetNewID();
            if (strID != string.Empty)
                dr["ShiftID"] = strID;
            dr["ModifiedBy"] = string.Empty;
            dr["ShiftType"] = 1;
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// The role list is skipped when NoDanhmuc is true. The IndexOf check keeps the localized
        /// table, keyed by RoleID, from being loaded into the shared DataSet twice.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (NoDanhmuc != true)
            {
                if (this.DataSet.Tables.IndexOf("GD_SYS_RoleList") < 0)
                {
                    DataTable dtDepartment = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "GD_SYS_RoleList", "RoleID", "GD_SYS_RoleList");
                }
            }
        }

        /// <summary>
        /// Returns string.Empty when the table has no rows or the highest ID is not a whole number.
        /// </summary>
        private string GetNewID()
        {
            // Codes are ordered by length first and then by text, so the result is the longest
            // code that is largest in text order.
            object objMaxID = this.GARRERIAMain.DbMain.ExecuteScalar(this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT TOP 1 ShiftID FROM Dg_Dm_Shift ORDER BY LEN(ShiftID) DESC, ShiftID DESC"));
            if ((objMaxID != null) && (objMaxID != DBNull.Value))
            {
                try
                {
                    // Example: "0099" becomes 100, padded to four characters as "0100"; "999"
                    // becomes "1000" because padding never shortens. A code such as "CA1" makes
                    // Convert.ToInt32 throw, and the catch swallows it.
                    int iMaxID = Convert.ToInt32(objMaxID) + 1;
                    return iMaxID.ToString().PadLeft(objMaxID.ToString().Length, '0');
                }
                catch (Exception)
                {
                }
            }
            // AddNew treats this empty result as "no ID available".
            return string.Empty;
        }
        #endregion
    }
}
