/*
 * Builds a new candidate row and fills its Candidates_ID. A supplied CandidatesId is kept if
 * Functions.Check_Format_String accepts it. Otherwise an ID is generated as the ID_Prefix system
 * variable plus a number from Functions.GetPr_key, formatted with
 * cc15dcdd69fe85a691d1532b3646362dd and raised by one while Check_Candidates_ID reports it. The
 * generated ID goes to c96c44b3bf9682fbf17f9cfcf5b2b879e and CandidatesId, and its number to
 * cfcae5b111c63339e9816fe114f8a3947.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.ShareBusiness;
namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Info_New : ObjectBase
    {
        public override DataRow AddNew()
        {
            DataRow r = base.AddNew();
            // Trimming makes a whitespace-only ID count as empty, and an accepted ID returns early
            // without reading the key counter.
            if (CandidatesId.Trim().Length > 0)
            {
                if (Functions.Check_Format_String(CandidatesId.Trim(), "Candidates_ID"))
                {
                    r["Candidates_ID"] = CandidatesId;
                    r.EndEdit();
                    return r;
                }
            }
            // Reached when CandidatesId is blank or fails the format check; the column is cleared
            // so a rejected value does not stay in the row.
            r["Candidates_ID"] = string.Empty;
            DbTransaction tran = null;
            this.c96c44b3bf9682fbf17f9cfcf5b2b879e = string.Empty;
            decimal pr_key = 1;
            string prefix = this.GARRERIAMain.SystemVars["ID_Prefix"].ToString();
            string tableName = "Hr_Candidates_Info";
            using (DbConnection cnn = this.GARRERIAMain.DbMain.CreateConnection())
            {
                if (this.GARRERIAMain.DbMain.WorkingMode == GARRERIA.Base.EnumStructureWorkingMode.OfflineMode)
                {
                    cnn.Open();
                    tran = cnn.BeginTransaction();
                    // In offline mode the key is read inside a transaction on the newly opened
                    // connection, and that transaction is committed once an unused ID is found.
                    pr_key = Functions.GetPr_key(tableName,this.GARRERIAMain, tran);
                    this.c96c44b3bf9682fbf17f9cfcf5b2b879e = prefix + pr_key.ToString(this.cc15dcdd69fe85a691d1532b3646362dd);
                    // Example: if the prefix plus 5 already exists, pr_key becomes 6 and the check
                    // repeats until Check_Candidates_ID returns false.
                    while (Check_Candidates_ID(this.GARRERIAMain, this.c96c44b3bf9682fbf17f9cfcf5b2b879e))
                    {
                        pr_key = pr_key + 1;
                        this.c96c44b3bf9682fbf17f9cfcf5b2b879e = prefix + pr_key.ToString(this.cc15dcdd69fe85a691d1532b3646362dd);
                    }
                    tran.Commit();
                    tran.Dispose();
                }
                else
                {
                    // Online mode starts a transaction on DbMain itself rather than on the local
                    // connection.
                    this.GARRERIAMain.DbMain.BeginTransactionOnline();
                    pr_key = Functions.GetPr_key(tableName,this.GARRERIAMain, tran);
                    this.c96c44b3bf9682fbf17f9cfcf5b2b879e = prefix + pr_key.ToString(this.cc15dcdd69fe85a691d1532b3646362dd);
                    while (Check_Candidates_ID(this.GARRERIAMain, this.c96c44b3bf9682fbf17f9cfcf5b2b879e))
                    {
                        pr_key = pr_key + 1;
                        this.c96c44b3bf9682fbf17f9cfcf5b2b879e = prefix + pr_key.ToString(this.cc15dcdd69fe85a691d1532b3646362dd);
                    }
                }
                r["Candidates_ID"] = this.c96c44b3bf9682fbf17f9cfcf5b2b879e;
                this.CandidatesId = this.c96c44b3bf9682fbf17f9cfcf5b2b879e;
                this.cfcae5b111c63339e9816fe114f8a3947 = pr_key;
            }
            r.EndEdit();
            return r;
        }
    }
}
