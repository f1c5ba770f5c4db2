/*
 * Builds and configures the employee contract grid when the form paints, but only while the shared
 * allowPrint flag is true; the flag is cleared at the end, so later paints return at once.
 * Contract rows come from employeeMain.Hr_Contract, which is loaded on demand, and each field gets
 * a column type (text, date, number, combo, percent, check or button) before binding. After
 * binding, each column's layout (order, width, caption, filtering, pinning, totals and required
 * marking) is read from GARRERIAMain.GridManager under this form's name and the grid's upper-cased
 * name. A font is then chosen for Japanese or Lao.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.Recruitment;
using DevExpress.XtraGrid.Views.Grid;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHrMain_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail_Layout
	{
	    private void BuildContractGrid(object sender, System.Windows.Forms.PaintEventArgs e)
	    {
            // allowPrint works as a one-shot gate: it is cleared at the end of this method, so the
            // grid is built on the first paint after the flag is set and not on every repaint.
            if (!allowPrint)
                return;
	    	// Hr_Contract stays null until LoadData runs, and every later line dereferences it, so
	    	// it is loaded here with an empty argument before use.
	    	if (employeeMain.Hr_Contract == null)
	    	{
	    		employeeMain.LoadData("");
	    	}
	    	Int16 langType = Convert.ToInt16(GARRERIAMain.SystemVars["LANG_TYPE"]);
	    	
	    	// The grid must be created from the contract DataSet before any Set*Column call,
	    	// because those calls configure columns of this grid.
	    	ContractGrid.CreateGrid(employeeMain.Hr_Contract.DataSet, employeeMain.Hr_Contract.DataTable, employeeMain.Hr_Contract.TableName);

            ContractGrid.SetTextColumn(employeeMain.Hr_Contract.GetFieldInfo("CONTRACT_NO"), false, true);
            ContractGrid.SetTextColumn(employeeMain.Hr_Contract.GetFieldInfo("CONTRACT_NAME"), false, true);
            ContractGrid.SetTextColumn(employeeMain.Hr_Contract.GetFieldInfo("CONTRACT_NAME_EN"), false, true);
            ContractGrid.SetDateColumn(employeeMain.Hr_Contract.GetFieldInfo("APPROVE_DATE"), "", "");
            // Combo lookups for contract type and status come from tables in the same DataSet as
            // the contract rows, matched on their ID columns.
            ContractGrid.SetComboMultiColumn(employeeMain.Hr_Contract.GetFieldInfo("CONTRACT_TYPE_ID"), employeeMain.Hr_Contract.DataSet.Tables["HR_CONTRACT_TYPE"], "CONTRACT_TYPE_ID", "CONTRACT_TYPE_ID", ComboComType.NameOnly, false);
            ContractGrid.SetComboMultiColumn(employeeMain.Hr_Contract.GetFieldInfo("HR_CONTRACT_STATUS_ID"), employeeMain.Hr_Contract.DataSet.Tables["HR_CONTRACT_STATUS"], "HR_CONTRACT_STATUS_ID", "HR_CONTRACT_STATUS_ID", ComboComType.NameOnly, false);
            ContractGrid.SetDateColumn(employeeMain.Hr_Contract.GetFieldInfo("EFFECT_DATE_FROM"), "", "");
            ContractGrid.SetDateColumn(employeeMain.Hr_Contract.GetFieldInfo("EFFECT_DATE_TO"), "", "");
            ContractGrid.SetNumberColumn(employeeMain.Hr_Contract.GetFieldInfo("LENGTH_OF_CONTRACT"), false);
            ContractGrid.SetTextColumn(employeeMain.Hr_Contract.GetFieldInfo("CONTRACT_UNIT"), false, false);
            ContractGrid.SetNumberColumn(employeeMain.Hr_Contract.GetFieldInfo("SALARY_BASIC"), false);
            ContractGrid.SetComboMultiColumn(employeeMain.Hr_Contract.GetFieldInfo("HR_TYPE_ID"), HR_Type.GetComBoList(GARRERIAMain), false);
            ContractGrid.SetComboMultiColumn(employeeMain.Hr_Contract.GetFieldInfo("CONTRACT_STATUS"), Hr_Candidates_Position_Status.GetStatuApprove_Contract(GARRERIAMain), false);
            ContractGrid.SetPercentColumn(employeeMain.Hr_Contract.GetFieldInfo("PERCENT_SALARY_INSURANCE"), false);
            ContractGrid.SetCheckColumn(employeeMain.Hr_Contract.GetFieldInfo("VAT"));
            ContractGrid.SetTextColumn(employeeMain.Hr_Contract.GetFieldInfo("NOTE"), true, true);
            ContractGrid.SetTextColumn(employeeMain.Hr_Contract.GetFieldInfo("APPROVE_CONTENT"), true, true);
            ContractGrid.SetTextColumn(employeeMain.Hr_Contract.GetFieldInfo("APPROVE_CONTENT_EN"), true, true);
            ContractGrid.SetTextColumn(employeeMain.Hr_Contract.GetFieldInfo("COEFFICIENTS_SALARY"), true, true);
            // These three ID fields get button editors that all share the BT_PLAN_DISCUTION key,
            // and their clicks reach HandleButtonClick, which is wired below.
            ContractGrid.SetButton(employeeMain.Hr_Contract.GetFieldInfo("PLAN_DISCUTION_ID"), "BT_PLAN_DISCUTION");
            ContractGrid.SetButton(employeeMain.Hr_Contract.GetFieldInfo("CONTRACT_TEMPLATE_ID"), "BT_PLAN_DISCUTION");
            ContractGrid.SetButton(employeeMain.Hr_Contract.GetFieldInfo("JOB_DESCRIPTION_ID"), "BT_PLAN_DISCUTION");
            ContractGrid.BindData();
	   		// The handlers are attached after BindData, so double-clicking a row opens it through
	   		// ViewContract.
	   		ContractGrid.DoubleClick += new EventHandler(ViewContract);
	    	ContractGrid.ButtonClick += new ButtonClickEventHandler(HandleButtonClick);

            // Columns are first spaced on odd visible indexes: with step 2, the first three
            // columns get 1, 3 and 5.
            int c = 1;
            int step = 2;

            foreach (GridColumn column in ContractGrid.ViewGrid.Columns)
            {
                column.VisibleIndex = c;
                c += step;
            }
            ContractGrid.ViewGrid.OptionsBehavior.Editable = true;
            ContractGrid.ViewGrid.OptionsView.ShowAutoFilterRow = true; ;
            foreach (GridColumn column in ContractGrid.ViewGrid.Columns)
            {
                // Each column's stored position replaces the odd index, with the column's
                // AbsoluteIndex passed to ResolveIntWithDefault as the default.
                column.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, ContractGrid.Name.ToUpper(), column.FieldName, column.AbsoluteIndex);
            }


            foreach (GridColumn column in ContractGrid.ViewGrid.Columns)
            {
                // Saved column settings are looked up by form name, upper-cased grid name and
                // field name, and their VisibleIndex replaces the positions set in the loops
                // above.
                GARRERIAGridColumnInfo columnInfo = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, ContractGrid.Name.ToUpper(), column.FieldName);
                column.VisibleIndex = columnInfo.VisibleIndex;
                column.Width = columnInfo.Width;
                // The view is editable, but only columns whose name starts with PLAN_DISCUTION_ID
                // accept edits; all other cells are read-only.
                if (column.Name.StartsWith("PLAN_DISCUTION_ID"))
                {
                    column.OptionsColumn.AllowEdit = true;
                }
                else
                {
                    column.OptionsColumn.AllowEdit = false;
                }
                column.OptionsFilter.AllowFilter = columnInfo.Filtered;
                column.Caption = columnInfo.DisplayName;
                column.Fixed = columnInfo.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                if (columnInfo.IsSum)
                {
                    ContractGrid.SetSummary(column, columnInfo.SumType);
                }
                // Only column types that implement IRequire carry a required flag, and required
                // ones are tinted with the system Info colour so missing input stands out.
                IRequire require = column as IRequire;
                if (require != null)
                {
                    require.Require = columnInfo.Require;
                    if (require.Require)
                    {
                        column.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        column.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
            // Japanese and Lao interfaces each get a specific font, and other languages keep the
            // grid's default.
            if (GARRERIAMain.Language == Language.JP)
            {
                ContractGrid.SetFont("Nomal A OTF FO");
            }
            if (GARRERIAMain.Language == Language.LAOS)
            {
                ContractGrid.SetFont("Lao_3");
            }
            allowPrint = false;
        }

	}
}
