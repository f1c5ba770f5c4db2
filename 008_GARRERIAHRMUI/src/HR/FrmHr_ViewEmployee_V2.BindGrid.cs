/*
 * Sets up the employee list grid over the form's data object. It creates the grid from the data
 * set and table, gives each employee field a text, date, number, image, check or multi-column
 * combo column, and adds runs of numbered extra fields in loops. It then binds the data, hooks
 * selection, focus and mouse handlers, applies row styles, and sets numeric formatting on the two
 * salary columns. The order matters: columns are configured between CreateGrid and BindData, and
 * the salary formatting reads editors from ViewGrid columns that exist only after this setup.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Windows.Forms;
using static GARRERIA.HRM.BUS.GARRERIAConstant;


namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_ViewEmployee_V2 : FrmDataList
    {
        public void BindGrid()
        {
            // The grid must be created over the data set, table and table name first, because
            // every Set...Column call after it looks up a field in the data object and configures
            // the grid built here.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.EMPLOYEECODE), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.EMPLOYEENAME), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.EMPLOYEESHORTNAME), false, true);
            // Date, number and image columns are set up without the two extra flags that the text
            // columns pass.
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Info.BIRTHDAY));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.PHONENUMBER), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.EMAIL), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.ADDRESS), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.NATIVE), false, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Info.SALARYBASICS));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.HEALTHNUMBER), false, true);
            // The picture size mode is passed as its enum name string, so the grid receives the
            // text StretchImage, not the enum value.
            grid.SetImageColumn(DataObject.GetFieldInfo(Hr_Employee_Info.EMPLOYEEIMAGE),
                PictureSizeMode.StretchImage.ToString(), 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Info.TOJOINEDDATE));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Info.TOQUITDATE));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Info.SALARYINSURANCE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.TERMINATESTATUS), false, true);
            // The sex list comes from a call with GARRERIAMain, not from a table in the bound data
            // set.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Info.SEXCODE), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.EMAILUSERNAME), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.USERNAMEPASSWORD), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.PLACEOFISSUECODE), false, true);
            // Combo lookup sources come from the same data set by table name, so those tables must
            // already be loaded into DataObject.DataSet; DataSet.Tables returns null for a missing
            // name.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Info.UNITCODE), DataObject.DataSet.Tables[Hr_Company_Unit.TableName]);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.UNITNAME), false, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Info.TYPECODE), DataObject.DataSet.Tables[Hr_Work_Type.TableName]);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.TYPENAME), false, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Info.CHUCVUCODE), DataObject.DataSet.Tables[Hr_Employee_Position.TableName]);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.CHUCVUNAME), false, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Info.RAMUACODE), DataObject.DataSet.Tables[Hr_Segment.TableName]);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.RAMUANAME), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.RAMUAIDENTITY), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.PHONEOUTSTOCOMPANY), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.EXTENSIONNUMBER), false, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Info.DAYPROVIDED));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.ISSUEDBY), false, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Info.DATEOFISSUE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.CONTACTADDRESS), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.TEMPORARYADDRESS), false, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Info.DATEOFTRIAL));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Info.ADJUSTDATE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.SIGNDATECONTRACT), false, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Info.TYPECONTRACT), DataObject.DataSet.Tables[Hr_Employee_Contract_Type.TableName]);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Info.PERIODCONTRACT), DataObject.DataSet.Tables[Hr_Employee_Contract_Period.TableName]);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.CONTRACTSTARTDATE), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.CONTRACTENDDATE), false, true);
            // The creator and last-modifier columns both use the employee table itself as lookup
            // source, with its NAME and CODE fields passed as the extra arguments, so both columns
            // resolve against the same rows.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Info.TOCREATEDBY), DataObject.DataSet.Tables[Hr_Employee_Info.TableName], Hr_Employee_Info.NAME, Hr_Employee_Info.CODE);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Info.TOLASTMODIFIEDBY), DataObject.DataSet.Tables[Hr_Employee_Info.TableName], Hr_Employee_Info.NAME, Hr_Employee_Info.CODE);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.ISSUEDACBYENTERPRISECODE), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.ISSUEDACBYENTERPRISENAME), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.ISSUEDACBYENTERPRISEEMAIL), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.ISSUEDACBYENTERPRISESHORTNAME), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.TAXNUMBER), false, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Info.INSURANCEATPREVIOUSCOMPANYDATE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.INSURANCEATPREVIOUSCOMPANY), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.INSURANCESERIALNUMBER), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.INSURANCENUMBER), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.INSURANCEISSUEDBY), false, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Info.INSURANCEDATEISSUED));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.OFFICIALPHONENUMBER), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.OFFICIALPHONECOMPANY), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info.OFFICIALPHONEISSUEBY), false, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Info.OFFICIALPHONEDATEISSUED));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Info.NATIONALITY), DataObject.DataSet.Tables[Hr_Employee_Nationality.TableName]);
            // Each numbered extra field is named by its prefix plus the index as text, so index 3
            // gives the prefix followed by 3; if sysVarOne is below 1 the loop runs zero times and
            // no such columns are added.
            for (int index = 1; index <= sysVarOne; index++)
            {
                grid.SetTextColumn(DataObject.GetFieldInfo(cst_Prefix_MainInforEmployee + index.ToString()), false, true);
            }
            // The numbered reference fields are split into three runs that share one prefix:
            // numbers from MainInforEmployeeReference, dates from eight past it and check boxes
            // from eleven past it, each run ending at its own sysVar limit.
            for (int index = MainInforEmployeeReference; index <= sysVarTwo; index++)
            {
                grid.SetNumberColumn(DataObject.GetFieldInfo(cst_Prefix_MainInforEmployeeReferece + index.ToString()));
            }
            // Each loop starts at a fixed offset, not at the previous loop's end, so the run
            // bounds decide whether indexes overlap between runs; a limit below its start adds
            // nothing.
            for (int index = MainInforEmployeeReference + 8; index <= sysVarThree; index++)
            {
                grid.SetDateColumn(DataObject.GetFieldInfo(cst_Prefix_MainInforEmployeeReferece + index.ToString()));
            }
            for (int index = MainInforEmployeeReference + 11; index <= sysVarFour; index++)
            {
                grid.SetCheckColumn(DataObject.GetFieldInfo(cst_Prefix_MainInforEmployeeReferece + index.ToString()));
            }
            // Binding happens only after all column types are set, so the bound view uses the
            // configured editors.
            grid.BindData();
            // Handlers are attached with +=, so each call to BindGrid adds another subscription
            // and each handler then runs once per call made.
            grid.ChooseRow += OpenSelectedEmployee;
            grid.ViewGrid.FocusedRowChanged += OnGridFocusedRowChanged;
            // The grid, card and layout views each raise their own focus change, so each view gets
            // its own handler; the layout view's handler is a separate method from the other two.
            grid.CardView.FocusedRowChanged += OnCardViewFocusedRowChanged;
            grid.LayoutView.FocusedRowChanged += OnFocusedRowChangedIgnored;
            grid.ViewGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseMove);
            // Leaving the grid with the mouse runs the same method that handles the hint timer
            // tick.
            grid.ViewGrid.MouseLeave += new System.EventHandler(this.OnHintTimerTick);
            // The salary formatting after this call casts each column editor with as, so the
            // SALARYBASICS and SALARYINSURANCE columns must have a RepositoryItemTextEdit editor
            // by then; otherwise the cast gives null and the next member access throws. The n0
            // format shows a whole number with group separators and no decimals, so 15000000 reads
            // as 15,000,000 under an en-US culture.
            ApplyRowStyles();
            (grid.ViewGrid.Columns[Hr_Employee_Info.SALARYBASICS].ColumnEdit as RepositoryItemTextEdit).Mask.MaskType = MaskType.Numeric;
            (grid.ViewGrid.Columns[Hr_Employee_Info.SALARYBASICS].ColumnEdit as RepositoryItemTextEdit).DisplayFormat.FormatString = "n0";
            (grid.ViewGrid.Columns[Hr_Employee_Info.SALARYBASICS].ColumnEdit as RepositoryItemTextEdit).EditFormat.FormatString = "n0";
            (grid.ViewGrid.Columns[Hr_Employee_Info.SALARYINSURANCE].ColumnEdit as RepositoryItemTextEdit).Mask.MaskType = MaskType.Numeric;
            (grid.ViewGrid.Columns[Hr_Employee_Info.SALARYINSURANCE].ColumnEdit as RepositoryItemTextEdit).DisplayFormat.FormatString = "n0";
            (grid.ViewGrid.Columns[Hr_Employee_Info.SALARYINSURANCE].ColumnEdit as RepositoryItemTextEdit).EditFormat.FormatString = "n0";
        }
    }
}
