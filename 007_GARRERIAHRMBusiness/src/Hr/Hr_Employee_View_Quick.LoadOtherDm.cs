/*
 * Fills the object's DataSet with lookup tables and reloads them on request. LoadOtherDm adds each
 * table only when no table of that name is present yet. It takes two tables as copies of tables
 * held by GARRERIAMain, one from Hr_Employee_Sex.Dm_Sex and the rest through
 * GARRERIAMain.TableManager, then gives two of them a primary key. RefreshDm calls the
 * TableManager loaders again for a partly overlapping set of names, with no presence check. Table
 * names come from StringTable keys, so each table must use the same key wherever it is checked,
 * loaded or indexed.
 */
using System;
using System.Data;
using GARRERIA.ShareBusiness.HR;
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_View_Quick : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Every block follows one pattern: IndexOf gives -1 for an absent name, and only then is
        /// the table loaded. A repeated call therefore leaves existing tables and their edits
        /// untouched. It also avoids adding a duplicate name, which DataTableCollection.Add rejects
        /// with DuplicateNameException.
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true nothing is added, so any lookup table the caller needs must
            // then come from elsewhere.
            if (!this.NoDanhmuc)
            {
                if (base.DataSet.Tables.IndexOf(StringTable.Get(13236)) < 0)
                {
                    // Copy returns a new table with the same schema and rows. A DataTable can
                    // belong to only one DataSet, and changes made here do not reach the table
                    // GARRERIAMain holds.
                    this.DataSet.Tables.Add(this.GARRERIAMain.TableDm_Organization.Copy());
                }
                if (base.DataSet.Tables.IndexOf(StringTable.Get(31283)) < 0)
                {
                    this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (base.DataSet.Tables.IndexOf(StringTable.Get(1225516)) < 0)
                {
                    DataTable dtOrganizationLevel = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(1225516), StringTable.Get(5704074), StringTable.Get(37454));
                }
                if (base.DataSet.Tables.IndexOf(StringTable.Get(157925)) < 0)
                {
                    // LoadTableByCommand takes one more argument than LoadLocalizedTable.
                    // RefreshDm passes the same keys for this table and the next, so both loads of
                    // each table get identical arguments.
                    string strOrganizationID = StringTable.Get(5638585);
                    DataTable dtHr_OrganizationLevel = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, StringTable.Get(157925), StringTable.Get(5553), StringTable.Get(31517), strOrganizationID);
                }
                if (base.DataSet.Tables.IndexOf(StringTable.Get(1225495)) < 0)
                {
                    string strOrganizationLevelID = StringTable.Get(6378179);
                    DataTable dtHr_Organization = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, StringTable.Get(1225495), StringTable.Get(5553), StringTable.Get(31517), strOrganizationLevelID);
                }
                if (base.DataSet.Tables.IndexOf(StringTable.Get(1232084)) < 0)
                {
                    DataTable dtHr_Employee_Contract_Type = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(1232084), StringTable.Get(5553), StringTable.Get(37454));
                }
                if (base.DataSet.Tables.IndexOf(StringTable.Get(5703671)) < 0)
                {
                    DataTable dtHr_Employee_Type = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(5703671), StringTable.Get(5553), StringTable.Get(13907));
                }
                if (base.DataSet.Tables.IndexOf(StringTable.Get(174779)) < 0)
                {
                    DataTable dtDm_Position = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(174779), StringTable.Get(5553), StringTable.Get(13907));
                }
                if (base.DataSet.Tables.IndexOf(StringTable.Get(1218990)) < 0)
                {
                    DataTable dtPr_Hr_Position = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(1218990), StringTable.Get(5553), StringTable.Get(37454));
                }
                if (base.DataSet.Tables.IndexOf(StringTable.Get(1219250)) < 0)
                {
                    DataTable dtHr_Employee_Procedure_Personnel = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(1219250), StringTable.Get(5553), StringTable.Get(37454));
                }
                if (base.DataSet.Tables.IndexOf(StringTable.Get(5212214)) < 0)
                {
                    DataTable dtHr_Employee_Workplace = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(5212214), StringTable.Get(5553), StringTable.Get(37454));
                }
                if (base.DataSet.Tables.IndexOf(StringTable.Get(44936)) < 0)
                {
                    DataTable dtHr_Mana_Insured = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(44936), StringTable.Get(5553), StringTable.Get(37454));
                }
                if (base.DataSet.Tables.IndexOf(StringTable.Get(3545852)) < 0)
                {
                    DataTable dtHr_Salary_Scale_Details = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(3545852), StringTable.Get(5553), StringTable.Get(37454));
                }
                if (base.DataSet.Tables.IndexOf(StringTable.Get(1013915)) < 0)
                {
                    DataTable dtHr_Diligent_Allowance = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(1013915), StringTable.Get(5553), StringTable.Get(37454));
                }
                if (base.DataSet.Tables.IndexOf(StringTable.Get(1136756)) < 0)
                {
                    // Both attachment-format tables here go through LoadTableByCommand. RefreshDm
                    // loads the same two names through LoadLocalizedTable with other key
                    // arguments, so first load and refresh fill them differently.
                    string DataTableName = StringTable.Get(6378353);
                    DataTable dtList_AttachmentFormat_Hr_Employee = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, StringTable.Get(1136756), StringTable.Get(5553), StringTable.Get(13907), DataTableName);
                }
                if (base.DataSet.Tables.IndexOf(StringTable.Get(1136779)) < 0)
                {
                    string DataTableName = StringTable.Get(1230838);
                    DataTable dtList_AttachmentFormat_Hr_Employee_View = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, StringTable.Get(1136779), StringTable.Get(5553), StringTable.Get(13907), DataTableName);
                }
                if (this.DataSet.Tables.IndexOf(StringTable.Get(357868)) < 0)
                {
                    // This table is built by Hr_Employee_Sex.Dm_Sex and added directly. The key
                    // checked above must match the name of the returned table. Otherwise IndexOf
                    // stays -1, each later call adds it again, and Add throws on the duplicate
                    // name.
                    DataSet.Tables.Add(Hr_Employee_Sex.Dm_Sex(GARRERIAMain));
                }
                if (base.DataSet.Tables.IndexOf(StringTable.Get(1258288)) < 0)
                {
                    DataTable dtList_AttachmentFormat_Hr_Employee_ProceduresforPersonnel = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(1258288), StringTable.Get(5365810), StringTable.Get(37454));
                    // The load call's return value is not used here; the table is instead fetched
                    // by name from DataSet. This relies on the loader having added a table of
                    // exactly that name, or the indexer returns null and this line throws. Setting
                    // PrimaryKey makes the column unique and non-null, so Rows.Find can look rows
                    // up by it. It throws if the loaded rows already hold a duplicate or null
                    // there.
                    this.DataSet.Tables[StringTable.Get(1258288)].PrimaryKey = new DataColumn[]
                    {
                    this.DataSet.Tables[StringTable.Get(1258288)].Columns[StringTable.Get(961993)]
                    };
                }
                if (base.DataSet.Tables.IndexOf(StringTable.Get(1258321)) < 0)
                {
                    DataTable dtList_AttachmentFormat_Hr_Employee_Quit = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(1258321), StringTable.Get(5737377), StringTable.Get(37454));
                    // Same pattern for the second attachment-format table, keyed on its own
                    // column. Both keys are set only inside these first-load branches.
                    base.DataSet.Tables[StringTable.Get(1258321)].PrimaryKey = new DataColumn[]
                    {
                    base.DataSet.Tables[StringTable.Get(1258321)].Columns[StringTable.Get(1224897)]
                    };
                }
            }
        }
        /// <summary>
        /// Reloads lookup tables on every call, regardless of NoDanhmuc and of whether the tables
        /// already exist. It covers names LoadOtherDm never loads, such as the family-relationship
        /// and position-allowance tables. It skips others, including the Hr_Employee_Sex table and
        /// the two tables given primary keys.
        /// </summary>
        public override void RefreshDm()
        {
            // The first three tables are reloaded through LoadTableByFilter, which takes just the
            // DataSet, a name and one key. This includes the organization table that LoadOtherDm
            // copies from GARRERIAMain.
            DataTable dmTable = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, StringTable.Get(13236), StringTable.Get(37454));
            DataTable dtHr_Employee = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, StringTable.Get(44973), StringTable.Get(37454));
            DataTable dtHr_Mana_Insured = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, StringTable.Get(44936), StringTable.Get(37454));
            DataTable dtHr_Employee_Information = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(45006), StringTable.Get(45031), StringTable.Get(37454));
            // This position table gets a different second key here than in LoadOtherDm.
            DataTable dtPr_Hr_Position = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(1218990), StringTable.Get(1518892), StringTable.Get(37454));
            DataTable dtList_AttachmentFormat_Hr_Employee = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(1136756), StringTable.Get(6380355), StringTable.Get(37454));
            DataTable dtList_AttachmentFormat_Hr_Employee_View = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(1136779), StringTable.Get(6380406), StringTable.Get(37454));
            DataTable dtHr_Employee_View_Information = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(157822), StringTable.Get(3391288), StringTable.Get(37454));
            DataTable dtHr_Employee_Contract_Type = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(1232084), StringTable.Get(5553), StringTable.Get(37454));
            DataTable dtHr_Employee_Workplace = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(5212214), StringTable.Get(5553), StringTable.Get(37454));
            DataTable dtHr_Employee_Family_Relationship = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(1002401), StringTable.Get(5553), StringTable.Get(13907));
            DataTable dtHr_Position_Allowance = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(1210252), StringTable.Get(5553), StringTable.Get(13907));
            DataTable dtHr_Employee_Type = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(5703671), StringTable.Get(5553), StringTable.Get(13907));
            // DataTableName is reused for both command loads. Each value must be assigned just
            // before its call, since reordering would hand each table the other's argument.
            string DataTableName = StringTable.Get(5638585);
            DataTable dtHr_OrganizationLevel = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, StringTable.Get(157925), StringTable.Get(5553), StringTable.Get(31517), DataTableName);
            DataTableName = StringTable.Get(6378179);
            DataTable dtHr_Organization = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, StringTable.Get(1225495), StringTable.Get(5553), StringTable.Get(31517), DataTableName);
        }
    }
}
