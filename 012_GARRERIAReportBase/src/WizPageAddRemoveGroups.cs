/*
 * Lets the user sort a wizard's selected report columns into named groupings: columns without a
 * category sit in a list box, and grouped ones sit in a two-level tree whose top nodes carry a
 * ResourceGroup and whose child nodes carry a ResourceRecord. OnSetActive rebuilds both views from
 * the wizard form's SelectedPageColumns, grouping records by Category, and then sets the button
 * states. The add, remove, drag and rename handlers keep each record's Category and Text in step
 * with its group, and a later rebuild regroups records by that Category. nodeLastID is shared by
 * the rebuild and HeaderAdd to name new empty groups.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors; 
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils.Design;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using Support;

namespace GARRERIA.ReportBase
{
	/// <summary>
	/// Wizardseite zum Hinzufügen und Entfernen von Gruppierungen.
	/// </summary>
	public class WizPageAddRemoveGroups:DevExpress.Utils.WizardPage, IWizPage
	{
		/// <summary>
		/// Hauptklasse des GARRERIA.NET-Systems.
		/// </summary>
		private GARRERIAMain _garreriaMain;
		/// <summary>
		/// Report das bearbeitet werden soll.
		/// </summary>
		private GARRERIAReport _report;
		/// <summary>
		/// Counter for naming new groups; InitWizPage resets it to 100 and raises it once per
		/// distinct category, and HeaderAdd raises it again and uses the new value as the group's
		/// name.
		/// </summary>
		private int nodeLastID;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl lblAvailableGroups;
		private DevExpress.XtraEditors.LabelControl lblUsedGroups;
		/// <summary>
		/// Holds the ResourceRecord objects that belong to no grouping, that is, those whose
		/// Category is blank.
		/// </summary>
		private DevExpress.XtraEditors.ListBoxControl lstGroups;
		/// <summary>
		/// Two levels only: each top node's Tag is a ResourceGroup, and each child node's Tag is a
		/// ResourceRecord of that group.
		/// </summary>
		private DevExpress.Utils.Design.DXTreeView trvGroups;
		private GARRERIAButton btnAdd;
		/// <summary>
		/// Its Click runs GridRemove, which takes one column out of its grouping.
		/// </summary>
		private GARRERIAButton btnRemove;
		private DevExpress.XtraEditors.LabelControl labelControl1;
        private GARRERIAButton cmdAddGroup;
        /// <summary>
        /// Its Click runs HeaderRemove, which deletes a whole top-level grouping.
        /// </summary>
        private GARRERIAButton cmdGrpUp;
        /// <summary>
        /// Its Click runs GridRename, which opens the rename box for the selected top-level
        /// grouping.
        /// </summary>
        private GARRERIAButton cmdGrpDn;

		#region "Konstruktoren"
		/// <summary>
		/// Sets neither _report nor _garreriaMain, so HeaderAdd would throw on _report.Report_ID
		/// when the page is built this way.
		/// </summary>
		public WizPageAddRemoveGroups()
		{
			InitializeComponent();
		}

		public WizPageAddRemoveGroups(GARRERIAReport report, GARRERIAMain garreriaMain)
		{
            _garreriaMain = garreriaMain;
            _report = report;
            
            InitializeComponent();

		}
		#endregion "Konstruktoren"

		#region "Steuerelement-Buttons"

		/// <summary>
		/// Enables the buttons from the current tree and list selection; the up and down buttons
		/// need a child node to be selected.
		/// </summary>
		private void SetupButtons() 
		{
			TreeNode trvNode = trvGroups.SelectedNode;
			object lstSelectedItem = lstGroups.SelectedItem;

			// Stays true when nothing in the tree is selected or a child is selected; only a
			// selected top-level node makes it false.
			bool blnIsGroup = true;

			#region "TreeView"
			if (trvNode != null) 
			{
				if (trvNode.Parent == null) 
				{
					// Höchste Gruppierung ist selektiert
					blnIsGroup = false;
					cmdGrpUp.Enabled = false;
					cmdGrpDn.Enabled = false;
				}
				else 
				{
					cmdGrpUp.Enabled = true;
					cmdGrpDn.Enabled = true;
				}
			}
			else 
			{
				cmdGrpUp.Enabled = false;
				cmdGrpDn.Enabled = false;
			}
			#endregion

			#region "Entfernen-Button"
			if (blnIsGroup == true) 
			{
				// Spalte ist gewählt
				btnRemove.Enabled = true;

				#region "Hinzufügen-Button"
				if (lstSelectedItem != null) 
				{
					// Ausgewählte Spalte kann hinzugefügt werden
					btnAdd.Enabled = true;
				}
				else 
				{
					// Nichts markiert zum hinzufügen
					btnAdd.Enabled = false;
				}
				#endregion "Hinzufügen-Button"
			}
			else 
			{
				// Keine Spalte ausgewählt
				btnRemove.Enabled = false;

				#region "Hinzufügen-Button"
				// With a top-level node selected, adding is allowed even if no list item is
				// selected; AddButtonClick then does nothing.
				if (trvNode != null) 
				{
					// Ausgewählte Gruppierung erstellen
					btnAdd.Enabled = true;
				}
				else 
				{
					// Nichts markiert
					btnAdd.Enabled = false;
				}
				#endregion "Hinzufügen-Button"
			}
			#endregion "Entfernen-Button"
		}

		#endregion "Steuerelement-Buttons"

		#region "IWizPage Member"

		/// <summary>
		/// Initialisiert den Wizard, bevor er sichtbar wird.
		/// </summary>
		private void InitWizPage() 
		{
			try 
			{
                // Suchen der WizardForm um die benötigten Objekte übernehmen zu können
                FrmColumnsWizard wizardForm = (FrmColumnsWizard) this.FindForm();

				if (wizardForm.SelectedPageColumns != null) 
				{
					#region "Spalten erstellen"
					// Example: columns in three distinct categories leave the counter at 103, so
					// the next HeaderAdd names its group "104".
					nodeLastID = 100;
					Hashtable group_history = new Hashtable();

					lstGroups.Items.Clear();
					foreach (object strEntry in wizardForm.SelectedPageColumns) 
					{
						ResourceRecord reportGroup = (ResourceRecord) strEntry;

						if (reportGroup.Category.Trim() != string.Empty) 
						{
							if (group_history.ContainsKey(reportGroup.Category) == false) 
							{
								nodeLastID = nodeLastID + 1;
								// The first record of a category is handed to the ResourceGroup
								// constructor; later records of the same category are appended to
								// that group's Entries.
								group_history.Add(reportGroup.Category, new ResourceGroup(_garreriaMain, _report.Report_ID, reportGroup.Category, reportGroup));
							}
							else 
							{
								((ResourceGroup) group_history[reportGroup.Category]).Entries.Add(reportGroup);
							}
						}
						else 
						{
							int column = lstGroups.Items.Add(reportGroup);
						}
					}
					#endregion "Spalten erstellen"

					#region "Gruppierungsbaum erstellen"
					trvGroups.Nodes.Clear();

					// Hashtable enumeration order is not insertion order, so the top-level nodes
					// need not follow the order of the columns.
					IEnumerator group_history_enum = group_history.Keys.GetEnumerator();
					while (group_history_enum.MoveNext()) 
					{
						object obj_history_key = group_history_enum.Current;

						ResourceGroup reportBandCollection = (ResourceGroup) group_history[obj_history_key];
                         
						TreeNode BandNode = new TreeNode(reportBandCollection.Text);
						BandNode.Tag = reportBandCollection;
						foreach (ResourceRecord reportGroup in reportBandCollection.Entries) 
						{
							TreeNode GroupChildTreeNode = new TreeNode(reportGroup.Fallback);
							GroupChildTreeNode.Tag = reportGroup;

							int call = BandNode.Nodes.Add(GroupChildTreeNode);
						}

						int column = trvGroups.Nodes.Add(BandNode);
					}
					#endregion "Gruppierungsbaum erstellen"
				}
			}
			catch 
			{
			}
		}

		/// <summary>
		/// Wird aufgerufen, um sicherzustellen, dass der aktuelle Wizard-Fortschritt fehlerfrei 
		/// vervollständigt wurde.  
		/// </summary>
		public bool OnKillActive() 
		{
			// The page may only be left if the base container validation succeeds.
			return Validate();
		}

		/// <summary>
		/// Wird aufgerufen, wenn der Benutzer einen Wizard-Fortschritt aufruft.
		/// </summary>
		public bool OnSetActive() 
		{
			// Both views are rebuilt on every activation; a group added with HeaderAdd but given
			// no columns has no record carrying its category, so it does not come back.
			InitWizPage();

			SetupButtons();
			return true;
		}

		/// <summary>
		/// Zeigt die vorhergehende Seite des Wizards an.
		/// </summary>
		public string OnWizardBack() 
		{
			// Returns the caption for the back button, not a page.
			return PageTextHandler.GetResourceString(PageTextHandler.Btn_Back);
		}

		/// <summary>
		/// Zeigt die nächste Seite des Wizards an.
		/// </summary>
		public string OnWizardNext() 
		{
			return PageTextHandler.GetResourceString(PageTextHandler.Btn_Next);
		}

		/// <summary>
		/// Gibt an, dass der Wizard abgeschlossen ist.
		/// </summary>
		public bool OnWizardFinish() 
		{
			return false;
		}

		#endregion "IWizPage Member"

		#region "Steuerelement-Ereignisbehandlungsroutinen"

		/// <summary>
		/// Wird aufgerufen, wenn auf den Hinzufügen button in diesem Wizard geklickt wird.
		/// </summary>
		private void AddButtonClick(object sender, System.EventArgs e)
		{
			TreeNode trvNode = trvGroups.SelectedNode;
			object lstSelectedItem = lstGroups.SelectedItem;

			// A selected child stands for its parent group, so a column can be added by selecting
			// any member of the target group.
			if (trvNode != null && trvNode.Parent != null) 
			{
				trvNode = trvNode.Parent;
			}

			// Spalte der Gruppe hinzufügen
			if (lstSelectedItem != null) 
			{
				if (trvNode != null) 
				{
					// Hinzufügen
					((ResourceRecord) lstSelectedItem).Category = ((ResourceGroup) trvNode.Tag).Category;
					((ResourceRecord) lstSelectedItem).Text = ((ResourceGroup) trvNode.Tag).Text;
					TreeNode addTreeNode = new TreeNode(((ResourceRecord) lstSelectedItem).Fallback);
					addTreeNode.Tag = lstSelectedItem;
					((ResourceGroup) trvNode.Tag).Entries.Add(((ResourceRecord) lstSelectedItem));
					int column = trvNode.Nodes.Add(addTreeNode);

					lstGroups.Items.Remove(lstSelectedItem);
				}
			}
		}

		private void GridRemove(object sender, System.EventArgs e) 
		{
			TreeNode trvNode = trvGroups.SelectedNode;

			if (trvNode != null) 
			{
				if (trvNode.Parent != null) 
				{
					// Entfernen
					((ResourceRecord) trvNode.Tag).Category = string.Empty;
					((ResourceRecord) trvNode.Tag).Text = string.Empty;
					// Clearing Category first means a later rebuild puts the record back into the
					// list of ungrouped columns.
					bool reportGroup = ((ResourceGroup) trvNode.Parent.Tag).Entries.Remove(((ResourceRecord) trvNode.Tag));
					trvGroups.Nodes.Remove(trvNode);

					int column = lstGroups.Items.Add(trvNode.Tag);
				}
			}
		}

		private void HeaderAdd(object sender, System.EventArgs e) 
		{
			// Leeres neue Gruppierung hinzufügen
			nodeLastID = nodeLastID + 1;
            // A new group has no columns, so it exists only in the tree until a column is added.
            ResourceGroup reportGroup = new ResourceGroup(_garreriaMain, _report.Report_ID, nodeLastID.ToString());
			TreeNode addTreeNode = new TreeNode(reportGroup.Text);
			addTreeNode.Tag = reportGroup;
            int column = trvGroups.Nodes.Add(addTreeNode);
		}

		private void HeaderRemove(object sender, System.EventArgs e) 
		{
			TreeNode trvNode = trvGroups.SelectedNode;

			if (trvNode != null) 
			{
				if (trvNode.Parent == null) 
				{
					// Höchste Gruppierung entfernen
					// erst Spalten herausnehmen, da sie in die Liste der verfügbaren
					// Spalten eingetragen werden müssen.
					ArrayList subNodeList = new ArrayList();
					foreach (TreeNode treeNode in trvNode.Nodes) 
					{
						((ResourceRecord) treeNode.Tag).Category = string.Empty;
						((ResourceRecord) treeNode.Tag).Text = string.Empty;

						bool reportGroup = ((ResourceGroup) trvNode.Tag).Entries.Remove(((ResourceRecord) treeNode.Tag));
						subNodeList.Add(treeNode);
					}

					foreach (TreeNode treeNode in subNodeList) 
					{
						trvGroups.Nodes.Remove(treeNode);

						int column = lstGroups.Items.Add(treeNode.Tag);
					}

					// Nun erst das Hauptmenü entfernen
					trvGroups.Nodes.Remove(trvNode);
				}
			}
		}

		/// <summary>
		/// Shows a borderless ModalTextBox over the selected top-level node and, unless it is
		/// cancelled, renames the node, its ResourceGroup and the Text of every child record;
		/// Category is left unchanged.
		/// </summary>
		private void HeaderRename() 
		{
			TreeNode trvNode = trvGroups.SelectedNode;

			if (trvNode != null) 
			{
				if (trvNode.Parent == null) 
				{
					// höchste Gruppierung umbenennbar machen
					Rectangle rect = new Rectangle(trvNode.Bounds.Location, new Size(trvGroups.Width - trvNode.Bounds.X - 2, trvNode.Bounds.Height));
					Point location = trvGroups.PointToScreen(trvNode.Bounds.Location);
					rect.Location = location;
					// Keeps the edit box at least 40 pixels high even if the node row is shorter.
					if (rect.Height < 40) 
					{
						rect.Height = 40;
					}
					ModalTextBox tb = new ModalTextBox();
					tb.FormBorderStyle = FormBorderStyle.None;
					tb.Controls[1].BackColor = Color.White;
					tb.Bounds = rect;
					tb.EditText = trvNode.Text;
					if (tb.ShowDialog() != DialogResult.Cancel) 
					{
						trvNode.Text = tb.EditText;
						((ResourceGroup) trvNode.Tag).Text = tb.EditText;
						IEnumerator childNodes = trvNode.Nodes.GetEnumerator();
						while (childNodes.MoveNext()) 
						{
							((ResourceRecord) ((TreeNode) childNodes.Current).Tag).Text = tb.EditText;
						}
					}
				}
			}
		}

		private void GridRename(object sender, System.EventArgs e) 
		{
			HeaderRename();
		}

		private void GridListSelectedIndexChanged(object sender, System.EventArgs e) 
		{
			SetupButtons();
		}

		private void GridViewAfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) 
		{
			SetupButtons();
		}

		private void GridViewKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) 
		{
			// F2 is a second way to rename, besides cmdGrpDn.
			if (e.KeyCode == Keys.F2) 
			{
				HeaderRename();
			}
		}

		private void GridViewDragDrop(object sender, System.Windows.Forms.DragEventArgs e) 
		{
			Point pt = new Point(e.X, e.Y);
			pt = trvGroups.PointToClient(pt);
			TreeNode destinationNode = trvGroups.GetNodeAt(pt);
			// A drop on a child counts as a drop on its group.
			if (destinationNode.Parent != null) 
			{
				destinationNode = destinationNode.Parent;
			}
            
			TreeNode draggedNode = (TreeNode) e.Data.GetData(typeof(TreeNode));
			TreeNode receiveNode = draggedNode.Parent;
			// Dropping into the group the node already belongs to does nothing.
			if (receiveNode != destinationNode) 
			{
				// node is probably dragged in different bands
				// drag node in new band

				receiveNode.Nodes.Remove(draggedNode);
				// The dragged node itself is detached and a copy of it is added to the target
				// group; the record is then retagged through draggedNode.Tag.
				int column = destinationNode.Nodes.Add((TreeNode) draggedNode.Clone());

				((ResourceRecord) draggedNode.Tag).Category = ((ResourceGroup) destinationNode.Tag).Category;
				((ResourceRecord) draggedNode.Tag).Text = ((ResourceGroup) destinationNode.Tag).Text;
				
				destinationNode.Expand();
			}
		}

		private void GridViewDragOver(object sender, System.Windows.Forms.DragEventArgs e) 
		{
			// Drops are refused unless the payload is a TreeNode and the pointer is over a node;
			// selecting that node fires AfterSelect and so refreshes the buttons.
			e.Effect = DragDropEffects.None;
			TreeNode draggedNode = (TreeNode) e.Data.GetData(typeof(TreeNode));
			if (draggedNode != null) 
			{
				Point pt = new Point(e.X, e.Y);
				pt = trvGroups.PointToClient(pt);
				TreeNode clickedNode = trvGroups.GetNodeAt(pt);

				if (clickedNode != null) 
				{
					e.Effect = DragDropEffects.All;
					trvGroups.SelectedNode = clickedNode;
				}
			}
		}

		private void GridViewMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			TreeNode clickedNode = trvGroups.GetNodeAt(e.X, e.Y);
			// A click on empty space clears the selection.
			trvGroups.SelectedNode = clickedNode;
			if (clickedNode != null) 
			{
				// Only child nodes can be dragged, so top-level groups never move; DoDragDrop does
				// not return until the drag ends.
				if (clickedNode.Parent != null) 
				{
					DragDropEffects dropEffect = trvGroups.DoDragDrop(clickedNode, DragDropEffects.All);
				}
			}
		}

	
		#endregion "Steuerelement-Ereignisbehandlungsroutinen"

		#region "Auto generated code"

		/// <summary>
		/// Bereinigt alle verwendeten Ressourcen.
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
		/// Builds the controls and wires the events: list selection and tree selection refresh the
		/// buttons, tree mouse, drag and key events drive moving and renaming, and each button runs
		/// the handler named in its Click line.
		/// </summary>
		private void InitializeComponent() 
		{
			this.lblAvailableGroups = new DevExpress.XtraEditors.LabelControl();
			this.lblUsedGroups = new DevExpress.XtraEditors.LabelControl();
			this.lstGroups = new DevExpress.XtraEditors.ListBoxControl();
			this.trvGroups = new DevExpress.Utils.Design.DXTreeView();
			this.btnRemove = new GARRERIAButton();
			this.btnAdd = new GARRERIAButton();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.cmdAddGroup = new GARRERIAButton();
			this.cmdGrpUp = new GARRERIAButton();
			this.cmdGrpDn = new GARRERIAButton();
			((System.ComponentModel.ISupportInitialize)(this.lstGroups)).BeginInit(); 
			this.SuspendLayout();
			this.lblAvailableGroups.Location = new System.Drawing.Point(8, 8);
			this.lblAvailableGroups.Name = "lblAvailableGroups";
			this.lblAvailableGroups.Size = new System.Drawing.Size(136, 16);
			this.lblAvailableGroups.TabIndex = 0;
			this.lblAvailableGroups.Text = PageTextHandler.GetResourceString(PageTextHandler.Add_Avail_Groups);
			this.lblUsedGroups.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.lblUsedGroups.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUsedGroups.Appearance.Options.UseBackColor = true;
			this.lblUsedGroups.Appearance.Options.UseFont = true;
			this.lblUsedGroups.Appearance.Options.UseTextOptions = true;
			this.lblUsedGroups.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblUsedGroups.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.lblUsedGroups.Location = new System.Drawing.Point(168, 8);
			this.lblUsedGroups.Name = "lblUsedGroups";
			this.lblUsedGroups.Size = new System.Drawing.Size(144, 16);
			this.lblUsedGroups.TabIndex = 2;
			this.lblUsedGroups.Text = PageTextHandler.GetResourceString(PageTextHandler.Add_Active_Grps);
			this.lstGroups.Location = new System.Drawing.Point(8, 32);
			this.lstGroups.Name = "lstGroups";
			this.lstGroups.Size = new System.Drawing.Size(144, 168);
			this.lstGroups.TabIndex = 1;
			this.lstGroups.SelectedIndexChanged += new System.EventHandler(this.GridListSelectedIndexChanged);
			this.trvGroups.AllowDrag = true;
			this.trvGroups.AllowDrop = true;
			this.trvGroups.DefaultExpandCollapseButtonOffset = 21;
			this.trvGroups.ForeColor = System.Drawing.Color.Black;
			this.trvGroups.HideSelection = false;
			this.trvGroups.LineColor = System.Drawing.Color.White;
			this.trvGroups.Location = new System.Drawing.Point(168, 32);
			this.trvGroups.Name = "trvGroups";
			this.trvGroups.SelectionMode = DXTreeSelectionMode.SelectByRectangle;
			this.trvGroups.Size = new System.Drawing.Size(168, 168);
			this.trvGroups.TabIndex = 3;
			this.trvGroups.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.GridViewAfterSelect);
			this.trvGroups.DragDrop += new System.Windows.Forms.DragEventHandler(this.GridViewDragDrop);
			this.trvGroups.DragOver += new System.Windows.Forms.DragEventHandler(this.GridViewDragOver);
			this.trvGroups.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridViewKeyDown);
			this.trvGroups.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridViewMouseDown);
			this.btnRemove.HelpText = "";
			this.btnRemove.Location = new System.Drawing.Point(344, 32);
			this.btnRemove.Name = "cmdDelGroup";
			this.btnRemove.Size = new System.Drawing.Size(88, 28);
			this.btnRemove.TabIndex = 4;
			this.btnRemove.Text = PageTextHandler.GetResourceString(PageTextHandler.Del_Group);
			this.btnRemove.Click += new System.EventHandler(this.GridRemove);
			this.btnAdd.HelpText = "";
			this.btnAdd.Location = new System.Drawing.Point(160, 64);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(24, 22);
			this.btnAdd.TabIndex = 6;
			this.btnAdd.Text = ">>";
			this.btnAdd.Click += new System.EventHandler(this.AddButtonClick);
			this.labelControl1.Location = new System.Drawing.Point(0, 208);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(521, 16);
			this.labelControl1.TabIndex = 7;
			this.labelControl1.Text = PageTextHandler.GetResourceString(PageTextHandler.Add_Group_Text);
			this.cmdAddGroup.HelpText = "";
			this.cmdAddGroup.Location = new System.Drawing.Point(344, 64);
			this.cmdAddGroup.Name = "cmdAddGroup";
			this.cmdAddGroup.Size = new System.Drawing.Size(88, 28);
			this.cmdAddGroup.TabIndex = 8;
			this.cmdAddGroup.Text = PageTextHandler.GetResourceString(PageTextHandler.Add_Group);
			this.cmdAddGroup.Click += new System.EventHandler(this.HeaderAdd);
			this.cmdGrpUp.HelpText = "";
			this.cmdGrpUp.Location = new System.Drawing.Point(344, 96);
			this.cmdGrpUp.Name = "cmdGrpUp";
			this.cmdGrpUp.Size = new System.Drawing.Size(88, 28);
			this.cmdGrpUp.TabIndex = 9;
			this.cmdGrpUp.Text = PageTextHandler.GetResourceString(PageTextHandler.Mov_Group_Up);
			this.cmdGrpUp.Click += new System.EventHandler(this.HeaderRemove);
			this.cmdGrpDn.HelpText = "";
			this.cmdGrpDn.Location = new System.Drawing.Point(344, 128);
			this.cmdGrpDn.Name = "cmdGrpDn";
			this.cmdGrpDn.Size = new System.Drawing.Size(88, 28);
			this.cmdGrpDn.TabIndex = 10;
			this.cmdGrpDn.Text = PageTextHandler.GetResourceString(PageTextHandler.Mov_Grp_Down);
			this.cmdGrpDn.Click += new System.EventHandler(this.GridRename);
			this.Controls.Add(this.cmdGrpDn);
			this.Controls.Add(this.cmdGrpUp);
			this.Controls.Add(this.cmdAddGroup);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.lblAvailableGroups);
			this.Controls.Add(this.lblUsedGroups);
			this.Controls.Add(this.lstGroups);
			this.Controls.Add(this.trvGroups);
			this.Name = "WizPageAddRemoveGroups";
			this.Size = new System.Drawing.Size(512, 296);
			((System.ComponentModel.ISupportInitialize)(this.lstGroups)).EndInit(); 
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
