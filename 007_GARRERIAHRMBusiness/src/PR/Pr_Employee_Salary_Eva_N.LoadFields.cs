/*
 * Builds the set of field descriptors for Pr_Employee_Salary_Eva_N by asking the shared field
 * manager for one FieldInfo per column name of this object's table. LoadFields first assigns a
 * fresh list to FieldCollection, then appends descriptors for a fixed sequence of literal names,
 * then appends descriptors for every third entry of ARR_LIST_COLUMN_TMP, and finally sets
 * ExcludedFieldList. Every descriptor is requested with base.TableName,
 * DbType.AnsiStringFixedLength and the flag false, so only the name differs from one request to
 * the next. The results are stored in members inherited from ObjectBase, not in fields of this
 * partial file.
 */
using System.Collections.Generic;
using DevExpress.Xpo;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using DevExpress.Xpo.DB;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Global.Classes;
namespace GARRERIA.HRMBusiness.PR
{
	public partial class Pr_Employee_Salary_Eva_N : ObjectBase
	{

        /// <summary>
        /// Rebuilds the whole field set on each call and reads nothing from the existing
        /// FieldCollection first, so entries the base class or an earlier call placed there are
        /// discarded, not merged. The method returns nothing and handles no errors itself. If
        /// GetFieldInfo throws, or ARR_LIST_COLUMN_TMP is null, FieldCollection is left holding
        /// only the entries added before the failing step, and ExcludedFieldList keeps its previous
        /// value because its assignment is never reached.
        /// </summary>
        public override void LoadFields()
		{
			// Assigns a new list instead of clearing the old one, so any other reference to the
			// previous list keeps its old entries. Starting from an empty list is what stops
			// repeated calls from piling up duplicate descriptors.
			base.FieldCollection = new List<FieldInfo>();
			// Each call passes the table name, one column name, the fixed-length ANSI string type
			// and false to the field manager, and adds the returned FieldInfo as it is. Nothing
			// checks for null or duplicates, so whatever GetFieldInfo returns, including null, is
			// added to the list. Entries appear in the collection in exactly the order of these
			// Add calls.
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "0kOZwRnchL0AE$$04TYrks80PZFZGiM", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "9pvoOM5j2DblLtVprdqlPHj8C0KQMJc6R2D", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "xfcooQek9UpxfYVr$vK7k1FXPl3Hct487m", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ySub1$KX3H9rMAadOoEVcUTlSDY7iBRn201uKvhjvoA-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "6gWjSNAQFhBjaftXuZ8gWnoFaaQcTks9SVCemVFDPnKIE", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "p8Qew2a72EL1tya6GSLtb$Wg4MEUK5MGSG1", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "nl65FjcPZcGC5ntl3sflQTp1hvBBSZWigpx$", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "gpMmeZz2RkReTDsALc86rISE98p$OvkLD", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "9u9HXZB9NMGg8DWQjAHIqW$FPF3rscOD", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "xKRlf4qYIKwpd$cWD7pCzg-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "AVqnPuEvAqEv3Qh9Ycd2s-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "HsOtswpMAZc8RsnkCNIKkiC-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BIvNSR3P8SFo10Uvaga8", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LS$VVm5521fsIjuGpuOYQONy", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "IwkR598r9XM91s524RDvMPsRoRXPqP", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "YWvK1rvLS5aH$LGhF9FG", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ft3q$GlF7-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "1IYtkvakD-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LUuBWYgo3Aacqk7nQQ$2", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "w0LKonJyq5TXLyZyFYb4-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "kuQCQerKnRDYZH$OD$81uFV1-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DcjhkOwWgEy6vQsstMA0zdhQg-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SmM$Y0CZj6Dr6pz4DoXVI-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "$NAcT5Cv3SIHggdp$R5G-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "q4$kxFYsUxCE7vz5x8ZIo-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "5rfpIHXl4vDiN1p79tQitzKKAVx", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "YF6IwyqqWyrlSQ9WbQjcXYTcU7be", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Yvl$meiqHnn19ZHewtuI6xE5jXdz", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "6uGylcbxU-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "z8TTfirG0$GTznmENlQDyYvz", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "A$tjWxJvWuImAeKp4THZ-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "dYz4UjiZT1a4j", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "3u5vbCbMJyzmLs$jP5OLjVM-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "OO2zgPcUDPskPF4MyZAnfmg6U7PyPgvFMKvHE", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "L6miQ9N1$sJVMaQue6yU0E2ua", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "AMRm1-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "aebeZEKreBKzFgkxNptznHDJmU", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Srsfo", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "gyjCGl8OsHa60Xm2aQkSqbLkltfmBXE-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "dMD1HZ3JvffvseRhuqbw", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "lQdznfoERfPq5Ln", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "hnWdRIN7iolGm", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "dZLZzWqff-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "k4e-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "0Artqn3pmwu6-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "kzBEPKSlQ2ilUfUGcabQ", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "9GqSXV7SGfobLFj-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BUWaCT-", DbType.AnsiStringFixedLength, false));
			// The type argument is written out on every line rather than held in a shared
			// variable. Changing it for one column touches only that call, and changing it for all
			// columns means editing each line, including the call inside the loop below.
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "2cfdefeb5-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "3d3f3476-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "nwn0u-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "0ndl60z-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "dJlpZM2DQ3agM", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "jiWAs2YH48AjeCe", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "9NHeJGlzovVtzeUw2N3178pC", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "2mBas8UP$OdV", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "reLSEFeFBpObQvSo1hIu", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ZExUEv5pSrQmP-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "VrdU0NY0Astohuq-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "RPqUgetdV-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EaxHJEVmRFCcjp1vDaAA", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "$GRawgVRfY-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "yR5pCit-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "OlfJGE-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "wlPyTqGlM", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "wlPyTqGtZzecehUP", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "wlPyTqGu4lYzMfzdR", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "wlPyTqGzZc54", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "wlPyTqNGEz6091NH", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "wlPyTqNLdYiWHsXO", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "wlPyTqQ218849FOv", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "wlPyTqQ2yZOSHtn0", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "wlPyTqQz68Cwgoj3", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "wlPyTqTcWazY1221H", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "wlPyTqZtL620vhMJ", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "wlPyTqaewDBEx7nr", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "wlPyTqdcXlanuZKx", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "wlPyTqe89MhA171o", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "wlPyTqgX5rL1c3js", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "wlPyTqhMKYW1y2-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "wlPyTqjcTqy04-", DbType.AnsiStringFixedLength, false));
			// No grouping, count or index is kept for these literal entries; a field's position is
			// simply the number of Add calls that come before it. Inserting or removing a line
			// shifts the position of every later entry, including all entries added by the loop.
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "kTINiP4qlFhOsM", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "oi2drJwErbuV", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "cff7kFMYQJTZz", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "pJfZuvPHGrla", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "fUCsOZ-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "4qX1HFxkNy$rTy60DHtY", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "kJLjuV0oghOy", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "soiWQEvomBIj", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LkzUvs9cWV4Lh4AK", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "fTzdbGN0$QESGslr83cHaA-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "$sJ3SDOJCyTxcZ-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "dQBCvTsTcnivHtdWk1xycPg-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "zBCQ8SYNGSMNLZiDFIuXC-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "WY69C2A7g0KePCzIrlIpJ6a-", DbType.AnsiStringFixedLength, false));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "gItBvOxFSBWmxPvphNy3-", DbType.AnsiStringFixedLength, false));
			// This is the last fixed name. Everything added after this point depends on the
			// contents of ARR_LIST_COLUMN_TMP at call time, not on literals in this method.
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LVu939RSLxsLmhi-", DbType.AnsiStringFixedLength, false));
			// i indexes ARR_LIST_COLUMN_TMP and starts at the first element, so element 0 is used
			// whenever the array is not empty.
			int i = 0;
			// The bound is checked before each read, so an array whose length is not a multiple of
			// three never causes an out-of-range index. With length 7 the loop reads indices 0, 3
			// and 6, then stops when i becomes 9. With length 5 it reads 0 and 3, and with length
			// 0 it adds nothing. A null array throws NullReferenceException here, after all the
			// literal entries have already been added.
			while (i < ARR_LIST_COLUMN_TMP.Length)
			{
				// Only the stepped elements are used as column names; the two entries after each
				// one are skipped and never passed to GetFieldInfo. A name that also appears among
				// the literals above is added a second time, because nothing here filters
				// duplicates.
				base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ARR_LIST_COLUMN_TMP[i], DbType.AnsiStringFixedLength, false));
				// The stride of three is what selects which array slots become fields. With a
				// stride of one, every element, including the ones skipped now, would be requested
				// as a field and appended.
				i += 3;
			}
			// Set last, after the collection is complete, as a single string assignment that
			// replaces any earlier value rather than appending to it. This method removes nothing
			// from FieldCollection based on it, so the list built above keeps all of its entries.
			base.ExcludedFieldList = "i0vBQux-";
		}
    }
}
