/*
 * Sets which permission function guards the time-work records, and fills the object's DataSet with
 * lookup tables. SetRole picks the function according to the global IsCheckSecurityNew flag.
 * LoadOtherDm adds tables only when NoDanhmuc is false and each index check passes, while
 * RefreshDm reloads two localized tables every time it is called.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Text;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Tmp : ObjectBase
    {
        /// <summary>
        /// Only one of the two fields is assigned per call: mMIRORIAFunction under the new security
        /// scheme, GARRERIAFunction otherwise.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_TMP;
            }
            else
                GARRERIAFunction = GARRERIAFunctionCollection.HR_TIME_WORK;
        }

        /// <summary>
        /// Each block compares a table's position from Tables.IndexOf, which is -1 when the table
        /// is absent, against a number from IntDecoder, and loads or adds the table only when that
        /// check passes.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(StringDecoder.GetString(1756764)) < IntDecoder.GetInt(161640))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringDecoder.GetString(1756764), StringDecoder.GetString(2488999), StringDecoder.GetString(37454));
                }
                if (DataSet.Tables.IndexOf(StringDecoder.GetString(2020482)) < IntDecoder.GetInt(161644))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringDecoder.GetString(2020482), StringDecoder.GetString(5553), StringDecoder.GetString(13907));
                }
                if (DataSet.Tables.IndexOf(StringDecoder.GetString(315056)) < IntDecoder.GetInt(161648))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringDecoder.GetString(315056), StringDecoder.GetString(961128), StringDecoder.GetString(13907));
                }
                if (DataSet.Tables.IndexOf(StringDecoder.GetString(31283)) < IntDecoder.GetInt(161652))
                {
                    // Copy() gives this DataSet its own DataTable, so edits here do not change the
                    // shared GARRERIAMain table.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this loads the tables without checking whether they are already
            // present; the organisation table is still added only when absent.
            if (DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            // Same three arguments as the first load in LoadOtherDm.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringDecoder.GetString(1756764), StringDecoder.GetString(2488999), StringDecoder.GetString(37454));
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringDecoder.GetString(1953173), StringDecoder.GetString(5553), StringDecoder.GetString(13907));
        }
    }
}
