/*
 * Describes the AVN_FlatForm_History_Update table for ObjectBase. Each constructor decides whether
 * LoadData fetches rows, and then LoadFields builds the column list that the base class works
 * with.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.IIBusiness.AVN
{
    public  class AVN_FlatForm_History_Update : ObjectBase
    {
        /// <summary>
        /// Rows are loaded first and the field list is built after them, so both are set once the
        /// object exists.
        /// </summary>
        public AVN_FlatForm_History_Update(GARRERIAMain ftsmain): base(ftsmain,"AVN_FlatForm_History_Update")
        {
            this.LoadData();
            this.LoadFields();
        }
        public AVN_FlatForm_History_Update(GARRERIAMain ftsmain, Boolean isempty): base(ftsmain, "AVN_FlatForm_History_Update")
        {
            // When isempty is true, no rows are queried and only the column list is built.
            if (isempty==false)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        /// <summary>
        /// Works on the supplied DataSet and runs no query of its own.
        /// </summary>
        public AVN_FlatForm_History_Update(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "AVN_FlatForm_History_Update")
        {
            this.LoadFields();
        }
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // FORM_ID and VERSION_ID are typed Int16 here, and they are the only fields passed
            // true as the last argument.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FORM_ID", DbType.Int16, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VERSION_ID", DbType.Int16, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_DATE", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_BY", DbType.String, false));
        }
    }
}
