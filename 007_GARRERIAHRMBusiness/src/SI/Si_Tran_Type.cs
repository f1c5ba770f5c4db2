/*
 * Defines five transaction type codes and turns them into localized choices, either as
 * selection-list items or as a two-column DataTable. Each code is the stored key, and its display
 * text comes from the main object: the message manager with the key "C_" plus the code, or the
 * resource manager with the key "InsTranType." plus the code. Only the static codes are shared, so
 * the methods can be called in any order.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.SI
{
    public partial class Si_Tran_Type
    {
        public Si_Tran_Type() { }

        /// <summary>
        /// The lookups below build their localization keys from these values, so changing a value
        /// also changes the resource key it needs.
        /// </summary>
        public static string INCREASE = "INCREASE";
        public static string REDUCTION = "REDUCTION";
        public static string ADJ_INCREASE = "ADJ_INCREASE";
        public static string ADJ_REDUCTION = "ADJ_REDUCTION";
        public static string NOT_REG = "NOT_REG";

        public static List<ItemCombobox> GetAllTranTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>() {
                   new ItemCombobox(INCREASE, ftsmain.MsgManager.Localize("C_" + INCREASE)),
                   new ItemCombobox(REDUCTION, ftsmain.MsgManager.Localize("C_" + REDUCTION)),
                   new ItemCombobox(ADJ_INCREASE, ftsmain.MsgManager.Localize("C_" + ADJ_INCREASE)),
                   new ItemCombobox(ADJ_REDUCTION, ftsmain.MsgManager.Localize("C_" + ADJ_REDUCTION)),
                   new ItemCombobox(NOT_REG, ftsmain.MsgManager.Localize("C_" + NOT_REG))
            };
        }
        /// <summary>
        /// Offers only INCREASE and REDUCTION; the two adjustment codes and NOT_REG appear only in
        /// GetAllTranTypeList and LoadInsTranType.
        /// </summary>
        public static List<ItemCombobox> GetTranTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>() {
                   new ItemCombobox(INCREASE, ftsmain.MsgManager.Localize("C_" + INCREASE)),
                   new ItemCombobox(REDUCTION, ftsmain.MsgManager.Localize("C_" + REDUCTION))
            };
        }
        public static DataTable LoadInsTranType(GARRERIAMain garreriaMain)
        {
            DataTable tbl = new DataTable();
            // The table name is part of each lookup key, so the first row's key is
            // "InsTranType.INCREASE".
            tbl.TableName = "InsTranType";

            // Rows are filled by position, so each object array below must list the KeyField value
            // before the Code value.
            DataColumn pKeyColmn = tbl.Columns.Add("KeyField", typeof(System.String));
            DataColumn codeColmn = tbl.Columns.Add("Code", typeof(System.String));

            DataRowCollection rowcls = tbl.Rows;
            // Each lookup also passes the raw code string as its second argument.
            DataRow increase = rowcls.Add(new object[] {
                INCREASE,
                 garreriaMain.ResourceManager.GetLocalizedText(tbl.TableName + "." + INCREASE, "INCREASE")});
            DataRow reduction = rowcls.Add(new object[] {
                REDUCTION,
                 garreriaMain.ResourceManager.GetLocalizedText(tbl.TableName + "." + REDUCTION, "REDUCTION")});
            DataRow adjincrease = rowcls.Add(new object[] {
                 ADJ_INCREASE,
                 garreriaMain.ResourceManager.GetLocalizedText(tbl.TableName + "." + ADJ_INCREASE, "ADJ_INCREASE")});
            DataRow adjreduction = rowcls.Add(new object[] {
                 ADJ_REDUCTION,
                 garreriaMain.ResourceManager.GetLocalizedText(tbl.TableName + "." + ADJ_REDUCTION, "ADJ_REDUCTION")});
            DataRow notreg = rowcls.Add(new object[] {
                 NOT_REG,
                 garreriaMain.ResourceManager.GetLocalizedText(tbl.TableName + "." + NOT_REG, "NOT_REG")});

            return tbl;     
        }

    }
}
