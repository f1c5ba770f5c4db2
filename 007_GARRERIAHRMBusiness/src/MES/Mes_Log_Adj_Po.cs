/*
 * Represents records of the MES_LOG_ADJ_PO table through ObjectBase. The constructor passes the
 * table name and the NoDanhMuc flag to the base, reads data unless an empty object is requested,
 * and then always builds the field list. That list registers eight columns, each as a string,
 * through the shared field manager.
 */
#region

using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion
namespace GARRERIA.HRMBusiness.MES {
    public class Mes_Log_Adj_Po : ObjectBase{
        /// <summary>
        /// Both bounds start at the moment of construction, and this class never reassigns them.
        /// </summary>
        public DateTime DayStart = DateTime.Now;
        public DateTime DayEnd = DateTime.Now;
        public Mes_Log_Adj_Po(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc) : base(garreriaMain,GARRERIA_tablename.MES_LOG_ADJ_PO,NoDanhMuc  ) {
            // When isEmpty is true no data is read, but the field list below is still built.
            if(!isEmpty) {
                this.LoadData();
            }
            this.LoadFields();
        }
        public override void LoadFields() {
            // A new list replaces any previous one, so calling this again does not duplicate
            // entries.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // The last argument is the same boolean for every field: whether DefaultStringLength
            // is greater than zero.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,GARRERIA_fieldname.ERR_LOG,DbType.String,GARRERIAConstant.DefaultStringLength>0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,GARRERIA_fieldname.E_MAIL,DbType.String,GARRERIAConstant.DefaultStringLength>0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,GARRERIA_fieldname.NOIDUNG,DbType.String,GARRERIAConstant.DefaultStringLength>0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,GARRERIA_fieldname.STATUS,DbType.String,GARRERIAConstant.DefaultStringLength>0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,GARRERIA_fieldname.LOAI_PO,DbType.String,GARRERIAConstant.DefaultStringLength>0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,GARRERIA_fieldname.CODE_PO,DbType.String,GARRERIAConstant.DefaultStringLength>0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,GARRERIA_fieldname.NGAY,DbType.String,GARRERIAConstant.DefaultStringLength>0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,GARRERIA_fieldname.CODE_PO_NEW,DbType.String,GARRERIAConstant.DefaultStringLength>0));
        }
        public override void LoadOtherDm() {
            bool NoDanhMuc = this.NoDanhmuc;
        }
        public override void LoadEmptyData() {
            base.LoadEmptyData();
        }
        public override void LoadData() {
            base.LoadData();
        }
    }
}
