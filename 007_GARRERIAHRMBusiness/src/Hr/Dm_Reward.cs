/*
 * Loads reward records limited to the current system user, optionally narrowed to one reward type,
 * and supplies a lookup table of the two reward type codes. The constructor forwards the nodanhmuc
 * flag to ObjectBase. LoadOtherDm reads that flag back as NoDanhmuc and, when lookups are wanted,
 * adds the reward-type table built by Reward_Type.GetTypeReward to the shared DataSet. LoadData
 * empties and refills the record table, so Type_Reward must be set before it runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Reward : ObjectBase
    {
        public DateTime Day_Start;
        public DateTime Day_End;
        
        /// <summary>
        /// Empty means LoadData adds no reward-type condition.
        /// </summary>
        public string Type_Reward = string.Empty;
        public Dm_Reward(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
            : base(garreriaMain, Dm_Reward.TableName, nodanhmuc)
        {
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Decision_Reward_Id, DbType.Int32, Fld_Decision_Reward_Id_Len != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Decision_Reward_Employee_Id, DbType.Int32, Fld_Decision_Reward_Employee_Id_Len != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Type_Reward, DbType.String, Fld_Type_Reward_Len != 0));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Reward_Id, DbType.String, Fld_Reward_Id_Len != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Date_Submitted, DbType.DateTime, Fld_Date_Submitted_Len != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Note, DbType.String, Fld_Note_Len != 0));
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // The lookup is built only once per DataSet. A later call finds the table by name
                // and leaves it as it is.
                if (DataSet.Tables.IndexOf(Dm_Metadata.Dm_Reward_Type) < 0)
                {
                    List<ItemCombobox> lstReward = Reward_Type.GetTypeReward(GARRERIAMain);
                    // The columns are added without a type, so they hold the codes and localized
                    // names as strings.
                    DataTable table = new DataTable(Dm_Metadata.Dm_Reward_Type);
                    DataColumn colId = table.Columns.Add(Dm_Metadata.Fld_Id);
                    DataColumn colName = table.Columns.Add(Dm_Metadata.Fld_Name);

                    foreach (ItemCombobox item in lstReward)
                    {
                        DataRow row = table.NewRow();
                        row[Dm_Metadata.Fld_Id] = item.Id;
                        row[Dm_Metadata.Fld_Name] = item.Name;
                        table.Rows.Add(row);
                    }
                    DataSet.Tables.Add(table);
                }
            }
        }

        public override void LoadData()
        {
            if(DataTable.Rows.Count>0)
            {
                // Clearing first keeps a reload from appending a second copy of each row.
                DataTable.Clear();
            }
            // The base query is always limited by the sys_user_id condition, which uses the
            // @SysUserId parameter.
            string select = StringLib.SQLConcatWhere(Dm_Metadata.SQL_SELECT_HRM,TableName,"general.sys_user_id=@SysUserId");
            if(!OtherLib.CompareString(Type_Reward,string.Empty))
            {
                // A condition on the reward-type column is added only when Type_Reward is not
                // empty.
                select = StringLib.SQLConcatWhere(select,TableName+"."+Fld_Type_Reward);
            }  
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(select);
            // This parameter is added whether or not that condition was appended, and it carries
            // the empty string in the unfiltered case.
            GARRERIAMain.DbMain.AddInParameter(cmd, Fld_Type_Reward, DbType.String, Type_Reward);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable is read back from the DataSet so that it points at the table LoadDataSet
            // filled.
            DataTable = DataSet.Tables[TableName];
        }

        public override DataRow AddNew()
        {
            return base.AddNew();
        }

        public override void SetRole()
        {
            // The CRUD function code is set on every call, with no security-mode check.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_REWARD;
        }
    }

    public static class Reward_Type
    {
        public static string ARMORIAL = "TT";
        public static string INSIGNIA = "KN";

        /// <summary>
        /// Returns the two codes in a fixed order. Each code is paired with the localized text the
        /// resource manager returns for it, and the code itself is also passed as the second
        /// argument.
        /// </summary>
        public static List<ItemCombobox> GetTypeReward(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(ARMORIAL,garreriaMain.ResourceManager.GetLocalizedText(ARMORIAL,ARMORIAL)),
                new ItemCombobox(INSIGNIA,garreriaMain.ResourceManager.GetLocalizedText(INSIGNIA,INSIGNIA))
            };
        }
    }
}
