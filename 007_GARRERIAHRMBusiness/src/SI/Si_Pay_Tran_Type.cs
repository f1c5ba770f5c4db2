/*
 * Defines the five social-insurance payment transaction type codes and turns them into two display
 * sources: a code/label item list labelled through the message manager, and a two-column DataTable
 * labelled through the resource manager. Both reuse the code strings as stored values and as key
 * suffixes, but each builds its keys by a different scheme, so a label must be set under both keys
 * to appear in both places.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.SI
{
    public class Si_Pay_Tran_Type
    {
        public Si_Pay_Tran_Type()
        {
        }

        /// <summary>
        /// Each code is both the value kept in an item or row and the tail of its localization key,
        /// so changing a string changes both.
        /// </summary>
        public static string SICKNESS = "SICKNESS";
        public static string MATERNITY = "MATERNITY";
        public static string CON_OF_SICK = "CON_OF_SICK";
        public static string CON_OF_MATERNITY = "CON_OF_MATERNITY";
        public static string CON_OF_ACCIDENT = "CON_OF_ACCIDENT";

        /// <summary>
        /// Keys are the fixed prefix plus the code, e.g. SICKNESS gives
        /// sys_common_TrantypeSICKNESS; items follow the fields' order.
        /// </summary>
        public static List<ItemCombobox> GetAllTranTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(SICKNESS , ftsmain.MsgManager.Localize("sys_common_Trantype" + SICKNESS)),
                new ItemCombobox(MATERNITY , ftsmain.MsgManager.Localize("sys_common_Trantype" + MATERNITY)),
                new ItemCombobox(CON_OF_SICK , ftsmain.MsgManager.Localize("sys_common_Trantype" + CON_OF_SICK)),
                new ItemCombobox(CON_OF_MATERNITY , ftsmain.MsgManager.Localize("sys_common_Trantype" + CON_OF_MATERNITY)),
                new ItemCombobox(CON_OF_ACCIDENT , ftsmain.MsgManager.Localize("sys_common_Trantype" + CON_OF_ACCIDENT)),
            };
        }

        public static DataTable LoadPaymentTranType(GARRERIAMain garreriaMain)
        {
            DataTable dtPayType = new DataTable();
            dtPayType.TableName = "Si_Pay_Tran_Type";

            DataColumn dcByteValue = dtPayType.Columns.Add("VALUE_MEMBER", typeof(System.String));
            DataColumn dcByteNvalue = dtPayType.Columns.Add("N_VALUE_MEMBER", typeof(System.String));

            // Keys are table name, SI and code, e.g. Si_Pay_Tran_TypeSISICKNESS; the second
            // argument passes an English text with the key.
            dtPayType.Rows.Add(new Object[] { SICKNESS, garreriaMain.ResourceManager.GetLocalizedText(dtPayType.TableName + "SI" + SICKNESS, "Sickness") });
            dtPayType.Rows.Add(new Object[] { MATERNITY, garreriaMain.ResourceManager.GetLocalizedText(dtPayType.TableName + "SI" + MATERNITY, "Maternity") });
            dtPayType.Rows.Add(new Object[] { CON_OF_SICK, garreriaMain.ResourceManager.GetLocalizedText(dtPayType.TableName + "SI" + CON_OF_SICK, "Convalescence after sickness") });
            dtPayType.Rows.Add(new Object[] { CON_OF_MATERNITY, garreriaMain.ResourceManager.GetLocalizedText(dtPayType.TableName + "SI" + CON_OF_MATERNITY, "Convalescence after maternity") });
            dtPayType.Rows.Add(new Object[] { CON_OF_ACCIDENT, garreriaMain.ResourceManager.GetLocalizedText(dtPayType.TableName + "SI" + CON_OF_ACCIDENT, "Convalescence after accident") });

            return dtPayType;

        }
    }
}
