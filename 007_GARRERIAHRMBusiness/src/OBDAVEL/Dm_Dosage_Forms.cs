/*
 * Wraps the dosage form lookup table as an ObjectBase. The constructor chosen decides whether rows
 * are loaded, skipped or taken from a caller's DataSet, and each one then describes the table's
 * four columns through FieldManager.
 */
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.OBDAVEL
{
	public class Dm_Dosage_Forms : ObjectBase
	{
		public Dm_Dosage_Forms(GARRERIAMain ftsmain) : base(ftsmain, ResourceConstant.DM_DOSAGE_FORM_TABLE) 
		{
			LoadData();
			LoadFields();
		}
		
		/// <summary>
		/// Passing true for isempty skips LoadData, which gives an object that has field metadata
		/// but no loaded rows.
		/// </summary>
		public Dm_Dosage_Forms(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, ResourceConstant.DM_DOSAGE_FORM_TABLE) 
		{
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}

		/// <summary>
		/// Rows come from the supplied DataSet, so LoadData is not called here.
		/// </summary>
		public Dm_Dosage_Forms(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, ResourceConstant.DM_DOSAGE_FORM_TABLE) 
		{					
			LoadFields();
		}
		
		
		public override void LoadFields()
		{						
			// A fresh list replaces any earlier one, so calling LoadFields again does not
			// duplicate entries.
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, ResourceConstant.CODE, System.Data.DbType.String, true));		
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, ResourceConstant.NAME, System.Data.DbType.String, true));		
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, ResourceConstant.ENGLISH_NAME, System.Data.DbType.String, true));		
			this.FieldCollection.Add( this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, ResourceConstant.ORDER_NUMBER, System.Data.DbType.Int32, true));		
		}
		
		public override void SetRole()
		{
			// Access control for this table uses the DM_DOCUMENT function entry.
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_DOCUMENT;
		}

		public override void LoadOtherDm()
		{
		}

		public override void RefreshDm()
		{
			
		}
	}
}
