/*
 * Follows the same data-object pattern as the other classes in this folder, but has a single
 * constructor that also forwards a nodanhmuc flag to ObjectBase. Unless isempty is true, the
 * inherited LoadData runs before LoadFields lists six columns. LoadOtherDm is overridden so that
 * it reads NoDanhmuc and does nothing else.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Data;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Business_Travel_Type : GARRERIA.Base.Classes.ObjectBase
    {

        /// <summary>
        /// This is the only constructor, so callers must always pass both flags; nodanhmuc goes to
        /// the base class and is read back later as NoDanhmuc.
        /// </summary>
        public Dm_Business_Travel_Type(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, Obfuscation.StringStore.Get(5211973), nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {

            // Rebuilt from scratch on each call; each flag is true when its stored number is
            // nonzero.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(5211755), (DbType)Obfuscation.NumberStore.Get(421132), Obfuscation.NumberStore.Get(421136) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(5211802), (DbType)Obfuscation.NumberStore.Get(421140), Obfuscation.NumberStore.Get(421144) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(5211853), (DbType)Obfuscation.NumberStore.Get(421148), Obfuscation.NumberStore.Get(421152) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(5211910), (DbType)Obfuscation.NumberStore.Get(421156), Obfuscation.NumberStore.Get(421160) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(11982), (DbType)Obfuscation.NumberStore.Get(421164), Obfuscation.NumberStore.Get(421168) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(12435), (DbType)Obfuscation.NumberStore.Get(421172), Obfuscation.NumberStore.Get(421176) != 0));
        }

        /// <summary>
        /// Does not call the base version of LoadOtherDm; it only copies NoDanhmuc into a local
        /// variable.
        /// </summary>
        public override void LoadOtherDm()
        {

            bool mnodanhmuc = this.NoDanhmuc;
        }
    }
}
