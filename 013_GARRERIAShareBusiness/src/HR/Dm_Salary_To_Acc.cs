/*
 * Maps the RwDY table onto ObjectBase with seven string fields that link DM_Elab_Salary_Id and
 * DM_Elab_Item_Id to DBCoA_Account_Id. It keeps a D_M_Elab_Item table in the same DataSet through
 * LoadOtherDm and RefreshDm.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Salary_To_Acc : ObjectBase
    {
        public Dm_Salary_To_Acc(GARRERIAMain ftsmain) : base(ftsmain, "RwDY")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Salary_To_Acc(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "RwDY")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Reuses the caller's DataSet without loading rows.
        /// </summary>
        public Dm_Salary_To_Acc(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "RwDY")
        {
            LoadFields();
        }

        public Dm_Salary_To_Acc(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "RwDY")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // DM_Elab_Item_Id is also the column name that LoadOtherDm and RefreshDm pass when
            // loading D_M_Elab_Item.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DM_Elab_Salary_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DM_Elab_Item_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DBCoA_Account_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type_Elab_Salary", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MType_Elab_Salary", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
        }

        public override void SetRole()
        {
            // Picks the permission scheme by IsCheckSecurityNew and sets either mMIRORIAFunction
            // or GARRERIAFunction, never both.
            if (GARRERIAMain.IsCheckSecurityNew == true)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_SALARY_TO_ACC;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_SALARY_TO_ACC;
            }
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the DataSet has no table by that name, so the lookup is
            // loaded once and later calls leave an existing copy untouched.
            if (DataSet.Tables.IndexOf("D_M_Elab_Item") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "D_M_Elab_Item", "DM_Elab_Item_Id", "DM_Elab_Item_Name");
            }
        }

        public override void RefreshDm()
        {
            // Loads D_M_Elab_Item with no existence check, unlike LoadOtherDm, so it runs even
            // when the table is already in the DataSet.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "D_M_Elab_Item", "DM_Elab_Item_Id", "DM_Elab_Item_Name");
        }
    }
}
