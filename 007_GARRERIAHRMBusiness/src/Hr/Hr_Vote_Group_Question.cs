/*
 * Describes a five-column table through ObjectBase and loads its rows with the inherited LoadData;
 * its table key is the one Hr_Vote_Question.LoadOtherDm pulls in as a lookup table. The
 * single-argument constructor always loads, the bool form loads only when isempty is false, and
 * the DataSet forms build fields without loading anything.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Vote_Group_Question : ObjectBase
    {
        public Hr_Vote_Group_Question(GARRERIAMain ftsmain) : base(ftsmain, EncryptedStrings.Get(4182068))
        {
            LoadData();
            LoadFields();
        }
        public Hr_Vote_Group_Question(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, EncryptedStrings.Get(4182068))
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// No load is called here, so the object works only with what the caller's DataSet already
        /// holds.
        /// </summary>
        public Hr_Vote_Group_Question(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, EncryptedStrings.Get(4182068))
        {
            LoadFields();
        }

        public Hr_Vote_Group_Question(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, EncryptedStrings.Get(4182068))
        {
            LoadFields();
        }

        // Load danh sách các trường dữ liệu
        public override void LoadFields()
        {
            // Rebuilt from scratch on each call; keys 11982, 12435 and 215465 also appear in the
            // field lists of Hr_Vote_Detail and Hr_Vote_Question, and 6731253 is the column
            // Hr_Vote_Question lists last and excludes.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(4180601), DbType.String, EncryptedNumbers.Get(541252) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(6731253), DbType.String, EncryptedNumbers.Get(541260) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(11982), DbType.String, EncryptedNumbers.Get(541268) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(12435), DbType.String, EncryptedNumbers.Get(541276) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EncryptedStrings.Get(215465), DbType.String, EncryptedNumbers.Get(541284) != 0));
        }

    }
}
