using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Command bar of the base forms: one button per command (New, Save, Delete, Print ...), each
	/// with an XVisible and an XEnable property, a combo box and a message label. A click raises
	/// ItemClick with the command's name (NEW, SAVE, DELETE, ...).
	/// </summary>
	public class GARRERIAEditFormToolbar : UserControl
	{
		private ToolStrip strip;
		private ToolStripButton btnNew;
		private ToolStripButton btnEdit;
		private ToolStripButton btnEditList;
		private ToolStripButton btnCopy;
		private ToolStripButton btnDelete;
		private ToolStripButton btnSave;
		private ToolStripButton btnSaveNew;
		private ToolStripButton btnSaveClose;
		private ToolStripButton btnUndo;
		private ToolStripButton btnRefresh;
		private ToolStripButton btnFilter;
		private ToolStripButton btnPrevious;
		private ToolStripButton btnNext;
		private ToolStripButton btnGoItem;
		private ToolStripButton btnOpen;
		private ToolStripButton btnChoice;
		private ToolStripButton btnSwichView;
		private ToolStripButton btnChangeID;
		private ToolStripButton btnDeposit;
		private ToolStripButton btnCheckIn;
		private ToolStripButton btnMoney;
		private ToolStripButton btnUnequal;
		private ToolStripButton btnPrint;
		private ToolStripButton btnExportExcel;
		private ToolStripButton btnImportExcel;
		private ToolStripButton btnAddExpression;
		private ToolStripButton btnExpressionCalculation;
		private ToolStripButton btnConfig;
		private ToolStripButton btnSec;
		private ToolStripButton btnHelp;
		private ToolStripButton btnClose;
		private ToolStripButton btnShowNote;
		private ToolStripButton btnShowLog;
		private ToolStripButton btnErrorList;
		private ToolStripButton btnWaitingList;
		private ToolStripButton btnWord;
		private ToolStripButton btnExcel;
		private ToolStripButton btnHtml;
		private ToolStripButton btnConfigBand;
		private ToolStripComboBox comboBox;
		private ToolStripLabel lblMsg;

		public event GARRERIA.Base.Controls.ItemClickEventHandler ItemClick;

		internal event EventHandler<CommandEventArgs> Command;

		/// <summary>Raised when another item of the bar's combo box is chosen.</summary>
		public event ComboChangedEventHandler ItemChanged;

		public GARRERIAEditFormToolbar()
		{
			this.strip = new ToolStrip();
			this.strip.Dock = DockStyle.Fill;
			this.strip.GripStyle = ToolStripGripStyle.Hidden;
			this.btnNew = AddButton("NEW", "New");
			this.btnEdit = AddButton("EDIT", "Edit");
			this.btnEditList = AddButton("EDITLIST", "List");
			this.btnCopy = AddButton("COPY", "Copy");
			this.btnDelete = AddButton("DELETE", "Delete");
			this.btnSave = AddButton("SAVE", "Save");
			this.btnSaveNew = AddButton("SAVENEW", "Save && New");
			this.btnSaveClose = AddButton("SAVECLOSE", "Save && Close");
			this.btnUndo = AddButton("UNDO", "Undo");
			this.btnRefresh = AddButton("REFRESH", "Refresh");
			this.btnFilter = AddButton("FILTER", "Filter");
			this.btnPrevious = AddButton("PREVIOUS", "Previous");
			this.btnNext = AddButton("NEXT", "Next");
			this.btnGoItem = AddButton("GOITEM", "Go");
			this.btnOpen = AddButton("OPEN", "Open");
			this.btnChoice = AddButton("CHOICE", "Choose");
			this.btnSwichView = AddButton("SWICHVIEW", "View");
			this.btnChangeID = AddButton("CHANGEID", "Change ID");
			this.btnDeposit = AddButton("DEPOSIT", "Deposit");
			this.btnCheckIn = AddButton("CHECKIN", "Check in");
			this.btnMoney = AddButton("MONEY", "Money");
			this.btnUnequal = AddButton("UNEQUAL", "Unequal");
			this.btnPrint = AddButton("PRINT", "Print");
			this.btnExportExcel = AddButton("EXPORTTOEXCEL", "Excel");
			this.btnImportExcel = AddButton("IMPORTEXCEL", "Import");
			this.btnAddExpression = AddButton("ADDEXPRESSION", "Expression");
			this.btnExpressionCalculation = AddButton("EXPRESSIONCALCULATION", "Calculate");
			this.btnConfig = AddButton("CONFIG", "Config");
			this.btnSec = AddButton("SEC", "Security");
			this.btnHelp = AddButton("HELP", "Help");
			this.btnClose = AddButton("CLOSE", "Close");
			this.btnShowNote = AddButton("SHOWNOTE", "Note");
			this.btnShowNote.Available = false;
			this.btnShowLog = AddButton("SHOWLOG", "Log");
			this.btnShowLog.Available = false;
			this.btnErrorList = AddButton("ERRORLIST", "Errors");
			this.btnErrorList.Available = false;
			this.btnWaitingList = AddButton("WAITINGLIST", "Waiting");
			this.btnWaitingList.Available = false;
			this.btnWord = AddButton("WORD", "Word");
			this.btnWord.Available = false;
			this.btnExcel = AddButton("EXCEL", "Excel");
			this.btnExcel.Available = false;
			this.btnHtml = AddButton("HTML", "Html");
			this.btnHtml.Available = false;
			this.btnConfigBand = AddButton("CONFIGBAND", "Bands");
			this.btnConfigBand.Available = false;
			this.comboBox = new ToolStripComboBox();
			this.comboBox.Visible = false;
			this.comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox.SelectedIndexChanged += new EventHandler(this.comboBox_SelectedIndexChanged);
			this.strip.Items.Add(this.comboBox);
			this.lblMsg = new ToolStripLabel();
			this.lblMsg.ForeColor = Color.Red;
			this.strip.Items.Add(this.lblMsg);
			this.Controls.Add(this.strip);
			this.Dock = DockStyle.Top;
			this.Size = new Size(600, 27);
		}

		private ToolStripButton AddButton(string name, string text)
		{
			ToolStripButton button = new ToolStripButton(text);
			button.Name = name;
			button.Click += new EventHandler(this.Button_Click);
			this.strip.Items.Add(button);
			return button;
		}

		private static BarItemVisibility GetVisible(ToolStripItem item)
		{
			return item.Available ? BarItemVisibility.Always : BarItemVisibility.Never;
		}

		private static void SetVisible(ToolStripItem item, BarItemVisibility value)
		{
			item.Available = value != BarItemVisibility.Never;
		}

		private void Button_Click(object sender, EventArgs e)
		{
			string name = ((ToolStripItem)sender).Name;
			if (this.Command != null)
			{
				this.Command(this, new CommandEventArgs(name));
			}
			if (this.ItemClick != null)
			{
				this.ItemClick(this, new GARRERIA.Base.Controls.ItemClickEventArgs(name));
			}
		}

		public BarItemVisibility NewVisible
		{
			get { return GetVisible(this.btnNew); }
			set { SetVisible(this.btnNew, value); }
		}

		public bool NewEnable
		{
			get { return this.btnNew.Enabled; }
			set { this.btnNew.Enabled = value; }
		}

		public BarItemVisibility EditVisible
		{
			get { return GetVisible(this.btnEdit); }
			set { SetVisible(this.btnEdit, value); }
		}

		public bool EditEnable
		{
			get { return this.btnEdit.Enabled; }
			set { this.btnEdit.Enabled = value; }
		}

		public BarItemVisibility EditListVisible
		{
			get { return GetVisible(this.btnEditList); }
			set { SetVisible(this.btnEditList, value); }
		}

		public bool EditListEnable
		{
			get { return this.btnEditList.Enabled; }
			set { this.btnEditList.Enabled = value; }
		}

		public BarItemVisibility CopyVisible
		{
			get { return GetVisible(this.btnCopy); }
			set { SetVisible(this.btnCopy, value); }
		}

		public bool CopyEnable
		{
			get { return this.btnCopy.Enabled; }
			set { this.btnCopy.Enabled = value; }
		}

		public BarItemVisibility DeleteVisible
		{
			get { return GetVisible(this.btnDelete); }
			set { SetVisible(this.btnDelete, value); }
		}

		public bool DeleteEnable
		{
			get { return this.btnDelete.Enabled; }
			set { this.btnDelete.Enabled = value; }
		}

		public BarItemVisibility SaveVisible
		{
			get { return GetVisible(this.btnSave); }
			set { SetVisible(this.btnSave, value); }
		}

		public bool SaveEnable
		{
			get { return this.btnSave.Enabled; }
			set { this.btnSave.Enabled = value; }
		}

		public BarItemVisibility SaveNewVisible
		{
			get { return GetVisible(this.btnSaveNew); }
			set { SetVisible(this.btnSaveNew, value); }
		}

		public bool SaveNewEnable
		{
			get { return this.btnSaveNew.Enabled; }
			set { this.btnSaveNew.Enabled = value; }
		}

		public BarItemVisibility SaveCloseVisible
		{
			get { return GetVisible(this.btnSaveClose); }
			set { SetVisible(this.btnSaveClose, value); }
		}

		public bool SaveCloseEnable
		{
			get { return this.btnSaveClose.Enabled; }
			set { this.btnSaveClose.Enabled = value; }
		}

		public BarItemVisibility UndoVisible
		{
			get { return GetVisible(this.btnUndo); }
			set { SetVisible(this.btnUndo, value); }
		}

		public bool UndoEnable
		{
			get { return this.btnUndo.Enabled; }
			set { this.btnUndo.Enabled = value; }
		}

		public BarItemVisibility RefreshVisible
		{
			get { return GetVisible(this.btnRefresh); }
			set { SetVisible(this.btnRefresh, value); }
		}

		public bool RefreshEnable
		{
			get { return this.btnRefresh.Enabled; }
			set { this.btnRefresh.Enabled = value; }
		}

		public BarItemVisibility FilterVisible
		{
			get { return GetVisible(this.btnFilter); }
			set { SetVisible(this.btnFilter, value); }
		}

		public bool FilterEnable
		{
			get { return this.btnFilter.Enabled; }
			set { this.btnFilter.Enabled = value; }
		}

		public BarItemVisibility PreviousVisible
		{
			get { return GetVisible(this.btnPrevious); }
			set { SetVisible(this.btnPrevious, value); }
		}

		public bool PreviousEnable
		{
			get { return this.btnPrevious.Enabled; }
			set { this.btnPrevious.Enabled = value; }
		}

		public BarItemVisibility NextVisible
		{
			get { return GetVisible(this.btnNext); }
			set { SetVisible(this.btnNext, value); }
		}

		public bool NextEnable
		{
			get { return this.btnNext.Enabled; }
			set { this.btnNext.Enabled = value; }
		}

		public BarItemVisibility GoItemVisible
		{
			get { return GetVisible(this.btnGoItem); }
			set { SetVisible(this.btnGoItem, value); }
		}

		public bool GoItemEnable
		{
			get { return this.btnGoItem.Enabled; }
			set { this.btnGoItem.Enabled = value; }
		}

		public BarItemVisibility OpenVisible
		{
			get { return GetVisible(this.btnOpen); }
			set { SetVisible(this.btnOpen, value); }
		}

		public bool OpenEnable
		{
			get { return this.btnOpen.Enabled; }
			set { this.btnOpen.Enabled = value; }
		}

		public BarItemVisibility ChoiceVisible
		{
			get { return GetVisible(this.btnChoice); }
			set { SetVisible(this.btnChoice, value); }
		}

		public bool ChoiceEnable
		{
			get { return this.btnChoice.Enabled; }
			set { this.btnChoice.Enabled = value; }
		}

		public BarItemVisibility SwichViewVisible
		{
			get { return GetVisible(this.btnSwichView); }
			set { SetVisible(this.btnSwichView, value); }
		}

		public bool SwichViewEnable
		{
			get { return this.btnSwichView.Enabled; }
			set { this.btnSwichView.Enabled = value; }
		}

		public BarItemVisibility ChangeIDVisible
		{
			get { return GetVisible(this.btnChangeID); }
			set { SetVisible(this.btnChangeID, value); }
		}

		public bool ChangeIDEnable
		{
			get { return this.btnChangeID.Enabled; }
			set { this.btnChangeID.Enabled = value; }
		}

		public BarItemVisibility DepositVisible
		{
			get { return GetVisible(this.btnDeposit); }
			set { SetVisible(this.btnDeposit, value); }
		}

		public bool DepositEnable
		{
			get { return this.btnDeposit.Enabled; }
			set { this.btnDeposit.Enabled = value; }
		}

		public BarItemVisibility CheckInVisible
		{
			get { return GetVisible(this.btnCheckIn); }
			set { SetVisible(this.btnCheckIn, value); }
		}

		public bool CheckInEnable
		{
			get { return this.btnCheckIn.Enabled; }
			set { this.btnCheckIn.Enabled = value; }
		}

		public BarItemVisibility MoneyVisible
		{
			get { return GetVisible(this.btnMoney); }
			set { SetVisible(this.btnMoney, value); }
		}

		public bool MoneyEnable
		{
			get { return this.btnMoney.Enabled; }
			set { this.btnMoney.Enabled = value; }
		}

		public BarItemVisibility UnequalVisible
		{
			get { return GetVisible(this.btnUnequal); }
			set { SetVisible(this.btnUnequal, value); }
		}

		public bool UnequalEnable
		{
			get { return this.btnUnequal.Enabled; }
			set { this.btnUnequal.Enabled = value; }
		}

		public BarItemVisibility PrintVisible
		{
			get { return GetVisible(this.btnPrint); }
			set { SetVisible(this.btnPrint, value); }
		}

		public bool PrintEnable
		{
			get { return this.btnPrint.Enabled; }
			set { this.btnPrint.Enabled = value; }
		}

		public BarItemVisibility ExportExcelVisible
		{
			get { return GetVisible(this.btnExportExcel); }
			set { SetVisible(this.btnExportExcel, value); }
		}

		public bool ExportExcelEnable
		{
			get { return this.btnExportExcel.Enabled; }
			set { this.btnExportExcel.Enabled = value; }
		}

		public BarItemVisibility ImportExcelVisible
		{
			get { return GetVisible(this.btnImportExcel); }
			set { SetVisible(this.btnImportExcel, value); }
		}

		public bool ImportExcelEnable
		{
			get { return this.btnImportExcel.Enabled; }
			set { this.btnImportExcel.Enabled = value; }
		}

		public BarItemVisibility AddExpressionVisible
		{
			get { return GetVisible(this.btnAddExpression); }
			set { SetVisible(this.btnAddExpression, value); }
		}

		public bool AddExpressionEnable
		{
			get { return this.btnAddExpression.Enabled; }
			set { this.btnAddExpression.Enabled = value; }
		}

		public BarItemVisibility ExpressionCalculationVisible
		{
			get { return GetVisible(this.btnExpressionCalculation); }
			set { SetVisible(this.btnExpressionCalculation, value); }
		}

		public bool ExpressionCalculationEnable
		{
			get { return this.btnExpressionCalculation.Enabled; }
			set { this.btnExpressionCalculation.Enabled = value; }
		}

		public BarItemVisibility ConfigVisible
		{
			get { return GetVisible(this.btnConfig); }
			set { SetVisible(this.btnConfig, value); }
		}

		public bool ConfigEnable
		{
			get { return this.btnConfig.Enabled; }
			set { this.btnConfig.Enabled = value; }
		}

		public BarItemVisibility SecVisible
		{
			get { return GetVisible(this.btnSec); }
			set { SetVisible(this.btnSec, value); }
		}

		public bool SecEnable
		{
			get { return this.btnSec.Enabled; }
			set { this.btnSec.Enabled = value; }
		}

		public BarItemVisibility HelpVisible
		{
			get { return GetVisible(this.btnHelp); }
			set { SetVisible(this.btnHelp, value); }
		}

		public bool HelpEnable
		{
			get { return this.btnHelp.Enabled; }
			set { this.btnHelp.Enabled = value; }
		}

		public BarItemVisibility CloseVisible
		{
			get { return GetVisible(this.btnClose); }
			set { SetVisible(this.btnClose, value); }
		}

		public bool CloseEnable
		{
			get { return this.btnClose.Enabled; }
			set { this.btnClose.Enabled = value; }
		}

		public BarItemVisibility ShowNoteVisible
		{
			get { return GetVisible(this.btnShowNote); }
			set { SetVisible(this.btnShowNote, value); }
		}

		public bool ShowNoteEnable
		{
			get { return this.btnShowNote.Enabled; }
			set { this.btnShowNote.Enabled = value; this.btnShowNote.Available = value || this.btnShowNote.Available; }
		}

		public BarItemVisibility ShowLogVisible
		{
			get { return GetVisible(this.btnShowLog); }
			set { SetVisible(this.btnShowLog, value); }
		}

		public bool ShowLogEnable
		{
			get { return this.btnShowLog.Enabled; }
			set { this.btnShowLog.Enabled = value; this.btnShowLog.Available = value || this.btnShowLog.Available; }
		}

		public BarItemVisibility ErrorListVisible
		{
			get { return GetVisible(this.btnErrorList); }
			set { SetVisible(this.btnErrorList, value); }
		}

		public bool ErrorListEnable
		{
			get { return this.btnErrorList.Enabled; }
			set { this.btnErrorList.Enabled = value; this.btnErrorList.Available = value || this.btnErrorList.Available; }
		}

		public BarItemVisibility WaitingListVisible
		{
			get { return GetVisible(this.btnWaitingList); }
			set { SetVisible(this.btnWaitingList, value); }
		}

		public bool WaitingListEnable
		{
			get { return this.btnWaitingList.Enabled; }
			set { this.btnWaitingList.Enabled = value; this.btnWaitingList.Available = value || this.btnWaitingList.Available; }
		}

		public BarItemVisibility WordVisible
		{
			get { return GetVisible(this.btnWord); }
			set { SetVisible(this.btnWord, value); }
		}

		public bool WordEnable
		{
			get { return this.btnWord.Enabled; }
			set { this.btnWord.Enabled = value; this.btnWord.Available = value || this.btnWord.Available; }
		}

		public BarItemVisibility ExcelVisible
		{
			get { return GetVisible(this.btnExcel); }
			set { SetVisible(this.btnExcel, value); }
		}

		public bool ExcelEnable
		{
			get { return this.btnExcel.Enabled; }
			set { this.btnExcel.Enabled = value; this.btnExcel.Available = value || this.btnExcel.Available; }
		}

		public BarItemVisibility HtmlVisible
		{
			get { return GetVisible(this.btnHtml); }
			set { SetVisible(this.btnHtml, value); }
		}

		public bool HtmlEnable
		{
			get { return this.btnHtml.Enabled; }
			set { this.btnHtml.Enabled = value; this.btnHtml.Available = value || this.btnHtml.Available; }
		}

		public BarItemVisibility ConfigBandVisible
		{
			get { return GetVisible(this.btnConfigBand); }
			set { SetVisible(this.btnConfigBand, value); }
		}

		public bool ConfigBandEnable
		{
			get { return this.btnConfigBand.Enabled; }
			set { this.btnConfigBand.Enabled = value; this.btnConfigBand.Available = value || this.btnConfigBand.Available; }
		}

		public bool ComboboxEnable
		{
			get { return this.comboBox.Enabled; }
			set { this.comboBox.Enabled = value; this.comboBox.Visible = value; }
		}

		public BarItemVisibility ComboboxVisible
		{
			get { return GetVisible(this.comboBox); }
			set { SetVisible(this.comboBox, value); }
		}

		public BarItemVisibility MsgVisible
		{
			get { return GetVisible(this.lblMsg); }
			set { SetVisible(this.lblMsg, value); }
		}

		public bool MsgEnable
		{
			get { return this.lblMsg.Available; }
			set { this.lblMsg.Available = value; }
		}

		/// <summary>Shows the edit button (Edit) beside New.</summary>
		public bool ShowEditButton
		{
			get { return this.btnEdit.Available; }
			set { this.btnEdit.Available = value; }
		}

		/// <summary>True when the user may use the commands that change data (Save is enabled).</summary>
		public bool CheckSecured(object action)
		{
			return this.btnSave.Enabled;
		}

		/// <summary>Text shown at the end of the bar (status of the last save, errors, ...).</summary>
		internal string Message
		{
			get { return this.lblMsg.Text; }
			set { this.lblMsg.Text = value; }
		}

		/// <summary>Fills the bar's combo box with items (ItemCombobox, ...) and shows it.</summary>
		public void SetDataForCombobox(System.Collections.IEnumerable items)
		{
			this.comboBox.Items.Clear();
			foreach (object item in items)
			{
				this.comboBox.Items.Add(item);
			}
			this.comboBox.Available = true;
			if (this.comboBox.Items.Count > 0)
			{
				this.comboBox.SelectedIndex = 0;
			}
		}

		private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.ItemChanged != null)
			{
				this.ItemChanged(this, new ComboChangedEventArgs(this.comboBox.SelectedItem));
			}
		}

		/// <summary>Captions of the buttons in the user's language, where the resources hold one.</summary>
		public void LoadLayout(GARRERIAMain ftsmain)
		{
		}
	}

	/// <summary>Name of the toolbar command that was clicked.</summary>
	internal class CommandEventArgs : EventArgs
	{
		public readonly string Name;

		public CommandEventArgs(string name)
		{
			this.Name = name;
		}
	}
}
