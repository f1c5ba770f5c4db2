/*
 * Manages certificate lines attached to a prints receipt in the Prints_Receipt_Cert table. The
 * load methods select all columns of TableNameOrig, either filtered by FR_KEY, unfiltered, or with
 * no rows, and hand the command to the base LoadDataByCommand. New lines are created only once the
 * manager's receipt header has a valid first row, and they take that row's PR_KEY as their FR_KEY.
 * Series_Changed fills a line's description and validity dates from the DM_CERT list.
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
	public class Prints_Receipt_Cert: GARRERIA.Base.Classes.ObjectBase
	{
        private Prints_ReceiptManager mPrints_ReceiptManager;
        /// <summary>
        /// Starts as Guid.Empty. The load methods here take their key as an argument instead of
        /// reading FrKey.
        /// </summary>
        private Guid mFrKey = Guid.Empty;
		public Prints_Receipt_Cert(GARRERIA.Base.Systems.GARRERIAMain esoftmain, DataSet ds, Prints_ReceiptManager printsReceiptManager) : base(esoftmain, ds, "Prints_Receipt_Cert", true)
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
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SERIES", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DAY_START", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DAY_END", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "REGISTRY_FORM", DbType.String, false));
		}
		/// <summary>
		/// Binds fr_key as a Guid parameter. Matching rows carry the header PR_KEY that AddNew
		/// copies into FR_KEY.
		/// </summary>
		public override void LoadDataByFrkey(object fr_key)
		{
            string sql = "select " + TableNameOrig + ".*" + " "
                  + " from " + TableNameOrig +

                  " where Fr_key=" + GARRERIAMain.BuildParameterName("fr_key");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.Guid, fr_key);
			LoadDataByCommand(cmd);
		}
		/// <summary>
		/// There is no where clause, so every row in the table is loaded.
		/// </summary>
		public override void LoadData()
		{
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
		/// <summary>
		/// Looks up DM_CERT by the row's SERIES text and copies DESCRIPTION, DAY_START and DAY_END
		/// into the row; if there is no match, the row is left unchanged. The guard checks row 0 of
		/// the manager's certificate object, not the row passed in.
		/// </summary>
		public void Series_Changed(DataRow row)
		{
            if(mPrints_ReceiptManager.mPrint_Receipt_Cert.IsValidRow(0))
            {
                DataRow srcRow = GetRowByID(GARRERIAMain, "DM_CERT", "SERIES", row["SERIES"].ToString());
                if (srcRow != null)
                {
                    row["DESCRIPTION"] = srcRow["DESCRIPTION"];
                    row["DAY_START"] = srcRow["DAY_START"];
                    row["DAY_END"] = srcRow["DAY_END"];
                }    
            }
		}

    }
}
