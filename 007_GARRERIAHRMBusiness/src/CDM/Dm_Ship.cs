/*
 * Dm_Ship is a catalogue table object built on ObjectBase, with fields for its ID, name, English
 * name, note and entry user and date. Each constructor calls the base with "Dm_Ship", loads rows
 * unless told not to, and then builds the field list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using System.Reflection;
using FieldInfo = GARRERIA.Base.Systems.FieldInfo;

namespace GARRERIA.HRMBusiness.CDM
{
    public class Dm_Ship:ObjectBase
    {
        #region Constructors
        #region Dm_Ship
        public Dm_Ship(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Ship")
        {
            LoadData();
            LoadFields();
        }
        #endregion

        #region Dm_Ship
        /// <summary>
        /// When isempty is true, LoadData is skipped and only the field list is built.
        /// </summary>
        public Dm_Ship(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Ship")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion

        #region Dm_Ship
        /// <summary>
        /// Uses a DataSet the caller supplies, so rows are not loaded here.
        /// </summary>
        public Dm_Ship(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Ship")
        {
            LoadFields();
        }
        #endregion

        #region Dm_Ship
        /// <summary>
        /// The table name inside the DataSet can differ from the "Dm_Ship" catalogue name passed to
        /// the base.
        /// </summary>
        public Dm_Ship(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Ship")
        {
            LoadFields();
        }
        #endregion
        #endregion


        #region Methods
        #region LoadFields
        /// <summary>
        /// Each call starts a new list, and every field is a string except NgayNhap, which is a
        /// DateTime.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_ShipID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_ShipName", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_ShipNameEN", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_ShipNote", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NguoiNhap", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NgayNhap", DbType.DateTime, false));
        }
        #endregion
        #endregion
    }
}
