/*
 * Describes the Asm_MtDm_Material_Group table to the shared ObjectBase logic by passing that table
 * name to the base constructor and listing its columns. Each constructor sets IsCheckId, then
 * reads rows with LoadData and builds the column list with LoadFields. The overload decides
 * whether rows are read at all and in which order the two calls run. LoadFields gets one FieldInfo
 * per column from GARRERIAMain.FieldManager.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_MtDm_Material_Group : ObjectBase
    {
        #region Khai báo biến - Hết
        public string Assets_no;
        public string Assets_Type;
        #endregion
          /// <summary>
          /// Always reads rows, and calls LoadFields before LoadData, which is the reverse of the
          /// two overloads below.
          /// </summary>
          public Asm_MtDm_Material_Group(GARRERIAMain ftsmain )
            : base(ftsmain,"Asm_MtDm_Material_Group")
        {            
            IsCheckId = true;
            LoadFields();
            LoadData(); 
        } 
 
        /// <summary>
        /// With isEmpty true, no rows are read and only the field list is built, which gives a
        /// blank object.
        /// </summary>
        public Asm_MtDm_Material_Group(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Asm_MtDm_Material_Group")
        {            
            IsCheckId = true;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        } 
 
        /// <summary>
        /// NoDanhmuc goes to the base unchanged; other classes here test this flag before loading
        /// their lookup tables.
        /// </summary>
        public Asm_MtDm_Material_Group(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Asm_MtDm_Material_Group", NoDanhmuc)
        {            
            IsCheckId = true;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        #region Khai báo trường và đọc dữ liệu
        /// <summary>
        /// Khai báo trường và đọc dữ liệu
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so a second call still leaves six entries, not
            // twelve.
            this.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Group_no", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Group_NM", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_no", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_Type", DbType.String, false));     
        }
        #endregion
    }
} 
