using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    /// <summary>
    /// Automatic payroll items (table DM_PR_ITEM_AUTO) that FrmDm_Pr_Item_Auto_EditList / _List / _EditDetail show;
    /// written from those forms: column names are the FN* constants, LoadData keeps the rows of PrItemType and
    /// TimeKeepingType when they are set.
    /// </summary>
    public class Dm_Pr_Item_Auto : ObjectBase
    {
        public const string TABLENAME = "DM_PR_ITEM_AUTO";
        public const string FNPR_ITEM_CODE = "PR_ITEM_CODE";
        public const string FNPR_ITEM_NAME = "PR_ITEM_NAME";
        public const string FNORDINAL = "ORDINAL";
        public const string FNPR_ITEM_TYPE = "PR_ITEM_TYPE";
        public const string FNDESCRIPTION = "DESCRIPTION";
        public const string FNALLOW_ZERO = "ALLOW_ZERO";
        public const string FNACTIVE = "ACTIVE";
        public const string FNTIMEKEEPING_TYPE = "TIMEKEEPING_TYPE";
        public const string SQLLoadData = "SELECT * FROM " + TABLENAME;

        public Dm_Pr_Item_Auto(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, TABLENAME)
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Pr_Item_Auto(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, TABLENAME)
        {
            LoadFields();
        }

        public string PrItemType { get; set; } = string.Empty;

        public string TimeKeepingType { get; set; } = string.Empty;

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FNPR_ITEM_CODE, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FNPR_ITEM_NAME, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FNORDINAL, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FNPR_ITEM_TYPE, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FNTIMEKEEPING_TYPE, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FNDESCRIPTION, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FNALLOW_ZERO, DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FNACTIVE, DbType.Boolean));
        }

        public override void LoadData()
        {
            string sql = SQLLoadData + " WHERE 1 = 1";
            if (!string.IsNullOrEmpty(PrItemType))
                sql += " AND " + FNPR_ITEM_TYPE + " = " + GARRERIAMain.BuildParameterName(FNPR_ITEM_TYPE);
            if (!string.IsNullOrEmpty(TimeKeepingType))
                sql += " AND " + FNTIMEKEEPING_TYPE + " = " + GARRERIAMain.BuildParameterName(FNTIMEKEEPING_TYPE);
            sql += " ORDER BY " + FNORDINAL;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (!string.IsNullOrEmpty(PrItemType))
                GARRERIAMain.DbMain.AddInParameter(cmd, FNPR_ITEM_TYPE, DbType.AnsiString, PrItemType);
            if (!string.IsNullOrEmpty(TimeKeepingType))
                GARRERIAMain.DbMain.AddInParameter(cmd, FNTIMEKEEPING_TYPE, DbType.AnsiString, TimeKeepingType);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
