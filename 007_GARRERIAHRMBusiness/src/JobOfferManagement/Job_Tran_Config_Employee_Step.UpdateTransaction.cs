/*
 * Before the step configuration rows are saved, the override of UpdateData selects the non-deleted
 * rows and splits them on USER_TYPE_ID_1. Rows where it is null or below 5 go to one set, and rows
 * where it is 5 or above go to another. Each set is grouped by FR_KEY_STEP and JD_ID, and each
 * group is mirrored into a Job_Tran_FrKey_Step object loaded with the same keys. That object is
 * saved first, using the caller's transaction when one is given, and the base class then saves
 * this object's rows. In the second set, a group whose key already exists gets a fresh key, and
 * that key is written back onto the matching rows here. FillTable is a separate static helper, and
 * Step_FCM and Step_Permission only hold values.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config_Employee_Step : ObjectBase
    {
        /// <summary>
        /// Returns a table with the schema of objmain.DataTable. When dtbJD has rows, each template
        /// row becomes one new row from objmain.AddNew(), so three template rows give three rows.
        /// When dtbJD is empty, the result is a copy of rows instead, and CopyToDataTable throws
        /// InvalidOperationException if rows is also empty.
        /// </summary>
        private static DataTable FillTable(Job_Tran_Config_Employee_Step objmain, DataRow[] rows, DataTable dtbJD, bool bNoDateApply = false)
        {
            DataTable dtbNewTable = objmain.DataTable.Clone();
            if (dtbJD.Rows.Count > 0)
            {
                // Unless bNoDateApply is set, the caller's own rows get DATE_APPLY stamped with
                // today's date in place.
                if (!bNoDateApply)
                {
                    if (rows.Length > 0)
                    {
                        for (int i = 0; i < rows.Length; i++)
                        {
                            rows[i][Job_Tran_Config_Employee_Step._.DATE_APPLY] = DateTime.Today;
                        }
                    }
                }
  
                // The key is generated once before the loop, so every row built from dtbJD shares
                // the same FR_KEY_STEP.
                Guid newKey = Guid.NewGuid();
                foreach (DataRow row in dtbJD.Rows)
                {
                    DataRow row1 = objmain.AddNew();
                    row1[_.FR_KEY_STEP] = newKey;
                    row1[_.JD_ID] = row[_.JD_ID];
                    row1[_.STEP_ID] = row[_.STEP_ID];
                    row1[_.STEP_APPROVER] = row[_.STEP_APPROVER];
                    // Optional columns are copied only when both the new row and the template have
                    // them; otherwise the new row keeps its default.
                    if (row1.Table.Columns.Contains(_.ALLOW_TO_EDIT))
                    {
                        if (row.Table.Columns.Contains(_.ALLOW_TO_EDIT))
                        {
                            row1[_.ALLOW_TO_EDIT] = row[_.ALLOW_TO_EDIT];
                        }
                    }
                    row1[_.STEP_CHECKER] = row[_.STEP_CHECKER];
                    row1[_.ORDERED] = row[_.ORDERED];
                    row1[_.STEP_NAME] = row[_.STEP_NAME];
                    row1[_.SYSTIMESTAMP] = DateTime.Now;
                    // DATE_APPLY is set to a fixed date instead of being taken from the template.
                    row1[_.DATE_APPLY] = new DateTime(2018, 1, 1, 0, 0, 0, 0);

                    row1[_.TIME_APPROVE] = row[_.TIME_APPROVE];
                    row1[_.UNIT_APPROVE] = row[_.UNIT_APPROVE];
                    row1[_.COUNT_BEFORE] = row[_.COUNT_BEFORE];
                    row1[_.COUNT_AFTER] = row[_.COUNT_AFTER];
                    row1[_.COUNT_DAY] = row[_.COUNT_DAY];
                    if (row1.Table.Columns.Contains(_.ORG_STRUCTURE))
                    {
                        if (row.Table.Columns.Contains(_.ORG_STRUCTURE))
                        {
                            row1[_.ORG_STRUCTURE] = row[_.ORG_STRUCTURE];
                        }
                    }

                    dtbNewTable.Rows.Add(row1);
                }
            }
            else
            {
                dtbNewTable = rows.CopyToDataTable();
            }

            return dtbNewTable;

        }

        /// <summary>
        /// The step-key rows are written before this table's rows.
        /// </summary>
        public override void UpdateData()
        {
            UpdateTransaction(null);
            base.UpdateData();
        }

        /// <summary>
        /// Passing tran on lets the step-key save and the base save share one transaction.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            UpdateTransaction(tran);
            base.UpdateData(tran);
        }

        private void UpdateTransaction(DbTransaction tran)
        {
            try
            {
                // The deleted-row check must come before any column read, because reading a column
                // of a deleted DataRow throws DeletedRowInaccessibleException. Keys are compared
                // as strings, and only the first row of each group represents it.
                var serviceData = this.DataTable.AsEnumerable()
                    .Where(o => {
                        if (o.RowState == DataRowState.Deleted) return false;
                        bool userType = o["USER_TYPE_ID_1"] == DBNull.Value || Convert.ToInt32(o["USER_TYPE_ID_1"]) < 5;
                        return userType && o.RowState != DataRowState.Deleted;
                    })
                    .GroupBy(o => new {FR_KEY_STEP = o["FR_KEY_STEP"].ToString(), JD_ID = o["JD_ID"].ToString()})
                    .Select(o => new {FR_KEY_STEP = o.Key.FR_KEY_STEP, JD_ID = o.Key.JD_ID, Row = o.First() });
                // This filter is the complement of the one above among non-deleted rows. For
                // example, a value of 3 or null goes to serviceData, and 7 goes to serviceDataDel.
                var serviceDataDel = this.DataTable.AsEnumerable()
                    .Where(o => {
                        if (o.RowState == DataRowState.Deleted) return false;
                        bool userType = o["USER_TYPE_ID_1"] != DBNull.Value && Convert.ToInt32(o["USER_TYPE_ID_1"]) >= 5;
                        return userType && o.RowState != DataRowState.Deleted;
                    })
                    .GroupBy(o => new {FR_KEY_STEP = o["FR_KEY_STEP"].ToString(), JD_ID = o["JD_ID"].ToString()})
                    .Select(o => new {FR_KEY_STEP = o.Key.FR_KEY_STEP, JD_ID = o.Key.JD_ID, Row = o.First() });    
                // Keys from both sets are passed together, so one LoadDataByIDList call loads
                // every existing step-key row that either loop may look up.
                var arrFR_KEY_STEP = serviceData.Select(o => o.FR_KEY_STEP).Distinct().ToArray();
                var arrFR_KEY_STEP_DEL = serviceDataDel.Select(o => o.FR_KEY_STEP).Distinct().ToArray();
                var pki = Functions.Join(",", arrFR_KEY_STEP, arrFR_KEY_STEP_DEL);
                var ObjStep = new Job_Tran_FrKey_Step(GARRERIAMain, true, false);
                ObjStep.LoadDataByIDList(pki);
                foreach (var item in serviceData)
                {
                    // Rows.Find needs a primary key on the step table. Also, new Guid throws
                    // FormatException when FR_KEY_STEP text is not a Guid, and that exception
                    // leaves through the catch below.
                    DataRow r = ObjStep.DataTable.Rows.Find(new Guid(item.FR_KEY_STEP));
                    // A missing key adds a new step-key row; an existing one has only its two
                    // user-type columns refreshed.
                    if (r == null)
                    {
                        DataRow newStep = ObjStep.DataTable.NewRow();
                        newStep[_.FR_KEY_STEP] = item.Row[_.FR_KEY_STEP];
                        newStep[_.STEP_ID] = item.Row[_.STEP_ID];
                        newStep[_.JD_ID] = item.Row[_.JD_ID];
                        newStep[_.USER_TYPE_ID_1] = item.Row[_.USER_TYPE_ID_1];
                        newStep[_.USER_TYPE_1] = item.Row[_.USER_TYPE_1];

                        ObjStep.DataTable.Rows.Add(newStep);
                    }
                    else
                    {
                        r[_.USER_TYPE_ID_1] = item.Row[_.USER_TYPE_ID_1];
                        r[_.USER_TYPE_1] = item.Row[_.USER_TYPE_1];
                    }
                }
                foreach (var item in serviceDataDel)
                {
                    // In this set, an existing key is not updated; the group is moved to a newly
                    // generated key instead.
                    if (ObjStep.DataTable.Rows.Find(new Guid(item.FR_KEY_STEP)) == null)
                    {
                        DataRow newStep = ObjStep.DataTable.NewRow();
                        newStep[_.FR_KEY_STEP] = item.Row[_.FR_KEY_STEP];
                        newStep[_.STEP_ID] = item.Row[_.STEP_ID];
                        newStep[_.JD_ID] = item.Row[_.JD_ID];
                        newStep[_.USER_TYPE_ID_1] = item.Row[_.USER_TYPE_ID_1];
                        newStep[_.USER_TYPE_1] = item.Row[_.USER_TYPE_1];
                        ObjStep.DataTable.Rows.Add(newStep);
                    }
                    else
                    {
                        bool isExists = true;
                        Guid newKey = Guid.Empty;
                        // Keys are drawn until one is unknown both to IsExistsFrKeyStep and to the
                        // rows already in ObjStep.DataTable, including rows added earlier in this
                        // call.
                        while (isExists)
                        {
                            newKey = Guid.NewGuid();
                            if (!ObjStep.IsExistsFrKeyStep(newKey))
                            {
                                if (ObjStep.DataTable.Rows.Find(newKey) == null)
                                {
                                    isExists = false;
                                }
                            }
                        }
                        // The loop exits only when isExists is false, so this block runs every
                        // time an existing key was found.
                        if (!isExists)
                        {
                            string frKeyStep = item.Row[_.FR_KEY_STEP].ToString();
                            string stepId = item.Row[_.STEP_ID].ToString();
                            // Every row here with the old key and the same STEP_ID is moved to the
                            // new key, so those rows match the new step-key row rather than the
                            // existing one.
                            DataRow[] stepRows = this.DataTable.Select(string.Concat(new string[] { "FR_KEY_STEP = '", frKeyStep, "' AND STEP_ID = '", stepId, "'" }));
                            if (stepRows.Length != 0)
                            {
                                foreach (DataRow stepRow in stepRows)
                                {
                                    stepRow[_.FR_KEY_STEP] = newKey;
                                }
                            }
                            // The new step row below copies its key from item.Row, so this
                            // assignment is what carries newKey into the step-key table.
                            item.Row[_.FR_KEY_STEP] = newKey.ToString();
                            DataRow newStep = ObjStep.DataTable.NewRow();
                            newStep[_.FR_KEY_STEP] = item.Row[_.FR_KEY_STEP];
                            newStep[_.STEP_ID] = item.Row[_.STEP_ID];
                            newStep[_.JD_ID] = item.Row[_.JD_ID];
                            newStep[_.USER_TYPE_ID_1] = item.Row[_.USER_TYPE_ID_1];
                            newStep[_.USER_TYPE_1] = item.Row[_.USER_TYPE_1];
                            ObjStep.DataTable.Rows.Add(newStep);
                        }
                    }
                }

                // With no transaction, the step-key object saves on its own; otherwise it joins
                // the caller's transaction.
                if (tran == null)
                {
                    ObjStep.UpdateData();
                }
                else
                {

                    ObjStep.UpdateData(tran);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Holds three token strings, one each for checker, approver and Reg, with no logic of its
        /// own.
        /// </summary>
        public class Step_FCM {
            string _Token_FCM_Checker;
            string _Token_FCM_Approver;
            string _Token_FCM_Reg;
            public Step_FCM(){}

            public string Token_FCM_Checker
            {
                get => _Token_FCM_Checker;
                set => _Token_FCM_Checker = value;
            }

            public string Token_FCM_Approver
            {
                get => _Token_FCM_Approver;
                set => _Token_FCM_Approver = value;
            }
            public string Token_FCM_Reg
            {
                get => _Token_FCM_Reg;
                set => _Token_FCM_Reg = value;
            }
        }

        /// <summary>
        /// Pairs a string of FR_KEY_STEP values with a DataTable of step permissions; it has no
        /// behaviour beyond its properties.
        /// </summary>
        public class Step_Permission{
            string _list_frkey_step;
            DataTable _step_Permission;
            public Step_Permission(){}            
            public string list_frkey_step{
                get => _list_frkey_step;
                set => _list_frkey_step = value;
            } 

            public DataTable step_Permission{
                get => _step_Permission;
                set => _step_Permission = value;
            }
            
        }
    }
}
