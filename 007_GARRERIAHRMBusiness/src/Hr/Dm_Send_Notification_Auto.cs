/*
 * Holds rows that pair employee logins with the organizations to be notified, and folds them into
 * one row per organization. GetListPrOrgSendNotice reads whatever LoadData last put into DataTable
 * and returns a new table keyed by organization id that is not added to the DataSet. It therefore
 * gives meaningful results only after data has been loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Send_Notification_Auto : ObjectBase
    {
        public Dm_Send_Notification_Auto(GARRERIAMain ftsmain)
            : base(ftsmain, Dm_Send_Notification_Auto.TableName)
        {
            this.LoadData();
            this.LoadFields();
        }
        public Dm_Send_Notification_Auto(GARRERIAMain ftsmain,bool isempty)
            : base(ftsmain, Dm_Send_Notification_Auto.TableName)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Employee_Login_Id, DbType.String, Fld_Employee_Login_Id_Len != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Employee_Login_Name, DbType.String, Fld_Employee_Login_Name_Len != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Pr_Org_Id, DbType.String, Fld_Pr_Org_Id_Len != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Pr_Org_Name, DbType.String, Fld_Pr_Org_Name_Len != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Note, DbType.String, Fld_Note_Len != 0));
        }

        public DataTable GetListPrOrgSendNotice()
        {
            DataTable dtbSendNotice = new DataTable();
            DataColumn coleId = dtbSendNotice.Columns.Add(Fld_Pr_Org_Id);
            DataColumn colName = dtbSendNotice.Columns.Add(Fld_Pr_Org_Name);
            dtbSendNotice.TableName = "ListPrOrgSendNotice";
            // The key on the id column is what lets Rows.Find locate an organization that has
            // already been seen.
            dtbSendNotice.PrimaryKey = new DataColumn[1] { dtbSendNotice.Columns[0] };
            foreach (DataRow row in DataTable.Rows)
            {
                // Ids are compared as strings, so a null id becomes the empty string and all such
                // rows share one entry.
                DataRow rowFind = dtbSendNotice.Rows.Find(row[Fld_Pr_Org_Id].ToString());
                if (rowFind == null)
                {
                    DataRow newRow = dtbSendNotice.NewRow();
                    newRow[Fld_Pr_Org_Id] = row[Fld_Pr_Org_Id].ToString();
                    newRow[Fld_Pr_Org_Name] = row[Fld_Pr_Org_Name].ToString();
                    dtbSendNotice.Rows.Add(newRow);
                    newRow.EndEdit();
                }
                else
                {
                    // Names for a repeated id are appended: rows (A,"X") then (A,"Y") give
                    // (A,"X-Y"). If the stored name is empty, as with (A,"") then (A,"Y"), the
                    // dash is skipped and the result is "Y".
                    if (rowFind[Fld_Pr_Org_Name].ToString().Trim().Length > 0)
                    {
                        rowFind[Fld_Pr_Org_Name] = StringLib.StringConcat(rowFind[Fld_Pr_Org_Name]?.ToString(), "-", row[Fld_Pr_Org_Name].ToString());
                    }
                    else
                    {
                        rowFind[Fld_Pr_Org_Name] = StringLib.StringConcat(rowFind[Fld_Pr_Org_Name]?.ToString(), row[Fld_Pr_Org_Name].ToString());
                    }
                    rowFind.EndEdit();
                }
            }
            // The result has one row per distinct id, in the order each id first appeared.
            return dtbSendNotice;
        }
    }
}
