/*
 * Defines a data object for the exporting-points table that builds its field list and checks
 * pending row changes before they are saved. Every constructor ends by calling LoadFields so
 * FieldCollection is ready. The first two constructors may call LoadData, and the others take a
 * supplied DataSet. CheckBusinessRules walks every row of DataTable and records whether any row is
 * added, modified or deleted. It fills empty names from codes and throws GARRERIAException,
 * carrying the table, the field and a running row counter, at the first broken rule.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.CDM
{
    public class Dm_Exporting_Points : ObjectBase
    {
        public Dm_Exporting_Points(GARRERIAMain ftsmain) : base(ftsmain, Constant.DmExportingPoints)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData, so the object has its field list but no loaded
        /// rows.
        /// </summary>
        public Dm_Exporting_Points(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, Constant.DmExportingPoints)
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// No LoadData call here: the rows come from the supplied DataSet as the base constructor
        /// takes it.
        /// </summary>
        public Dm_Exporting_Points(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, Constant.DmExportingPoints)
        {
            LoadFields();
        }

        public Dm_Exporting_Points(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, Constant.DmExportingPoints)
        {
            LoadFields();
        }

        /// <summary>
        /// CheckBusinessRules reads IsRequired and FieldType from these entries, so this list and
        /// its DbTypes decide which columns get the required and value checks.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.CodeCol, DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.NameCol, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.DocIDCol, DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.DescriptionCol, DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.CreatedDateCol, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.LastEditdDateCol, DbType.DateTime));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constant.InactiveCol, DbType.Int32));
        }

        public override void CheckBusinessRules()
        {
            // The flags are reset on every call so they describe only the rows seen in this pass.
            isCheckAddNew = false;
            isCheckEdit = false;
            isCheckDelete = false;

            bool hasAutoID = false;

            // hasAutoID is true only when an ID field is set and typed AnsiString; any other ID
            // type skips every ID check below.
            if (IdField.Length != 0)
            {
                if (IdFieldType == DbType.AnsiString) hasAutoID = true;
            }

            // start is passed into each exception as the row position and is incremented in both
            // branches, so the third row visited reports 2.
            int start = 0;
            foreach (DataRow r in DataTable.Rows)
            {
                if (r.RowState == DataRowState.Added)
                {
                    isCheckAddNew = true;
                    // For example, an added row with an empty name and code EP01 is saved with
                    // name EP01, before the required-field check runs.
                    if (r[Constant.NameCol].ToString().Equals(string.Empty))
                        r[Constant.NameCol] = r[Constant.CodeCol];
                }
                else if (r.RowState == DataRowState.Modified) isCheckEdit = true;
                else if (r.RowState == DataRowState.Deleted) isCheckDelete = true;

                // Rows that pass IsValidRow get the field and ID checks; the others only get the
                // delete check in the else branch.
                if (IsValidRow(r))
                {
                    // Added, Modified and Deleted rows are field-checked here.
                    if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified || r.RowState == DataRowState.Deleted)
                    {
                        // Blank means empty after Trim, so a value of only spaces fails; a column
                        // absent from the table is not checked.
                        foreach (FieldInfo fi in FieldCollection)
                        {
                            //Fields required
                            if (fi.IsRequired)
                                if (DataTable.Columns.IndexOf(fi.FieldName) >= 0)
                                    if (r[fi.FieldName].ToString().Trim().Length == 0)
                                        throw new GARRERIAException(null, Constant.ErrorEmptyFields, TableNameOrig, fi.FieldName, start);

                            //Fields value
                            if (r.Table.Columns.IndexOf(fi.FieldName) >= 0)
                                if (r[fi.FieldName] != DBNull.Value)
                                    if (fi.FieldType == DbType.Decimal)
                                        if (DataTable.Columns.IndexOf(fi.FieldName) >= 0)
                                            try
                                            {
                                                // Any non-null Decimal field holding 0 or -1 is
                                                // rejected with ErrorFieldValue.
                                                if (System.Convert.ToDecimal(r[fi.FieldName]) == 0 || System.Convert.ToDecimal(r[fi.FieldName]) == -1)
                                                {
                                                    throw new GARRERIAException(null, Constant.ErrorFieldValue, TableNameOrig, fi.FieldName, start);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                throw ex;
                                            }
                        }

                        if (hasAutoID)
                            if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified || r.RowState == DataRowState.Deleted)
                            {
                                // The child indicator is stripped from the ID and written back
                                // only when something was removed, so unchanged rows are not
                                // edited.
                                string fieldid = r[IdField].ToString().Replace(AppConst.ChildIndicator, string.Empty);

                                if (!r[IdField].ToString().Equals(fieldid)) { r[IdField] = fieldid; r.EndEdit(); }

                                // Checked after stripping, so an ID made only of the indicator
                                // ends up empty and is rejected.
                                if (r[IdField].ToString().Equals(string.Empty)) throw new GARRERIAException(null, Constant.ErrorEmptyFields, TableNameOrig, IdField, start);

                                if (!NameField.Equals(string.Empty))
                                    if (r[NameField].ToString().Equals(string.Empty))
                                        throw new GARRERIAException(null, Constant.ErrorEmptyFields, TableNameOrig, NameField, start);

                                // The offending ID is shown in a message box first, so the user
                                // sees which value is rejected.
                                if (Functions.IsTiengViet(r[IdField].ToString()))
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(r[IdField].ToString());
                                    throw new GARRERIAException(null, Constant.ErrorHasTiengViet, TableNameOrig, IdField, start);
                                }

                                try
                                {
                                    // Added rows validate the current ID. Modified and deleted
                                    // rows use the Original version, the only version a deleted
                                    // row still allows to be read.
                                    if (CheckIdStruct)
                                    {
                                        if (r.RowState == DataRowState.Added)
                                            GARRERIAMain.IdManager.Validate(DataTable, TableNameOrig, r[IdField].ToString());
                                        else
                                            GARRERIAMain.IdManager.Validate(DataTable, TableNameOrig, r[IdField, DataRowVersion.Original].ToString());
                                    }
                                }
                                catch (GARRERIAException ex)
                                {
                                    // The exception ID from IdManager is kept, but the table,
                                    // field and row position are replaced with this row's.
                                    throw new GARRERIAException(null, ex.ExceptionID, TableNameOrig, IdField, start);
                                }
                            }
                    }
                    start += 1;
                }
                else
                {
                    // Rows failing IsValidRow are only checked when deleted, against the original
                    // ID through ValidateDelete.
                    if (hasAutoID)
                        if (r.RowState == DataRowState.Deleted)
                            try
                            {
                                if (CheckIdStruct)
                                    GARRERIAMain.IdManager.ValidateDelete(DataTable, TableNameOrig, r[IdField, DataRowVersion.Original].ToString());
                            }
                            catch (GARRERIAException ex)
                            {
                                throw new GARRERIAException(null, ex.ExceptionID, TableNameOrig, IdField, start);
                            }

                    start += 1;
                }
            }
        }
    }
}
