/*
 * Holds notification records in the Prints_Notification table for one transaction id. The id is
 * given at construction and written into every row created through AddNew. New rows also get a
 * status chosen from the manager's ALLOW_TRAN_NOT_APPROVED setting and a fixed TK_Name text.
 * Before saving, each row that is not deleted has its ORGANIZATION_ID looked up in the
 * DM_ORGANIZATION table of the same DataSet, but only when the system runs with several
 * organizations.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccBusiness.Prints
{
	[Serializable()]
	public class Prints_Notification : ObjectBase
	{
		// Tham chiếu đến đối tượng ObjectManager
		private Prints_NotificationManager mPrints_NotificationManager;
		/// <summary>
		/// Empty until the constructor assigns the transaction id passed in.
		/// </summary>
		private string mTranId=string.Empty;
		
		public Prints_Notification(GARRERIAMain ftsmain, DataSet dataset, string tran_id, Prints_NotificationManager printsNotificationManager)
			: base(ftsmain, dataset, "Prints_Notification", true)
		{
			mPrints_NotificationManager=printsNotificationManager;
			// Set before any row can be created, so AddNew always has the id to stamp.
			TranId=tran_id;
			LoadFields();
		}
		
		public string TranId
		{
			get
			{
				return mTranId;
			}
			set
			{
				mTranId = value;
			}
		}
		
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TK_CODE", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TK_NAME", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TK_TYPE", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MCQT_TRAN_NO", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MCQT_TRAN_DATE", DbType.Date));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_PR_DETAIL_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_PERSON", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_FILE_NUMBER", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLACES", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MDVQHNSach", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MA_GDICH", DbType.String));
		}

		public override DataRow AddNew()
		{
			DataRow row = base.AddNew();
			// DataRow lookup by name falls back to a case-insensitive match, so "tran_ID" reaches
			// the TRAN_ID column.
			row["tran_ID"] = TranId;
			// The config value is cast straight to bool. When true, new rows start as WAIT;
			// otherwise they start as DRAFT.
			if ((bool)mPrints_NotificationManager.GetConfigValue("ALLOW_TRAN_NOT_APPROVED"))
			{
				row["STATUS"] = "WAIT";
			}
			else
			{
				row["STATUS"] = "DRAFT";
			}
			
			row["TK_Name"] = "Thông báo hóa đơn điện tử có sai sót";
			// Ends the edit begun by the field assignments so the new values are committed to the
			// row.
			row.EndEdit();
			return row;
		}

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Deleted rows are skipped because reading their current values throws
            // DeletedRowInaccessibleException.
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // 1: Đơn vị không tồn tại                    
                    if ((!(DataSet.Tables["DM_ORGANIZATION"].Rows.Find(row["ORGANIZATION_ID"]) is DataRow)) && GARRERIAMain.IsMultiOrganization)
                    {
                        // Find searches the primary key of DM_ORGANIZATION, and the check applies
                        // only when IsMultiOrganization is true. The exception always reports row
                        // index 0, whichever row failed.
                        throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, "ORGANIZATION_ID", 0);
                    }

                }
            }


        }


    }
}
