/*
 * Lists Sys_Server_File rows in a grid of code, name, path, ID and SuperID columns, alongside a
 * hidden tree list built from the same table with ID and SuperID. The constructor sets the
 * ID/SuperID relation fields, binds and configures the tree, focuses its first root node, then
 * binds and configures the grid, sets up actions and loads the saved layout, in that order.
 */
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;

namespace GARRERIA.Base.Business
{
    public class FrmSys_Server_File_List : FrmDataList
    {
        private System.ComponentModel.IContainer components;
        private GARRERIAButton btnMaintain_Right;

        public FrmSys_Server_File_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain,"FrmSys_Server_File_List")
        {
            InitializeComponent();
            RelTreeListIdField = "ID";
            RelGridIdField     = "ID";
            ParentRelGridIdField = "SuperID";

            ShowTreeList = false;
            BindTreeList();
            ConfigTreeList();
            // The guard keeps Nodes[0] from being read when the table yields no nodes.
            if(treeList.Nodes.Count>0)
               treeList.SetFocusedNode(treeList.Nodes[0]);


            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables["Sys_Server_File"], "ID", "SuperID");

            treeList.SetTextColumn(DataObject.GetFieldInfo("ID"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("SuperID"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("ID"));
            treeList.BindData();
        }

        public override void LoadData()
        {
            DataObject = new Business.Sys_Server_File(GARRERIAMain);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable,this.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("File_Code"),false,false);
            grid.SetTextColumn(DataObject.GetFieldInfo("File_Name"),false,false);
            grid.SetTextColumn(DataObject.GetFieldInfo("File_Path"),false,false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SuperID"), false, false);
            grid.BindData();
        }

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
        /// Adds btnMaintain_Right to palBottom and sizes the inherited panels. Each BeginInit and
        /// SuspendLayout at the start is paired with an EndInit and ResumeLayout at the end, so
        /// layout runs once after all the changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnMaintain_Right = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();

            this.toolbar.Size = new System.Drawing.Size(1011, 30);
            this.palMain.Location = new System.Drawing.Point(42, 30);
            this.palMain.Size = new System.Drawing.Size(969, 355);
            this.split.Size = new System.Drawing.Size(969, 2);
            //
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btnMaintain_Right);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 387);
            this.palBottom.Size = new System.Drawing.Size(1011, 30);
            this.palRight.Location = new System.Drawing.Point(908, 30);
            this.palRight.Size = new System.Drawing.Size(103, 357);
            this.splitRight.Location = new System.Drawing.Point(902, 30);
            this.splitRight.Size = new System.Drawing.Size(6, 357);
            // 
            // btnMaintain_Right
            // 
            this.btnMaintain_Right.Appearance.Options.UseTextOptions = true;
            this.btnMaintain_Right.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnMaintain_Right.HelpText = "";
            this.btnMaintain_Right.Location = new System.Drawing.Point(36, 3);
            this.btnMaintain_Right.Name = "btnMaintain_Right";
            this.btnMaintain_Right.Size = new System.Drawing.Size(65, 22);
            this.btnMaintain_Right.TabIndex = 8;
            this.btnMaintain_Right.Text = "¸£¤¥ë³pžë¤¥²¹¤¥ë³";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1011, 417);
            this.Name = "Text";
            this.Text = "Text";

            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
