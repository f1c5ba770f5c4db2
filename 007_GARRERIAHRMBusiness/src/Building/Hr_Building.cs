/*
 * Wraps one building table of a DataSet as a business object, filling new rows with defaults and
 * checking rows before they are kept. The constructor stores the manager, sets TranId and then
 * calls LoadFields, so the field list exists as soon as the object is built. AddNew stamps each
 * new row with the transaction id, a currency and the user's organization. CheckBusinessRules
 * walks the table's rows and checks each live row against lookup tables taken from the shared
 * manager. It also requires a building type on each such row.
 */
using System;
using System.Collections.Generic;
using System.Data;
 using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Global;
namespace GARRERIA.HRMBusiness.Building 
{
    public class Hr_Building:ObjectBase 
    {
		/// <summary>
		/// Manager passed in by the caller; CheckBusinessRules uses it only to fetch the currency
		/// and organization lookup tables through GetDm.
		/// </summary>
		private Hr_Building_Manager  m_Hr_Building_Manager;
		/// <summary>
		/// The base constructor receives the table name and also a flag that is true whenever that
		/// name is non-empty. TranId must be set before LoadFields runs, and before any later
		/// AddNew call, because AddNew copies it into each new row.
		/// </summary>
		public Hr_Building(GARRERIAMain esoftmain, DataSet dataset, string tran_id ,Hr_Building_Manager hr_building_manager) 
			:base (esoftmain, dataset,ConstantHR_Building.TableName, ConstantHR_Building.TableName != string.Empty )
        {
			m_Hr_Building_Manager=hr_building_manager;
			TranId = tran_id;
            LoadFields();
        }
        #region "Property"
		/// <summary>
		/// Backing store for TranId; nothing in this class changes it after the constructor.
		/// </summary>
		private string m_global_id;
        public string TranId 
        {
            get { return m_global_id; }
            set { m_global_id = value; }
        }
        #endregion
        #region "Public Method"
        /// <summary>
        /// Rebuilds the field list from scratch on each call, so calling it again replaces the list
        /// rather than adding duplicate entries. Each entry pairs a column name from
        /// ConstantHR_Building.Fields, indexed by the enum, with its database type. Most columns
        /// are strings. BuildingID, Ord and OrganizationID are Int32, and CreatedDate,
        /// LastUpdatedDate and Birthday are DateTime. Every entry passes false as the last
        /// argument. A column added to the table needs both a Fields/enum entry and a line here.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BuildingID], DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BuildingCode], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BuildingName], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.CompanyID], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BuildingTypeID], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.AreaID], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.WardID], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.Address], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.Telephone], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.Email], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.WebSite], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.CurrencyID], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.Notes], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.StatusID], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.CreatedUserID], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.CreatedDate], DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.LastUpdatedUserID], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.LastUpdatedDate], DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.Ord], DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.Description], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BalanceAccountID], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BalanceAccountName], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.CashAccountID], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.CashAccountName], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BankAccountID], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BankAccountName], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BankBranchAddress], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.Street], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.Middle], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.TaxNoPersonal], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.OrganizationID], DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.CareerInfor], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.CaptialInfor], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BankInfor1], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BankInfor2], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BankInfor3], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.Signature], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BankAccountName2], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BankAccountName3], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BankID2], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.TaxNo], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BankBranchAddressEng], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BankBranchAddress2], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BankID3], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.NameResent], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.PositionResent], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.CurrencyPersonal], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.Birthday], DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.No], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.TaxAuthorityName], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.NationID], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.NationName], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.InsuranceNo], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.ProvinceID], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.IndustryID], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.JobTitleResent], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BankPositionResent], DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.OrganizationLevelID], DbType.String, false));

        }
        /// <summary>
        /// Adds a row through the base class and then fills default values before committing the
        /// edit. With foreign currency turned on, the main currency is written only when CurrencyID
        /// is blank after trimming. For example, a value of "  " trims to length 0 and gets
        /// replaced, while an existing code is kept. With foreign currency turned off, CurrencyID
        /// is always overwritten with the main currency.
        /// </summary>
        public override DataRow AddNew()
        {
 		    DataRow drv=base.AddNew();
            // The row is tied to the transaction id given at construction. This column is written
            // here but does not appear in the LoadFields list.
            drv[ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.TranId]] = TranId;
            if (GARRERIAMain.UseForeignCurrency)
            {
                if (drv[ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.CurrencyID]].ToString().Trim().Length == 0)
                {
                    drv[ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.CurrencyID]] = GARRERIAMain.MainCurrency;
                }
            }
            else
            {
                drv[ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.CurrencyID]] = GARRERIAMain.MainCurrency;
            }

			// The organization always comes from the logged-in user, whatever the base class put
			// there. CheckBusinessRules later looks this value up in the organization lookup
			// table.
			drv[ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.OrganizationID]] = GARRERIAMain.UserInfo.OrganizationID;
            // Commits the defaults set above, so the caller gets a row that is no longer in edit
            // mode.
            drv.EndEdit();
  			return drv;
		}
        /// <summary>
        /// Adds nothing to the base behaviour and only forwards the call.
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();
        }
        #endregion
        #region "Private Method"
  		/// <summary>
  		/// Runs the base checks first and then the building-specific ones. The first failing row
  		/// throws a GARRERIAException that names the table and the offending column, so rows after
  		/// it are not checked in that pass.
  		/// </summary>
  		public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow drv in DataTable.Rows  )
            {
                // Deleted rows are skipped because reading the current values of a deleted DataRow
                // throws.
                if (drv.RowState != DataRowState.Deleted )
                {
	                
			// DataRowCollection.Find matches against the lookup table's primary key, so that table
			// must have one defined. A CurrencyID with no matching row fails with the not-found
			// message.
			if(m_Hr_Building_Manager.GetDm(ConstantHR_Building.DMCurrency).Rows.Find(drv[ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.CurrencyID ]]  )==null )   
			{
			throw new GARRERIAException(null ,ConstantHR_Building.ErrorMessageDMNotFound, TableName,ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.CurrencyID],ConstantGlobal.EnumSource.Client );
			}

			// An organization that is missing from the lookup table only matters in
			// multi-organization mode. In single-organization mode such a row passes silently.
			if(m_Hr_Building_Manager.GetDm(ConstantHR_Building.DMOrganization).Rows.Find(drv[ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.OrganizationID ]]  )==null )   
			{
				if (GARRERIAMain.IsMultiOrganization)
				{
			throw new GARRERIAException(null , ConstantHR_Building.ErrorMessageDMNotFound, TableName,ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.OrganizationID] ,ConstantGlobal.EnumSource.Client );
				}
			}

			// A DBNull value converts to an empty string, so a null BuildingTypeID counts as
			// missing. Unlike the currency check in AddNew, there is no Trim here, so a value made
			// only of spaces passes.
			if(drv[ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BuildingTypeID ]].ToString().Length==0)   
			{
				throw new GARRERIAException(null , ConstantHR_Building.ErrorMessageNoDataInput, TableName ,ConstantHR_Building.Fields[(int)ConstantHR_Building.EnumHR_Building.BuildingTypeID] , ConstantGlobal.EnumSource.Client);
			}

                }

            }

        }
         #endregion

    }
}
