/*
 * Manages SEINV lines tied to a prints receipt in the Prints_Receipt_SEINV table, each with a
 * PR_DETAIL_ID, description, tax number, start and end dates and comments. Its three load methods
 * select TableNameOrig's columns by FR_KEY, unfiltered, or with no rows, and pass the command to
 * the base LoadDataByCommand. AddNew works as in the NSD and certificate classes: a line is
 * created only when the header's first row is valid, and its FR_KEY is set to the header's PR_KEY.
 * LoadOtherDm adds an empty DM_PR_DETAIL lookup table once per DataSet.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;

namespace GARRERIA.AccBusiness.Prints
{
     [Serializable]
	public class Prints_Receipt_SEINV: GARRERIA.Base.Classes.ObjectBase
	{
        private Prints_ReceiptManager mPrints_ReceiptManager;
        /// <summary>
        /// Starts as Guid.Empty. The load methods take their key as an argument instead of reading
        /// FrKey.
        /// </summary>
        private Guid mFrKey = Guid.Empty;
		public Prints_Receipt_SEINV(GARRERIA.Base.Systems.GARRERIAMain esoftmain, DataSet ds, Prints_ReceiptManager printsReceiptManager) : base(esoftmain, ds, "Prints_Receipt_SEINV", true)
		{
            mPrints_ReceiptManager = printsReceiptManager;
            LoadFields();
		}
		public Guid FrKey
		{
			get
			{
				return mFrKey;
			}
			set
			{
				mFrKey = value;
			}

		}
		
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			//Key fields
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY", DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "FR_KEY", DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LIST_ORDER", DbType.Int16, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_DETAIL_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TAX_FILE_NUMBER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DAY_START", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DAY_END", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "COMMENTS", DbType.String, false));
		}
		public override void LoadDataByFrkey(object fr_key)
		{
            string sql = "select " + TableNameOrig + ".*" + " "
                  + " from " + TableNameOrig + " "

                  + " where Fr_key=" + GARRERIAMain.BuildParameterName("fr_key");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Binds the header key as a Guid parameter rather than concatenating it into the SQL
            // text.
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.Guid, fr_key);
			LoadDataByCommand(cmd);
		}
		public override void LoadData()
		{
            // There is no where clause, so every row in the table is loaded.
            string sql = "select " + TableNameOrig + ".*" + " "
                  + " from " + TableNameOrig + " ";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			LoadDataByCommand(cmd);
		}
		public override void LoadEmptyData()
		{
            // The condition 1=0 returns the column layout with no rows.
            string sql = "select " + TableNameOrig + ".*" + " "
                  + " from " + TableNameOrig + " "
                  + " where 1=0";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

			LoadDataByCommand(cmd);
		}
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
		}

        /// <summary>
        /// Returns null when row 0 of the header is not valid, so callers must check for null
        /// before using the result.
        /// </summary>
        public override System.Data.DataRow AddNew()
        {
            if(mPrints_ReceiptManager.mPrint_Receipt.IsValidRow(0))
            {
                DataRow row = base.AddNew();
                // Links the line to its header by copying the header's PR_KEY.
                row["FR_KEY"] = mPrints_ReceiptManager.mPrint_Receipt.GetValue("PR_KEY");
                return row;
            }
            else
                return null;
        }
        public override void LoadOtherDm()
        {
            // Loads DM_PR_DETAIL only when NoDanhmuc is false and the table is not yet in the
            // DataSet. The 0=1 filter matches no rows, so only the listed columns arrive.
            if (NoDanhmuc == false && DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME, ADDRESS, CONTACT_PERSON, EMAIL, PR_DETAIL_CLASS_ID", "0=1");
            }
        }
    }
}
