/*
 * Wraps the ASM_MT_DM_LEVEL table as an ObjectBase. Each constructor sets the ID-check flag,
 * optionally loads the table's data, and then builds the field list. LoadFields registers ten
 * columns, each looked up through the shared field manager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_MtDm_Level : ObjectBase
    {

		#region "Constructor and destructor"
		public Asm_MtDm_Level(GARRERIAMain ftsmain) : base(ftsmain, HRMConstDataTableNames.ASM_MT_DM_LEVEL)
		{
			// The conditional reduces to the truth value of CheckId.Yes.
			IsCheckId = (CheckId.Yes == false?false:true);
            LoadData();
			LoadFields();
		}
		/// <summary>
		/// Tham so no_dm == true thi k load bien quan tri
		/// </summary>
		/// <param name="ftsmain"></param>
		/// <param name="is_empty"></param>
		/// <param name="no_dm"></param>
		public Asm_MtDm_Level(GARRERIAMain ftsmain, bool is_empty, bool no_dm) : base(ftsmain, HRMConstDataTableNames.ASM_MT_DM_LEVEL, no_dm)
		{
			// Unlike the other two constructors, this one takes its flag from CheckId.No. It also
			// passes no_dm to the base constructor.
			IsCheckId = (CheckId.No == false?false:true);
			
			// When is_empty is true, no rows are loaded, but LoadFields still runs, so the object
			// has its column definitions without data.
			if (!is_empty)
			{
				LoadData();
			}
			LoadFields();
		}
		//Ham dung load du cac bien, bien quan tri va load du lieu
		public Asm_MtDm_Level(GARRERIAMain ftsmain, bool is_empty) : base(ftsmain, HRMConstDataTableNames.ASM_MT_DM_LEVEL)
		{
			IsCheckId = (CheckId.Yes == false?false:true);
			
			if (!is_empty)
			{
				LoadData();
			}
			LoadFields();
		}
        #endregion

        #region "Private Method"
        //Ham dung load cac bien
        public override void LoadFields()
		{
			// A new list replaces any earlier one, so calling LoadFields again does not add
			// duplicate entries.
			base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRMConstFieldNames.LCODE, DbType.AnsiStringFixedLength, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRMConstFieldNames.VNAME, DbType.AnsiStringFixedLength, true));
			// MAXDAYS and COEFFICIENT are typed as Double, while the code, name and audit columns
			// are fixed-length ANSI strings.
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRMConstFieldNames.MAXDAYS, DbType.Double, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRMConstFieldNames.COEFFICIENT, DbType.Double, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRMConstFieldNames.GUID, DbType.AnsiStringFixedLength, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRMConstFieldNames.LUPD, DbType.AnsiStringFixedLength, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRMConstFieldNames.UPERSON, DbType.AnsiStringFixedLength, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRMConstFieldNames.UGID, DbType.AnsiStringFixedLength, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRMConstFieldNames.UDEPT, DbType.AnsiStringFixedLength, true));
			// DEL_IF is also registered as a Double, not as a string.
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRMConstFieldNames.DEL_IF, DbType.Double, true));
		}
		#endregion
	}
}
