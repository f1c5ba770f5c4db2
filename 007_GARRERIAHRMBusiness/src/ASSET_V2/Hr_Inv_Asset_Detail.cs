/*
 * Describes one table in the business object framework. The constructor passes the GARRERIAMain
 * instance and the shared DataSet to ObjectBase, then registers the table's column metadata. The
 * Load methods fill the table by running constant SQL text through LoadDataByCommand.
 * CheckBusinessRules and RemoveEmptyRows work on the rows already held in DataTable. Validation
 * reads other tables in the same DataSet, so those tables must be loaded, with primary keys,
 * before the rules run, and a failure throws GARRERIAException naming the table, the column and a
 * running row number.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.ASSET_V2
{
    /// <summary>
    /// Business object for a single table; TableName, IdField, IdFieldType, DataTable and DataSet
    /// used below come from ObjectBase.
    /// </summary>
    public class Hr_Inv_Asset_Detail : ObjectBase
    {
        /// <summary>
        /// A table identifier and a flag go to the base constructor; the flag is an integer
        /// constant turned into a bool by comparing it with zero, the same idiom used for every
        /// field flag in LoadFields. LoadFields runs only after the base constructor has completed,
        /// so whatever the base sets up is in place before the field metadata is looked up.
        /// </summary>
        public Hr_Inv_Asset_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, GARRERIAConstant.c02B9228B8BC11B06E98B8FD13B2D08897B633D4DF08D2F68, GARRERIAConstant.c01036C74D464E12D2AA45EB690274EE6615C455C77545628 != 0)
        {
            LoadFields();
        }
        /// <summary>
        /// Replaces FieldCollection with a new list on every call, so calling it again rebuilds the
        /// list rather than appending to it. Each entry comes from FieldManager by table name and
        /// column constant, together with the DbType the column uses and a bool derived from an
        /// integer constant via != 0. The order of the Add calls sets the order of FieldCollection.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // This first entry is the only Int32 column; the remaining entries are AnsiString, one
            // DateTime and several Decimal columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c9DB8A8BD88AA0E79DF2E61B1827104BA5, DbType.Int32, GARRERIAConstant.c3ADAEDB7CC53178D98C2C70F99A0E2C14B833A2DA1B06EEF != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c37113BCCC4C98F5A411D2E1076160939791306D4E7F86BBA, DbType.AnsiString, GARRERIAConstant.c448B4CB53C6F9806009634751EADE7FE243F09399C0247341 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c0365988F1C73EEC14A5A31F337471137B758B9999DCFD3BC, DbType.DateTime, GARRERIAConstant.c10870481C3296533ABDDE38B5333B60D303F1EAE02E7C63E != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c80FFA5120492438BBB49D5471E20C455BB0D640635151025, DbType.AnsiString, GARRERIAConstant.c9DEE69349A68E43EA1BD028B172CD841E0E01297A7068500B != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c2A98F0B111F679E24B015653D12C8476031CABD59D16DA691, DbType.AnsiString, GARRERIAConstant.c917D7A2473C781EC8A3F8D5220E22F36F20DC7A36E21FFDC != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.cBC620BB2F01C4D705F20222D5B38E94F435AB9F632FB11358, DbType.AnsiString, GARRERIAConstant.c1910272C04B04E4A4158B4B445B1C12F65BB2B8F3E9BFEDA != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c8BB24C3ABF49A12E21B2B0E9AA70EAC55695FD1663396193, DbType.Decimal, GARRERIAConstant.cE20E3F2316F9B5C9C7077FB3691C6863598A10B2EC0C45DE2 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c20C6E436B6BA76417594F2EA3D54EA9C18CA6ABD688E480F, DbType.Decimal, GARRERIAConstant.cB235BE837F262B7EBE996A0AA7790A80EE1DE2341C929899C != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c93217B705D8213F19D744428BF57F5BB1211A1A15A6E5884, DbType.AnsiString, GARRERIAConstant.cB849F43633704DEF59D635A61E268371C6C199CD348A3C855 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c5E053151476D9F8F086C02EBF70118A92D15FBC81584CEAA8, DbType.AnsiString, GARRERIAConstant.c8DF54FCD5BF8C85A45A4CA4BA4DCD693DFFA87448A1B067F4 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c6D466AF0C8F88EEFEB5296178129950A06875F002A7658F91, DbType.AnsiString, GARRERIAConstant.cA1D16F36274C24381F219DC787C086863D156AE16CEA12DF8 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.cF4783FC8EB4A72B70814D0E0432B4743EEEC1B8C2443EA7A1, DbType.AnsiString, GARRERIAConstant.c223096EA6D96E1A491891DE58749575BDA3DF30FDC002BDD != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c804F10B31B941E10B6D2EC96BDD05E5FCBCC98BEDDA01DF7, DbType.AnsiString, GARRERIAConstant.c981339DC875BF04ED0DE4469ABA44C721E2280E4637FC856 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.cC53285BAE99F87AB9DD66B21F89BEAA9764E07723961C0C0, DbType.AnsiString, GARRERIAConstant.c0820834DD264972B089EB8BF349F9828F9442935F9533BF4 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c017209AD678B32FD599394FC2C8DF365ABB7CF9342107D67, DbType.AnsiString, GARRERIAConstant.c0E62F78E456D3978A5404A218F66ECB58CA2D1BEFC1E30AE != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c7811DFA0A2EFC5841DBE81272A742E1318745E518074410A, DbType.Decimal, GARRERIAConstant.c86A6A1C6AA58B4552CE601439CB3CECA662141C7C4F15E6B != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.cC92E69A9B4E36A35AB8E0ECDE546434DF4E351A3C0F92E5CD, DbType.AnsiString, GARRERIAConstant.cA9FCB5B1609A3D48B6F7F11B0BCD8A029A1CE1300282EAA6 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c6400F53A64FCBAA1C1300AFD8777B7C94A707B1BA461DB42, DbType.AnsiString, GARRERIAConstant.cB76FFFA7A6E0A07009C0C6D7EE70EC9BCD8B6F70F7359BF63 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c3C971B6B6EDB7FAA5E956A15634021F0377A49E9CD7E5CCF6, DbType.AnsiString, GARRERIAConstant.c13D67E468DF4B9BF8E42E9597BE6B89CE6A4D43199756B01 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c28C012F613026D13BFF4305A483BF71F54790377B32C3C50, DbType.AnsiString, GARRERIAConstant.cE6390D75DA294B0B9E267AA8CDAE55DB2E5CAC1864F305AAA != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.cCCF2B3E0099ED958B8464B6A209F1B165209CE1DE991F08BB, DbType.AnsiString, GARRERIAConstant.c27C9A7E77F7EEDAD8300BEC4A131434EDFA4DC4D71DC3DE8 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.cE92BA08B613E720FC3FE8676A98020E0CBE72A12BC45883AC, DbType.AnsiString, GARRERIAConstant.c139709C87A7B61131991084FE09EB0A0FA77A85C1A71223C != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c8E04C5E2F9EB0461B11D0F287406BE9770441618DCBCD138E, DbType.AnsiString, GARRERIAConstant.c9592337C30C67EFC7909111EDC0D10CF9ECCBD0FD69D469F != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.cBE7193274E76156320A25DA1EFD4B088E287633869FE2B3B0, DbType.AnsiString, GARRERIAConstant.c1B710DB36B319F3EFC6321001290C4A7BF367EB9C736E6B97 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.cC21ED0591FBA5D30DAA3A1F1C7E109F5D7F28BAF1EBF5E369, DbType.AnsiString, GARRERIAConstant.cEF6905DEE66450B54CBEC26EAF8C05EE5D75B0A9002624AF1 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c0690B17500CBB5B31F4E7DF4F10C04B1109C06F87C789D11A, DbType.AnsiString, GARRERIAConstant.cA96E82E28D58F451F9585C45BE89502A8628FF6F730EC8A23 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c9AD8B45CC80E5F58C9EB67C93B96FF91E76AFDB5CFBEA8F8A, DbType.AnsiString, GARRERIAConstant.c7A16BDC09B90F9F54B2348F59BB43E7FF51DD709535FAF0E != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c6F12EC79135473E6CD81509E9D2D2603D591D2E265FE99137, DbType.AnsiString, GARRERIAConstant.c53F754BF075C9DFBAFB34CD406300CC68F14C1B144990862 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c25FBB86C1BDFE1B1C1660AAC4B25511AC55F04BE445C93495, DbType.Decimal, GARRERIAConstant.c5EC527F938C64F4C03B711F4F8A86CB3A9D9D91BDD401E678 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.c35E3364BB5C97B60C66A6BB31EC79B2179571BA971A42A39, DbType.Decimal, GARRERIAConstant.cE5768FB76E2E8F423DE14366C341675F7BFAA6D5BEEC8C913 != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.cE4C603CC390AA745B9F3DD16B4039D18163BC748459BC01E3, DbType.Decimal, GARRERIAConstant.cAE97BC8D933E18653F21B8ED41026E0498DD06EC36F0FE892 != 0));

        }
        public override void LoadData()
        {
            // The query text comes entirely from a constant with no parameters, so whatever it
            // selects is loaded into the table by LoadDataByCommand.
            string query = GARRERIAConstant.c7E2BF33E20FA3587C89FA98FE3260B52902A7F59C0D407F46;
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            LoadDataByCommand(dbCommand);
        }
        public override void LoadEmptyData()
        {
            // Same path as LoadData, differing only in the constant query, so the table afterwards
            // holds whatever this query returns.
            string query = GARRERIAConstant.cFC1B1C2A1831ABF2A20447F94288B55D183F88623B9921F71;
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            LoadDataByCommand(dbCommand);
        }
        public override void LoadDataByID(object idvalue)
        {
            // The SQL is built by concatenation: a constant prefix, the IdField column name, a
            // constant middle part, and the parameter name that BuildParameterName produces for
            // IdField. Only the column name is spliced into the text; the value itself travels as
            // a parameter.
            string query = GARRERIAConstant.c868CD17A7DDDCB880C59341B9CEB455864F8A442B040E02F3A + IdField + GARRERIAConstant.cDCFBAA674E1C3465C2412B086FC1F17FABAA9EB94E3A22ED8 + GARRERIAMain.BuildParameterName(IdField);
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // The parameter is added under IdField while the text uses
            // BuildParameterName(IdField), so both must resolve to the same parameter in DbMain's
            // naming; the value is typed with IdFieldType rather than a fixed DbType.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            LoadDataByCommand(dbCommand);
        }
        public override void LoadDataByFrkey(object fr_key)
        {
            // Unlike LoadDataByID, the filter column is fixed inside the constant prefix. One
            // constant supplies the parameter name for both the query text and AddInParameter
            // below.
            string query = GARRERIAConstant.cDCB9BE0F5C2510683030165E3297FF7273723361D7C661CF0 + GARRERIAMain.BuildParameterName(GARRERIAConstant.c215789B2EF278F8CA5B7CA9330529DE5D5951468C64CFED88);
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // fr_key is always bound as AnsiString, whatever type the caller passes.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAConstant.c215789B2EF278F8CA5B7CA9330529DE5D5951468C64CFED88, DbType.AnsiString, fr_key);
            LoadDataByCommand(dbCommand);
        }
        /// <summary>
        /// Runs the base checks first, then walks every row not marked Deleted and applies two
        /// kinds of rule. First, a non-blank code must exist as a primary-key value in another
        /// table of the same DataSet. Second, a nonzero value in one decimal column requires a
        /// nonzero value in a second column. The first failing rule throws, so at most one problem
        /// is reported per call.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // This is the starting value of the row counter passed to each exception. The counter
            // counts only non-deleted rows, so after deletions it can differ from the row's index
            // in DataTable.Rows; for example, if the second of three rows is deleted, the third
            // row is reported with the counter advanced once, not twice.
            int row = GARRERIAConstant.c0E409CF576E4498F5723F06A010F2041BC1D5AAC1D602D76F;
            foreach (DataRow r in DataTable.Rows)
            {
                DataRow i = r;
                // Deleted rows are skipped because reading their current column values throws
                // DeletedRowInaccessibleException.
                if (i.RowState != DataRowState.Deleted)
                {
                    {
                        // The trimmed text is tested against string.Empty with notEquals before
                        // any lookup. DBNull gives empty text from ToString, so an unset column
                        // reaches the same test as a blank one.
                        if (i[GARRERIAConstant.c8E62492ECD2D763861BDF73366E8E3B398380B9225159E835].ToString().Trim().notEquals(string.Empty))
                        {
                            // Rows.Find searches the referenced table's primary key, so that table
                            // must define one, or MissingPrimaryKeyException is thrown. If no
                            // table of that name is in the DataSet, the indexer returns null and
                            // the Rows access fails. A null result from Find means the code is not
                            // present there.
                            if (DataSet.Tables[GARRERIAConstant.c5453E6980915171A64B430C0C2BD693F975CC57169F2C896].Rows.Find(i[GARRERIAConstant.c8E62492ECD2D763861BDF73366E8E3B398380B9225159E835]) == null)
                            {
                                // The exception gets no inner exception, a message constant, the
                                // table, the column that failed and the row counter.
                                throw new GARRERIAException(null, GARRERIAConstant.cD836EE55A6FB480F624FFA467098A2A71BB4AB111FC22FDC7, TableName, GARRERIAConstant.c8E62492ECD2D763861BDF73366E8E3B398380B9225159E835, row);
                            }
                        }
                        // This column and the two checked after the next one are all validated
                        // against the same referenced table, each with its own message constant.
                        if (i[GARRERIAConstant.c17E17F4A03F64234377C2FBA9CF3160659430F2FC84FC596].ToString().Trim().notEquals(string.Empty))
                        {
                            if (DataSet.Tables[GARRERIAConstant.c88AC9AB689BBBB4C78BE510507F4A1134E6F484259AC1F76].Rows.Find(i[GARRERIAConstant.c17E17F4A03F64234377C2FBA9CF3160659430F2FC84FC596]) == null)
                            {
                                throw new GARRERIAException(null, GARRERIAConstant.cF2E5A775197FCC6C9D0C9BD2F0C929E4C00899A801483777C, TableName, GARRERIAConstant.c17E17F4A03F64234377C2FBA9CF3160659430F2FC84FC596, row);
                            }
                        }
                        if (i[GARRERIAConstant.cC1F85F8F23A01C5F37BE5878C09772B2783AA528ED653A1F6].ToString().Trim().notEquals(string.Empty))
                        {
                            if (DataSet.Tables[GARRERIAConstant.c4DE786B106F6156396480CB7A0035F77BEFA27E577FCE4CC3].Rows.Find(i[GARRERIAConstant.cC1F85F8F23A01C5F37BE5878C09772B2783AA528ED653A1F6]) == null)
                            {
                                throw new GARRERIAException(null, GARRERIAConstant.c1ADD931C8337E295F753A3B9C8F8A194DC5C9616FF42F3C87, TableName, GARRERIAConstant.cC1F85F8F23A01C5F37BE5878C09772B2783AA528ED653A1F6, row);
                            }
                        }
                        if (i[GARRERIAConstant.c500875D43803E18AA6E100E4E1630B99E4885F9AE55E5E78].ToString().Trim().notEquals(string.Empty))
                        {
                            if (DataSet.Tables[GARRERIAConstant.c88AC9AB689BBBB4C78BE510507F4A1134E6F484259AC1F76].Rows.Find(i[GARRERIAConstant.c500875D43803E18AA6E100E4E1630B99E4885F9AE55E5E78]) == null)
                            {
                                throw new GARRERIAException(null, GARRERIAConstant.c108E5A630DBC4407FBB71C59B56BAEA43148671E0F1AAF6B7, TableName, GARRERIAConstant.c500875D43803E18AA6E100E4E1630B99E4885F9AE55E5E78, row);
                            }
                        }
                        if (i[GARRERIAConstant.cB39F31025EA4F98ADBCE99829DB1FAD7B52F9864245125C3].ToString().Trim().notEquals(string.Empty))
                        {
                            if (DataSet.Tables[GARRERIAConstant.c88AC9AB689BBBB4C78BE510507F4A1134E6F484259AC1F76].Rows.Find(i[GARRERIAConstant.cB39F31025EA4F98ADBCE99829DB1FAD7B52F9864245125C3]) == null)
                            {
                                throw new GARRERIAException(null, GARRERIAConstant.c30A0E046A08D374E5E6F6258150B4145C95FB3B694920fAB, TableName, GARRERIAConstant.cB39F31025EA4F98ADBCE99829DB1FAD7B52F9864245125C3, row);
                            }
                        }
                        // Convert.ToDecimal throws InvalidCastException on DBNull, so this column
                        // needs a value on each non-deleted row. For example, a value of 5 here
                        // with 0 in the second column throws naming the second column, while 0
                        // here means the second column is never read.
                        if (Convert.ToDecimal(i[GARRERIAConstant.cDD4D881C5BD25D5D4F4B44F142B9132F865C566F87B8EC47]) != decimal.Zero)
                        {
                            if (Convert.ToDecimal(i[GARRERIAConstant.c1B8444284CDE2F9C9FB7BC0B56286BFFE0558F5304C6E90F8]) == decimal.Zero)
                            {
                                throw new GARRERIAException(null, GARRERIAConstant.cE9876EE74FCE809C49BB549E2685EFD9AFF7A647D64E97F59, TableName, GARRERIAConstant.c1B8444284CDE2F9C9FB7BC0B56286BFFE0558F5304C6E90F8, row);
                            }
                        }

                    }
                    // The counter is advanced only inside the non-deleted branch and only after
                    // every rule for the row has passed, which keeps deleted rows out of the
                    // count.
                    row += GARRERIAConstant.cA3F67DF42356363B53B1FBD4571BD5BD19C4BB9FD825DFFA6;
                }
            }
        }
        /// <summary>
        /// Drops newly added rows whose two checked columns are both empty. Removing a row while
        /// the foreach enumerator is active invalidates the enumeration, so after one removal the
        /// method calls itself to scan again from the top and then returns. The recursion depth
        /// therefore grows by one for each empty row found. Rows that were loaded or modified are
        /// never touched.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            foreach (DataRow r in DataTable.Rows)
            {
                DataRow i = r;
                // Only Added rows qualify, because RejectChanges on an Added row removes it from
                // the table entirely rather than restoring earlier values.
                if (i.RowState == DataRowState.Added)
                {
                    {
                        // Unlike CheckBusinessRules, no Trim is applied here, so a column holding
                        // only spaces counts as filled and keeps the row. DBNull converts to empty
                        // text and counts as empty. The second column checked is the same one
                        // whose code is validated first in CheckBusinessRules.
                        if (i[GARRERIAConstant.c4A155F112DE210DD5CE4563E8D0D4C2140E8D88A8BC55BC06].ToString() == string.Empty)
                        {
                            if (i[GARRERIAConstant.c8E62492ECD2D763861BDF73366E8E3B398380B9225159E835].ToString() == string.Empty)
                            {
                                i.RejectChanges();
                                // The restart is needed because the enumeration above is invalid
                                // after the removal; returning right after the recursive call
                                // keeps the stale loop from continuing.
                                RemoveEmptyRows();
                                return;
                            }
                        }
                    }
                }
            }
        }
    }
}
