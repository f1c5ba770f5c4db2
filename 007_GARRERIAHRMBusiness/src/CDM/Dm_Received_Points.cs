/*
 * Dm_Received_Points is a catalogue table object built on ObjectBase, with fields for its ID,
 * name, English name, note, order and entry user and date. Each constructor calls the base with
 * the catalogue name, optionally runs LoadData, then always runs LoadFields. The field list from
 * LoadFields is what the required and Int32 range checks in CheckBusinessRules walk.
 * CheckBusinessRules visits every row of DataTable in order, gives each row a counter value and
 * throws a GARRERIAException on the first rule broken. Added and modified rows may be changed in
 * place along the way: a missing name is filled and spaces are stripped from the ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using System.Reflection;
using FieldInfo = GARRERIA.Base.Systems.FieldInfo;

namespace GARRERIA.HRMBusiness.CDM
{
    public class Dm_Received_Points : ObjectBase
    {
        #region Constructors
        #region Dm_Received_Points
        /// <summary>
        /// Loads the rows first, then builds the field list.
        /// </summary>
        public Dm_Received_Points(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Received_Points")
        {
            LoadData();
            LoadFields();
        }
        #endregion

        #region Dm_Received_Points
        /// <summary>
        /// Passing isempty as true skips LoadData, leaving an object with fields but no rows loaded
        /// by this constructor; LoadFields runs in both cases.
        /// </summary>
        public Dm_Received_Points(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Received_Points")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion

        #region Dm_Received_Points
        /// <summary>
        /// Works on a DataSet the caller already holds, so no LoadData call is made here.
        /// </summary>
        public Dm_Received_Points(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Received_Points")
        {
            LoadFields();
        }
        #endregion

        #region Dm_Received_Points
        /// <summary>
        /// Same as the DataSet constructor, but the table name inside the DataSet is given
        /// separately from the catalogue name.
        /// </summary>
        public Dm_Received_Points(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Received_Points")
        {
            LoadFields();
        }
        #endregion
        #endregion

        #region Methods
        #region LoadFields
        /// <summary>
        /// Replaces any earlier list on each call, so calling it twice leaves a single copy of each
        /// field rather than duplicates.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Received_Points_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Received_Points_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Received_Points_NameEN", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Received_Points_Note", DbType.String, false));
            // The order column is registered as a string, not a number, so the Int32 range check
            // in CheckBusinessRules never applies to it.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Received_Points_Order", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NguoiNhap", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NgayNhap", DbType.DateTime, false));
        }
        #endregion

        #region LoadOtherDm
        public override void LoadOtherDm()
        {
            // The load runs only when the DataSet has no table by that name yet, so repeated calls
            // do not load it again.
            if (this.DataSet.Tables.IndexOf("Dm_BillStatusList") < 0)
            {
                DataTable dm = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_BillStatusList", "Dm_BillStatusList", string.Empty);
            }
        }
        #endregion

        #region CheckBusinessRules
        /// <summary>
        /// A row is valid only if no exception escapes, so callers get at most one error per call:
        /// the first row and the first rule it breaks.
        /// </summary>
        public override void CheckBusinessRules()
        {
            this.isCheckAddNew = true;
            this.isCheckEdit = true;
            this.isCheckDelete = true;
            // The ID checks below are skipped only when an ID field is set and its type is Double.
            bool checkkhoang = true;
            if (this.IdField.Length > 0)
            {
                if (this.IdFieldType == DbType.Double)
                {
                    checkkhoang = false;
                }
            }
            // This counter goes into every exception thrown below and rises by one per row in
            // either branch, so the first row reports 257 and the third reports 259.
            int kc = 257;
            foreach (DataRow r in this.DataTable.Rows)
            {
                if (r.RowState == DataRowState.Added)
                {
                    this.isCheckAddNew = false;
                    // Filling an empty name from the ID happens before the name check further
                    // down, so an added row with an ID but no name passes that check.
                    if (r["Dm_Received_Points_Name"].ToString().Equals(string.Empty))
                    {
                        r["Dm_Received_Points_Name"] = r["Dm_Received_Points_ID"];
                    }
                }
                else if (r.RowState == DataRowState.Modified)
                {
                    this.isCheckEdit = true;
                }
                else if (r.RowState == DataRowState.Deleted)
                {
                    this.isCheckDelete = true;
                }

                // Rows that IsValidRow accepts get the full field and ID checks; rejected rows are
                // only checked when they are deleted.
                if (this.IsValidRow(r))
                {
                    if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                    {
                        foreach (FieldInfo f in this.FieldCollection)
                        {
                            if (f.IsRequired)
                            {
                                if (DataTable.Columns.IndexOf(f.FieldName) >= 0)
                                {
                                    // Because the text is trimmed, a value of only spaces counts
                                    // as missing, just like an empty one.
                                    if (r[f.FieldName].ToString().Trim().Length == 0)
                                        throw new GARRERIAException("1643974", this.TableNameOrig, f.FieldName, kc);
                                }
                            }
                            if (r.Table.Columns.IndexOf(f.FieldName) >= 0)
                            {
                                // Only non-null values of Int32 fields are range-checked; a null
                                // is left to the required check above.
                                if ((r[f.FieldName] != System.DBNull.Value) && (f.FieldType == DbType.Int32))
                                {
                                    if (this.DataTable.Columns.IndexOf(f.FieldName) >= 0)
                                    {
                                        try
                                        {
                                            // The value is compared as a decimal so values beyond
                                            // int do not overflow, for example 3000000000 is above
                                            // 2147483647 and throws 3396437; a non-numeric value
                                            // makes Convert.ToDecimal throw instead.
                                            if ((Convert.ToDecimal(r[f.FieldName]) > int.MaxValue) || (Convert.ToDecimal(r[f.FieldName]) < int.MinValue))
                                            {
                                                throw new GARRERIAException("3396437", this.TableNameOrig, f.FieldName, kc);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw ex;
                                        }
                                    }

                                }
                                
                            }
                        }
                        if (checkkhoang)
                        {
                            if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                            {
                                // All spaces are removed from the ID, not just leading and
                                // trailing ones, so "A B 1" is written back as "AB1" and the edit
                                // is ended.
                                string lowerid = r[this.IdField].ToString().Replace(" ", string.Empty);
                                if (!r[this.IdField].ToString().Equals(lowerid))
                                {
                                    r[this.IdField] = lowerid;
                                    r.EndEdit();
                                }

                                // This runs after the spaces are stripped, so an ID made only of
                                // spaces also fails here.
                                if (r[this.IdField].ToString().Equals(string.Empty))
                                    throw new GARRERIAException("5277900", this.TableNameOrig, this.IdField, kc);
                                // The name is required only when a name field is set.
                                if (this.NameField != string.Empty)
                                {
                                    if (r[this.NameField].ToString().Equals(string.Empty))
                                        throw new GARRERIAException("3396478",this.TableNameOrig, this.NameField,kc);
                                }
                                // When Functions.IsTiengViet reports true for the ID, the ID is
                                // shown in an error box before the exception is thrown.
                                if (Functions.IsTiengViet(r[this.IdField].ToString()))
                                {                                    
                                    GARRERIAMessageBox.ShowErrorMessage(r[this.IdField].ToString());
                                    throw new GARRERIAException("3396511", this.TableNameOrig, this.IdField,kc);
                                }                                    
                                try
                                {
                                    if (this.CheckIdStruct)
                                    {
                                        // Modified rows pass the default version and added rows
                                        // pass Current explicitly; for both states these read the
                                        // current value.
                                        if (r.RowState == DataRowState.Modified)
                                            this.GARRERIAMain.IdManager.Validate(this.DataTable, this.TableNameOrig, r[this.IdField].ToString());
                                        else
                                            this.GARRERIAMain.IdManager.Validate(this.DataTable, this.TableNameOrig, r[this.IdField, DataRowVersion.Current].ToString());
                                    }
                                }
                                catch (GARRERIAException exc)
                                {
                                    // The IdManager error code is kept, but the table, ID field
                                    // and row counter are swapped in so the error points at this
                                    // row.
                                    throw new GARRERIAException(exc.ExceptionID, this.TableNameOrig, this.IdField, kc);
                                }
                            }
                        }                        
                    }
                    kc += 1;
                }
                else
                {
                    if (checkkhoang)
                    {
                        if (r.RowState == DataRowState.Deleted)
                        {
                            try
                            {
                                if (this.CheckIdStruct)
                                {
                                    // A deleted row has no Current version, and reading it would
                                    // throw, so the ID being deleted is read from the Original
                                    // version.
                                    this.GARRERIAMain.IdManager.ValidateDelete(this.DataTable, this.TableNameOrig, r[this.IdField, DataRowVersion.Original].ToString());
                                }
                            }
                            catch (GARRERIAException exc)
                            {
                                throw new GARRERIAException(exc.ExceptionID, this.TableNameOrig, this.IdField, kc);
                            }
                        }
                    }
                    // The counter also rises for rows that skip the checks, so its value follows
                    // the row position in the table.
                    kc += 1;
                }
            }
        }
        #endregion

        #endregion

    }
}
