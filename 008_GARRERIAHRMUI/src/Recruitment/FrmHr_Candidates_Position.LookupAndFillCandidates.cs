/*
 * Holds the candidate-position form's overrides for grid lookup, footer text, committing edits,
 * the find dialog and dictionary form types, plus handlers that print a CV and fill three groups
 * of text boxes. The three Fill handlers share one pattern: take the logged-in user's employee id,
 * skip if the group's id box already holds it, otherwise scan the Employees_Find_Fix_Form table in
 * the manager's data set for that id. On a match they copy name, title/level and department into
 * that group's boxes. Grid lookup acts only on the EmployeeId column.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Candidates_Position : FrmBase2
    {
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // Both sides are upper-cased, so the match ignores case; any other column falls
                // through with no lookup.
                if (ncol.FieldName.ToUpper() == ("EmployeeId").ToUpper())
                {
                    // The first array drives the search (store Employees_Find), the second drives
                    // validation of a typed code (proc HR_Employees_Select); both return
                    // EmployeeId with EmployeeName as data.
                    ProcessLookupColumn(gr, textbox, "EmployeeId", "EmployeeId", nrow, ncol, new string[]
                {
                "L",//Loại tìm : 'C': tìm code, 'N' tìm name 

                "Employees_Find", //Tên store tìm kiếm               
                "EmployeeId", //Tên field cần hiển thị
                "EmployeeName", //Tên field tin dữ liệu

                },
                new string[]
                {
                "C",//'C': kiểm tra theo mã ,'N' kiểm tra theo tên đối tượng

                "HR_Employees_Select", //Proc lấy ra field cần hiển thị
                "EmployeeId", //Tên field cần kiểm tra
                "EmployeeName" //Tên field tin dữ liệu

                }
                );
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here and passed to the shared handler; any other
                // exception goes to the caller.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }


        }

        public override void SetTextFooter()
        {
            string currentColname = grid.CurrentColumnName.ToUpper();
            string currentColValue = grid.CurrentCellValue.ToString();

            // The footer is cleared to an empty string whatever column is current.
            grid.SetTextFooter(string.Empty);

        }

        /// <summary>
        /// Ends the pending edit on the current hr_master row through the form's binding context,
        /// so values typed in bound controls are pushed into the row.
        /// </summary>
        public override void EndScreenEdit()
        {
            ((CurrencyManager)BindingContext[(hr_can_position_manager).DataSet, (hr_can_position_manager.hr_master).TableName]).EndCurrentEdit();
        }

        public override void LoadFormFind()
        {
            //Sử dụng các Proc tìm kiếm
            if (ListingTree == null)
            {
                // Created only on the first call and kept in ListingTree, so later calls reuse the
                // same dialog.
                ListingTree = new FrmHr_Candidates_Position_Listing(GARRERIAMain, hr_can_position_manager, "Hr_Candidates_Position_Find", hr_can_position_manager.TranId);
            }

            ListingTree.ShowDialog();

            // Only when FormFind reports Ok is a record loaded, keyed by FormFind.RetValue.
            if (FormFind.Ok)
            {
                hr_can_position_manager.LoadRecordWithPrkey(FormFind.RetValue);
            }

        }




        /// <summary>
        /// Plain list forms come from the shared common lookup by table name.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            // Edit-detail forms come from the HRM-specific lookup instead.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        private void OnPrintCvClicked(object sender, EventArgs e)
        {
            // With no value in the box, nothing happens and no print form opens.
            if (HighlightTextBox.Textbox.EditValue != null)
            {
                // The candidate id is wrapped in single quotes before going to the print form,
                // e.g. C01 becomes 'C01'.
                string strCanId = "'" + HighlightTextBox.Textbox.EditValue + "'";
                var frm = new FrmHr_Candidates_CV_Print(GARRERIAMain, strCanId);
                frm.ShowDialog();
            }
        }

        private void FillFirstCandidate(object sender, EventArgs e)
        {
            var nty = GARRERIAMain.UserInfo.EmployeeId;
            // If the box already holds the user's id, the group is left as is, so a repeated click
            // changes nothing.
            if (FourteenthTextBox.Textbox.EditValue.ToString() != nty)
            {
                // Linear scan; the first row whose EmployeeId text equals the user's id wins and
                // break stops the loop. With no match the boxes stay unchanged.
                foreach (DataRow row in (hr_can_position_manager.hr_master).DataSet.Tables["Employees_Find_Fix_Form"].Rows)
                {
                    if (row["EmployeeId"].ToString() == nty)
                    {
                        FourteenthTextBox.Textbox.EditValue = nty;
                        ApplicantTextBox.Textbox.EditValue = row["EmployeeName"].ToString();
                        SecondNameTextBox.Textbox.EditValue = row["TitleAndLevelName"].ToString();
                        FourthTextBox.Textbox.EditValue = row["DepartmentName"].ToString();
                        break;
                    }
                }
            }
        }

        private void FillSecondCandidate(object sender, EventArgs e)
        {
            var nty = GARRERIAMain.UserInfo.EmployeeId;
            // Same steps as FillFirstCandidate, but for the Phone, Fifteenth, Batch and Eighth
            // boxes.
            if (PhoneTextBox.Textbox.EditValue.ToString() != nty)
            {

                foreach (DataRow row in (hr_can_position_manager.hr_master).DataSet.Tables["Employees_Find_Fix_Form"].Rows)
                {
                    if (row["EmployeeId"].ToString() == nty)
                    {
                        PhoneTextBox.Textbox.EditValue = nty;
                        FifteenthTextBox.Textbox.EditValue = row["EmployeeName"].ToString();
                        BatchTextBox.Textbox.EditValue = row["TitleAndLevelName"].ToString();
                        EighthTextBox.Textbox.EditValue = row["DepartmentName"].ToString();
                        break;
                    }
                }
            }
        }

        private void FillThirdCandidate(object sender, EventArgs e)
        {
            var nty = GARRERIAMain.UserInfo.EmployeeId;
            // Same steps again for the Eighteenth, Address, Comment and Rate boxes.
            if (EighteenthTextBox.Textbox.EditValue.ToString() != nty)
            {
                foreach (DataRow row in (hr_can_position_manager.hr_master).DataSet.Tables["Employees_Find_Fix_Form"].Rows)
                {
                    if (row["EmployeeId"].ToString() == nty)
                    {
                        EighteenthTextBox.Textbox.EditValue = nty;
                        AddressTextBox.Textbox.EditValue = row["EmployeeName"].ToString();
                        CommentTextBox.Textbox.EditValue = row["TitleAndLevelName"].ToString();
                        RateTextBox.Textbox.EditValue = row["DepartmentName"].ToString();
                        break;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Components is disposed only when disposing is true; base.Dispose always runs
                // afterwards.
                if (Components != null)
                {
                    Components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    }
}
