/*
 * Describes the card catalogue table. The constructor reads the rows unless isEmpty is set, then
 * registers six string fields: name, English name, description, inactive flag, note and Auto. The
 * LoadOtherDm override adds a coupon catalogue table to the same DataSet as a related lookup. It
 * skips this when the no-catalogue flag is set or when the table is already there.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Dm_Card : ObjectBase
    {
        /// <summary>
        /// The flag is named nodanhmuc here, but it goes to the base constructor in the same way as
        /// in the other catalogue classes.
        /// </summary>
        public MELTETIX_Dm_Card(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc) : base(garreriaMain, "MELTETIX_Dm_Card", nodanhmuc)
        {
            // Check isEmpty data
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Load lại tên trường
        /// </summary>
        public override void LoadFields()
        {
            #region Load Fields
            // The list is created anew, so any fields from an earlier call are discarded.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name_English", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Inactive", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Auto", DbType.String, false));
            #endregion
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // MELTETIX_Dm_Vindaily_Coupon
                if (DataSet.Tables.IndexOf("MELTETIX_Dm_Vindaily_Coupon") < 0)
                {
                    // The coupon table is loaded only when it is missing from the DataSet, and the
                    // returned table is not used here.
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MELTETIX_Dm_Vindaily_Coupon", "Name", "*");
                }
            }
        }
    }

}
