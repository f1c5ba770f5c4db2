/*
 * Lets the user build a condition for one of several tables by clicking. The table names passed in
 * fill a combo box, and choosing one loads that table into a shared DataSet and lists its column
 * names. Choosing a column then lists that column's values, and double-clicks and operator buttons
 * append text to the condition memo. Three flags (m_select, m_bAddAnd, m_addOR_Bracket) are
 * rewritten after each append and decide which of the column, value and operator handlers may act
 * next. The condition is tested by running it as part of a command against the chosen table, and
 * OK stores the trimmed text in Result_condition only when that test succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmQuery : GARRERIA.Base.Forms.GARRERIAForm
    {
        #region >> Class Members <<

        /// <summary>
        /// Supplies the message localizer and the DbMain database access. The parameterless
        /// constructor leaves it null and sets up nothing that uses it.
        /// </summary>
        GARRERIAMain m_garreria;
        /// <summary>
        /// Raw table list passed by the caller; SetCombo splits it into combo items.
        /// </summary>
        string m_tableName = "";
        /// <summary>
        /// Stays empty until OK succeeds, so a cancelled dialog yields an empty Result_condition.
        /// </summary>
        string m_condition = "";
        /// <summary>
        /// Gates UpdateColumn_DoubleClick, which appends a column name.
        /// </summary>
        bool m_select = false;
        /// <summary>
        /// Gates UpdateWhereComp_DoubleClick, which appends a value.
        /// </summary>
        bool m_bAddAnd = false;
        /// <summary>
        /// Gates UpdateWhereRelational_Click, which appends an operator button's text.
        /// </summary>
        bool m_addOR_Bracket = false;

        List<ItemCombobox> cboitem = new List<ItemCombobox>();
        /// <summary>
        /// Holds each loaded table under its own name, plus Query_Check's result under a separate
        /// name; UpdateColumn_SelectedIndexChanged reads the rows that ComboSet loaded here.
        /// </summary>
        DataSet m_ds = new DataSet();

        #endregion

        #region >> Constructors <<
        // Constructors
        public FrmQuery()
        {
            m_garreria = null;
            m_tableName = string.Empty;
            m_condition = string.Empty;
            m_select = IntConstants.Get(190312) != 0;

            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: SetCombo and the header setup need the controls from
        /// InitializeComponent and an assigned m_garreria.
        /// </summary>
        public FrmQuery(GARRERIAMain ftsmain, string tablename)
        {

            m_garreria = null;
            m_tableName = string.Empty;
            m_condition = string.Empty;
            m_select = IntConstants.Get(190316) != 0;
            m_ds = new DataSet();

            m_garreria = ftsmain;
            m_tableName = tablename;

            InitializeComponent();
            SetCombo();

            ColumnHeader header = lsv_TableList.Columns.Add(m_garreria.MsgManager.Localize(StringTable.Get(455654)), IntConstants.Get(190320));
            ColumnHeader column = lsv_ColumnList.Columns.Add(m_garreria.MsgManager.Localize(StringTable.Get(455675)), IntConstants.Get(190324));

            memo_CONDITION.Memo.Enabled = IntConstants.Get(190328) != 0;

        }

        #endregion

        #region >> Properties <<

        public string Result_condition
        {
            get { return m_condition; }
        }

        #endregion

        #region >> Event Handler <<

        /// <summary>
        /// OK re-runs the check so a condition that fails to execute is never returned; on failure
        /// the dialog stays open with an error.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            if (Query_Check())
            {
                m_condition = memo_CONDITION.Memo.EditValue.ToString().Trim();
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(m_garreria.MsgManager.Localize(StringTable.Get(454839)));
            }
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region >> Method <<

        private void SetCombo()
        {
            // Splits on a separator char read from constants. For example, two names joined by it
            // give two items whose value and display text are both the name.
            string[] tablename = m_tableName.Split(Convert.ToChar(IntConstants.Get(189496)));
            for (int i = IntConstants.Get(189500); i < tablename.Length; i += IntConstants.Get(189504))
            {
                cboitem.Add(new ItemCombobox(tablename[i], tablename[i]));
            }
            
            cbo_gettable.Set(cboitem);
        }

        private void ComboSet()
        {
            // An empty selection does nothing, and the previous lists remain.
            string tablename = cbo_gettable.ComboBox.EditValue.ToString();
            if(tablename != string.Empty)
            {
                try
                {
                    DbCommand objCommand = m_garreria.DbMain.GetSqlStringCommand(StringTable.Get(454862) + tablename);
                    // Clearing rows already held under this name lets a reselected table load
                    // fresh instead of onto its old rows.
                    if (m_ds.Tables[tablename] != null)
                    {
                        m_ds.Tables[tablename].Clear();
                    }

                    m_garreria.DbMain.LoadDataSet(objCommand, m_ds, tablename);
                    lsv_ColumnList.Items.Clear();
                    // Both lists are emptied so a previous table's values cannot be picked against
                    // the new columns.
                    lsv_TableList.Items.Clear();
                    // The left list is filled with the loaded table's column names, not with table
                    // names.
                    foreach (DataColumn colname in m_ds.Tables[tablename].Columns)
                    {
                        ListViewItem tableitem = lsv_TableList.Items.Add(colname.ColumnName.ToString());
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        private void UpdateTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboSet();
        }

        private void UpdateColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            string tablename = cbo_gettable.ComboBox.EditValue.ToString();
            if (lsv_TableList.SelectedItems.Count > IntConstants.Get(189508))
            {
                string selectItem = lsv_TableList.SelectedItems[IntConstants.Get(189512)].Text.ToString();
                lsv_ColumnList.Items.Clear();

                // Relies on ComboSet having already loaded this table into m_ds under the combo's
                // current value.
                DataView tableView = m_ds.Tables[tablename].DefaultView;

                // ToTable's first argument chooses whether repeated values collapse to one row;
                // only the selected column is kept.
                foreach (DataRow row in tableView.ToTable(IntConstants.Get(189516) != 0, new string[] { 
                    selectItem }).Rows)
                {
                    ListViewItem columnitem = lsv_ColumnList.Items.Add(row[selectItem].ToString());
                }
            }
        }

        private void UpdateColumn_DoubleClick(object sender, EventArgs e)
        {
            /* Getting memo text by data of table list view when sender event double click. */
            if (m_select)
            {
                if (lsv_TableList.SelectedItems.Count > IntConstants.Get(189528))
                {
                    string colname = lsv_TableList.SelectedItems[IntConstants.Get(189532)].Text.ToString();

                    // With an empty memo, the text starts with the table name, a separator string
                    // and the column. Otherwise it is appended after another separator string.
                    if (memo_CONDITION.Memo.EditValue == null)
                    {
                        memo_CONDITION.Memo.EditValue = string.Concat(cbo_gettable.ComboBox.EditValue.ToString(), StringTable.Get(454891), colname);
                    }
                    else
                    {
                        string condition = memo_CONDITION.Memo.EditValue.ToString().Trim();
                        memo_CONDITION.Memo.EditValue = string.Concat(condition, StringTable.Get(4915), cbo_gettable.ComboBox.EditValue.ToString(), StringTable.Get(454891), colname);
                    }
                    // Rewriting all three flags, here and in the other two append handlers,
                    // decides which kind of token may be added next.
                    m_select = IntConstants.Get(189560) != 0;
                    m_bAddAnd = IntConstants.Get(189564) != 0;
                    m_addOR_Bracket = IntConstants.Get(189568) != 0;
                }
            }
        }

        private void UpdateWhereComp_DoubleClick(object sender, EventArgs e)
        {

            if (m_bAddAnd)
            {
                if (lsv_ColumnList.SelectedItems.Count > IntConstants.Get(189572))
                {
                    string colname_value = lsv_ColumnList.SelectedItems[IntConstants.Get(189576)].Text.ToString();

                    if (memo_CONDITION.Memo.EditValue != null)
                    {
                        if (memo_CONDITION.Memo.EditValue != (object)string.Empty)
                        {
                            string condition = memo_CONDITION.Memo.EditValue.ToString().Trim();

                            // Wraps the selected value between two stored strings and appends it
                            // to the current trimmed text.
                            memo_CONDITION.Memo.EditValue = string.Concat(condition, StringTable.Get(454894), colname_value, StringTable.Get(6511));

                            m_select = IntConstants.Get(189580) != 0;
                            m_bAddAnd = IntConstants.Get(189584) != 0;
                            m_addOR_Bracket = IntConstants.Get(189588) != 0;
                        }
                    }
                }
            }
        }

        private void UpdateWhereRelational_Click(object sender, EventArgs e)
        {

            if (m_addOR_Bracket)
            {
                // All fourteen operator buttons share this handler, and the clicked button's
                // caption is the text appended.
                GARRERIA.Base.Controls.GARRERIAButton btn = (GARRERIA.Base.Controls.GARRERIAButton)sender;
                if (memo_CONDITION.Memo.EditValue != null)
                {
                    if (memo_CONDITION.Memo.EditValue != (object)string.Empty)
                    {
                        string condition = memo_CONDITION.Memo.EditValue.ToString().Trim();

                        memo_CONDITION.Memo.EditValue = string.Concat(condition, StringTable.Get(4915), btn.Text.ToString());

                        m_select = IntConstants.Get(189592) != 0;
                        m_bAddAnd = IntConstants.Get(189596) != 0;
                        m_addOR_Bracket = IntConstants.Get(189600) != 0;
                    }
                }
            }
        }

        /// <summary>
        /// The Check button only reports whether the condition runs. It neither closes the dialog
        /// nor sets Result_condition.
        /// </summary>
        private void UpdateSave_Click(object sender, EventArgs e)
        {
            if (Query_Check())
            {
                GARRERIAMessageBox.ShowInfoMessage(StringTable.Get(454899));
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(StringTable.Get(454916));
            }
        }

        /// <summary>
        /// Runs the stored prefix, the table name, a joining string and the memo text as one
        /// command. Success means it executed without throwing, and its rows land in m_ds under a
        /// separate name.
        /// </summary>
        private bool Query_Check()
        {
            string tablename = cbo_gettable.ComboBox.EditValue.ToString();
            string getQuery = memo_CONDITION.Memo.EditValue.ToString().Trim();


            try
            {
                string querysql = string.Concat(StringTable.Get(454862), tablename, StringTable.Get(454943), getQuery);
                DbCommand objCommand = m_garreria.DbMain.GetSqlStringCommand(querysql);
                if (m_ds.Tables[StringTable.Get(454978)] != null)
                {
                    m_ds.Tables[StringTable.Get(454978)].Clear();
                }

                m_garreria.DbMain.LoadDataSet(objCommand, m_ds, StringTable.Get(454978));

                return IntConstants.Get(189604) != 0;
            }
            catch (Exception)
            {
                return IntConstants.Get(189608) != 0;
            }
        }

        /// <summary>
        /// Empties only the memo. The three flags keep their values, so the next allowed step is
        /// whatever the last append set.
        /// </summary>
        private void Clear_Click(object sender, EventArgs e)
        {
            memo_CONDITION.Memo.EditValue = "";
        }

        #endregion

    }
}
