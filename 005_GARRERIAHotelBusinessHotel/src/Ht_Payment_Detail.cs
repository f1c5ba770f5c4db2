/*
 * Declares the column list for HT_PAYMENT_DETAIL, the detail table that Ht_PaymentManager keeps
 * beside its header in one shared DataSet. Each constructor ends in LoadFields, so FieldCollection
 * is set whichever one is used. The constructors differ only in whether rows are loaded through
 * LoadData or taken from a supplied DataSet. Ht_PaymentManager.LoadPayment fills BILLING_NO,
 * BILLING_DATE and PR_KEY_PAYMENT on new lines, and LoadRecordPayment reads AMOUNT and
 * PR_KEY_PAYMENT back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HotelBusiness.Hotel
{
    public class Ht_Payment_Detail : ObjectBase
    {
        public Ht_Payment_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "HT_PAYMENT_DETAIL")
        {
            LoadData();

            LoadFields();
        }

        public Ht_Payment_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HT_PAYMENT_DETAIL")
        {
            // Passing isempty as true skips LoadData, so the object gets its field list without
            // reading any rows here.
            if (!isempty)
                LoadData();

            LoadFields();
        }

        /// <summary>
        /// Takes the caller's DataSet instead of loading, which lets the manager's header and
        /// detail objects work on one DataSet.
        /// </summary>
        public Ht_Payment_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "HT_PAYMENT_DETAIL", true)
        {
            LoadFields();
        }

        public override void LoadFields()
        {

            // The list is rebuilt on each call, so calling LoadFields again replaces the entries
            // instead of adding duplicates.
            base.FieldCollection = new List<FieldInfo>();

            // Only PR_KEY passes true as the last argument; every other column passes false.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "FR_KEY", DbType.Guid, false));

            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LIST_ORDER", DbType.Int32, false));

            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BILLING_NO", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BILLING_DATE", DbType.Date, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "AMOUNT_TOTAL", DbType.Decimal, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "REMAIN_AMOUNT", DbType.Decimal, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DISCOUNT_AMOUNT", DbType.Decimal, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "AMOUNT", DbType.Decimal, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CHECK", DbType.Boolean, false));


            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ORGANIZATION_ID", DbType.String, false));

            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "USER_ID", DbType.String, false));


            // Holds the PR_KEY of a PAYMENT row; the manager compares the two as Guids to pair
            // each detail line with its payment.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY_PAYMENT", DbType.Guid, false));

            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ROOM_ID", DbType.String, false));

            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ARRIVE_DATE", DbType.Date, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DEPART_DATE", DbType.Date, false));

        }


    }
}
