/*
 * Describes a business object bound to the table name Asm_Dm_Maker. Its column list holds an ID, a
 * Name, creator and updater audit columns, a record status, a note and an order index, each
 * obtained from the field manager. Every constructor sets IsCheckId and then, depending on
 * isEmpty, calls LoadData and LoadFields, both of which work on state held by ObjectBase.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.ASM
{
    public class Asm_Dm_Maker : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Public flag that starts false; nothing in this class assigns it.
        /// </summary>
        public bool Is_Import = false;
        public Asm_Dm_Maker(GARRERIAMain ftsmain)
            : base(ftsmain, "Asm_Dm_Maker")
        {
            // IsCheckId is false only when the constant Text_True equals the literal "Text_False",
            // otherwise true; the same test is repeated in each constructor.
            IsCheckId = BusinessConstant.Data_TrueFalse_Text.Text_True == "Text_False" ? false : true;
            LoadFields();
            LoadData();
        }

        public Asm_Dm_Maker(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Asm_Dm_Maker")
        {
            IsCheckId = BusinessConstant.Data_TrueFalse_Text.Text_True == "Text_False" ? false : true;
            // With isEmpty false, data is loaded before the fields are built, the reverse of the
            // one-argument constructor; with isEmpty true only the fields are built.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Asm_Dm_Maker(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Asm_Dm_Maker", NoDanhmuc)
        {
            IsCheckId = BusinessConstant.Data_TrueFalse_Text.Text_True == "Text_False" ? false : true;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // A fresh list on each call, so calling again replaces the descriptors instead of
            // adding duplicates.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            // The last argument is true when the parsed constant is zero; ID and Name use
            // Number_Yes while the other seven use Number_No, and int.Parse throws if a constant
            // is not an integer string.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.String, int.Parse(BusinessConstant.Data_YesNo_Number.Number_Yes) == 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", DbType.String, int.Parse(BusinessConstant.Data_YesNo_Number.Number_Yes) == 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Creer_User", DbType.String, int.Parse(BusinessConstant.Data_YesNo_Number.Number_No) == 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Creer_Date", DbType.String, int.Parse(BusinessConstant.Data_YesNo_Number.Number_No) == 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Update_User", DbType.String, int.Parse(BusinessConstant.Data_YesNo_Number.Number_No) == 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Update_Date", DbType.String, int.Parse(BusinessConstant.Data_YesNo_Number.Number_No) == 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Record_Status", DbType.Int32, int.Parse(BusinessConstant.Data_YesNo_Number.Number_No) == 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, int.Parse(BusinessConstant.Data_YesNo_Number.Number_No) == 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OrderIndex", DbType.Decimal, int.Parse(BusinessConstant.Data_YesNo_Number.Number_No) == 0));
        }
    }
}
