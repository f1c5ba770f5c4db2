/*
 * Wraps the Sys_Tran_Duplicate table as an ObjectBase record with Tranid and Accountid fields, and
 * offers a static test of whether an account matches the stored row for a transaction id. The
 * one-argument constructor loads rows, the Boolean one skips loading when passed true, and the
 * DataSet one uses the supplied set. Each constructor then registers the two fields. IsDuplicate
 * queries the table directly and needs no instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Global.Utilities;
using Functions = GARRERIA.Base.Utilities.Functions;
namespace GARRERIA.ShareBusiness.Acc
{
    public sealed class Sys_Tran_Duplicate : ObjectBase
    {
        #region ==================== Contructors ==================
        public Sys_Tran_Duplicate(GARRERIAMain ftsmain)
               : base(ftsmain, "Sys_Tran_Duplicate")
        {
            LoadData();
            LoadFields();
        }

        public Sys_Tran_Duplicate(GARRERIAMain ftsmain, Boolean isempty)
               : base(ftsmain, "Sys_Tran_Duplicate")
        {
            // Passing true gives an object whose fields are registered but which has no rows
            // loaded.
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public Sys_Tran_Duplicate(GARRERIAMain ftsmain, DataSet ds)
               : base(ftsmain, ds, "Sys_Tran_Duplicate")
        {
            LoadFields();
        }
        #endregion ==============Contructors ==================
        #region =========================== Override Functions ===========================
        // This part implement all abstract functions
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tranid", DbType.AnsiStringFixedLength, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Accountid", DbType.AnsiStringFixedLength, false));
        }

        public override void LoadOtherDm()
        {
            // The lookup is loaded only when the DataSet lacks it, so repeated calls don't add a
            // second copy.
            if (DataSet.Tables.IndexOf("Sys_Tran_Duplicate") < 0)
            {
                var ModelTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Sys_Tran_Duplicate", "Sys_Tran_DuplicateID", "Sys_Tran_DuplicateID");
            }
        }

        public override void SetRole()
        {
            // The flag picks the permission scheme: the new one assigns the CRUD function
            // constant, and the other assigns the older function constant.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_SYS_TRAN_DUPLICATE;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.SYS_TRAN_DUPLICATE;
            }
        }

        #endregion ================ End Override Functions =================
        #region ======================== constant ========================
        #endregion ==================== End constant ========================
        #region ==================== Properties ===================
        #endregion ================ End Properties ===================
        #region ========================== Detail functions ========================
        public static bool IsDuplicate(GARRERIAMain ftsmain, string tranid, string accountid)
        {
            // Single quotes are doubled, so a tranid like A'1 becomes A''1 and stays inside the
            // quoted filter literal; a null tranid is treated as empty.
            string safeTranid = (tranid ?? string.Empty).Replace("'", "''");
            var DM = ftsmain.TableManager.LoadTableWithFilter("Sys_Tran_Duplicate", "Tranid = '" + safeTranid + "' AND 2506o44d960r4111b896re1572ad40119<>''");
            // Only the first matching row is consulted, and with no rows the method returns false.
            if (DM.Rows.Count > 0)
            {
                if (Functions.InListRelative1(accountid, DM.Rows[0]["Accountid"].ToString()))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion ================== End Detail functions ========================
    }
}
