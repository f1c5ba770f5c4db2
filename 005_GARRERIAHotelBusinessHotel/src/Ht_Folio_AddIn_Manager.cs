/*
 * Groups a Ht_Folio_Guest object and a Dm_Guest object built on the same GARRERIAMain so they can
 * be saved together. Callers edit the two objects through the read-only properties and then call
 * Update. Update writes folio guests first and guests second inside one transaction. Offline it
 * opens its own connection and transaction; online it uses DbMain's online transaction calls. Only
 * the constructor that takes a GARRERIAMain sets the main reference and creates both objects.
 */
using System;

using GARRERIA.Base.Systems;

using GARRERIA.HotelBusiness;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.Base.Classes;

using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data.Common;


namespace GARRERIA.HotelBusiness.Hotel
{
    public class Ht_Folio_AddIn_Manager
    {
        private Ht_Folio_Guest mHt_Folio_Guest; 

        private Dm_Guest mDm_Guest;
      
        private GARRERIAMain mGarreriaMain = null;


	    public Ht_Folio_AddIn_Manager() { }

	    public Ht_Folio_AddIn_Manager(GARRERIAMain ftsmain )
	    {
            mGarreriaMain = ftsmain;
           
            // Both objects share ftsmain, so Update can write them through the same DbMain.
            mHt_Folio_Guest = new Ht_Folio_Guest(ftsmain,true);
            mDm_Guest = new Dm_Guest(ftsmain, true);
        }

        public void Update()
        {
            // Stays null in online mode. There UpdateData receives null, and the commit goes
            // through CommitTransactionOnline.
            DbTransaction l_transaction = null; 
            try
            {
                using (DbConnection cnn_genaral = mGarreriaMain.DbMain.CreateConnection())
                {
                    if (mGarreriaMain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        cnn_genaral.Open();
                        l_transaction = cnn_genaral.BeginTransaction();
                    }
                    else
                    {
                        mGarreriaMain.DbMain.BeginTransactionOnline();
                    }
                   

                    
                    // Folio guests are written before guests. If either UpdateData throws, the
                    // catch blocks roll back the transaction, so neither change is kept on its
                    // own.
                    mHt_Folio_Guest.UpdateData(l_transaction);
                    mDm_Guest.UpdateData(l_transaction);

                    if (mGarreriaMain.DbMain.WorkingMode == WorkingMode.Offline)
                        l_transaction.Commit();
                    else
                        mGarreriaMain.DbMain.CommitTransactionOnline();                

                
                }

            }
            catch (GARRERIAException)
            {
                // Rollback failures are ignored so the original error surfaces. Online, DbMain's
                // transaction is rolled back.
                try
                {
                    if (mGarreriaMain.DbMain.WorkingMode == WorkingMode.Offline)
                        l_transaction.Rollback();
                    else
                        mGarreriaMain.DbMain.RollbackTransaction(mGarreriaMain.DbMain.CurrentTransaction);
                }
                catch (Exception)
                {
                }

                // A GARRERIAException is rethrown unchanged. Any other exception is wrapped below.
                throw;
            }
            catch (Exception e)
            {
                try
                {
                    if (mGarreriaMain.DbMain.WorkingMode == WorkingMode.Offline)
                        l_transaction.Rollback();
                    else
                        mGarreriaMain.DbMain.RollbackTransaction(mGarreriaMain.DbMain.CurrentTransaction);
                }
                catch (Exception)
                {
                }

                throw new GARRERIAException(e);

            }
        }

        public Ht_Folio_Guest Ht_Folio_Guest
        {
            get
            {
                return mHt_Folio_Guest;
            }
        }

        public Dm_Guest Dm_Guest
        {
            get
            {
                return mDm_Guest;
            }
        }
    }
}
