/*
 * Describes the Asm_MtDm_Material_Type table to ObjectBase in the same way as the material group
 * class. Its columns are a type code and name, id, note and the two asset columns. Constructors
 * set IsCheckId and optionally read rows with LoadData. LoadFields always runs, so the column list
 * exists even for an empty object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_MtDm_Material_Type : ObjectBase
    {
        #region Khai báo biến - Hết
        public string Assets_no;
        public string Assets_Type;
        #endregion
          /// <summary>
          /// Always reads rows, and builds fields first, unlike the isEmpty overloads, which read
          /// rows first.
          /// </summary>
          public Asm_MtDm_Material_Type(GARRERIAMain ftsmain )
            : base(ftsmain,"Asm_MtDm_Material_Type")
        {            
            IsCheckId = true;
            LoadFields();
            LoadData(); 
        } 
 
        /// <summary>
        /// Passing isEmpty true skips LoadData entirely. The object then holds only its field
        /// definitions.
        /// </summary>
        public Asm_MtDm_Material_Type(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Asm_MtDm_Material_Type")
        {            
            IsCheckId = true;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        } 
 
        /// <summary>
        /// Same as the two-argument form, except that NoDanhmuc is forwarded to the base
        /// constructor.
        /// </summary>
        public Asm_MtDm_Material_Type(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Asm_MtDm_Material_Type", NoDanhmuc)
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
            // Rebuilding the list from scratch keeps repeated LoadFields calls from stacking
            // duplicate FieldInfo entries.
            this.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "note", DbType.String, false));  
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_no", DbType.String, false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_Type", DbType.String, false)); 
        }
        #endregion 
    }
} 
