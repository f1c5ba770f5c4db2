/*
 * Wraps the Dm_Hr_Traning_Form catalogue table as an ObjectBase. It offers the same constructor
 * choices as the lecturer catalogue: load the rows now, start empty, or work on a caller-supplied
 * DataSet. LoadFields registers four columns, and SetRole ties the object to its CRUD permission.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Hr_Traning_Form : ObjectBase
    {
        /// <summary>
        /// Loads the rows before the fields are registered. The isempty overload skips the load,
        /// and the DataSet overloads never query.
        /// </summary>
        public Dm_Hr_Traning_Form(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Hr_Traning_Form")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Hr_Traning_Form(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Hr_Traning_Form")
        {
            if (isempty == false) LoadData();
            LoadFields();
        }

        public Dm_Hr_Traning_Form(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Hr_Traning_Form")
        {
            LoadFields();
        }

        public Dm_Hr_Traning_Form(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Hr_Traning_Form")
        {
            LoadFields();
        }

        /// <summary>
        /// Registers the rating_group id and name, both as AnsiString, plus the creating user and
        /// date. No ExcludedFieldList is set here.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "rating_group_id", DbType.AnsiString, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "rating_group_name", DbType.AnsiString, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "user_create", DbType.AnsiString, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "date_create", DbType.DateTime, false)
            };
        }

        /// <summary>
        /// Binds the object to the CRUD_DM_HR_TRANING_FORM function, which covers create, read,
        /// update and delete on this catalogue.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_TRANING_FORM;
        }

    }
}
