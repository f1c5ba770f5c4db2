/*
 * Loads rows of the "Hr_Kpi_Point" table into the shared DataSet through the GARRERIAMain database
 * helper, optionally filtered by the Position_Id and Evaluation_Kpi_Id fields. The constructor
 * loads rows unless isEmpty is set, then builds the field list. CheckBusinessRules rejects an
 * added or modified row when another active row in the same table has the same evaluation,
 * position, starting point and level, and reports it with a GARRERIAException. LoadOtherDm loads
 * three localized lookup tables into the same DataSet unless NoDanhmuc is set.
 */
namespace GARRERIA.HRMBusiness.EVALUATION
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    public class Hr_Kpi_Point : ObjectBase
    {
        /// <summary>
        /// Filter for LoadData, where an empty string means no filter. Its value is written into
        /// the command text after a character replacement, not bound as a parameter.
        /// </summary>
        public string Evaluation_Kpi_Id = string.Empty;
        /// <summary>
        /// Filter for LoadData, where an empty string means no filter. Its value is always bound as
        /// a string parameter, but the matching where clause is only added when it is non-empty.
        /// </summary>
        public string Position_Id = string.Empty;

        /// <summary>
        /// isEmpty set to true skips the database read, while LoadFields runs either way. Both
        /// filters are still empty here, so a load at construction is unfiltered; to filter, set
        /// the fields and call LoadData again.
        /// </summary>
        public Hr_Kpi_Point(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "Hr_Kpi_Point", NoDanhmuc)
        {
            if (!isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Only Added and Modified rows are checked. Unchanged and Deleted rows are skipped but
        /// still advance errorCode.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // The code grows by one for each row visited, so the thrown code depends on the row's
            // position. For example, a duplicate found at row index 2 throws the starting value
            // plus 2.
            int errorCode = 0x1ab0;
            foreach (DataRow row in base.DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    DataRow[] rowArray = base.DataTable.Select(string.Format("Evaluation_Kpi_Id='{0}' and Position_Id='{1}' and Point_From={2} and Point_To<>{3} and Level={4} and IsActive_Hr_Kpi_Point=1", new object[] { row["Evaluation_Kpi_Id"], row["Position_Id"], row["Point_From"], row["Point_From"], row["Level"], row["Level"] }));
                    // Select can return the row being checked, so only a different matching row
                    // counts. For example, two added active rows with equal Evaluation_Kpi_Id,
                    // Position_Id, Point_From and Level make the first one throw.
                    if (Array.Exists(rowArray, r => r != row))
                    {
                        string moTa = base.GARRERIAMain.BusinessListDescriptionInvariant(0x99b, 0x1645);
                        string tableName = base.TableName;
                        // The message detail joins the row's evaluation id, starting point and
                        // level, with a localized separator between them.
                        string[] strArray2 = new string[] { row["Evaluation_Kpi_Id"].ToString(), base.GARRERIAMain.BusinessListDescriptionInvariant(0x9c15, 0x51109e), row["Point_From"].ToString(), base.GARRERIAMain.BusinessListDescriptionInvariant(0x9c15, 0x51109e), row["Level"].ToString() };
                        throw new GARRERIAException(null, moTa, tableName, string.Concat(strArray2), errorCode);
                    }
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    // This runs the same duplicate query for a modified row. It differs from the
                    // added case only in the description passed to the exception.
                    DataRow[] rowArray2 = base.DataTable.Select(string.Format("Evaluation_Kpi_Id='{0}' and Position_Id='{1}' and Point_From={2} and Point_To<>{3} and Level={4} and IsActive_Hr_Kpi_Point=1", new object[] { row["Evaluation_Kpi_Id"], row["Position_Id"], row["Point_From"], row["Point_From"], row["Level"], row["Level"] }));
                    if (Array.Exists(rowArray2, r => r != row))
                    {
                        string str4 = base.GARRERIAMain.BusinessListDescriptionInvariant(0x9bf5, 0x51109e);
                        string str5 = base.TableName;
                        string[] strArray4 = new string[] { row["Evaluation_Kpi_Id"].ToString(), base.GARRERIAMain.BusinessListDescriptionInvariant(0x9c15, 0x51109e), row["Point_From"].ToString(), base.GARRERIAMain.BusinessListDescriptionInvariant(0x9c15, 0x51109e), row["Level"].ToString() };
                        throw new GARRERIAException(null, str4, str5, string.Concat(strArray4), errorCode);
                    }
                }
                // This runs for every row, including skipped ones, so the codes stay aligned with
                // row order.
                errorCode++;
            }
        }

        public override void LoadData()
        {
            // GetModifyCommand builds the base query for this table. Each non-empty filter then
            // narrows it with CommandAddWhere.
            string sqlCommand = base.GARRERIAMain.GetModifyCommand(base.GARRERIAMain.BusinessListDescriptionInvariant(0xc752, 0x51109e), base.TableName, base.GARRERIAMain.BusinessListDescriptionInvariant(0x3c491, 0x51109e));
            if (!Position_Id.Equals(string.Empty))
            {
                sqlCommand = base.GARRERIAMain.CommandAddWhere(sqlCommand, base.GARRERIAMain.BusinessListDescriptionInvariant(0x17fcfd, 0x51109e));
            }
            if (!Evaluation_Kpi_Id.Equals(string.Empty))
            {
                sqlCommand = base.GARRERIAMain.CommandAddWhere(sqlCommand, base.GARRERIAMain.BusinessListDescriptionInvariant(0x3c49c1, 0x51109e), Evaluation_Kpi_Id.Replace(base.GARRERIAMain.BusinessListDescriptionInvariant(0x42a0, 0x51109e), base.GARRERIAMain.BusinessListDescriptionInvariant(0x5b8c, 0x51109e)), base.GARRERIAMain.BusinessListDescriptionInvariant(0x14d78, 0x51109e));
            }
            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The Position_Id parameter is added even when it is empty and no clause refers to it.
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, base.GARRERIAMain.BusinessListDescriptionInvariant(0x9c30, 0x51109e), DbType.String, Position_Id);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            // DataTable is reassigned because LoadDataSet fills the table named TableName inside
            // DataSet.
            base.DataTable = base.DataSet.Tables[base.TableName];
        }

        public override void LoadEmptyData()
        {
            base.LoadEmptyData();
        }

        public override void LoadFields()
        {
            // A fresh list on each call keeps repeated calls from adding duplicate entries. The
            // ten fields are six Guid, three String and one Boolean, and the flag passed is true
            // only for the Guid ones.
            base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, base.GARRERIAMain.BusinessListDescriptionInvariant(0x9ef9, 0x51109e), DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, base.GARRERIAMain.BusinessListDescriptionInvariant(0x97e90, 0x51109e), DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, base.GARRERIAMain.BusinessListDescriptionInvariant(0x9c71, 0x51109e), DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, base.GARRERIAMain.BusinessListDescriptionInvariant(0x2bfcd, 0x51109e), DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, base.GARRERIAMain.BusinessListDescriptionInvariant(0x3d9c1, 0x51109e), DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, base.GARRERIAMain.BusinessListDescriptionInvariant(0x3d9e2, 0x51109e), DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, base.GARRERIAMain.BusinessListDescriptionInvariant(0x987b9, 0x51109e), DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, base.GARRERIAMain.BusinessListDescriptionInvariant(0x9c0b6, 0x51109e), DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, base.GARRERIAMain.BusinessListDescriptionInvariant(0x17fa3, 0x51109e), DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, base.GARRERIAMain.BusinessListDescriptionInvariant(0x3c49c5, 0x51109e), DbType.Boolean, false));
        }

        public override void LoadOtherDm()
        {
            if (!base.NoDanhmuc)
            {
                // Each lookup table is loaded only when no table of that name exists in the
                // DataSet yet, so calling this again does not reload it. All three loads share the
                // same two remaining arguments, and the returned tables are not used here.
                if (base.DataSet.Tables.IndexOf(base.GARRERIAMain.BusinessListDescriptionInvariant(0xc7e47, 0x51109e)) < 0)
                {
                    DataTable table = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, base.GARRERIAMain.BusinessListDescriptionInvariant(0xc7e47, 0x51109e), base.GARRERIAMain.BusinessListDescriptionInvariant(0x12c30, 0x51109e), base.GARRERIAMain.BusinessListDescriptionInvariant(0x12c72, 0x51109e));
                }
                if (base.DataSet.Tables.IndexOf(base.GARRERIAMain.BusinessListDescriptionInvariant(0x9b95, 0x51109e)) < 0)
                {
                    DataTable table2 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, base.GARRERIAMain.BusinessListDescriptionInvariant(0x9b95, 0x51109e), base.GARRERIAMain.BusinessListDescriptionInvariant(0x12c30, 0x51109e), base.GARRERIAMain.BusinessListDescriptionInvariant(0x12c72, 0x51109e));
                }
                if (base.DataSet.Tables.IndexOf(base.GARRERIAMain.BusinessListDescriptionInvariant(0x3c4a3b, 0x51109e)) < 0)
                {
                    DataTable table3 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, base.GARRERIAMain.BusinessListDescriptionInvariant(0x3c4a3b, 0x51109e), base.GARRERIAMain.BusinessListDescriptionInvariant(0x12c30, 0x51109e), base.GARRERIAMain.BusinessListDescriptionInvariant(0x12c72, 0x51109e));
                }
            }
        }
    }
}
