namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHrMain_EditDetail
    {
        /// <summary>
        /// Shows the photo that Hr_Img holds (after a draft filled it) in photoEdit; the save path
        /// (.6.cs) stores photoEdit.Image back as the EMPLOYEE_PHOTO bytes.
        /// </summary>
        private void LoadImageEmpl()
        {
            photoEdit.Image = null;
            if (employeeMain.Hr_Img != null && employeeMain.Hr_Img.DataTable.Rows.Count > 0 && employeeMain.Hr_Img.EMPLOYEE_PHOTO != null)
            {
                photoEdit.Image = (System.Drawing.Image)(new System.Drawing.ImageConverter()).ConvertFrom(employeeMain.Hr_Img.EMPLOYEE_PHOTO);
            }
        }
    }
}
