/*
 * Maps the EMAIL_ATTACHMENTS table through ObjectBase, holding one stored file per row, with
 * FR_KEY pointing at the owning EMAIL_SENDING row. The three constructors either load existing
 * rows, skip loading when isempty is true, or wrap a DataSet already given.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Classes;

using GARRERIA.Base.Systems;

namespace GARRERIA.ShareUI.Common.Email
{
    public class Email_Attachments : ObjectBase
    {
        public Email_Attachments(GARRERIAMain ftsmain)
            : base(ftsmain, "EMAIL_ATTACHMENTS")
        {
            LoadData();
            LoadFields();
        }

        public Email_Attachments(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "EMAIL_ATTACHMENTS")
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        public Email_Attachments(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "EMAIL_ATTACHMENTS")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // Only PR_KEY is registered with the flag set to true. FILE_DATA holds the raw bytes
            // and FILE_NAME the bare name, as EmailManager.SendToTable writes them.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", System.Data.DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FILE_NAME", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FILE_DATA", System.Data.DbType.Binary, false));
        }
    }
}
