using System.ComponentModel;
using System.Windows.Forms;
using Resources;

namespace GARRERIA.HRMUI.Common
{
    partial class FrmHrm_Bi_Strategic_Staffing_EditList
	{
		// Methods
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			var componentResourceManager = new ComponentResourceManager(typeof(FrmHrm_Bi_Strategic_Staffing_EditList));
			contextMenuGrid = new ContextMenuStrip(components);
			menuSeparator = new ToolStripSeparator();
			contextMenuItemReplace = new ToolStripMenuItem();
			comboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
			btnRefresh = new GARRERIA.Base.Controls.GARRERIAButton();
			btnCopy = new GARRERIA.Base.Controls.GARRERIAButton();
			((ISupportInitialize)groupGrid).BeginInit();
			groupGrid.SuspendLayout();
			((ISupportInitialize)groupBox).BeginInit();
			((ISupportInitialize)groupTop).BeginInit();
			groupTop.SuspendLayout();
			contextMenuGrid.SuspendLayout();
			SuspendLayout();
			// 
			// groupGrid
			// 
			groupGrid.Location = new System.Drawing.Point(IntConstants.Get(405376), IntConstants.Get(405380));
			groupGrid.Margin = new Padding(IntConstants.Get(405384));
			groupGrid.Size = new System.Drawing.Size(IntConstants.Get(405388), IntConstants.Get(405392));
			// 
			// groupBox
			// 
			groupBox.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(405396);
				groupBox.Location = new System.Drawing.Point(IntConstants.Get(405400), IntConstants.Get(405404));
				groupBox.Margin = new Padding(IntConstants.Get(405408), IntConstants.Get(405412), IntConstants.Get(405416), IntConstants.Get(405420));
				groupBox.Size = new System.Drawing.Size(IntConstants.Get(405424), IntConstants.Get(405428));
			// 
			// split
			// 
			split.Margin = new Padding(IntConstants.Get(405432));
				split.Size = new System.Drawing.Size(IntConstants.Get(405436), IntConstants.Get(405440));
			// 
			// groupTop
			// 
			groupTop.Controls.Add(btnCopy);
			groupTop.Controls.Add(btnRefresh);
			groupTop.Controls.Add(comboPeriod);
			groupTop.Margin = new Padding(IntConstants.Get(405444), IntConstants.Get(405448), IntConstants.Get(405452), IntConstants.Get(405456));
			groupTop.Size = new System.Drawing.Size(IntConstants.Get(405460), IntConstants.Get(405464));
			// 
			// contextMenuGrid
			// 
			contextMenuGrid.ImageScalingSize = new System.Drawing.Size(IntConstants.Get(405468), IntConstants.Get(405472));
			ToolStripItem[] menuItems = new ToolStripItem[IntConstants.Get(405476)];
			menuItems[IntConstants.Get(405480)] = menuSeparator;
			menuItems[IntConstants.Get(405484)] = contextMenuItemReplace;
			contextMenuGrid.Items.AddRange(menuItems);
			contextMenuGrid.Name = StringTable.Get(26962);
			contextMenuGrid.Size = new System.Drawing.Size(IntConstants.Get(405488), IntConstants.Get(405492));
			// 
			// menuSeparator
			// 
			menuSeparator.Name = StringTable.Get(27244);
			menuSeparator.Size = new System.Drawing.Size(IntConstants.Get(405496), IntConstants.Get(405500));
			// 
			// contextMenuItemReplace
			// 
			contextMenuItemReplace.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.Get(61517));
			contextMenuItemReplace.Name = StringTable.Get(59817);
			contextMenuItemReplace.Size = new System.Drawing.Size(IntConstants.Get(405504), IntConstants.Get(405508));
			contextMenuItemReplace.Text = StringTable.Get(61560);
			contextMenuItemReplace.Click += ContextMenuItemRelace_Click;
			// 
			// comboPeriod
			// 
			comboPeriod.HelpText = "";
			comboPeriod.LabelLength = IntConstants.Get(405512);
			comboPeriod.LabelText = StringTable.Get(303698);
			comboPeriod.Location = new System.Drawing.Point(IntConstants.Get(405516), IntConstants.Get(405520));
			comboPeriod.Margin = new Padding(IntConstants.Get(405524));
			comboPeriod.Name = StringTable.Get(11292);
			comboPeriod.Size = new System.Drawing.Size(IntConstants.Get(405528), IntConstants.Get(405532));
			comboPeriod.TabIndex = IntConstants.Get(405536);
			comboPeriod.Text = StringTable.Get(303698);
			comboPeriod.ComboChange += comboPeriod_ComboChange;
			// 
			// btnRefresh
			// 
			btnRefresh.Appearance.Options.UseTextOptions = IntConstants.Get(405540) != 0;
			btnRefresh.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(405544);
			btnRefresh.HelpText = "";
			btnRefresh.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.Get(318872));
			btnRefresh.Location = new System.Drawing.Point(IntConstants.Get(405548), IntConstants.Get(405552));
			btnRefresh.Margin = new Padding(IntConstants.Get(405556));
			btnRefresh.Name = StringTable.Get(31214);
			btnRefresh.Size = new System.Drawing.Size(IntConstants.Get(405560), IntConstants.Get(405564));
			btnRefresh.TabIndex = IntConstants.Get(405568);
			btnRefresh.Text = StringTable.Get(301028);
			btnRefresh.ToolTip = StringTable.Get(315467);
			btnRefresh.Click += btnRefresh_Click;
			// 
			// btnCopy
			// 
			btnCopy.Appearance.Options.UseTextOptions = IntConstants.Get(405572) != 0;
			btnCopy.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(405576);
			btnCopy.HelpText = "";
			btnCopy.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.Get(404985));
			btnCopy.Location = new System.Drawing.Point(IntConstants.Get(405580), IntConstants.Get(405584));
			btnCopy.Margin = new Padding(IntConstants.Get(405588));
			btnCopy.Name = StringTable.Get(303241);
			btnCopy.Size = new System.Drawing.Size(IntConstants.Get(405592), IntConstants.Get(405596));
			btnCopy.TabIndex = IntConstants.Get(405600);
			btnCopy.Text = StringTable.Get(303256);
			btnCopy.ToolTip = StringTable.Get(1093444);
			btnCopy.Click += btnCopy_Click;
			// 
			// FrmHrm_Bi_Strategic_Staffing_EditList
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(405604), IntConstants.FloatResources(405608));
			AutoScaleMode = (AutoScaleMode)IntConstants.Get(405612);
			ClientSize = new System.Drawing.Size(IntConstants.Get(405616), IntConstants.Get(405620));
			Margin = new Padding(IntConstants.Get(405624), IntConstants.Get(405628), IntConstants.Get(405632), IntConstants.Get(405636));
			Name = StringTable.Get(1093483);
			Text = StringTable.Get(1093483);
			Controls.SetChildIndex(groupTop, IntConstants.Get(405640));
			Controls.SetChildIndex(groupBox, IntConstants.Get(405644));
			Controls.SetChildIndex(groupGrid, IntConstants.Get(405648));
			((ISupportInitialize)groupGrid).EndInit();
			groupGrid.ResumeLayout(IntConstants.Get(405652) != 0);
			((ISupportInitialize)groupBox).EndInit();
			((ISupportInitialize)groupTop).EndInit();
			groupTop.ResumeLayout(IntConstants.Get(405656) != 0);
			contextMenuGrid.ResumeLayout(IntConstants.Get(405660) != 0);
			ResumeLayout(IntConstants.Get(405664) != 0);
		}
		#endregion

		private IContainer components;
		private ContextMenuStrip contextMenuGrid;
		private ToolStripSeparator menuSeparator;
		private ToolStripMenuItem contextMenuItemReplace;
		private GARRERIA.Base.Controls.GARRERIASingleComboCom comboPeriod;
		private GARRERIA.Base.Controls.GARRERIAButton btnRefresh;
		private GARRERIA.Base.Controls.GARRERIAButton btnCopy;
	}
}
