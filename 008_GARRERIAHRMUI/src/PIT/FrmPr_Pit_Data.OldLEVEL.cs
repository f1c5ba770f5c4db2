/*
 * Rewrites XML files that already exist in a chosen folder, using data held by pitData. For a
 * final declaration it runs up to three steps in a fixed order: employees, dependants, then
 * insurance income. Each step loads one file whose name is built from the tax number, the year and
 * the period, clears one table in it, adds one row per qualifying record and writes the file back.
 * For a periodic declaration it instead writes counts and column sums into matching summary rows
 * of a quarterly file. isPitFinal picks the path, passval picks the step, and dayStart, dayEnd,
 * selectedYear and quarterId supply the period.
 */
using System;
using System.Data;
using System.Xml;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PIT;
using IntConstants = Resources.IntConstants;
using StringTable = Resources.StringTable;

namespace GARRERIA.HRMUI.PIT
{
    public partial class FrmPr_Pit_Data : FrmDataEditList
    {
        #region "NEW CODE"
        /// <summary>
        /// Entry point for the export. It never creates a file: every step needs its target file to
        /// exist already and reports an error if it does not. passval either names one step or
        /// equals the StringTable 439704 entry, which chains the final steps starting with
        /// employees. _IsTest is only passed through to LoadDataAllTaxNum. Messages go to the user
        /// through GARRERIAMessageBox, and failures of the final steps are also logged through
        /// ExceptionManager.
        /// </summary>
        private void ExportHtkkXmlFiles(
            string FolderPath,
            string passval,
            bool showonexcelandopen,
            bool _IsTest)
        {
            // Totals used only by the periodic branch. Each one is filled from a pitData count or
            // sum helper and written into one summary row of the quarterly file. They stay at zero
            // until the file is found, so nothing is computed when the file is missing.
            decimal NumEmployee = 0;
            decimal NumEmployee_03M = 0;
            decimal NumSUMCT19 = 0;
            decimal NumSUMCT20 = 0;
            decimal NumSUMCT22 = 0;
            decimal NumSUMCT23 = 0;
            decimal NumSUMCT24 = 0;
            decimal NumSUMCT25 = 0;
            decimal NumSUMCT27 = 0;
            decimal NumSUMCT28 = 0;
            decimal NumSUMCT30 = 0;
            decimal NumSUMCT31 = 0;

            // Per-field text buffers shared by the employee and insurance loops. Each loop resets
            // them at the start of every qualifying person, so a value from the previous person
            // never reaches the next row. DestFile is rebuilt by every step before use.
            string DestFile = string.Empty;
            string strTotalAmount = string.Empty;
            string strAmountKKT = string.Empty;
            string strAmountHiepDinh = string.Empty;
            string strAmountHDDauKhi = string.Empty;
            string strReservedAmount1 = string.Empty;
            string strGiamTruGiaCanh = string.Empty;
            string strKhuyenHoc = string.Empty;
            string strKhauTruBH = string.Empty;
            string strQuyHuuTri = string.Empty;
            string strReservedAmount2 = string.Empty;
            string strTaxGiamKKT = string.Empty;
            string strTaxPay = string.Empty;
            string strTaxThua = string.Empty;
            string strTaxPhaiNop = string.Empty;
            string strTaxDaKhauTru = string.Empty;
            // strTncnNote starts at the 602850 entry. The insurance loop resets it to that entry
            // for each person and replaces it with a localized text only when that person's 600898
            // flag reads false.
            string strTncnNote = StringTable.Get(602850);
            string strThuNhapBHNT = string.Empty;
            string strThueBHNT = string.Empty;
            // Localized format strings, each with a StringTable fallback. The month and year
            // formats shape the period parts of the final file names. The two quarter formats are
            // used only for the periodic file name.
            string strYearFormat = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(602965), StringTable.Get(78811));
            string strMonthFormat = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(603020), StringTable.Get(29728));
            string strQuarterYearFormat = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(603077), StringTable.Get(78811));
            string strQuarterMonthFormat = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(603130), StringTable.Get(29728));
            // Both extension variables read the same entry, so final and quarterly files share one
            // extension.
            string strFileExtension = StringTable.Get(603185);
            string strQuarterFileExtension = StringTable.Get(603185);
            // The quarter prefix appears in both variants of the quarterly file name, before
            // either the formatted month or quarterId.
            string strQuarterPrefix = StringTable.Get(603202);

            // The tax number becomes part of every file name. After trimming, every occurrence of
            // the 4915 entry is removed. If nothing is left, an error is shown and the method
            // returns before any data is loaded or any file is touched.
            string strNationID = pitData.TaxIDNum.Trim().Replace(StringTable.Get(4915), "");
            if (strNationID.Length == 0)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(602625), StringTable.Get(602674)));
                return;
            }

            // Both tables are looked up by name in pitData's DataSet, but only after the load
            // below. TablePerson feeds the employee, insurance and periodic steps; TableEmployee
            // feeds only the dependants step.
            DataTable TablePerson;
            DataTable TableEmployee;

            // Collects failures of the final steps. The employee step assigns it and later steps
            // append to it. A non-empty value at the end switches the closing message from info to
            // error and adds a log entry.
            string strErrorText = string.Empty;

            // Row counter written as a field of each employee or dependant row. Each of those
            // steps sets its own start value and increment from IntConstants.
            int i;

            string strDocTypeName = string.Empty;
            string Personal_DocType = string.Empty;
            string strDocNumber = string.Empty;
            // This flag splits people between two steps: the employee step skips rows where it is
            // true, and the insurance step keeps only those rows.
            bool HtKK_Is_Careful_Dependents;
            // Called before either branch takes its tables from pitData's DataSet, with _IsTest
            // passed through unchanged.
            pitData.LoadDataAllTaxNum(_IsTest);
            #region Final declaration
            // Final branch. Every path through it ends in a return, so the periodic code below
            // runs only when isPitFinal is false.
            if (isPitFinal)
            {
                TablePerson = ((ObjectBase)pitData).DataSet.Tables[StringTable.Get(603235)];
                TableEmployee = ((ObjectBase)pitData).DataSet.Tables[StringTable.Get(603280)];
                // strStep links the three regions below. Each region runs only when strStep names
                // it, and in chained mode a successful region moves strStep on to the next one. An
                // exception leaves strStep unchanged, so a failed step stops every step after it.
                string strStep;
                // Chained mode starts at the employees step; any other passval is taken as the
                // name of a single step. If passval names none of the three steps, all of them are
                // skipped, strErrorText stays empty, and the success message is shown.
                if (passval == StringTable.Get(439704))
                {
                    strStep = StringTable.Get(600707);
                }
                else
                {
                    strStep = passval;
                }
                #region Employees
                // Employees step. Its file name carries the 603337 entry in the part where the
                // other final steps put their own name entry.
                if (strStep == StringTable.Get(600707))
                {
                    // The parts are stored by IntConstants indexes and joined with string.Concat
                    // in array order. The field order in the file name is therefore set by those
                    // index values, not by the order of these statements. The 596245 prefix and
                    // the tax number are shared by every file name in this method.
                    string[] strFileSaveAs = new string[IntConstants.Get(201064)];
                    strFileSaveAs[IntConstants.Get(201068)] = FolderPath;
                    strFileSaveAs[IntConstants.Get(201072)] = StringTable.Get(596245);
                    strFileSaveAs[IntConstants.Get(201076)] = strNationID;
                    strFileSaveAs[IntConstants.Get(201080)] = StringTable.Get(603337);
                    // selectedYear uses the default ToString with no format, unlike the start and
                    // end years that follow it.
                    strFileSaveAs[IntConstants.Get(201084)] = selectedYear.ToString();
                    strFileSaveAs[IntConstants.Get(201088)] = StringTable.Get(6469);
                    strFileSaveAs[IntConstants.Get(201092)] = dayStart.Month.ToString(strMonthFormat);
                    strFileSaveAs[IntConstants.Get(201096)] = dayStart.Year.ToString(strYearFormat);
                    strFileSaveAs[IntConstants.Get(201100)] = StringTable.Get(6469);
                    strFileSaveAs[IntConstants.Get(201104)] = dayEnd.Month.ToString(strMonthFormat);
                    strFileSaveAs[IntConstants.Get(201108)] = dayEnd.Year.ToString(strYearFormat);
                    strFileSaveAs[IntConstants.Get(201112)] = strFileExtension;
                    DestFile = string.Concat(strFileSaveAs);
                    // If the joined path does not exceed the IntConstants bound, the whole step is
                    // skipped and strStep does not advance, so in chained mode the later steps do
                    // not run either.
                    if (DestFile.Length > IntConstants.Get(201116))
                    {
                        try
                        {
                            // The target file must already exist. If it is missing, the same error
                            // as in the other steps is shown and the method returns at once,
                            // skipping the closing summary and the error log.
                            if (!Functions.FileExists(DestFile))
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(603378), StringTable.Get(603427)));
                                return;
                            }
                            // Four localized texts. errorText and ErrorFileFormat are recomputed
                            // for each person; errorNotChangesText and
                            // ErrorStartPinCodeDateLongest are the replacements that the person's
                            // flags may select.
                            string errorText = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(603755), StringTable.Get(603790));
                            string errorNotChangesText = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(603799), StringTable.Get(602850));
                            string ErrorFileFormat = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(603842), StringTable.Get(603790));
                            string ErrorStartPinCodeDateLongest = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(603897), StringTable.Get(602850));

                            // Loads the file into an XmlDocument and throws the document away. A
                            // file that is not well-formed XML throws here and lands in the catch
                            // before the DataSet read.
                            new XmlDocument().Load(DestFile);
                            DataSet dsFile = new DataSet();
                            // ReadXml builds the tables from the file itself. The table named by
                            // the 603960 entry must exist; if it does not, XmlTable is null, Clear
                            // throws, and the step ends in the catch.
                            dsFile.ReadXml(DestFile);
                            DataTable XmlTable = dsFile.Tables[StringTable.Get(603960)];
                            // Clear removes the rows already in this table, so after writing it
                            // holds only rows from this run. The other tables in the DataSet are
                            // written back as they were read.
                            XmlTable.Clear();
                            strDocTypeName = string.Empty;
                            Personal_DocType = string.Empty;
                            strDocNumber = string.Empty;
                            // Numbering restarts for this step and advances by a fixed
                            // IntConstants amount only when a row is actually added.
                            i = IntConstants.Get(201120);

                            foreach (DataRow PersonRow in TablePerson.Rows)
                            {
                                // Read outside any inner try. A null or non-boolean value throws
                                // into the step's catch and stops the whole employee file, unlike
                                // the guarded flag read below.
                                HtKK_Is_Careful_Dependents = Convert.ToBoolean(PersonRow[StringTable.Get(600940)]);
                                // Both texts are reset for each person, so a replacement chosen
                                // for one person cannot carry over to the next.
                                errorText = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(603755), StringTable.Get(603790));
                                ErrorFileFormat = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(603842), StringTable.Get(603790));
                                // When the 600844 flag is false, errorText becomes
                                // errorNotChangesText. The export test below compares errorText
                                // with the 603790 entry, which is also the fallback passed to the
                                // errorText lookup.
                                if (!Convert.ToBoolean(PersonRow[StringTable.Get(600844)]))
                                {
                                    errorText = errorNotChangesText;
                                }
                                // Only this flag is read inside its own try. A null or badly typed
                                // value leaves ErrorFileFormat at its default, and the row is still
                                // exported.
                                try
                                {
                                    if (!Convert.ToBoolean(PersonRow[StringTable.Get(600861)]))
                                    {
                                        ErrorFileFormat = ErrorStartPinCodeDateLongest;
                                    }
                                }
                                catch { }

                                // A person is exported only when all of these hold: errorText
                                // equals the 603790 entry, the careful-dependants flag is false,
                                // the 1110 and 364106 columns pass their length checks, and the
                                // mapped TOTAL_AMOUNT value is above zero. If any of them fails,
                                // nothing is written and i does not advance.
                                if (errorText == StringTable.Get(603790) && !HtKK_Is_Careful_Dependents)
                                {
                                    if (PersonRow[StringTable.Get(1110)].ToString().Trim().Length > IntConstants.Get(201128))
                                    {
                                        if (PersonRow[StringTable.Get(364106)].ToString().Trim().Length > IntConstants.Get(201132))
                                        {
                                            // The TOTAL_AMOUNT mapping must name a column of
                                            // TablePerson, because it is read here before its
                                            // length is checked below. A mapping that is missing
                                            // from the table, or a DBNull value, throws and ends
                                            // the step.
                                            if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_AMOUNT)]) > decimal.Zero)
                                            {
                                                i += IntConstants.Get(201136);
                                                strDocTypeName = string.Empty;
                                                Personal_DocType = string.Empty;
                                                strDocNumber = string.Empty;
                                                // Every amount starts from the same 33837 entry and
                                                // is replaced only when its mapped column passes the
                                                // length check and its value is above zero. Zero and
                                                // negative amounts are therefore written as that
                                                // entry.
                                                strTotalAmount = StringTable.Get(33837);
                                                strAmountKKT = StringTable.Get(33837);
                                                strAmountHiepDinh = StringTable.Get(33837);
                                                strAmountHDDauKhi = StringTable.Get(33837);
                                                strReservedAmount1 = StringTable.Get(33837);
                                                strGiamTruGiaCanh = StringTable.Get(33837);
                                                strKhuyenHoc = StringTable.Get(33837);
                                                strKhauTruBH = StringTable.Get(33837);
                                                strQuyHuuTri = StringTable.Get(33837);
                                                strReservedAmount2 = StringTable.Get(33837);
                                                strTaxGiamKKT = StringTable.Get(33837);
                                                strTaxPay = StringTable.Get(33837);
                                                strTaxThua = StringTable.Get(33837);
                                                strTaxPhaiNop = StringTable.Get(33837);
                                                strTaxDaKhauTru = StringTable.Get(33837);

                                                // Every amount block below follows one pattern: the
                                                // mapped column name must pass its length check, the
                                                // value must be above zero, and only then is it
                                                // formatted with the 603975 entry. Convert.ToDecimal
                                                // throws on DBNull, which aborts the whole step.
                                                if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_AMOUNT).Length > IntConstants.Get(201140))
                                                {
                                                    if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_AMOUNT)]) > decimal.Zero)
                                                    {
                                                        strTotalAmount = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_AMOUNT)]).ToString(StringTable.Get(603975));
                                                    }
                                                }
                                                if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.AMOUT_KKT).Length > IntConstants.Get(201144))
                                                {
                                                    if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.AMOUT_KKT)]) > decimal.Zero)
                                                    {
                                                        strAmountKKT = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.AMOUT_KKT)]).ToString(StringTable.Get(603975));
                                                    }
                                                }
                                                if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.AMOUT_HIEPDINH).Length > IntConstants.Get(201148))
                                                {
                                                    if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.AMOUT_HIEPDINH)]) > decimal.Zero)
                                                    {
                                                        strAmountHiepDinh = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.AMOUT_HIEPDINH)]).ToString(StringTable.Get(603975));
                                                    }
                                                }
                                                if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.AMOUT_HD_DAUKHI).Length > IntConstants.Get(201152))
                                                {
                                                    if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.AMOUT_HD_DAUKHI)]) > decimal.Zero)
                                                    {
                                                        strAmountHDDauKhi = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.AMOUT_HD_DAUKHI)]).ToString(StringTable.Get(603975));
                                                    }
                                                }
                                                // Parses the reset text as a decimal and formats it
                                                // with the 33837 entry. This works only if that
                                                // entry is numeric text; otherwise a FormatException
                                                // aborts the step. Neither reserved amount is read
                                                // from a column in this step.
                                                strReservedAmount1 = Convert.ToDecimal(strReservedAmount1).ToString(StringTable.Get(33837));

                                                if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_GIAMTRUGIACANH).Length > IntConstants.Get(201156))
                                                {
                                                    if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_GIAMTRUGIACANH)]) > decimal.Zero)
                                                    {
                                                        strGiamTruGiaCanh = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_GIAMTRUGIACANH)]).ToString(StringTable.Get(603975));
                                                    }
                                                }
                                                if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TT_ND_KHUYENHOC).Length > IntConstants.Get(201160))
                                                {
                                                    if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TT_ND_KHUYENHOC)]) > decimal.Zero)
                                                    {
                                                        strKhuyenHoc = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TT_ND_KHUYENHOC)]).ToString(StringTable.Get(603975));
                                                    }
                                                }
                                                if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.KHAUTRU_BH).Length > IntConstants.Get(201164))
                                                {
                                                    if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.KHAUTRU_BH)]) > decimal.Zero)
                                                    {
                                                        strKhauTruBH = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.KHAUTRU_BH)]).ToString(StringTable.Get(603975));
                                                    }
                                                }
                                                if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.QUY_HUUTRI_DUOCTRU).Length > IntConstants.Get(201168))
                                                {
                                                    if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.QUY_HUUTRI_DUOCTRU)]) > decimal.Zero)
                                                    {
                                                        strQuyHuuTri = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.QUY_HUUTRI_DUOCTRU)]).ToString(StringTable.Get(603975));
                                                    }
                                                }
                                                strReservedAmount2 = Convert.ToDecimal(strReservedAmount2).ToString(StringTable.Get(33837));

                                                if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TAX_DAKHAU_TRU).Length > IntConstants.Get(201172))
                                                {
                                                    if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TAX_DAKHAU_TRU)]) > decimal.Zero)
                                                    {
                                                        strTaxDaKhauTru = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TAX_DAKHAU_TRU)]).ToString(StringTable.Get(603975));
                                                    }
                                                }
                                                // strTaxGiamKKT is never read from a column in this
                                                // step. It goes through the same parse and format as
                                                // the reserved amounts, so it is written as the
                                                // reformatted reset value.
                                                strTaxGiamKKT = Convert.ToDecimal(strTaxGiamKKT).ToString(StringTable.Get(33837));

                                                if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_TAX_PAY).Length > IntConstants.Get(201176))
                                                {
                                                    if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_TAX_PAY)]) > decimal.Zero)
                                                    {
                                                        strTaxPay = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_TAX_PAY)]).ToString(StringTable.Get(603975));
                                                    }
                                                }
                                                if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_TAX_THUA).Length > IntConstants.Get(201180))
                                                {
                                                    if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_TAX_THUA)]) > decimal.Zero)
                                                    {
                                                        strTaxThua = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_TAX_THUA)]).ToString(StringTable.Get(603975));
                                                    }
                                                }
                                                if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_TAX_PHAIHOP).Length > IntConstants.Get(201184))
                                                {
                                                    if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_TAX_PHAIHOP)]) > decimal.Zero)
                                                    {
                                                        strTaxPhaiNop = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_TAX_PHAIHOP)]).ToString(StringTable.Get(603975));
                                                    }
                                                }

                                                // The document type code picks the column that holds
                                                // the number: the 603994 code reads the 25821
                                                // column, and any other code reads the 25718 column.
                                                // pitData turns the same code into the type name
                                                // written to the row.
                                                Personal_DocType = PersonRow[StringTable.Get(437694)].ToString();
                                                strDocTypeName = pitData.GetPersonal_Doc_TypeName(Personal_DocType);
                                                if (Personal_DocType == StringTable.Get(603994))
                                                {
                                                    strDocNumber = PersonRow[StringTable.Get(25821)].ToString().Trim();
                                                }
                                                else
                                                {
                                                    strDocNumber = PersonRow[StringTable.Get(25718)].ToString().Trim();
                                                }
                                                // Each added row sets three columns by IntConstants
                                                // index: a fixed value, the joined field string, and
                                                // a second fixed value. The fields are also placed
                                                // by index, so their order inside the string is set
                                                // by those index values.
                                                DataRow drSource = XmlTable.NewRow();
                                                drSource[IntConstants.Get(201188)] = IntConstants.Get(201192);
                                                string[] strRowValues = new string[IntConstants.Get(201200)];
                                                strRowValues[IntConstants.Get(201204)] = i.ToString();
                                                strRowValues[IntConstants.Get(201208)] = StringTable.Get(603999);
                                                strRowValues[IntConstants.Get(201212)] = PersonRow[StringTable.Get(1110)].ToString();
                                                strRowValues[IntConstants.Get(201216)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201220)] = PersonRow[StringTable.Get(364106)].ToString().Trim();
                                                strRowValues[IntConstants.Get(201224)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201228)] = strDocTypeName;
                                                strRowValues[IntConstants.Get(201232)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201236)] = strDocNumber;
                                                strRowValues[IntConstants.Get(201240)] = StringTable.Get(439920);
                                                // Both per-person status texts are written into the
                                                // row. This is why they are recomputed for every
                                                // person above.
                                                strRowValues[IntConstants.Get(201244)] = errorText;
                                                strRowValues[IntConstants.Get(201248)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201252)] = ErrorFileFormat;
                                                strRowValues[IntConstants.Get(201256)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201260)] = strTotalAmount;
                                                strRowValues[IntConstants.Get(201264)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201268)] = strAmountKKT;
                                                strRowValues[IntConstants.Get(201272)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201276)] = strAmountHiepDinh;
                                                strRowValues[IntConstants.Get(201280)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201284)] = strAmountHDDauKhi;
                                                strRowValues[IntConstants.Get(201288)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201292)] = strReservedAmount1;
                                                strRowValues[IntConstants.Get(201296)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201300)] = strGiamTruGiaCanh;
                                                strRowValues[IntConstants.Get(201304)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201308)] = strKhuyenHoc;
                                                strRowValues[IntConstants.Get(201312)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201316)] = strKhauTruBH;
                                                strRowValues[IntConstants.Get(201320)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201324)] = strQuyHuuTri;
                                                strRowValues[IntConstants.Get(201328)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201332)] = strReservedAmount2;
                                                strRowValues[IntConstants.Get(201336)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201340)] = strTaxDaKhauTru;
                                                strRowValues[IntConstants.Get(201344)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201348)] = strTaxGiamKKT;
                                                strRowValues[IntConstants.Get(201352)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201356)] = strTaxPay;
                                                strRowValues[IntConstants.Get(201360)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201364)] = strTaxThua;
                                                strRowValues[IntConstants.Get(201368)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201372)] = strTaxPhaiNop;
                                                strRowValues[IntConstants.Get(201376)] = StringTable.Get(604022);
                                                strRowValues[IntConstants.Get(201380)] = Personal_DocType;
                                                strRowValues[IntConstants.Get(201384)] = StringTable.Get(439920);
                                                strRowValues[IntConstants.Get(201388)] = strTaxGiamKKT;
                                                // All slots are joined with string.Concat. The
                                                // 439920 entry fills most slots between values, and
                                                // one slot uses the 604022 entry instead.
                                                drSource[IntConstants.Get(201196)] = string.Concat(strRowValues);
                                                drSource[IntConstants.Get(201392)] = IntConstants.Get(201396);
                                                XmlTable.Rows.Add(drSource);
                                            }
                                        }
                                    }
                                }
                            }
                            // Writes the whole DataSet back over the same file, using the
                            // XmlWriteMode that IntConstants supplies. In chained mode strStep
                            // moves on to dependants; in single-step mode the success message is
                            // shown and the method returns here.
                            dsFile.WriteXml(DestFile, (XmlWriteMode)IntConstants.Get(201400));
                            if (passval == StringTable.Get(439704))
                            {
                                strStep = StringTable.Get(600769);
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(604035)));
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            // This first step assigns strErrorText instead of appending to it.
                            // strStep stays at the employees value, so no later step runs and
                            // control goes to the closing summary.
                            strErrorText = strStep + StringTable.Get(11826) + ex.Message;
                            GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                        }
                    }
                }
                #endregion
                #region Dependants
                // Dependants step. It uses the same file-name pattern as the employee step, with
                // the 604080 entry as its name part. It also runs on its own when passval names it
                // directly.
                if (strStep == StringTable.Get(600769))
                {
                    string[] strFileSave = new string[IntConstants.Get(201404)];
                    strFileSave[IntConstants.Get(201408)] = FolderPath;
                    strFileSave[IntConstants.Get(201412)] = StringTable.Get(596245);
                    strFileSave[IntConstants.Get(201416)] = strNationID;
                    strFileSave[IntConstants.Get(201420)] = StringTable.Get(604080);
                    strFileSave[IntConstants.Get(201424)] = selectedYear.ToString();
                    strFileSave[IntConstants.Get(201428)] = StringTable.Get(6469);
                    strFileSave[IntConstants.Get(201432)] = dayStart.Month.ToString(strMonthFormat);
                    strFileSave[IntConstants.Get(201436)] = dayStart.Year.ToString(strYearFormat);
                    strFileSave[IntConstants.Get(201440)] = StringTable.Get(6469);
                    strFileSave[IntConstants.Get(201444)] = dayEnd.Month.ToString(strMonthFormat);
                    strFileSave[IntConstants.Get(201448)] = dayEnd.Year.ToString(strYearFormat);
                    strFileSave[IntConstants.Get(201452)] = strFileExtension;
                    DestFile = string.Concat(strFileSave);
                    if (DestFile.Length > IntConstants.Get(201456))
                    {
                        // Here the existence check sits outside the try, unlike the other two
                        // steps. A missing file still shows the error and returns from the method
                        // at once.
                        if (!Functions.FileExists(DestFile))
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(603378), StringTable.Get(603427)));
                            return;
                        }
                        // Declared outside the loop. The two period strings are cleared for each
                        // record; the relationship values are always assigned before the row that
                        // uses them is built.
                        string strFromPeriod = string.Empty;
                        string strToPeriod = string.Empty;
                        string strRelationshipID = string.Empty;
                        string strRelationshipName = string.Empty;
                        try
                        {
                            new XmlDocument().Load(DestFile);
                            DataSet dsFile = new DataSet();
                            dsFile.ReadXml(DestFile);
                            DataTable XmlTable = dsFile.Tables[StringTable.Get(603960)];
                            XmlTable.Clear();
                            string strBirthDay = string.Empty;
                            // Numbering restarts for dependants, with its own IntConstants start
                            // value and increment.
                            i = IntConstants.Get(201460);
                            strDocTypeName = string.Empty;
                            Personal_DocType = string.Empty;
                            strDocNumber = string.Empty;
                            string strEndMonth = string.Empty;
                            // Considers each TableEmployee record once. The period and birthday
                            // strings are cleared per record, so a record with no usable period
                            // writes nothing instead of repeating the previous record's values.
                            foreach (DataRow EmployeeRow in TableEmployee.Rows)
                            {
                                // Rows whose RowState, cast to int, equals the IntConstants value
                                // are skipped entirely and do not advance i.
                                if ((int)EmployeeRow.RowState != IntConstants.Get(201464))
                                {
                                    strFromPeriod = string.Empty;
                                    strToPeriod = string.Empty;
                                    strBirthDay = string.Empty;
                                    if (EmployeeRow[StringTable.Get(4996)].ToString().Trim().Length > IntConstants.Get(201468))
                                    {
                                        // Only records whose 4996 key passes the length check and
                                        // for which pitData.CheckIsProxyByEmployee returns true go
                                        // further.
                                        if (pitData.CheckIsProxyByEmployee(EmployeeRow[StringTable.Get(4996)].ToString().Trim()))
                                        {
                                            // Without a start date both period strings stay empty,
                                            // so no row is written for this record.
                                            if (EmployeeRow[StringTable.Get(93145)] != null && EmployeeRow[StringTable.Get(93145)] != DBNull.Value)
                                            {
                                                DateTime StartDate = Convert.ToDateTime(EmployeeRow[StringTable.Get(93145)]);
                                                // The start date is compared with dayEnd, and an end
                                                // date, if present, with dayStart. The period
                                                // strings are set only when both comparisons pass
                                                // their IntConstants bounds. Further comparisons
                                                // then decide whether the start month and year come
                                                // from StartDate or dayStart, and the end month and
                                                // year from dayEnd or EndDate.
                                                if (StartDate.CompareTo(dayEnd) <= IntConstants.Get(201472))
                                                {
                                                    // An end date counts as present only when it is not
                                                    // null, not DBNull, and its text passes the length
                                                    // check. Otherwise the open-ended branch below uses
                                                    // dayEnd as the end of the period.
                                                    if (EmployeeRow[StringTable.Get(93164)] != null && EmployeeRow[StringTable.Get(93164)] != DBNull.Value && EmployeeRow[StringTable.Get(93164)].ToString().Length > IntConstants.Get(201476))
                                                    {
                                                        DateTime EndDate = Convert.ToDateTime(EmployeeRow[StringTable.Get(93164)]);
                                                        if (EndDate.CompareTo(dayStart) >= IntConstants.Get(201480))
                                                        {
                                                            if (StartDate.CompareTo(dayStart) > IntConstants.Get(201484))
                                                            {
                                                                // The period text is the month followed by the year,
                                                                // each with its own format entry and no separator
                                                                // between them.
                                                                strFromPeriod = StartDate.Month.ToString(StringTable.Get(29728)) + StartDate.Year.ToString(StringTable.Get(78811));
                                                            }
                                                            else
                                                            {
                                                                strFromPeriod = dayStart.Month.ToString(StringTable.Get(29728)) + dayStart.Year.ToString(StringTable.Get(78811));
                                                            }
                                                            if (EndDate.CompareTo(dayEnd) > IntConstants.Get(201488))
                                                            {
                                                                strToPeriod = dayEnd.Month.ToString(StringTable.Get(29728)) + dayEnd.Year.ToString(StringTable.Get(78811));
                                                            }
                                                            else
                                                            {
                                                                strToPeriod = EndDate.Month.ToString(StringTable.Get(29728)) + EndDate.Year.ToString(StringTable.Get(78811));
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Open-ended branch. The start follows the same
                                                        // StartDate-or-dayStart choice as above, and the end
                                                        // always comes from dayEnd.
                                                        if (StartDate.CompareTo(dayStart) > IntConstants.Get(201492))
                                                        {
                                                            strFromPeriod = StartDate.Month.ToString(StringTable.Get(29728)) + StartDate.Year.ToString(StringTable.Get(78811));
                                                        }
                                                        else
                                                        {
                                                            strFromPeriod = dayStart.Month.ToString(StringTable.Get(29728)) + dayStart.Year.ToString("");
                                                        }
                                                        strToPeriod = dayEnd.Month.ToString(StringTable.Get(29728)) + dayEnd.Year.ToString(StringTable.Get(431052));
                                                    }
                                                }
                                            }
                                            // i advances for every proxy record that reaches this
                                            // line, before the period is tested. A record whose
                                            // period stays empty still uses up a number, even
                                            // though it writes no row.
                                            i += IntConstants.Get(201496);
                                            if (strFromPeriod.Length > IntConstants.Get(201500))
                                            {
                                                if (strToPeriod.Length > IntConstants.Get(201504))
                                                {
                                                    Personal_DocType = EmployeeRow[StringTable.Get(437694)].ToString();
                                                    strDocTypeName = pitData.GetPersonal_Doc_TypeName(Personal_DocType);
                                                    // Convert.ToDateTime throws on DBNull or on text it
                                                    // cannot parse. In either case the step ends in the
                                                    // catch.
                                                    DateTime BirthDay = Convert.ToDateTime(EmployeeRow[StringTable.Get(193244)]);
                                                    // The birthday text is day, month and year joined
                                                    // with no separator; day and month share the 29728
                                                    // format.
                                                    strBirthDay = BirthDay.Day.ToString(StringTable.Get(29728)) + BirthDay.Month.ToString(StringTable.Get(29728)) + BirthDay.Year.ToString(StringTable.Get(78811));
                                                    // pitData maps the relationship code from the 193188
                                                    // column to a tax ID and a name, and both are placed
                                                    // in the row.
                                                    strRelationshipID = pitData.GetRelationshipIDTax(EmployeeRow[StringTable.Get(193188)].ToString());
                                                    strRelationshipName = pitData.GetRelationshipNameTax(EmployeeRow[StringTable.Get(193188)].ToString());
                                                    // strEndMonth uses the default ToString with no
                                                    // format, unlike every other month field in this
                                                    // row.
                                                    strEndMonth = dayEnd.Month.ToString();
                                                    DataRow drSource = XmlTable.NewRow();
                                                    drSource[IntConstants.Get(201508)] = IntConstants.Get(201512);
                                                    // Same three-column layout as the employee row. The
                                                    // field string carries the counter, name, ID,
                                                    // birthday, document type name and number,
                                                    // relationship and the two period strings, all
                                                    // joined with string.Concat.
                                                    string[] strRowValues = new string[IntConstants.Get(201520)];
                                                    strRowValues[IntConstants.Get(201524)] = i.ToString();
                                                    strRowValues[IntConstants.Get(201528)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201532)] = EmployeeRow[StringTable.Get(1110)].ToString();
                                                    strRowValues[IntConstants.Get(201536)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201540)] = EmployeeRow[StringTable.Get(364106)].ToString().Trim();
                                                    strRowValues[IntConstants.Get(201544)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201548)] = EmployeeRow[StringTable.Get(193219)].ToString().Trim();
                                                    strRowValues[IntConstants.Get(201552)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201556)] = strBirthDay;
                                                    strRowValues[IntConstants.Get(201560)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201564)] = EmployeeRow[StringTable.Get(437907)].ToString().Trim();
                                                    strRowValues[IntConstants.Get(201568)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201572)] = strDocTypeName;
                                                    strRowValues[IntConstants.Get(201576)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201580)] = EmployeeRow[StringTable.Get(438163)].ToString().Trim();
                                                    strRowValues[IntConstants.Get(201584)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201588)] = strRelationshipName;
                                                    strRowValues[IntConstants.Get(201592)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201596)] = strFromPeriod;
                                                    strRowValues[IntConstants.Get(201600)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201604)] = strToPeriod;
                                                    strRowValues[IntConstants.Get(201608)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201612)] = strToPeriod;
                                                    strRowValues[IntConstants.Get(201616)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201620)] = strRelationshipID;
                                                    strRowValues[IntConstants.Get(201624)] = StringTable.Get(604121);
                                                    strRowValues[IntConstants.Get(201628)] = strEndMonth;
                                                    drSource[IntConstants.Get(201516)] = string.Concat(strRowValues);
                                                    drSource[IntConstants.Get(201632)] = IntConstants.Get(201636);
                                                    XmlTable.Rows.Add(drSource);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Writes the DataSet back to the same file. In chained mode strStep
                            // moves on to the insurance step; otherwise the success message is
                            // shown and the method returns.
                            dsFile.WriteXml(DestFile, (XmlWriteMode)IntConstants.Get(201640));
                            if (passval == StringTable.Get(439704))
                            {
                                strStep = StringTable.Get(600738);
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(604035)));
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Appends to strErrorText with the 244480 entry in front of the step
                            // name and the exception message. strStep stays at the dependants
                            // value, so the insurance step is skipped.
                            strErrorText = strErrorText + StringTable.Get(244480) + strStep + StringTable.Get(11826) + ex.Message;
                            GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                        }
                    }
                }
                #endregion
                #region Insurance income
                // Insurance income step. Its file name uses the 604144 entry. Rows come from
                // TablePerson, as in the employee step, but only for people whose
                // careful-dependants flag is true.
                if (strStep == StringTable.Get(600738))
                {
                    string[] strFileSave = new string[IntConstants.Get(201668)];
                    strFileSave[IntConstants.Get(201672)] = FolderPath;
                    strFileSave[IntConstants.Get(201676)] = StringTable.Get(596245);
                    strFileSave[IntConstants.Get(201680)] = strNationID;
                    strFileSave[IntConstants.Get(201684)] = StringTable.Get(604144);
                    strFileSave[IntConstants.Get(201688)] = selectedYear.ToString();
                    strFileSave[IntConstants.Get(201692)] = StringTable.Get(6469);
                    strFileSave[IntConstants.Get(201696)] = dayStart.Month.ToString(strMonthFormat);
                    strFileSave[IntConstants.Get(201700)] = dayStart.Year.ToString(strYearFormat);
                    strFileSave[IntConstants.Get(201704)] = StringTable.Get(6469);
                    strFileSave[IntConstants.Get(201708)] = dayEnd.Month.ToString(strMonthFormat);
                    strFileSave[IntConstants.Get(201712)] = dayEnd.Year.ToString(strYearFormat);
                    strFileSave[IntConstants.Get(201716)] = strFileExtension;
                    DestFile = string.Concat(strFileSave);
                    if (DestFile.Length > IntConstants.Get(201720))
                    {
                        try
                        {
                            if (!Functions.FileExists(DestFile))
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(603378), StringTable.Get(603427)));
                                return;
                            }
                            // Same load, check and clear sequence as the employee step, with the
                            // same table name; rows already in the table are discarded.
                            new XmlDocument().Load(DestFile);
                            DataSet dsFile = new DataSet();
                            dsFile.ReadXml(DestFile);
                            DataTable XmlTable = dsFile.Tables[StringTable.Get(603960)];
                            XmlTable.Clear();
                            foreach (DataRow PersonRow in TablePerson.Rows)
                            {
                                // Both flags are read outside an inner try, so a null or
                                // non-boolean value in either one throws and ends the step.
                                HtKK_Is_Careful_Dependents = Convert.ToBoolean(PersonRow[StringTable.Get(600940)]);
                                if (HtKK_Is_Careful_Dependents)
                                {
                                    if (Convert.ToBoolean(PersonRow[StringTable.Get(600844)]))
                                    {
                                        // Same name and ID length checks and positive TOTAL_AMOUNT
                                        // test as the employee step. Rows that fail any of them
                                        // are skipped without a message.
                                        if (PersonRow[StringTable.Get(1110)].ToString().Trim().Length > IntConstants.Get(201728))
                                        {
                                            if (PersonRow[StringTable.Get(364106)].ToString().Trim().Length > IntConstants.Get(201732))
                                            {
                                                if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_AMOUNT)]) > decimal.Zero)
                                                {
                                                    // Every buffer, including the three used only in
                                                    // this step, is reset for each qualifying person.
                                                    strTotalAmount = StringTable.Get(33837);
                                                    strAmountKKT = StringTable.Get(33837);
                                                    strAmountHiepDinh = StringTable.Get(33837);
                                                    strAmountHDDauKhi = StringTable.Get(33837);
                                                    strReservedAmount1 = StringTable.Get(33837);
                                                    strGiamTruGiaCanh = StringTable.Get(33837);
                                                    strKhuyenHoc = StringTable.Get(33837);
                                                    strKhauTruBH = StringTable.Get(33837);
                                                    strQuyHuuTri = StringTable.Get(33837);
                                                    strReservedAmount2 = StringTable.Get(33837);
                                                    strTaxGiamKKT = StringTable.Get(33837);
                                                    strTaxPay = StringTable.Get(33837);
                                                    strTaxThua = StringTable.Get(33837);
                                                    strTaxPhaiNop = StringTable.Get(33837);
                                                    strTaxDaKhauTru = StringTable.Get(33837);
                                                    strTncnNote = StringTable.Get(602850);
                                                    strThuNhapBHNT = StringTable.Get(33837);
                                                    strThueBHNT = StringTable.Get(33837);
                                                    Personal_DocType = PersonRow[StringTable.Get(437694)].ToString();
                                                    strDocTypeName = pitData.GetPersonal_Doc_TypeName(Personal_DocType);
                                                    // Only this flag read is guarded. If the value is
                                                    // unreadable, strTncnNote keeps its reset value and
                                                    // the row is still written. When the flag is false,
                                                    // the note becomes a localized text.
                                                    try
                                                    {
                                                        if (!Convert.ToBoolean(PersonRow[StringTable.Get(600898)]))
                                                        {
                                                            strTncnNote = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(604185), StringTable.Get(603790));
                                                        }
                                                    }
                                                    catch { }
                                                    // Same column pattern as the employee step. This
                                                    // step also reads the two BHNT mappings, and it
                                                    // leaves the amounts it does not read at the reset
                                                    // entry.
                                                    if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_AMOUNT).Length > IntConstants.Get(201736))
                                                    {
                                                        if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_AMOUNT)]) > decimal.Zero)
                                                        {
                                                            strTotalAmount = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TOTAL_AMOUNT)]).ToString(StringTable.Get(603975));
                                                        }
                                                    }
                                                    if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.THUNHAP_CANHAN_BHNT_BHKBB).Length > IntConstants.Get(201740))
                                                    {
                                                        if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.THUNHAP_CANHAN_BHNT_BHKBB)]) > decimal.Zero)
                                                        {
                                                            strThuNhapBHNT = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.THUNHAP_CANHAN_BHNT_BHKBB)]).ToString(StringTable.Get(603975));
                                                        }
                                                    }
                                                    if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.AMOUT_KKT).Length > IntConstants.Get(201744))
                                                    {
                                                        if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.AMOUT_KKT)]) > decimal.Zero)
                                                        {
                                                            strAmountKKT = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.AMOUT_KKT)]).ToString(StringTable.Get(603975));
                                                        }
                                                    }
                                                    if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.AMOUT_HIEPDINH).Length > IntConstants.Get(201748))
                                                    {
                                                        if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.AMOUT_HIEPDINH)]) > decimal.Zero)
                                                        {
                                                            strAmountHiepDinh = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.AMOUT_HIEPDINH)]).ToString(StringTable.Get(603975));
                                                        }
                                                    }
                                                    if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.AMOUT_HD_DAUKHI).Length > IntConstants.Get(201752))
                                                    {
                                                        if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.AMOUT_HD_DAUKHI)]) > decimal.Zero)
                                                        {
                                                            strAmountHDDauKhi = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.AMOUT_HD_DAUKHI)]).ToString(StringTable.Get(603975));
                                                        }
                                                    }
                                                    if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TAX_DAKHAU_TRU).Length > IntConstants.Get(201756))
                                                    {
                                                        if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TAX_DAKHAU_TRU)]) > decimal.Zero)
                                                        {
                                                            strTaxDaKhauTru = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TAX_DAKHAU_TRU)]).ToString(StringTable.Get(603975));
                                                        }
                                                    }
                                                    if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.THUE_KT_CANHAN_BHNT_BHKBB).Length > IntConstants.Get(201760))
                                                    {
                                                        if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.THUE_KT_CANHAN_BHNT_BHKBB)]) > decimal.Zero)
                                                        {
                                                            strThueBHNT = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.THUE_KT_CANHAN_BHNT_BHKBB)]).ToString(StringTable.Get(603975));
                                                        }
                                                    }
                                                    if (GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TAX_GIAM_KKT).Length > IntConstants.Get(201764))
                                                    {
                                                        if (Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TAX_GIAM_KKT)]) > decimal.Zero)
                                                        {
                                                            strTaxGiamKKT = Convert.ToDecimal(PersonRow[GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.TAX_GIAM_KKT)]).ToString(StringTable.Get(603975));
                                                        }
                                                    }
                                                    // Insurance rows carry no row counter: a fixed entry
                                                    // takes the counter's place. The document number
                                                    // always comes from the 25718 column here, whatever
                                                    // the document type.
                                                    DataRow drSource = XmlTable.NewRow();
                                                    drSource[IntConstants.Get(201768)] = IntConstants.Get(201772);
                                                    string[] strRowValues = new string[IntConstants.Get(201780)];
                                                    strRowValues[IntConstants.Get(201784)] = StringTable.Get(604238);
                                                    strRowValues[IntConstants.Get(201788)] = PersonRow[StringTable.Get(1110)].ToString();
                                                    strRowValues[IntConstants.Get(201792)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201796)] = PersonRow[StringTable.Get(364106)].ToString().Trim();
                                                    strRowValues[IntConstants.Get(201800)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201804)] = strDocTypeName;
                                                    strRowValues[IntConstants.Get(201808)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201812)] = PersonRow[StringTable.Get(25718)].ToString().Trim();
                                                    strRowValues[IntConstants.Get(201816)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201820)] = strTncnNote;
                                                    strRowValues[IntConstants.Get(201824)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201828)] = strTotalAmount;
                                                    strRowValues[IntConstants.Get(201832)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201836)] = strThuNhapBHNT;
                                                    strRowValues[IntConstants.Get(201840)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201844)] = strAmountHiepDinh;
                                                    strRowValues[IntConstants.Get(201848)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201852)] = strAmountHDDauKhi;
                                                    strRowValues[IntConstants.Get(201856)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201860)] = strTaxDaKhauTru;
                                                    strRowValues[IntConstants.Get(201864)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201868)] = strThueBHNT;
                                                    strRowValues[IntConstants.Get(201872)] = StringTable.Get(439920);
                                                    strRowValues[IntConstants.Get(201876)] = Personal_DocType;
                                                    // Same three-column layout as the other steps, with
                                                    // the joined fields stored under the IntConstants
                                                    // content index.
                                                    drSource[IntConstants.Get(201776)] = string.Concat(strRowValues);
                                                    drSource[IntConstants.Get(201880)] = IntConstants.Get(201884);
                                                    XmlTable.Rows.Add(drSource);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Writes the DataSet back. In chained mode strStep is set to the
                            // dependants value, whose region has already run above, so control
                            // goes on to the closing summary. In single-step mode the success
                            // message is shown and the method returns.
                            dsFile.WriteXml(DestFile, (XmlWriteMode)IntConstants.Get(201888));
                            if (passval == StringTable.Get(439704))
                            {
                                strStep = StringTable.Get(600769);
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(604035)));
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Same appending as in the dependants step, so the text names the step
                            // that failed together with its exception message.
                            strErrorText = strErrorText + StringTable.Get(244480) + strStep + StringTable.Get(11826) + ex.Message;
                            GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                        }
                    }
                }
                #endregion
                // Reached after the last step in chained mode, or after a failure or skipped step
                // in any mode. An empty strErrorText means success. Otherwise the collected text
                // is shown and logged under a description built from today's month and year.
                if (strErrorText.Length == 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(604035)));
                    return;
                }
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(604263)) + strErrorText);
                string logDescription = StringTable.Get(604336) + DateTime.Today.Month.ToString() + DateTime.Today.Year.ToString() + StringTable.Get(297228);
                GARRERIAMain.ExceptionManager.LogError(logDescription, strErrorText);
                return;
            }
            #endregion
            #region Periodic declaration
            // Periodic branch. The same two tables are taken, but only the person table is used.
            // All work happens only when passval equals the 600800 entry; any other value leaves
            // the method without a message.
            TablePerson = ((ObjectBase)pitData).DataSet.Tables[StringTable.Get(603235)];
            TableEmployee = ((ObjectBase)pitData).DataSet.Tables[StringTable.Get(603280)];
            if (passval == StringTable.Get(600800))
            {
                // The default quarterly name uses the 604361 entry, the quarter prefix, and
                // dayStart's month and year formatted with the quarter formats.
                string[] strFileSaveAs = new string[IntConstants.Get(201916)];
                strFileSaveAs[IntConstants.Get(201920)] = FolderPath;
                strFileSaveAs[IntConstants.Get(201924)] = StringTable.Get(596245);
                strFileSaveAs[IntConstants.Get(201928)] = strNationID;
                strFileSaveAs[IntConstants.Get(201932)] = StringTable.Get(604361);
                strFileSaveAs[IntConstants.Get(201936)] = strQuarterPrefix;
                strFileSaveAs[IntConstants.Get(201940)] = dayStart.Month.ToString(strQuarterMonthFormat);
                strFileSaveAs[IntConstants.Get(201944)] = dayStart.Year.ToString(strQuarterYearFormat);
                strFileSaveAs[IntConstants.Get(201948)] = strQuarterFileExtension;
                DestFile = string.Concat(strFileSaveAs);
                // When quarterId passes the length check, a second path is built with quarterId in
                // place of the formatted month, and that path replaces the first.
                if (quarterId.Length > IntConstants.Get(201952))
                {
                    string[] strQuarterFileSaveAs = new string[IntConstants.Get(201956)];
                    strQuarterFileSaveAs[IntConstants.Get(201960)] = FolderPath;
                    strQuarterFileSaveAs[IntConstants.Get(201964)] = StringTable.Get(596245);
                    strQuarterFileSaveAs[IntConstants.Get(201968)] = strNationID;
                    strQuarterFileSaveAs[IntConstants.Get(201972)] = StringTable.Get(604361);
                    strQuarterFileSaveAs[IntConstants.Get(201976)] = strQuarterPrefix;
                    strQuarterFileSaveAs[IntConstants.Get(201980)] = quarterId;
                    strQuarterFileSaveAs[IntConstants.Get(201984)] = dayStart.Year.ToString(strQuarterYearFormat);
                    strQuarterFileSaveAs[IntConstants.Get(201988)] = strQuarterFileExtension;
                    DestFile = string.Concat(strQuarterFileSaveAs);
                }
                if (DestFile.Length > IntConstants.Get(201992))
                {
                    try
                    {
                        // Here a missing file is reported without an early return; the method ends
                        // after the message anyway.
                        if (Functions.FileExists(DestFile))
                        {
                            new XmlDocument().Load(DestFile);
                            DataSet dsFile = new DataSet();
                            dsFile.ReadXml(DestFile);
                            // The summary table comes from the 604364 entry, not the 603960 table
                            // used by the final steps. It is not cleared: existing rows are
                            // updated in place.
                            DataTable XmlTable = dsFile.Tables[StringTable.Get(604364)];
                            // Both counts use CountColumnDataTable on the 4996 column with a
                            // filter. The second filter is built from two StringTable pieces
                            // around PR_PIT_CONTRACT_PERIOD.PIT_O3M, so it narrows the first count
                            // to that contract period value.
                            NumEmployee = Convert.ToDecimal(pitData.CountColumnDataTable(TablePerson, StringTable.Get(4996), StringTable.Get(8117)));
                            NumEmployee_03M = Convert.ToDecimal(pitData.CountColumnDataTable(TablePerson, StringTable.Get(4996), StringTable.Get(604373) + PR_PIT_CONTRACT_PERIOD.PIT_O3M + StringTable.Get(6511)));
                            // Each sum is taken over the column that GetHTKKMappingCol gives for
                            // its type. CT22, CT27 and CT30 pass the 604408 filter, CT23, CT28 and
                            // CT31 pass the 604435 filter, and the rest pass none.
                            NumSUMCT19 = Convert.ToDecimal(pitData.SumColumnDataTable(TablePerson, GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.CT19)));
                            NumSUMCT20 = Convert.ToDecimal(pitData.SumColumnDataTable(TablePerson, GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.CT20)));
                            NumSUMCT22 = Convert.ToDecimal(pitData.SumColumnDataTable(TablePerson, GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.CT22), StringTable.Get(604408)));
                            NumSUMCT23 = Convert.ToDecimal(pitData.SumColumnDataTable(TablePerson, GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.CT23), StringTable.Get(604435)));
                            NumSUMCT24 = Convert.ToDecimal(pitData.SumColumnDataTable(TablePerson, GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.CT24)));
                            NumSUMCT25 = Convert.ToDecimal(pitData.SumColumnDataTable(TablePerson, GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.CT25)));
                            NumSUMCT27 = Convert.ToDecimal(pitData.SumColumnDataTable(TablePerson, GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.CT27), StringTable.Get(604408)));
                            NumSUMCT28 = Convert.ToDecimal(pitData.SumColumnDataTable(TablePerson, GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.CT28), StringTable.Get(604435)));
                            NumSUMCT30 = Convert.ToDecimal(pitData.SumColumnDataTable(TablePerson, GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.CT30), StringTable.Get(604408)));
                            NumSUMCT31 = Convert.ToDecimal(pitData.SumColumnDataTable(TablePerson, GetHTKKMappingCol(Pr_Pit_ColumHTKK_Type.CT31), StringTable.Get(604435)));
                            // Each summary row is tested against all twelve value pairs in the
                            // 604462 and 604484 columns, and a match sets its 79599 column. The
                            // tests are independent, so a row that matches more than one pair
                            // keeps the last value assigned.
                            foreach (DataRow SummaryRow in XmlTable.Rows)
                            {
                                if (SummaryRow[StringTable.Get(604462)].ToString() == StringTable.Get(604475) && SummaryRow[StringTable.Get(604484)].ToString() == StringTable.Get(604499))
                                {
                                    SummaryRow[StringTable.Get(79599)] = NumEmployee;
                                }
                                if (SummaryRow[StringTable.Get(604462)].ToString() == StringTable.Get(604508) && SummaryRow[StringTable.Get(604484)].ToString() == StringTable.Get(604517))
                                {
                                    SummaryRow[StringTable.Get(79599)] = NumEmployee_03M;
                                }
                                if (SummaryRow[StringTable.Get(604462)].ToString() == StringTable.Get(604526) && SummaryRow[StringTable.Get(604484)].ToString() == StringTable.Get(604535))
                                {
                                    SummaryRow[StringTable.Get(79599)] = NumSUMCT19;
                                }
                                if (SummaryRow[StringTable.Get(604462)].ToString() == StringTable.Get(604544) && SummaryRow[StringTable.Get(604484)].ToString() == StringTable.Get(604553))
                                {
                                    SummaryRow[StringTable.Get(79599)] = NumSUMCT20;
                                }
                                if (SummaryRow[StringTable.Get(604462)].ToString() == StringTable.Get(604562) && SummaryRow[StringTable.Get(604484)].ToString() == StringTable.Get(604571))
                                {
                                    SummaryRow[StringTable.Get(79599)] = NumSUMCT22;
                                }
                                if (SummaryRow[StringTable.Get(604462)].ToString() == StringTable.Get(604580) && SummaryRow[StringTable.Get(604484)].ToString() == StringTable.Get(604589))
                                {
                                    SummaryRow[StringTable.Get(79599)] = NumSUMCT23;
                                }
                                if (SummaryRow[StringTable.Get(604462)].ToString() == StringTable.Get(604598) && SummaryRow[StringTable.Get(604484)].ToString() == StringTable.Get(604607))
                                {
                                    SummaryRow[StringTable.Get(79599)] = NumSUMCT24;
                                }
                                if (SummaryRow[StringTable.Get(604462)].ToString() == StringTable.Get(604616) && SummaryRow[StringTable.Get(604484)].ToString() == StringTable.Get(604625))
                                {
                                    SummaryRow[StringTable.Get(79599)] = NumSUMCT25;
                                }
                                if (SummaryRow[StringTable.Get(604462)].ToString() == StringTable.Get(604634) && SummaryRow[StringTable.Get(604484)].ToString() == StringTable.Get(604643))
                                {
                                    SummaryRow[StringTable.Get(79599)] = NumSUMCT27;
                                }
                                if (SummaryRow[StringTable.Get(604462)].ToString() == StringTable.Get(604499) && SummaryRow[StringTable.Get(604484)].ToString() == StringTable.Get(604652))
                                {
                                    SummaryRow[StringTable.Get(79599)] = NumSUMCT28;
                                }
                                if (SummaryRow[StringTable.Get(604462)].ToString() == StringTable.Get(604661) && SummaryRow[StringTable.Get(604484)].ToString() == StringTable.Get(604670))
                                {
                                    SummaryRow[StringTable.Get(79599)] = NumSUMCT30;
                                }
                                if (SummaryRow[StringTable.Get(604462)].ToString() == StringTable.Get(604535) && SummaryRow[StringTable.Get(604484)].ToString() == StringTable.Get(604679))
                                {
                                    SummaryRow[StringTable.Get(79599)] = NumSUMCT31;
                                }
                                // EndEdit is called on every row, whether or not a value was set.
                                SummaryRow.EndEdit();
                            }
                            // Writes the updated DataSet over the same file and shows the success
                            // message.
                            dsFile.WriteXml(DestFile, (XmlWriteMode)IntConstants.Get(201996));
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(604035)));
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(603378), StringTable.Get(603427)));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception while reading, counting, summing or writing shows a
                        // localized error and logs the exception message under the same date-based
                        // description used by the final branch.
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(604688), StringTable.Get(604729)));
                        string logDescription = StringTable.Get(604336) + DateTime.Today.Month.ToString() + DateTime.Today.Year.ToString() + StringTable.Get(297228);
                        GARRERIAMain.ExceptionManager.LogError(logDescription, ex.Message);
                    }
                }
            }
            #endregion
        }
        #endregion
    }
}
