/*
 * Detail object for POS_SHIFT_PRINTS rows under a shift, keyed by PR_KEY and linked to the parent
 * through FR_KEY. It only describes its columns: SERIE_NO, BATCH_NO, NOTES and a set of quantities
 * from opening to ending balance. It overrides no load query or business rule, so those come from
 * ObjectBase.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Global;
using System.Data.Common;

namespace GARRERIA.POSBusiness.Shift
{
    public class Pos_Shift_Prints : ObjectBase
    {
        /// <summary>
        /// Built over the caller's DataSet; the constructor loads no data and only sets up the
        /// field list.
        /// </summary>
        public Pos_Shift_Prints(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "POS_SHIFT_PRINTS", true)
        {
            LoadFields();
        }

        

        public override void LoadFields()
        {
            // PR_KEY is the only field passed true in the last argument, and every quantity column
            // is declared as DbType.Currency.
            FieldCollection = new List<FieldInfo>
                              	{
                                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int32, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERIE_NO", DbType.String, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BATCH_NO", DbType.String, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OPENING_BALANCE", DbType.Currency, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DES_QUANTITY", DbType.Currency, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ERR_QUANTITY", DbType.Currency, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USE_QUANTITY", DbType.Currency, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RET_QUANTITY", DbType.Currency, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOS_QUANTITY", DbType.Currency, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REC_QUANTITY", DbType.Currency, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ENDING_BALANCE", DbType.Currency, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTES", DbType.String, false),
								};

        }
    }
}
