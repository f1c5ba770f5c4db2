/*
 * Builds the department tree from the form's dataset, with department codes as keys and department
 * names as text, then sets three text columns before binding data.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMUI.TimeKeeping {
    public partial class FrmHr_Time_Work_Manual : Base.Forms.FrmBaseForm {

        public void BindTreeList() {
            this.treeList.CreateTreeList(workManual.DataSet.Tables[Constants._I_Dep_Department], Constants._I_Dep_Department, Constants._I_Dep_DepartmentName);
            this.treeList.SetTextColumn(workManual.GetFieldInfo(Constants._I_Dep_Department), true);
            // This column's flag depends on a looked-up constant being nonzero, while the other
            // two columns take fixed values.
            this.treeList.SetTextColumn(workManual.GetFieldInfo(Constants._I_Dep_DepartmentName), Helpers2.IntConstants.Get(262784) != 0);
            this.treeList.SetTextColumn(workManual.GetFieldInfo(Constants._L_Hr_Time_Offset_Code), false);
            // Binding comes after the tree and its columns are set up.
            this.treeList.BindData();
        }

    }
}
