/*
 * Builds and appends a new row to this object's data table, pre-filled so that it can be saved
 * without further input. Each bound field is checked against a fixed order of special names (key,
 * organization, log, editor, dates, inactive flag, employee id, cost id), then given a type-based
 * fallback if it is non-nullable. A value registered in the default hash table replaces whatever
 * the chain assigned. After the loop, the id may be generated, and three fields are copied from
 * the object's current properties, overriding earlier values.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_N : ObjectBase
    {
        public override DataRow AddNew()
        {
            DataRow drCurrent = base.DataTable.NewRow();
            bool blnIsAdded = false;
            // Unbound fields are skipped and keep the table's own column defaults.
            foreach (FieldInfo fld in this.FieldCollection)
            {
                if (fld.IsBound == true)
                {
                    switch (fld.FieldName)
                    {
                        default:
                            // Setting blnIsAdded here stops the fallback id generation after the
                            // loop.
                            if (fld.FieldName == DefaultValue.AutoKey)
                            {
                                if (fld.FieldType == System.Type.GetType(Constant.GuidType))
                                {
                                    drCurrent[fld.FieldName] = Guid.NewGuid();
                                }
                                else
                                {
                                    drCurrent[fld.FieldName] = this.GARRERIAMain.GetNextId(this.TableName);
                                }
                                blnIsAdded = true;
                            }
                            else
                            if (fld.FieldName == DefaultValue.Organization)
                            {
                                drCurrent[fld.FieldName] = this.GARRERIAMain.UserInfo.OrganizationID;
                            }
                            else
                            if (fld.FieldName == DefaultValue.LogAll)
                            {
                                // Only five slots are filled; string.Concat treats the unfilled
                                // null slots as empty, giving user ID, "▲", client IP, "▲",
                                // machine name.
                                string[] strLogAll = new string[7];
                                strLogAll[0] = this.GARRERIAMain.UserInfo.UserID;
                                strLogAll[1] = "▲";
                                strLogAll[2] = this.GARRERIAMain.UserInfo.ClientIP;
                                strLogAll[3] = "▲";
                                strLogAll[4] = this.GARRERIAMain.UserInfo.ClientMachineName;
                                String strLog = string.Concat(strLogAll);
                                // The log value is cut to its first 500 characters so that it fits
                                // the column.
                                drCurrent[fld.FieldName] = (strLog.Length > 500 ? strLog.Substring(0, 500) : strLog);
                            }
                            else
                            if (fld.FieldName == DefaultValue.Editor)
                            {
                                drCurrent[fld.FieldName] = this.GARRERIAMain.UserInfo.UserID;
                            }
                            else
                            if (fld.FieldName == DefaultValue.EditDate || fld.FieldName == DefaultValue.CreateDate)
                            {
                                drCurrent[fld.FieldName] = DateTime.Now;
                            }
                            else
                            if (fld.FieldName == DefaultValue.Inactive)
                            {
                                drCurrent[fld.FieldName] = 0;
                            }
                            else
                            if (fld.FieldName == DefaultValue.EMP_ID)
                            {
                                // The new employee id is one more than GetLastOrder's result, e.g.
                                // 41 gives 42.
                                int theFieldIntValue = GetLastOrder();
                                drCurrent[fld.FieldName] = (theFieldIntValue + 1);
                            }
                            else
                            if (fld.FieldName == DefaultValue.CostID)
                            {
                                drCurrent[fld.FieldName] = Constant.DefaultGuidAsString;
                            }
                            else
                            if (fld.AllowDbNull == false)
                            {
                                if (fld.FieldType == System.Type.GetType(Constant.StringType))
                                {
                                    drCurrent[fld.FieldName] = string.Empty;
                                }
                                else
                                if (fld.FieldType == System.Type.GetType(Constant.DateTimeType))
                                {
                                    drCurrent[fld.FieldName] = DateTime.Today.Date;
                                }
                                else
                                if (fld.FieldType == System.Type.GetType(Constant.GuidType))
                                {
                                    drCurrent[fld.FieldName] = Guid.Empty;
                                }
                                else
                                {
                                    drCurrent[fld.FieldName] = Constant.IntegerZero;
                                }
                            }
                            /* Kiem tra ton tai default value hay chua va cap default value neu do */
                            if (this.DefaultHashTable[fld.FieldName] != null)
                            {
                                // Because this check follows the whole chain, a registered default
                                // wins over every value set above, including the auto key.
                                drCurrent[fld.FieldName] = GetDefaultValue(fld.FieldName);
                            }
                            break;
                    }
                }
            }
            // Runs only when no bound field matched the auto key name; ids are generated here only
            // for integer id types, and an empty result leaves the id column unset.
            if (blnIsAdded == false)
            {
                if (this.IdFieldType == System.Type.GetType(Constant.IntegerType))
                {
                    var order = this.GARRERIAMain.TableManager.GenerateNewId(this.TableName);
                    if (order != String.Empty)
                    {
                        drCurrent[this.IdField] = order;
                    }
                }
            }

            // These assignments come after the loop, so they overwrite any default or hash-table
            // value given to these three fields.
            drCurrent[FieldName.Day_Start] = Day_Start;
            drCurrent[FieldName.Day_End] = Day_End;
            drCurrent[FieldName.WorkPlace] = c70d6f5559b639748edaab1992ccf65d2;

            // The row is attached to the table before being returned, so callers edit a row that
            // is already part of the table.
            this.DataTable.Rows.Add(drCurrent);
            return drCurrent;
        }       
    }
}
