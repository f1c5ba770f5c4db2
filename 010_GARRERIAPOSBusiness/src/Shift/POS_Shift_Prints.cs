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
    /// <summary>
    /// Printed form series used in a shift: opening balance, the per-kind quantities and the ending
    /// balance for each series and batch.
    /// </summary>
    public class Pos_Shift_Prints : ObjectBase
    {
        public Pos_Shift_Prints(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "POS_SHIFT_PRINTS", true)
        {
            LoadFields();
        }

        

        /// <summary>
        /// No business rules or custom queries here, so base loading and checking apply.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>
                              	{
                                    GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "PR_KEY", DbType.Guid, true),
									GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "FR_KEY", DbType.Guid, false),
									GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "LIST_ORDER", DbType.Int32, false),
									GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "SERIE_NO", DbType.String, false),
									GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "BATCH_NO", DbType.String, false),
									GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "OPENING_BALANCE", DbType.Currency, false),
									GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "DES_QUANTITY", DbType.Currency, false),
									GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "ERR_QUANTITY", DbType.Currency, false),
									GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "USE_QUANTITY", DbType.Currency, false),
									GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "RET_QUANTITY", DbType.Currency, false),
									GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "LOS_QUANTITY", DbType.Currency, false),
									GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "REC_QUANTITY", DbType.Currency, false),
									GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "ENDING_BALANCE", DbType.Currency, false),
									GARRERIAMain.FieldManager.CreateFieldInfo(TableName, "NOTES", DbType.String, false),
								};

        }
    }
}
