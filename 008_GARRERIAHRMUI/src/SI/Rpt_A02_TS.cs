/*
 * Builds the data and parameters for a report that derives from TransactionOutput. RunReport first
 * loads the rows, then binds them, then sets the parameters. LoadData turns the filter string into
 * extra SQL conditions and loads the main table using the period end date. For each row it adds
 * derived text, the branch's addresses from a second query, and dates, a name and a report number
 * split into single-cell columns. GetParameter and GetPrarameterList together give the report's
 * parameters: system variables, a localized text and today's date.
 */
using System;
using System.Collections;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using Resources;

namespace GARRERIA.HRMUI.SI
{
    /// <summary>
    /// Report output class; the base class supplies mFilterString, ReportPeriod, DataTable,
    /// tablename and GARRERIAMain, which this class uses but does not declare.
    /// </summary>
    public class Rpt_A02_TS : TransactionOutput
    {
        #region Khởi tạo
        /// <summary>
        /// Designer container created by InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The parameterless constructor is the only path that calls InitializeComponent.
        /// </summary>
        public Rpt_A02_TS()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Hands everything to the base and passes null as its second argument; components stays
        /// null here, which Dispose allows for.
        /// </summary>
        public Rpt_A02_TS(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {

        }
        #endregion



        #region Các Hàm QUan Trọng
        /// <summary>
        /// The order matters: the data source can only be set after LoadData has replaced
        /// DataTable, and parameters are read from GetParameter afterwards.
        /// </summary>
        public override void RunReport()
        {
            LoadData();

            SetDataSource();

            SetParameter();
        }
        #endregion

        #region Hàm Riêng của businessprocess
        /// <summary>
        /// Reads the filter, builds and runs the main query, then fills derived columns row by row.
        /// Each address lookup costs one extra database query per row.
        /// </summary>
        protected void LoadData()
        {
            #region Khởi tạo
            // This text is placed in the middle of the fixed SQL text.
            string _nguoilap = StringTable.Get(208482);
            // Splits the user filter into fragments. Each fragment is then sorted into one of
            // three groups by a marker substring it contains.
            string[] FilterParse = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(mFilterString, StringTable.Get(70167));
            string Department = string.Empty;
            string Depatment = string.Empty;
            string Sun = string.Empty;
            string SSQL;

            // A fragment containing more than one marker is appended to each matching group. Every
            // appended fragment is followed by a joiner text.
            for (int i = 0; i < FilterParse.Length; i++)
            {
                string s_temp = FilterParse[i];
                if (s_temp.IndexOf(StringTable.Get(3162)) > -1)
                {
                    Depatment = Depatment + s_temp + StringTable.Get(70174);
                }
                if (s_temp.IndexOf(StringTable.Get(4996)) > -1)
                {
                    Department = Department + s_temp + StringTable.Get(70174);
                }
                if (s_temp.IndexOf(StringTable.Get(184779)) > -1)
                {
                    Sun = Sun + s_temp + StringTable.Get(70174);
                }
            }
            // These trims use constant offsets to drop the extra joiner text left over from the
            // loop. A group becomes non-empty only after at least one fragment was appended.
            if (Depatment.Length > 0)
            {
                Depatment = Depatment.Substring(IntConstants.Get(64636), Depatment.Length - IntConstants.Get(64640));
            }
            if (Department.Length > 0)
            {
                Department = Department.Substring(IntConstants.Get(64648), Department.Length - IntConstants.Get(64652));
                // For Department and Sun, the marker text is then replaced with a different text.
                // Depatment keeps its fragments as they are.
                Department = Department.Replace(StringTable.Get(4996), StringTable.Get(70181));
            }
            if (Sun.Length > 0)
            {
                Sun = Sun.Substring(IntConstants.Get(64660), Sun.Length - IntConstants.Get(64664));
                Sun = Sun.Replace(StringTable.Get(184779), StringTable.Get(215655));

            }
            // An empty group gets the value of StringTable.Get(8117). The code below compares
            // against that value to mean the group has no condition.
            if (Depatment.Length == 0)
            {
                Depatment = StringTable.Get(8117);
            }
            if (Department.Length == 0)
            {
                Department = StringTable.Get(8117);
            }
            if (Sun.Length == 0)
            {
                Sun = StringTable.Get(8117);
            }
            #endregion
            //Xây dựng cấu câu lệnh
            string[] arrstrSQL = new string[7];
            // The fixed query is made of seven pieces. Two of them are parameter placeholders, and
            // both are later bound to ReportPeriod.DayEnd.
            arrstrSQL[0] = StringTable.Get(237610);
            arrstrSQL[1] = GARRERIAMain.BuildParameterName(StringTable.Get(69162));
            arrstrSQL[2] = StringTable.Get(222110);
            arrstrSQL[3] = GARRERIAMain.BuildParameterName(StringTable.Get(59654));
            arrstrSQL[4] = StringTable.Get(222718);
            arrstrSQL[5] = _nguoilap;
            arrstrSQL[6] = StringTable.Get(223060);
            SSQL = string.Concat(arrstrSQL);
            // Each group that has conditions is appended with a trailing connector. The groups are
            // added in the order Department, Depatment, Sun.
            if (Department != StringTable.Get(8117))
            {
                SSQL = SSQL + Department + StringTable.Get(74100);
            }
            if (Depatment != StringTable.Get(8117))
            {
                SSQL = SSQL + Depatment + StringTable.Get(74100);
            }
            if (Sun != StringTable.Get(8117))
            {
                SSQL = SSQL + Sun + StringTable.Get(74100);
            }
            // If there are no conditions, the default text is appended as is. Otherwise a constant
            // number of trailing characters is cut off, removing the connector after the last
            // condition.
            if (Department == StringTable.Get(8117) && Depatment == StringTable.Get(8117) && Sun == StringTable.Get(8117))
            {
                SSQL = SSQL + StringTable.Get(8117);
            }
            else
            {
                SSQL = SSQL.Substring(IntConstants.Get(64700), SSQL.Length - IntConstants.Get(64704));
            }
            // Closing text for the query; it is appended in both branches.
            SSQL = SSQL + StringTable.Get(74109);
            //Xây dựng DataCommand
            var dbMassageCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SSQL);
            // Both placeholders receive the same value, the end day of the report period, each
            // with a DbType cast from a constant.
            GARRERIAMain.DbMain.AddInParameter(dbMassageCommand, StringTable.Get(69162), (DbType)IntConstants.Get(64708), ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.AddInParameter(dbMassageCommand, StringTable.Get(59654), (DbType)IntConstants.Get(64712), ReportPeriod.DayEnd);
            // The existing table is cleared before the variable is pointed at the newly loaded
            // one.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // The loaded table replaces DataTable under the base class's tablename. All derived
            // columns below are written into it.
            DataTable = GARRERIAMain.DbMain.LoadDataTable(dbMassageCommand, tablename);
            foreach (DataRow row in DataTable.Rows)
            {
                // Skips rows in the row state given by the constant. Only the other rows are
                // enriched and committed.
                if (row.RowState != (DataRowState)IntConstants.Get(64716))
                {
                    string branch = row[StringTable.Get(4996)].ToString().Trim();
                    row[StringTable.Get(78460)] = GARRERIAMain.MsgManager.Localize(StringTable.Get(78485) + row[StringTable.Get(3724)].ToString());
                    // The date column is parsed twice, once for the month and once for the year,
                    // giving month, separator and year without zero padding, for example 3,
                    // separator, 2021. A value that cannot be parsed throws and stops the whole
                    // load.
                    row[StringTable.Get(235974)] = DateTime.Parse(row[StringTable.Get(235943)].ToString()).Month.ToString() + StringTable.Get(93624) + DateTime.Parse(row[StringTable.Get(235943)].ToString()).Year.ToString();
                    row[StringTable.Get(78512)] = row[StringTable.Get(1110)].ToString().Trim().ToUpper();
                    #region Địa chỉ
                    // The per-row lookup query takes the row's trimmed branch value as its only
                    // parameter.
                    SSQL = StringTable.Get(243452) + GARRERIAMain.BuildParameterName(StringTable.Get(4996)) + StringTable.Get(244328);
                    dbMassageCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SSQL);
                    GARRERIAMain.DbMain.AddInParameter(dbMassageCommand, StringTable.Get(4996), (DbType)IntConstants.Get(64720), branch);
                    // Each address row is sorted by comparing its type column with the value from
                    // GetPermanent_Adresss. A match fills the first set of columns, and any other
                    // type fills the second set. If several rows fall into the same set, the last
                    // one wins.
                    DataTable bs = GARRERIAMain.DbMain.LoadDataTable(dbMassageCommand, StringTable.Get(244389));
                    string StringTặng;
                    if (bs.Rows.Count > 0)
                    {
                        foreach (DataRow r1 in bs.Rows)
                        {
                            if (r1[StringTable.Get(81528)].ToString() == GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetPermanent_Adresss(GARRERIAMain))
                            {
                                row[StringTable.Get(189083)] = r1[StringTable.Get(244428)].ToString();
                                row[StringTable.Get(189343)] = r1[StringTable.Get(189293)].ToString();
                                row[StringTable.Get(189235)] = r1[StringTable.Get(189185)].ToString();
                                row[StringTable.Get(189127)] = r1[StringTable.Get(184860)].ToString();
                                // A non-blank full-address column is used as is. Otherwise the
                                // address is rebuilt from up to four parts, with the separator in
                                // front of each later part and empty parts left out.
                                if (r1[StringTable.Get(19399)].ToString().Trim().Length > 0)
                                {
                                    row[StringTable.Get(244441)] = r1[StringTable.Get(19399)].ToString();
                                }
                                else
                                {
                                    // StringTặng is reset here, so nothing from an earlier address
                                    // row or report row carries over.
                                    StringTặng = String.Empty;
                                    if (r1[StringTable.Get(244428)].ToString().Length > 0)
                                    {
                                        StringTặng = r1[StringTable.Get(244428)].ToString();
                                    }
                                    if (r1[StringTable.Get(189293)].ToString().Length > 0)
                                    {
                                        StringTặng = StringTặng + StringTable.Get(244480) + r1[StringTable.Get(189293)].ToString();
                                    }
                                    if (r1[StringTable.Get(189185)].ToString().Length > 0)
                                    {
                                        StringTặng = StringTặng + StringTable.Get(244480) + r1[StringTable.Get(189185)].ToString();
                                    }
                                    if (r1[StringTable.Get(184860)].ToString().Length > 0)
                                    {
                                        StringTặng = StringTặng + StringTable.Get(244480) + r1[StringTable.Get(184860)].ToString();
                                    }
                                    row[StringTable.Get(244441)] = StringTặng;
                                }
                            }
                            else
                            {
                                // The second set of columns is filled with the same four parts and
                                // the same full-address rule as the matching branch.
                                row[StringTable.Get(244485)] = r1[StringTable.Get(244428)].ToString();
                                row[StringTable.Get(244502)] = r1[StringTable.Get(189293)].ToString();
                                row[StringTable.Get(244533)] = r1[StringTable.Get(189185)].ToString();
                                row[StringTable.Get(244564)] = r1[StringTable.Get(184860)].ToString();
                                if (r1[StringTable.Get(19399)].ToString().Trim().Length > 0)
                                {
                                    row[StringTable.Get(244595)] = r1[StringTable.Get(19399)].ToString();
                                }
                                else
                                {
                                    StringTặng = String.Empty;
                                    if (r1[StringTable.Get(244428)].ToString().Length > 0)
                                    {
                                        StringTặng = r1[StringTable.Get(244428)].ToString();
                                    }
                                    if (r1[StringTable.Get(189293)].ToString().Length > 0)
                                    {
                                        StringTặng = StringTặng + StringTable.Get(244480) + r1[StringTable.Get(189293)].ToString();
                                    }
                                    if (r1[StringTable.Get(189185)].ToString().Length > 0)
                                    {
                                        StringTặng = StringTặng + StringTable.Get(244480) + r1[StringTable.Get(189185)].ToString();
                                    }
                                    if (r1[StringTable.Get(184860)].ToString().Length > 0)
                                    {
                                        StringTặng = StringTặng + StringTable.Get(244480) + r1[StringTable.Get(184860)].ToString();
                                    }
                                    row[StringTable.Get(244595)] = StringTặng;
                                }
                            }
                        }
                    }
                    #endregion
                    #region Viết Công Thức Gởi
                    // The date is formatted as dd/MM/yyyy and each digit goes into its own column.
                    // For 05/03/2021, offsets 0,1,3,4,6,7,8,9 give 0,5,0,3,2,0,2,1. The offsets
                    // assume a one-character date separator, because "/" in the format becomes the
                    // current culture's separator.
                    DateTime dtgui = System.Convert.ToDateTime(row[StringTable.Get(1271)]);
                    string ndgui = dtgui.ToString("dd/MM/yyyy");
                    // Offsets 2 and 5 are the separators and are skipped.
                    row[StringTable.Get(236013)] = ndgui.Substring(0, 1);
                    row[StringTable.Get(236024)] = ndgui.Substring(1, 1);
                    row[StringTable.Get(236035)] = ndgui.Substring(3, 1);
                    row[StringTable.Get(236046)] = ndgui.Substring(4, 1);
                    row[StringTable.Get(236057)] = ndgui.Substring(6, 1);
                    row[StringTable.Get(236068)] = ndgui.Substring(7, 1);
                    row[StringTable.Get(236079)] = ndgui.Substring(8, 1);
                    row[StringTable.Get(236090)] = ndgui.Substring(9, 1);
                    #endregion
                    #region Viết Công Thức Ngày Ban Hành
                    // Exactly one of two columns receives the marker text, chosen by whether the
                    // type column equals the compared value. The other column is left untouched.
                    if (row[StringTable.Get(3724)].ToString().Equals(StringTable.Get(236101)))
                    {
                        row[StringTable.Get(236104)] = StringTable.Get(236115);
                    }
                    else
                    {
                        row[StringTable.Get(236118)] = StringTable.Get(236115);
                    }
                    #endregion
                    #region Tách chuỗi
                    // The name's length is capped by a constant before the loop. Substring needs i
                    // plus the chunk length to stay within the name, or it throws.
                    string Name = row[StringTable.Get(25718)].ToString();
                    int leng = Name.Length;
                    if (leng > IntConstants.Get(64832)) { leng = IntConstants.Get(64836); }
                    // The column suffix is i+1, so it follows the character offset rather than the
                    // chunk count.
                    for (int i = 0; i < leng; i = i + IntConstants.Get(64852))
                    {
                        int numberIterator = i + 1;
                        string iteratornumbertring = numberIterator.ToString();
                        // Each chunk goes into a column named by the prefix plus the suffix. These
                        // columns must already exist in the loaded table, or the assignment
                        // throws.
                        row[StringTable.Get(236129) + iteratornumbertring] = Name.Substring(i, IntConstants.Get(64848));
                    }
                    // A second date column is formatted the same way and is split into its own
                    // eight digit columns below.
                    dtgui = System.Convert.ToDateTime(row[StringTable.Get(25741)]);
                    ndgui = dtgui.ToString("dd/MM/yyyy");
                    #endregion
                    #region Tách ngày
                    row[StringTable.Get(236154)] = ndgui.Substring(0, 1);
                    row[StringTable.Get(236197)] = ndgui.Substring(1, 1);
                    row[StringTable.Get(236240)] = ndgui.Substring(3, 1);
                    row[StringTable.Get(236283)] = ndgui.Substring(4, 1);
                    row[StringTable.Get(236326)] = ndgui.Substring(6, 1);
                    row[StringTable.Get(236369)] = ndgui.Substring(7, 1);
                    row[StringTable.Get(236412)] = ndgui.Substring(8, 1);
                    row[StringTable.Get(236455)] = ndgui.Substring(9, 1);
                    // The report-number text is split the same way as the name, with its own
                    // length cap, step, chunk length and column prefix.
                    string sobaocaoluotbo = row[StringTable.Get(49119)].ToString();
                    int gheg = sobaocaoluotbo.Length; if (gheg > IntConstants.Get(64920)) { gheg = IntConstants.Get(64924); }
                    for (int i = 0; i < gheg; i = i + IntConstants.Get(64940))
                    {
                        int numberIterator = i + 1;
                        string iteratornumbertring = numberIterator.ToString();
                        row[StringTable.Get(236498) + iteratornumbertring] = sobaocaoluotbo.Substring(i, IntConstants.Get(64936));
                    }
                    #endregion
                    // Ends the edit and accepts the changes, so the row's state goes back to
                    // Unchanged and the computed values are no longer pending modifications.
                    row.EndEdit();
                    row.AcceptChanges();
                }
            }
        }

        #region Số Tiền
        /// <summary>
        /// Formats the integer part of a decimal by inserting a separator text at fixed steps
        /// counted from the right. The decimal is converted with the current culture.
        /// </summary>
        public string GetNumber(decimal num)
        {
            string item_new = num.ToString();
            char[] splitter = new char[1];
            splitter[0] = (char)IntConstants.Get(64952);
            // Keeps only the part before the first occurrence of the split character; any fraction
            // is dropped.
            string temp = item_new.Split(splitter)[0];
            // ilegth is fixed at the original length. Each insert lands further left than the one
            // before, so the positions still to be used do not shift.
            for (int ilegth = temp.Length, i = IntConstants.Get(64960); i < ilegth; i = i + IntConstants.Get(64964))
            {
                temp = temp.Insert(ilegth - i, StringTable.Get(4915));
            }
            return temp;
        }
        #endregion
        #endregion

        #region GET PARAMETER
        /// <summary>
        /// Looks up a report parameter by name; any unknown name returns an empty string. Most
        /// values are system variables read with ToString and trimmed.
        /// </summary>
        protected override String GetParameter(string paraname)
        {
            if (paraname == StringTable.Get(19123)) return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19123)).ToString().Trim();
            // Here the parameter name and the system variable key differ, so the mapping must be
            // kept as written.
            if (paraname == StringTable.Get(19148)) return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19399)).ToString().Trim();
            if (paraname == StringTable.Get(19179)) return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19414)).ToString().Trim();
            if (paraname == StringTable.Get(19206)) return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19439)).ToString().Trim();
            if (paraname == StringTable.Get(19275)) return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19446)).ToString().Trim();
            // Uses the same key as both the resource key and the fallback text.
            if (paraname == StringTable.Get(19229)) return GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(65477), StringTable.Get(65477));
            // Builds a date line from eleven pieces: a localized word, the day, a localized word,
            // the month, a localized word and the year, with the separator between pieces. The day
            // and month have no zero padding.
            if (paraname == StringTable.Get(19252))
            {
                string[] xca = new string[11];
                xca[0] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19532));
                xca[1] = StringTable.Get(4915);
                string c = DateTime.Today.Day.ToString(); xca[2] = c;
                xca[3] = StringTable.Get(4915);
                xca[4] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19547));
                xca[5] = StringTable.Get(4915);
                c = DateTime.Today.Month.ToString(); xca[6] = c;
                xca[7] = StringTable.Get(4915);
                xca[8] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19566));
                xca[9] = StringTable.Get(4915);
                c = DateTime.Today.Year.ToString(); xca[10] = c;
                return string.Concat(xca);
            }
            // Unmatched names fall through to an empty string instead of throwing.
            return "";
        }
        /// <summary>
        /// Lists the seven parameter names, in order, that GetParameter answers. A name added to
        /// one method must also be added to the other.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList al0 = new System.Collections.ArrayList();
            int index0 = al0.Add(StringTable.Get(19123));
            int index1 = al0.Add(StringTable.Get(19148));
            int index2 = al0.Add(StringTable.Get(19179));
            int index3 = al0.Add(StringTable.Get(19206));
            int index4 = al0.Add(StringTable.Get(19275));
            int index5 = al0.Add(StringTable.Get(19229));
            int index6 = al0.Add(StringTable.Get(19252));
            return al0;
        }
        #endregion

        #region Component

        /// <summary>
        /// Disposes the designer container when it exists, then always calls the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the parameterless constructor calls this method, so only that path creates the
        /// container.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }

}
