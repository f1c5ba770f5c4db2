/*
 * Builds a social-insurance transaction report from the rows that match the current filter, then
 * supplies its header values. RunReport loads and reshapes the transaction rows, binds them, and
 * sets the parameters, in that order. LoadData also fills mDtbOrganization, which GetParameter
 * reads for the organization fields, so parameters are resolved only after loading.
 * GetPrarameterList names the parameters the base class asks GetParameter for, while GetNumber
 * formats a decimal's integer part with a separator between groups of three digits.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.SI;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI;
using Resources;

namespace GARRERIA.HRMUI.SI
{
    public class Rpt_D02_TS : TransactionOutput
    {
        /***************************************
        Declarations of variables 
        ****************************************/
        private DataTable mDtbOrganization;
        private IContainer components;
        private string mOrganizationID = string.Empty;
        #region -- Contructor --
        public Rpt_D02_TS() : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// This constructor skips InitializeComponent, so components stays null here; Dispose
        /// checks for that.
        /// </summary>
        public Rpt_D02_TS(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
        }
        #endregion

        #region -- Override Methods --
        public override void RunReport()
        {

            // LoadData must run first: SetParameter reaches GetParameter, which reads
            // mDtbOrganization, and that table is filled only at the end of LoadData.
            LoadData();
            SetDataSource();
            SetParameter();
        }

        #endregion

        #region -- Private Methods --
        protected void LoadData()
        {
            // The caller's mFilterString is spliced between two fixed query pieces after one
            // substring in it is replaced.
            string query = StringTable.Get(249539) + mFilterString.Replace(StringTable.Get(184779), StringTable.Get(215655)) + StringTable.Get(251585);

            DataTable = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(query), tablename);
            foreach (DataRow row in DataTable.Rows)
            {
                // A deleted row's fields cannot be read, so such rows are left as they are.
                if (row.RowState != DataRowState.Deleted)
                {
                    // The raw sex code is tested before the next line overwrites that column with
                    // localized text.
                    if (row[StringTable.Get(3724)].ToString().Equals(Hr_Employee_Sex.Female))
                    {
                        row[StringTable.Get(251757)] = StringTable.Get(236115);
                    }
                    row[StringTable.Get(3724)] = GARRERIAMain.MsgManager.Localize(StringTable.Get(78485) + row[StringTable.Get(3724)].ToString());
                    // Adjustment rows take the value from the employee's last adjustment at this
                    // row's date, and a null lookup leaves the column unchanged. Plain reductions
                    // instead move their own value into that column and reset the source column to
                    // 1.
                    if (row[StringTable.Get(181230)].ToString().Equals(Si_Tran_Type.ADJ_INCREASE) || row[StringTable.Get(181230)].ToString().Equals(Si_Tran_Type.ADJ_REDUCTION))
                    {
                        DataRow rowLastAdj = null;
                        rowLastAdj = Si_Employee_Insurance.GetInfo_Last_Adjustment(GARRERIAMain, Convert.ToDateTime(row[StringTable.Get(188807)]), row[StringTable.Get(4996)].ToString()); 
                        if (rowLastAdj != null)
                            row[StringTable.Get(199579)] = rowLastAdj[StringTable.Get(181356)];
                    }    
                    else if (row[StringTable.Get(181230)].ToString().Equals(Si_Tran_Type.REDUCTION))
                    {
                        row[StringTable.Get(199579)] = row[StringTable.Get(181356)];
                        row[StringTable.Get(181356)] = 1;
                       
                    }                     
                    // This reads the raw reason code, so it must run before the code is
                    // overwritten with a display reason below.
                    row[StringTable.Get(251772)] = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(248774) + row[StringTable.Get(179739)].ToString(), "");                
                    // INCREASE and REDUCTION rows get the LABOR reason and every other type gets
                    // PREMIUMS. The raw transaction type is still present because it is only
                    // replaced in the next block.
                    if (row[StringTable.Get(181230)].ToString().Equals(Si_Tran_Type.INCREASE) || row[StringTable.Get(181230)].ToString().Equals(Si_Tran_Type.REDUCTION))
                    {
                        row[StringTable.Get(179739)] = Si_Reason_Type_Show.LABOR;
                        row[StringTable.Get(180138)] = GARRERIAMain.MsgManager.Localize(StringTable.Get(251813) + Si_Reason_Type_Show.LABOR);
                    }
                    else
                    {
                        row[StringTable.Get(179739)] = Si_Reason_Type_Show.PREMIUMS;
                        row[StringTable.Get(180138)] = GARRERIAMain.MsgManager.Localize(StringTable.Get(251813) + Si_Reason_Type_Show.PREMIUMS);
                    }
                    // The four raw transaction types collapse to two display values: INCREASE and
                    // ADJ_INCREASE become INCREASE, and every other type becomes REDUCTION. This
                    // runs last because the earlier tests depend on the raw value.
                    if (row[StringTable.Get(181230)].ToString().Equals(Si_Tran_Type.INCREASE) || row[StringTable.Get(181230)].ToString().Equals(Si_Tran_Type.ADJ_INCREASE))
                    {
                        row[StringTable.Get(181230)] = Si_Tran_Type_Show.INCREASE;
                        row[StringTable.Get(248797)] = GARRERIAMain.MsgManager.Localize(StringTable.Get(251836) + Si_Tran_Type_Show.INCREASE);
                    }
                    else
                    {
                        row[StringTable.Get(181230)] = Si_Tran_Type_Show.REDUCTION;
                        row[StringTable.Get(248797)] = GARRERIAMain.MsgManager.Localize(StringTable.Get(251836) + Si_Tran_Type_Show.REDUCTION);
                    }
                       
                    row.EndEdit();
                }
            }
            // Commits the rewritten values so every row ends up Unchanged rather than Modified.
            DataTable.AcceptChanges();

            // Filter Multi Organization
            if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != StringTable.Get(29728))
                query = StringTable.Get(248961) + GARRERIAMain.UserInfo.OrganizationID.Replace("'", "''") + StringTable.Get(123194);
            else
                query = StringTable.Get(249068);
            // load datatable sr_organzation with query
            mDtbOrganization = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(query), StringTable.Get(145715));
        }

        /// <summary>
        /// Only the text before the first '.' in num.ToString() is kept, so the fraction is dropped
        /// without rounding. Separators are inserted from the right, using the original length: for
        /// 1234567.89 the integer text is "1234567" (length 7), so the separator goes in at index 4
        /// and then at index 1, giving three groups. Each insertion lies to the right of the next
        /// one, so the earlier indexes stay valid.
        /// </summary>
        public string GetNumber(decimal num) {
            
            string json = num.ToString();
            char[] charSeparators = new char[] {'.'};
            string ctler = json.Split(charSeparators)[0];
            int len = ctler.Length;
            for (int i = 3; i < len; i += 3) {
                ctler = ctler.Insert(len - i, StringTable.Get(4915));
            }
            return ctler;
        }

        /// <summary>
        /// Names are matched in order, and an unmatched name yields an empty string. The
        /// organization values come from the first loaded organization row. With no rows, the first
        /// name falls back to mOrganizationID and the other three fall back to empty.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            if (paraname == StringTable.Get(201489))
            {
                if (mDtbOrganization.Rows.Count > 0)
                    return mDtbOrganization.Rows[0][StringTable.Get(201489)].ToString();
                return mOrganizationID;
            }
            if (paraname == StringTable.Get(201533))
            {
                if (mDtbOrganization.Rows.Count > 0)
                    return mDtbOrganization.Rows[0][StringTable.Get(201533)].ToString();
                return string.Empty;
            }
            if (paraname == StringTable.Get(201877))
            {
                if (mDtbOrganization.Rows.Count > 0)
                    return mDtbOrganization.Rows[0][StringTable.Get(201877)].ToString();
                return string.Empty;
            }
            if (paraname == StringTable.Get(201900))
            {
                if (mDtbOrganization.Rows.Count > 0)
                    return mDtbOrganization.Rows[0][StringTable.Get(201900)].ToString();
                return string.Empty;
            }
            // Some parameter names read a system variable under a different key, such as 19148
            // reading 19399. Each value is trimmed.
            if (paraname == StringTable.Get(19123))
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19123)).ToString().Trim();
            if (paraname == StringTable.Get(36343))
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36343)).ToString().Trim();
            if (paraname == StringTable.Get(19148))
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19399)).ToString().Trim();
            if (paraname == StringTable.Get(19179))
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19414)).ToString().Trim();
            if (paraname == StringTable.Get(19206))
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19439)).ToString().Trim();
            if (paraname == StringTable.Get(19275))
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19446)).ToString().Trim();
            // The same key serves as both the lookup and the fallback text, so a missing resource
            // still yields a non-empty value.
            if (paraname == StringTable.Get(19229))
                return GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(65477), StringTable.Get(65477));
            // The date line is built from today's day, month and year, each one preceded by its
            // localized label and joined by the same separator string.
            if (paraname == StringTable.Get(19252))
            {
                return GARRERIAMain.MsgManager.Localize(StringTable.Get(19532)) + StringTable.Get(4915)
                    + DateTime.Today.Day.ToString() + StringTable.Get(4915)
                    + GARRERIAMain.MsgManager.Localize(StringTable.Get(19547)) + StringTable.Get(4915)
                    + DateTime.Today.Month.ToString() + StringTable.Get(4915)
                    + GARRERIAMain.MsgManager.Localize(StringTable.Get(19566)) + StringTable.Get(4915)
                    + DateTime.Today.Year.ToString();
            }
            return "";
        }

        /// <summary>
        /// Each entry here should have a matching branch in GetParameter, or it resolves to an
        /// empty string.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {           
            ArrayList parameterNames = new ArrayList();
            parameterNames.Add(StringTable.Get(201489));
            parameterNames.Add(StringTable.Get(19123));
            parameterNames.Add(StringTable.Get(19148));
            parameterNames.Add(StringTable.Get(19179));
            parameterNames.Add(StringTable.Get(36343));
            parameterNames.Add(StringTable.Get(19206));
            parameterNames.Add(StringTable.Get(19275));
            parameterNames.Add(StringTable.Get(19229));
            parameterNames.Add(StringTable.Get(19252));
            parameterNames.Add(StringTable.Get(201489));
            parameterNames.Add(StringTable.Get(201533));
            parameterNames.Add(StringTable.Get(201877));
            parameterNames.Add(StringTable.Get(201900));
            return parameterNames;
        }
        #region -- Dispose --
        /// <summary>
        /// components is null when the form was built with the parameterless-free constructor, so
        /// it is disposed only when it exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            components = new Container();
        }
        #endregion
        
    }
}
