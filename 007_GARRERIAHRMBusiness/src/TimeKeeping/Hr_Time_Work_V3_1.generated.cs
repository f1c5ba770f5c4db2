/*
 * Fills the object's DataSet with the lookup tables its time-work records use, adding each table
 * only when an index test finds it missing. The override runs the steps in a fixed order, so a
 * table added by an earlier step changes the test for later steps with the same name. Tables come
 * from one of four sources: localized loads through the table manager, a copy of the shared
 * organization table, raw SQL loads that are then given a primary key, or a command-based load.
 */
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    ///<summary>
    /// Hr_Time_Work
    ///</summary>
    public partial class Hr_Time_Work_V3_1 : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Load toàn bộ các bảng, DataColumn liên quan
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, no tables are loaded at all, so callers must already have
            // supplied any lookups they read.
            if (!this.NoDanhmuc)
            {
                // Each guard compares DataSet.Tables.IndexOf with a constant from
                // Helpers.IntConstants, so nothing is loaded twice into the same DataSet.
                if (this.DataSet.Tables.IndexOf(Helpers.StringTable.Get(2020482)) < Helpers.IntConstants.Get(176004))
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Helpers.StringTable.Get(2020482), Helpers.StringTable.Get(5553), Helpers.StringTable.Get(13907));
                }
                if (this.DataSet.Tables.IndexOf(Helpers.StringTable.Get(1756764)) < Helpers.IntConstants.Get(176008))
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Helpers.StringTable.Get(1756764), Helpers.StringTable.Get(2552173), Helpers.StringTable.Get(37454));
                }
                if (this.DataSet.Tables.IndexOf(Helpers.StringTable.Get(157925)) < Helpers.IntConstants.Get(176012))
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Helpers.StringTable.Get(157925), Helpers.StringTable.Get(5553), Helpers.StringTable.Get(13907));
                }
                if (this.DataSet.Tables.IndexOf(Helpers.StringTable.Get(175031)) < Helpers.IntConstants.Get(176016))
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Helpers.StringTable.Get(175031), Helpers.StringTable.Get(5553), Helpers.StringTable.Get(31517));
                }
                if (this.DataSet.Tables.IndexOf(Helpers.StringTable.Get(31283)) < Helpers.IntConstants.Get(176020))
                {
                    // Copy gives this DataSet its own table with the same rows. The shared
                    // GARRERIAMain table is therefore never attached here, and edits made here do
                    // not reach it.
                    this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                // This guard tests the same table name as the localized load above. Because that
                // step runs first, the SQL load happens only when the index test still fails after
                // it.
                if (this.DataSet.Tables.IndexOf(Helpers.StringTable.Get(175031)) < Helpers.IntConstants.Get(176024))
                {
                    string Sql = Helpers.StringTable.Get(2528968);
                    var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                    this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, Helpers.StringTable.Get(175031));
                    var table = this.DataSet.Tables[Helpers.StringTable.Get(175031)];
                    // The key array's size and slot come from Helpers.IntConstants. Only one
                    // column is assigned, and setting PrimaryKey on that column makes Rows.Find
                    // lookups by it work.
                    var keys = Helpers.ColumnArrayFactory.Create(Helpers.IntConstants.Get(176028));
                    keys[Helpers.IntConstants.Get(176032)] = this.DataSet.Tables[Helpers.StringTable.Get(175031)].Columns[Helpers.StringTable.Get(175000)];
                    table.PrimaryKey = keys;
                }
                if (this.DataSet.Tables.IndexOf(Helpers.StringTable.Get(2548382)) < Helpers.IntConstants.Get(176036))
                {
                    string Sql = Helpers.StringTable.Get(2552236);
                    var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                    // LoadDataSet fills the named table inside this DataSet. The table lookup on
                    // the next line relies on that name matching the one tested in the guard.
                    this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, Helpers.StringTable.Get(2548382));
                    var table = this.DataSet.Tables[Helpers.StringTable.Get(2548382)];
                    var keys = Helpers.ColumnArrayFactory.Create(Helpers.IntConstants.Get(176040));
                    keys[Helpers.IntConstants.Get(176044)] = this.DataSet.Tables[Helpers.StringTable.Get(2548382)].Columns[Helpers.StringTable.Get(1100282)];
                    table.PrimaryKey = keys;
                }
                if (this.DataSet.Tables.IndexOf(Helpers.StringTable.Get(1953173)) < Helpers.IntConstants.Get(176048))
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Helpers.StringTable.Get(1953173), Helpers.StringTable.Get(5553), Helpers.StringTable.Get(13907));
                }
                if (this.DataSet.Tables.IndexOf(Helpers.StringTable.Get(2027025)) < Helpers.IntConstants.Get(176052))
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Helpers.StringTable.Get(2027025), Helpers.StringTable.Get(5553), Helpers.StringTable.Get(2529083));
                }
                if (this.DataSet.Tables.IndexOf(Helpers.StringTable.Get(2501503)) < Helpers.IntConstants.Get(176056))
                {
                    // Unlike the localized loads, this call passes an extra string argument to
                    // LoadTableByCommand.
                    this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, Helpers.StringTable.Get(2501503), Helpers.StringTable.Get(5553), Helpers.StringTable.Get(13907), Helpers.StringTable.Get(2501530));
                }
            }
        } /// <summary>
          /// refresh dữ liệu danh mục
          /// </summary>
        public override void RefreshDm()
        {
        }
    }
}
