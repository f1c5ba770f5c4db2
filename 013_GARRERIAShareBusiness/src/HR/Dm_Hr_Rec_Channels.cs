/*
 * Dm_Hr_Rec_Channels ties an ObjectBase to the table "dm_hr_rec_Channels" and lists its five
 * columns for the shared field machinery. Its constructors either load the table (LoadData, then
 * LoadFields), skip the load when isempty is true, or wrap a DataSet the caller passes in. Every
 * constructor ends by calling LoadFields, so FieldCollection is always rebuilt. SetRole links the
 * object to its CRUD permission constant.
 */
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Hr_Rec_Channels : ObjectBase
    {
        #region Contructor
        public Dm_Hr_Rec_Channels(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_hr_rec_Channels")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, LoadData is skipped and only the field list is built, so the
        /// object starts with no rows read from the table.
        /// </summary>
        public Dm_Hr_Rec_Channels(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_hr_rec_Channels")
        {
            if (isempty == false)
                LoadData();
            LoadFields();

        }

        public Dm_Hr_Rec_Channels(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_hr_rec_Channels")
        {
            LoadFields();
        }

        /// <summary>
        /// The tablename argument is handed to the base alongside ds, while "dm_hr_rec_Channels" is
        /// still passed as the last argument.
        /// </summary>
        public Dm_Hr_Rec_Channels(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "dm_hr_rec_Channels")
        {
            LoadFields();
        }
        #endregion

        #region Override
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not add the
            // columns twice.
            this.FieldCollection = new List<FieldInfo>();
            // A comparison such as (20 != 0) evaluates to true, so the number never reaches
            // GetFieldInfo and every field here gets true as its last argument.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rec_Channels_id", DbType.String, (20 != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rec_Channels_name", DbType.String, (12 != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_active", DbType.Byte, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_by", DbType.AnsiString, (50 != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "updated_by", DbType.AnsiString, (50 != 0)));
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_REC_CHANNELS;
        }

        #endregion
    }
}
