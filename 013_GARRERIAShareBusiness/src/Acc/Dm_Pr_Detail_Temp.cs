/*
 * Declares a data object bound to one table key, listing four field descriptors for it: an Int32
 * one followed by three strings. Its three constructors differ only in where rows come from:
 * loaded at once, optionally skipped, or taken from a supplied DataSet.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Pr_Detail_Temp : GARRERIA.Base.Classes.ObjectBase
    {
        #region Constructor

        public Dm_Pr_Detail_Temp(GARRERIAMain ftsmain)
            : base(ftsmain, "A21b21c-1")
        {
            LoadData();
            LoadFields();

        }
		
        /// <summary>
        /// Passing true for isempty skips LoadData, but the field list is still built.
        /// </summary>
        public Dm_Pr_Detail_Temp(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "A21b21c-1")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Pr_Detail_Temp(GARRERIAMain ftsmain, DataSet ds)
           : base(ftsmain, ds, "A21b21c-1")
        {
            LoadFields();
        }

        #endregion

        #region Override

        public override void LoadFields()
        {
            // A fresh list is made on each call, so running LoadFields again replaces the fields
            // rather than appending to them.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d21c-1", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d21c-2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d21c-3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d21c-4", DbType.String, false));
        }

        #endregion
    }
}
