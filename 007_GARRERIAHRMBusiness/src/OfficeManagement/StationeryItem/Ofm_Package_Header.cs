/*
 * Maps stationery package headers and supplies the IN/OUT package types used as their status
 * lookup. Ofm_Package_Header loads header rows through a stored procedure into the shared DataSet,
 * filtered by Package_Type when that is set before LoadData. Its LoadOtherDm adds a Package_Status
 * table built in memory by the static Package_Status class, which turns the two codes into
 * localized Id/Name rows.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.OfficeManagement.StationeryItem
{
    public class Ofm_Package_Header : ObjectBase
    {
        public string Pr_Key = String.Empty;
        public string Package_Type = String.Empty;
        public DateTime Start;
        public DateTime End;

        public Ofm_Package_Header(GARRERIAMain ftsmain) : base(ftsmain, "HRM_14_011_OFM_PACKAGE_HEADER")
        {
            LoadFields();
            LoadData();
        }

        public Ofm_Package_Header(GARRERIAMain ftsmain, bool nodanhmuc, bool isEmpty) : base(ftsmain, "HRM_14_011_OFM_PACKAGE_HEADER", nodanhmuc)
        {
            if (!isEmpty)
                LoadData();

            LoadFields();
        }

        public Ofm_Package_Header(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "HRM_14_011_OFM_PACKAGE_HEADER")
        {
            if (!isEmpty)
                LoadData();

            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CO_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PACKAGE_TYPE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PACKAGE_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_STATUS", DbType.Int32));
            // Lists ID and every registered column except HR_STATUS.
            ExcludedFieldList = "ID,CO_KEY,PR_KEY,PACKAGE_TYPE,PACKAGE_DATE,USER_ID";
        }

        /// <summary>
        /// Adds the status table only when NoDanhmuc is off and no table named Package_Status
        /// exists yet. DataSet.Tables.Add would throw on a second table of that name.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Package_Status") < 0)
                {
                    DataSet.Tables.Add(Package_Status.Dm_Package_Status(GARRERIAMain));
                }
            }
        }

        /// <summary>
        /// Runs the procedure with no arguments at all, then adds the lookup table.
        /// </summary>
        public override void LoadEmptyData()
        {
            string spName = @"
spHRM_14_011_OFM_PACKAGE_HEADER_LOAD_DATA
";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(spName);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();

        }

        public override void LoadData()
        {
            string spName = @"
spHRM_14_011_OFM_PACKAGE_HEADER_LOAD_DATA
";

            // Adds the assignment to the call text only when Package_Type is non-empty. For
            // example, IN gives the procedure name followed by @PACKAGE_TYPE = @PACKAGE_TYPE.
            if (!Package_Type.Equals(String.Empty))
            {
                spName += "@PACKAGE_TYPE = @PACKAGE_TYPE";
            }


            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(spName);

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // Attaches the parameter even when the call text does not reference it.
            GARRERIAMain.DbMain.AddInParameter(cmd, "PACKAGE_TYPE", DbType.String, Package_Type);



            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];

            // Leaves every loaded row in the unchanged state.
            DataTable.AcceptChanges();
        }
    }

    public static class Package_Status
    {

        public static string IN = "IN";
        public static string OUT = "OUT";

        /// <summary>
        /// Pairs each code with text fetched under the key AMOUNT plus the code, so IN is looked up
        /// as AMOUNTIN.
        /// </summary>
        public static List<ItemCombobox> GetStatus(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(Package_Status.IN,garreriaMain.ResourceManager.GetLocalizedText("AMOUNT"+Package_Status.IN,"HeaderPackageType_In")),
                new ItemCombobox(Package_Status.OUT,garreriaMain.ResourceManager.GetLocalizedText("AMOUNT"+Package_Status.OUT,"HeaderPackageType_Out"))
            };
        }

        /// <summary>
        /// Produces a table named Package_Status, the name LoadOtherDm checks for. It holds one
        /// Id/Name row per item from GetStatus, which gives two rows, IN then OUT.
        /// </summary>
        public static DataTable Dm_Package_Status(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lst = GetStatus(ftsmain);

            DataTable dt = new DataTable("Package_Status");

            DataColumn dc1 = dt.Columns.Add("Id");

            DataColumn dc2 = dt.Columns.Add("Name");

            foreach (var item in lst)
            {
                DataRow dr = dt.NewRow();

                dr["Id"] = item.Id;

                dr["Name"] = item.Name;

                dt.Rows.Add(dr);
            }

            return dt;
        }
    }
}
