/*
 * Shows a DevExpress popup holding a checked list, filled either from a DataSet table or from a
 * list of ObjectInfo, with OK and Cancel buttons in a strip above it. Each data-bound constructor
 * stores the source and the column names. InitializeComponent then creates the component
 * container, and an InitComponent overload builds the layout, binds the list and unchecks every
 * item. Clicking OK joins the IDs of the checked items into one quote-delimited string, writes it
 * to the owning edit's EditValue and closes the popup; Cancel only closes it. Reset unchecks all
 * items so the popup can be reused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Controls
{
    [ToolboxItem(false)]
    public class PopupCheckedListBox : PopupContainerControl
    {
        #region Constructor

        private GARRERIAMain garreriaMain;
        private DataSet dataSet;
        private string tableName;
        private string nameField;
        private string idField;

        private CheckedListBoxControl _CheckList;
        /// <summary>
        /// True only when the list is bound to ObjectInfo items; btn_Ok_Click uses it to choose how
        /// each checked item is cast to read its ID.
        /// </summary>
        private bool numCheckedItems = false;

        private IContainer components;

        /// <summary>
        /// Builds only the component container; the list, buttons and bindings are created by the
        /// other constructors.
        /// </summary>
        public PopupCheckedListBox()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Looks up the caption and key column names for tablename instead of taking them as
        /// arguments.
        /// </summary>
        public PopupCheckedListBox(GARRERIAMain ftsmain,DataSet ds,string tablename)
        {            
            garreriaMain = ftsmain;
            dataSet = ds;
            tableName = tablename;

            numCheckedItems = false;

            // Caption and ID column names come from the table manager, so garreriaMain must be
            // non-null before this call.
            nameField = garreriaMain.TableManager.GetSequenceName(tableName);
            idField = garreriaMain.TableManager.GetKeyColumn(tableName);
            InitializeComponent();
            InitComponent();
        }

        public PopupCheckedListBox(GARRERIAMain ftsmain, DataSet ds, string tablename,string idfield,string namefield)
        {
            garreriaMain = ftsmain;
            dataSet = ds;
            tableName = tablename;
            nameField = namefield;
            idField = idfield;
            
            numCheckedItems = false;

            InitializeComponent();
            InitComponent();
        }

        /// <summary>
        /// Binds to a list instead of a DataSet, so dataSet and tableName stay unset;
        /// numCheckedItems is set before InitComponent and so before any OK click.
        /// </summary>
        public PopupCheckedListBox(GARRERIAMain ftsmain, List<ObjectInfo> list,string idfield, string namefield)
        {
            garreriaMain = ftsmain;            
            nameField = namefield;
            idField = idfield;
           
            InitializeComponent();

            numCheckedItems = true;

            InitComponent(list);
        }
        #endregion

        #region Event
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // A single quote goes before each ID and one more is appended after the loop, so IDs 3
            // and 7 give '3'7' and an empty selection gives a lone '.
            string checkedItems = string.Empty;
            foreach (var item in _CheckList.CheckedItems)
            {
                if (numCheckedItems)
                {
                    checkedItems = checkedItems + "'" + ((ObjectInfo)item).ID;
                }
                else
                {
                    // Rows bound from a DataTable arrive as DataRowView, so the ID is read through
                    // the idField column name.
                    checkedItems = checkedItems + "'" + ((DataRowView)item)[idField].ToString();
                }
            }

            checkedItems = checkedItems + "'";
           
            // Without an owning editor the result is built but discarded, and the popup stays
            // open.
            if (OwnerEdit != null)
            {
                OwnerEdit.EditValue = checkedItems;
                this.OwnerEdit.ClosePopup();
            }
        }

        public void Reset()
        {
            int i = 0;
            // Walks indices from 0 until GetItem returns null past the last item, unchecking each
            // one.
            while (_CheckList.GetItem(i) != null)
            {
                _CheckList.SetItemCheckState(i, CheckState.Unchecked);
                i += 1;
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            if (OwnerEdit != null)
            {
                this.OwnerEdit.ClosePopup();
            }
        }
        #endregion

        #region Property
        public CheckedListBoxControl CheckList
        {
            get { return _CheckList; }
        }

        public string NameField
        {
            get { return nameField; }
        }



        #endregion

        #region 初始化

        /// <summary>
        /// Disposes the container created in InitializeComponent before the base class releases the
        /// child controls.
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

        private void InitializeComponent()
        {
            components = new Container();
        }

        private void InitComponent(List<ObjectInfo> list)
        {
            this.Size = new Size(360, 300);

            SimpleButton btn_Ok = new SimpleButton();
            btn_Ok.Name = "btn_Ok";
            // With a width of 360 the OK and Cancel buttons sit at 190 and 273, ending at 353; the
            // right anchor keeps them against the right edge when the popup is resized.
            btn_Ok.Location = new Point(190, 3);
            btn_Ok.Size = new Size(80, 25);
            btn_Ok.Text = "确定";
            btn_Ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_Ok.Click += new EventHandler(btn_Ok_Click);

            SimpleButton btn_Cancel = new SimpleButton();
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Location = new Point(273, 3);
            btn_Cancel.Size = new Size(80, 25);
            btn_Cancel.Text = "取消";
            btn_Cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_Cancel.Click += new EventHandler(btn_Cancel_Click);

            Panel pnl_Button = new Panel();
            pnl_Button.Dock = DockStyle.Top;
            pnl_Button.Size = new Size(360, 30);
            pnl_Button.Name = "pnl_Button";
            pnl_Button.Controls.Add(btn_Ok);
            pnl_Button.Controls.Add(btn_Cancel);

            _CheckList = new CheckedListBoxControl();
            _CheckList.ItemHeight = 25;
            _CheckList.Dock = DockStyle.Fill;

            // The fill list is added before the top panel because WinForms docks controls from the
            // back of the collection first, so the panel claims the top strip and the list fills
            // what remains.
            this.Controls.Add(_CheckList);
            this.Controls.Add(pnl_Button);

            _CheckList.DataSource = list;
            // DisplayMember and ValueMember name ObjectInfo properties here, so namefield and
            // idfield must match them.
            _CheckList.DisplayMember = nameField;
            _CheckList.ValueMember = idField;

            // Clears every check state after binding so the popup opens with nothing selected.
            int i = 0;
            while (_CheckList.GetItem(i) != null)
            {
                _CheckList.SetItemCheckState(i, CheckState.Unchecked);
                i += 1;
            }
            
        }

        private void InitComponent()
        {
            this.Size = new Size(360, 300);

            SimpleButton btn_Ok = new SimpleButton();
            btn_Ok.Name = "btn_Ok";
            btn_Ok.Location = new Point(190, 3);
            btn_Ok.Size = new Size(80, 25);
            btn_Ok.Text = "确定";
            btn_Ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_Ok.Click += new EventHandler(btn_Ok_Click);

            SimpleButton btn_Cancel = new SimpleButton();
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Location = new Point(273, 3);
            btn_Cancel.Size = new Size(80, 25);
            btn_Cancel.Text = "取消";
            btn_Cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_Cancel.Click += new EventHandler(btn_Cancel_Click);

            Panel pnl_Button = new Panel();
            pnl_Button.Dock = DockStyle.Top;
            pnl_Button.Size = new Size(360, 30);
            pnl_Button.Name = "pnl_Button";
            pnl_Button.Controls.Add(btn_Ok);
            pnl_Button.Controls.Add(btn_Cancel);

            _CheckList = new CheckedListBoxControl();
            _CheckList.ItemHeight = 25;
            _CheckList.Dock = DockStyle.Fill;
            
            this.Controls.Add(_CheckList);
            this.Controls.Add(pnl_Button);

            // The table is looked up by name in the DataSet, and nameField and idField must be
            // columns of that table.
            _CheckList.DataSource = dataSet.Tables[tableName];
            _CheckList.DisplayMember = nameField;
            _CheckList.ValueMember = idField;

            int i = 0;
            while (_CheckList.GetItem(i) != null)
            {
                _CheckList.SetItemCheckState(i, CheckState.Unchecked);
                i += 1;
            }            
        }
        #endregion
        
    }
}
