/*
 * Copies one organization's reference data from a remote source into the local database. Run reads
 * the download URL from Config.xml, creates the Communicate object that every download step reads
 * through, and then runs six steps in a fixed order. Each step pulls the remote rows for the
 * current user's OrganizationID through Communicate and loads the matching local rows through
 * DbMain. It then merges the remote rows into the local ones by key in memory and writes the
 * result back with insert and update commands. The shared state is the ctlsysMain handle and the
 * communicate field, which is assigned only in Run.
 */
using System.Linq;
using System.Xml;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.Base.TransferData
{
    /// <summary>
    /// Keeps no downloaded data between calls. Each Run reloads the configuration and creates a new
    /// Communicate before downloading again.
    /// </summary>
    public class GARRERIADataDownLoad
    {
        private int OrgID;
        /// <summary>
        /// Supplies both ends of the copy. UserInfo.OrganizationID scopes every query, and DbMain
        /// is the local database the rows are written to.
        /// </summary>
        private GARRERIAMain ctlsysMain;
        /// <summary>
        /// Remote loader. It stays null from construction until Run assigns it, so the download
        /// methods cannot work before Run.
        /// </summary>
        private Communicate communicate;
        /// <summary>
        /// Only stores the main object; nothing is read or loaded until Run.
        /// </summary>
        public GARRERIADataDownLoad(GARRERIAMain ftsmain)
        {
            ctlsysMain = ftsmain;
        }

        /// <summary>
        /// Run is the only place communicate is assigned, so it must come before any download step.
        /// Each call reads the configuration file again.
        /// </summary>
        public void Run()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Config.xml is looked up in the folder returned by Functions.GetPathName(). If the
            // file is missing, Load throws and nothing is downloaded.
            xmlDoc.Load(Functions.GetPathName() + "\\Config.xml");
            // The URL comes from the URL attribute of the DownLoad element directly under the
            // document's root element. If either is missing, the chained access throws a
            // NullReferenceException before any table is touched.
            communicate = new Communicate(ctlsysMain, xmlDoc.DocumentElement.SelectSingleNode("DownLoad").Attributes["URL"].Value);
            // This must come after the assignment above, because every download step reads through
            // communicate.
            DownLoadBase();
        }

        /// <summary>
        /// 下载基础信息
        /// </summary>
        private void DownLoadBase()
        {
            // The steps run one after another. An exception thrown in one step skips all the steps
            // after it, and tables already written by earlier steps are not undone here.
            DownLoadSys_Organizations();
            DownLoadSys_UserType();
            DownLoad_Fund_DocType();
            DownLoad_Fund_DocTypeAct();
            DownLoadFnd_Account();
            DownLoad_Fund_Master();
        }

        /// <summary>
        /// Merges the organization row and that organization's users. The remote and local reads
        /// use the same WHERE clause, so the merge only sees rows for the current OrganizationID.
        /// </summary>
        private void DownLoadSys_Organizations()
        {
            // The remote query text is built from the current OrganizationID, and the second
            // argument names the returned DataTable.
            DataTable sourceDataTable = communicate.DoLoadDataTable("Select * from Sys_Organizations Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")", "Sys_Organizations");
            DataTable secondDataTable = communicate.DoLoadDataTable("Select * from Sys_Users Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")", "Sys_Users");
            // This is the local copy of the same rows. It is the table that gets changed and
            // saved; the remote tables are only read.
            DataTable targetDataTable = ctlsysMain.DbMain.LoadDataTable(ctlsysMain.DbMain.GetSqlStringCommand("Select * from Sys_Organizations Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")"), "Sys_Organizations");

            // A primary key is required for Rows.Find below. Example: the remote row has
            // OrganizationID 7. If the local table has no row 7, Find returns null and the row is
            // added; if row 7 exists locally, its values are overwritten.
            targetDataTable.PrimaryKey = new DataColumn[1] { targetDataTable.Columns["OrganizationID"] };
            DataTable targetUSrTable = ctlsysMain.DbMain.LoadDataTable(ctlsysMain.DbMain.GetSqlStringCommand("Select * from Sys_Users Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")"), "Sys_Users");
            // Users are keyed by their own UserID: an organization has several users.
            targetUSrTable.PrimaryKey = new DataColumn[1] { targetUSrTable.Columns["UserID"] };
            // Only remote rows are walked, so local rows without a remote match are left
            // untouched.
            foreach (DataRow sourceRow in sourceDataTable.Rows)
            {
                DataRow targetRow = targetDataTable.Rows.Find(sourceRow["OrganizationID"]);
                if (targetRow == null)
                {
                    DataRow newRow = targetDataTable.NewRow();
                    // Copying the whole ItemArray assumes the remote and local tables have the
                    // same columns in the same order. A value array longer than the local column
                    // list makes the assignment throw.
                    newRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    newRow.EndEdit();
                    // Adding the row gives it the Added state, which is what makes UpdateTable
                    // send an INSERT for it.
                    targetDataTable.Rows.Add(newRow);
                }
                else
                {
                    // Overwriting the existing row marks it Modified, which leads to an UPDATE
                    // keyed on OrganizationID.
                    targetRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    targetRow.EndEdit();
                }
            }
            // Same merge for users, matched by UserID. Example: remote users 3 and 4 against a
            // local table holding only user 3 give one updated row and one added row.
            foreach (DataRow sourceRow in secondDataTable.Rows)
            {
                DataRow targetRow = targetUSrTable.Rows.Find(sourceRow["UserID"]);
                if (targetRow == null)
                {
                    DataRow newRow = targetUSrTable.NewRow();
                    newRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    newRow.EndEdit();
                    targetUSrTable.Rows.Add(newRow);
                }
                else
                {
                    targetRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    targetRow.EndEdit();
                }
            }
            // Only Added rows get INSERT and Modified rows get UPDATE, with the WHERE clause built
            // on each table's key. The delete command is null, so there are no deletes.
            // UpdateBehavior.Continue lets the Enterprise Library keep going past a failing row
            // instead of stopping at it. The organization is saved before its users.
            ctlsysMain.DbMain.UpdateTable(targetDataTable, ctlsysMain.DbMain.CreateInsertCommand("Sys_Organizations", targetDataTable), ctlsysMain.DbMain.CreateUpdateCommand("Sys_Organizations", targetDataTable, "OrganizationID"), null, UpdateBehavior.Continue);
            ctlsysMain.DbMain.UpdateTable(targetUSrTable, ctlsysMain.DbMain.CreateInsertCommand("Sys_Users", targetUSrTable), ctlsysMain.DbMain.CreateUpdateCommand("Sys_Users", targetUSrTable, "UserID"), null, UpdateBehavior.Continue);
        }     

        /// <summary>
        /// Merges user-type rows and their detail rows for the organization. Both tables are
        /// matched and saved by OrganizationID, and the same copy-all-columns rule applies as in
        /// the organization merge.
        /// </summary>
        private void DownLoadSys_UserType()
        {
            DataTable dtSource = communicate.DoLoadDataTable("Select * from Sys_UserType Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")", "Sys_UserType");
            DataTable dtDetail = communicate.DoLoadDataTable("Select * from Sys_UserTypeDetail Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")", "Sys_UserTypeDetail");
            DataTable dtTarget = ctlsysMain.DbMain.LoadDataTable(ctlsysMain.DbMain.GetSqlStringCommand("Select * from Sys_UserType Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")"), "Sys_UserType");
            // With OrganizationID as the key, Find returns at most one local row per organization.
            dtTarget.PrimaryKey = new DataColumn[1] { dtTarget.Columns["OrganizationID"] };
            DataTable dtTarget1 = ctlsysMain.DbMain.LoadDataTable(ctlsysMain.DbMain.GetSqlStringCommand("Select * from Sys_UserTypeDetail Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")"), "Sys_UserTypeDetail");
            dtTarget1.PrimaryKey = new DataColumn[1] { dtTarget1.Columns["OrganizationID"] };
            // Header rows are merged first, then detail rows. The two loops work on separate
            // tables, so their order does not change the result.
            foreach (DataRow sourceRow in dtSource.Rows)
            {
                DataRow targetRow = dtTarget.Rows.Find(sourceRow["OrganizationID"]);
                if (targetRow == null)
                {
                    DataRow newRow = dtTarget.NewRow();
                    newRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    newRow.EndEdit();
                    dtTarget.Rows.Add(newRow);
                }
                else
                {
                    targetRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    targetRow.EndEdit();
                }
            }
            foreach (DataRow sourceRow in dtDetail.Rows)
            {
                DataRow targetRow = dtTarget1.Rows.Find(sourceRow["OrganizationID"]);
                if (targetRow == null)
                {
                    DataRow newRow = dtTarget1.NewRow();
                    newRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    newRow.EndEdit();
                    dtTarget1.Rows.Add(newRow);
                }
                else
                {
                    targetRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    targetRow.EndEdit();
                }
            }
            // The header table is written before the detail table. Each call sends only the rows
            // the loops above marked Added or Modified.
            ctlsysMain.DbMain.UpdateTable(dtTarget, ctlsysMain.DbMain.CreateInsertCommand("Sys_UserType", dtTarget), ctlsysMain.DbMain.CreateUpdateCommand("Sys_UserType", dtTarget, "OrganizationID"), null, UpdateBehavior.Continue);
            ctlsysMain.DbMain.UpdateTable(dtTarget1, ctlsysMain.DbMain.CreateInsertCommand("Sys_UserTypeDetail", dtTarget1), ctlsysMain.DbMain.CreateUpdateCommand("Sys_UserTypeDetail", dtTarget1, "OrganizationID"), null, UpdateBehavior.Continue);
        }

        /// <summary>
        /// Same pattern for document types and their detail rows. Remote rows for the organization
        /// overwrite or extend the local rows found by OrganizationID, then both tables are saved.
        /// </summary>
        private void DownLoad_Fund_DocType()
        {
            DataTable dtSource = communicate.DoLoadDataTable("Select * from Fund_DocType Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")", "Fund_DocType");
            DataTable dtDetail = communicate.DoLoadDataTable("Select * from Fund_DocTypeDetail Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")", "Fund_DocTypeDetail");
            DataTable dtTarget = ctlsysMain.DbMain.LoadDataTable(ctlsysMain.DbMain.GetSqlStringCommand("Select * from Fund_DocType Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")"), "Fund_DocType");
            dtTarget.PrimaryKey = new DataColumn[1] { dtTarget.Columns["OrganizationID"] };
            DataTable dtTarget1 = ctlsysMain.DbMain.LoadDataTable(ctlsysMain.DbMain.GetSqlStringCommand("Select * from Fund_DocTypeDetail Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")"), "Fund_DocTypeDetail");
            dtTarget1.PrimaryKey = new DataColumn[1] { dtTarget1.Columns["OrganizationID"] };
            foreach (DataRow sourceRow in dtSource.Rows)
            {
                DataRow targetRow = dtTarget.Rows.Find(sourceRow["OrganizationID"]);
                if (targetRow == null)
                {
                    DataRow newRow = dtTarget.NewRow();
                    newRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    newRow.EndEdit();
                    dtTarget.Rows.Add(newRow);
                }
                else
                {
                    targetRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    targetRow.EndEdit();
                }
            }
            foreach (DataRow sourceRow in dtDetail.Rows)
            {
                DataRow targetRow = dtTarget1.Rows.Find(sourceRow["OrganizationID"]);
                if (targetRow == null)
                {
                    DataRow newRow = dtTarget1.NewRow();
                    newRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    newRow.EndEdit();
                    dtTarget1.Rows.Add(newRow);
                }
                else
                {
                    targetRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    targetRow.EndEdit();
                }
            }
            // The header is saved first, then the detail, matching the order used by the other
            // two-table steps.
            ctlsysMain.DbMain.UpdateTable(dtTarget, ctlsysMain.DbMain.CreateInsertCommand("Fund_DocType", dtTarget), ctlsysMain.DbMain.CreateUpdateCommand("Fund_DocType", dtTarget, "OrganizationID"), null, UpdateBehavior.Continue);
            ctlsysMain.DbMain.UpdateTable(dtTarget1, ctlsysMain.DbMain.CreateInsertCommand("Fund_DocTypeDetail", dtTarget1), ctlsysMain.DbMain.CreateUpdateCommand("Fund_DocTypeDetail", dtTarget1, "OrganizationID"), null, UpdateBehavior.Continue);
        }

        /// <summary>
        /// Merges four related tables: the action rows plus their detail, user and item rows. All
        /// four remote tables are read before any local table is loaded.
        /// </summary>
        private void DownLoad_Fund_DocTypeAct()
        {
            DataTable dtSource = communicate.DoLoadDataTable("Select * from Fund_DocTypeAct Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")", "Fund_DocTypeAct");
            DataTable dtDetail = communicate.DoLoadDataTable("Select * from Fund_DocTypeActDetail Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")", "Fund_DocTypeActDetail");
            DataTable dtUser = communicate.DoLoadDataTable("Select * from Fund_DocTypeActUser Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")", "Fund_DocTypeActUser");
            DataTable dtItem = communicate.DoLoadDataTable("Select * from Fund_DocTypeActItem Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")", "Fund_DocTypeActItem");
            // Local tables are loaded in a different order from the remote ones. The variables,
            // not the load order, tie each local table to its remote source; for example, dtItem
            // is merged into dtTarget3.
            DataTable dtTarget1 = ctlsysMain.DbMain.LoadDataTable(ctlsysMain.DbMain.GetSqlStringCommand("Select * from Fund_DocTypeActDetail Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")"), "Fund_DocTypeActDetail");
            dtTarget1.PrimaryKey = new DataColumn[1] { dtTarget1.Columns["OrganizationID"] };
            DataTable dtTarget = ctlsysMain.DbMain.LoadDataTable(ctlsysMain.DbMain.GetSqlStringCommand("Select * from Fund_DocTypeAct Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")"), "Fund_DocTypeAct");
            dtTarget.PrimaryKey = new DataColumn[1] { dtTarget.Columns["OrganizationID"] };
            DataTable dtTarget3 = ctlsysMain.DbMain.LoadDataTable(ctlsysMain.DbMain.GetSqlStringCommand("Select * from Fund_DocTypeActItem Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")"), "Fund_DocTypeActItem");
            dtTarget3.PrimaryKey = new DataColumn[1] { dtTarget3.Columns["OrganizationID"] };
            DataTable dtTarget2 = ctlsysMain.DbMain.LoadDataTable(ctlsysMain.DbMain.GetSqlStringCommand("Select * from Fund_DocTypeActUser Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")"), "Fund_DocTypeActUser");
            dtTarget2.PrimaryKey = new DataColumn[1] { dtTarget2.Columns["OrganizationID"] };
            // The merge loops run item, user, detail, then action. Each loop writes only its own
            // table, so this order has no effect on what is saved.
            foreach (DataRow sourceRow in dtItem.Rows)
            {
                DataRow targetRow = dtTarget3.Rows.Find(sourceRow["OrganizationID"]);
                if (targetRow == null)
                {
                    DataRow newRow = dtTarget3.NewRow();
                    newRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    newRow.EndEdit();
                    dtTarget3.Rows.Add(newRow);
                }
                else
                {
                    targetRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    targetRow.EndEdit();
                }
            }
            foreach (DataRow sourceRow in dtUser.Rows)
            {
                DataRow targetRow = dtTarget2.Rows.Find(sourceRow["OrganizationID"]);
                if (targetRow == null)
                {
                    DataRow newRow = dtTarget2.NewRow();
                    newRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    newRow.EndEdit();
                    dtTarget2.Rows.Add(newRow);
                }
                else
                {
                    targetRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    targetRow.EndEdit();
                }
            }
            foreach (DataRow sourceRow in dtDetail.Rows)
            {
                DataRow targetRow = dtTarget1.Rows.Find(sourceRow["OrganizationID"]);
                if (targetRow == null)
                {
                    DataRow newRow = dtTarget1.NewRow();
                    newRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    newRow.EndEdit();
                    dtTarget1.Rows.Add(newRow);
                }
                else
                {
                    targetRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    targetRow.EndEdit();
                }
            }
            // The action rows are merged last here but written first below.
            foreach (DataRow sourceRow in dtSource.Rows)
            {
                DataRow targetRow = dtTarget.Rows.Find(sourceRow["OrganizationID"]);
                if (targetRow == null)
                {
                    DataRow newRow = dtTarget.NewRow();
                    newRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    newRow.EndEdit();
                    dtTarget.Rows.Add(newRow);
                }
                else
                {
                    targetRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    targetRow.EndEdit();
                }
            }
            // The save order is action, detail, item, then user, and it decides which rows reach
            // the database first.
            ctlsysMain.DbMain.UpdateTable(dtTarget, ctlsysMain.DbMain.CreateInsertCommand("Fund_DocTypeAct", dtTarget), ctlsysMain.DbMain.CreateUpdateCommand("Fund_DocTypeAct", dtTarget, "OrganizationID"), null, UpdateBehavior.Continue);
            ctlsysMain.DbMain.UpdateTable(dtTarget1, ctlsysMain.DbMain.CreateInsertCommand("Fund_DocTypeActDetail", dtTarget1), ctlsysMain.DbMain.CreateUpdateCommand("Fund_DocTypeActDetail", dtTarget1, "OrganizationID"), null, UpdateBehavior.Continue);
            ctlsysMain.DbMain.UpdateTable(dtTarget3, ctlsysMain.DbMain.CreateInsertCommand("Fund_DocTypeActItem", dtTarget3), ctlsysMain.DbMain.CreateUpdateCommand("Fund_DocTypeActItem", dtTarget3, "OrganizationID"), null, UpdateBehavior.Continue);
            ctlsysMain.DbMain.UpdateTable(dtTarget2, ctlsysMain.DbMain.CreateInsertCommand("Fund_DocTypeActUser", dtTarget2), ctlsysMain.DbMain.CreateUpdateCommand("Fund_DocTypeActUser", dtTarget2, "OrganizationID"), null, UpdateBehavior.Continue);
        }

        /// <summary>
        /// 会计科目
        /// </summary>
        private void DownLoadFnd_Account()
        {
            // Reads the account rows and the entry-auxiliary rows for the organization. Both are
            // merged and saved by OrganizationID, in that order.
            DataTable dtSource = communicate.DoLoadDataTable("Select * from Fnd_Account Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")", "Fnd_Account");
            DataTable dtFnd_EntryAuxiliary = communicate.DoLoadDataTable("Select * from Fnd_EntryAuxiliary Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")", "Fnd_EntryAuxiliary");
            DataTable dtTarget = ctlsysMain.DbMain.LoadDataTable(ctlsysMain.DbMain.GetSqlStringCommand("Select * from Fnd_Account Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")"), "Fnd_Account");
            dtTarget.PrimaryKey = new DataColumn[1] { dtTarget.Columns["OrganizationID"] };
            DataTable dtTarget1 = ctlsysMain.DbMain.LoadDataTable(ctlsysMain.DbMain.GetSqlStringCommand("Select * from Fnd_EntryAuxiliary Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")"), "Fnd_EntryAuxiliary");
            dtTarget1.PrimaryKey = new DataColumn[1] { dtTarget1.Columns["OrganizationID"] };
            foreach (DataRow sourceRow in dtSource.Rows)
            {
                DataRow targetRow = dtTarget.Rows.Find(sourceRow["OrganizationID"]);
                if (targetRow == null)
                {
                    DataRow newRow = dtTarget.NewRow();
                    newRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    newRow.EndEdit();
                    dtTarget.Rows.Add(newRow);
                }
                else
                {
                    targetRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    targetRow.EndEdit();
                }
            }
            // Entry-auxiliary rows are merged into their own local table, independent of the
            // account merge above.
            foreach (DataRow sourceRow in dtFnd_EntryAuxiliary.Rows)
            {
                DataRow targetRow = dtTarget1.Rows.Find(sourceRow["OrganizationID"]);
                if (targetRow == null)
                {
                    DataRow newRow = dtTarget1.NewRow();
                    newRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    newRow.EndEdit();
                    dtTarget1.Rows.Add(newRow);
                }
                else
                {
                    targetRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    targetRow.EndEdit();
                }
            }

            // Both writes use the same table names that the queries above read. Renaming a table
            // means changing the query strings and these calls together.
            ctlsysMain.DbMain.UpdateTable(dtTarget, ctlsysMain.DbMain.CreateInsertCommand("Fnd_Account", dtTarget), ctlsysMain.DbMain.CreateUpdateCommand("Fnd_Account", dtTarget, "OrganizationID"), null, UpdateBehavior.Continue);
            ctlsysMain.DbMain.UpdateTable(dtTarget1, ctlsysMain.DbMain.CreateInsertCommand("Fnd_EntryAuxiliary", dtTarget1), ctlsysMain.DbMain.CreateUpdateCommand("Fnd_EntryAuxiliary", dtTarget1, "OrganizationID"), null, UpdateBehavior.Continue);
        }

        /// <summary>
        /// 资金计划模板
        /// </summary>
        private void DownLoad_Fund_Master()
        {
            // Reads the master rows and their detail rows from the remote source for the
            // organization. This is the last of the six steps run by DownLoadBase.
            DataTable dtSource = communicate.DoLoadDataTable("Select * from Fund_Master Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")", "Fund_Master");
            DataTable dtDetail = communicate.DoLoadDataTable("Select * from Fund_MasterDetail Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")", "Fund_MasterDetail");
            DataTable dtTarget = ctlsysMain.DbMain.LoadDataTable(ctlsysMain.DbMain.GetSqlStringCommand("Select * from Fund_Master Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")"), "Fund_Master");
            dtTarget.PrimaryKey = new DataColumn[1] { dtTarget.Columns["OrganizationID"] };
            DataTable dtTarget1 = ctlsysMain.DbMain.LoadDataTable(ctlsysMain.DbMain.GetSqlStringCommand("Select * from Fund_MasterDetail Where (OrganizationID = " + ctlsysMain.UserInfo.OrganizationID + ")"), "Fund_MasterDetail");
            dtTarget1.PrimaryKey = new DataColumn[1] { dtTarget1.Columns["OrganizationID"] };
            // Same merge as the other steps. A remote row whose OrganizationID is not yet in the
            // local table is added; otherwise the local row takes all of its values.
            foreach (DataRow sourceRow in dtSource.Rows)
            {
                DataRow targetRow = dtTarget.Rows.Find(sourceRow["OrganizationID"]);
                if (targetRow == null)
                {
                    DataRow newRow = dtTarget.NewRow();
                    newRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    newRow.EndEdit();
                    dtTarget.Rows.Add(newRow);
                }
                else
                {
                    targetRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    targetRow.EndEdit();
                }
            }
            // Detail rows go into the separate detail table, so this loop cannot change the master
            // rows merged above.
            foreach (DataRow sourceRow in dtDetail.Rows)
            {
                DataRow targetRow = dtTarget1.Rows.Find(sourceRow["OrganizationID"]);
                if (targetRow == null)
                {
                    DataRow newRow = dtTarget1.NewRow();
                    newRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    newRow.EndEdit();
                    dtTarget1.Rows.Add(newRow);
                }
                else
                {
                    targetRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    targetRow.EndEdit();
                }
            }
            // The master table is written before the detail table, which ends the download started
            // by Run.
            ctlsysMain.DbMain.UpdateTable(dtTarget, ctlsysMain.DbMain.CreateInsertCommand("Fund_Master", dtTarget), ctlsysMain.DbMain.CreateUpdateCommand("Fund_Master", dtTarget, "OrganizationID"), null, UpdateBehavior.Continue);
            ctlsysMain.DbMain.UpdateTable(dtTarget1, ctlsysMain.DbMain.CreateInsertCommand("Fund_MasterDetail", dtTarget1), ctlsysMain.DbMain.CreateUpdateCommand("Fund_MasterDetail", dtTarget1, "OrganizationID"), null, UpdateBehavior.Continue);
        }
    }
}
