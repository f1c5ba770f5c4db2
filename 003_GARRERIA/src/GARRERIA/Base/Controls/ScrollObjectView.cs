/*
 * Shows a horizontal strip of ObjTable tiles, one per ObjectInfo, inside a wide panel that slides
 * sideways within a narrower parent as the previous and next buttons page through it. Set rebuilds
 * the tiles from a list, and AddObject and RemoveObject keep that list and the tiles in step. The
 * AcitveObject setter works out the page that holds an object, shifts the panel there, marks that
 * tile selected by disabling it, and raises ObjectChoice through Object_Click. One page is
 * mObjectsOnRow tiles of 54 pixels each, which is the 50-pixel tile width plus the 4-pixel gap set
 * in SetLayout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Dar;
using GARRERIA.Base.Dar.Object;
using DevExpress.XtraEditors;

namespace GARRERIA.Base.Controls
{
    /// <summary>
    /// Carries the ObjectInfo of the chosen tile to ObjectChoice handlers.
    /// </summary>
    public class ObjectChoiceEventArgs : EventArgs
    {
        private ObjectInfo mObjectInfo;

        public ObjectChoiceEventArgs(ObjectInfo objectInfo)
        {
            mObjectInfo = objectInfo;
        }

        public ObjectInfo ObjectInfo
        {
            get { return mObjectInfo; }
        }
    }

    public class ScrollObjectView : XtraUserControl
    {
        public event ObjectChoiceEventHandler ObjectChoice;
        /// <summary>
        /// Objects in tile order; a tile's index in palObject.Controls matches its index here.
        /// </summary>
        private List<ObjectInfo> mListObject;
        private int mObjectsOnRow;
        /// <summary>
        /// Zero-based index of the last page and of the page now shown.
        /// </summary>
        private int mMaxObjectPages;
        private int mCurrentObjectPages;
        /// <summary>
        /// The selected tile, kept disabled while it is selected; null when nothing is selected.
        /// </summary>
        private ObjTable mCurrentObject;

        private IContainer components;
        private SimpleButton btnPrevious;
        private SimpleButton btnNext;
        private PanelControl palObject;
        private PanelControl palParent;

        public ScrollObjectView()
        {
            InitializeComponent();

            mListObject = new List<ObjectInfo>();
            mObjectsOnRow = 5;
        }

        public void Set(List<ObjectInfo> listObject)
        {
            // Keeps the caller's list itself, so later AddObject and RemoveObject calls change
            // that same list.
            mListObject = listObject;

            palObject.Controls.Clear();
            // The old tiles were just removed, so the selection that pointed at one of them is
            // dropped.
            mCurrentObject = null;
            SetLayout();
            LoadObjects();
            
        }

        /// <summary>
        /// Arranges palObject's tiles with a FlowLayout, using 4-pixel horizontal margins and gap,
        /// no vertical margins, and centred alignment.
        /// </summary>
        private void SetLayout()
        {
            FlowLayout objectLayout = new FlowLayout();

            objectLayout.TopMargin = 0;
            objectLayout.BottomMargin = 0;

            objectLayout.HorzNearMargin = 4;
            objectLayout.HorzFarMargin = 4;
            objectLayout.HGap = 4;

            objectLayout.Alignment = FlowAlignment.Center;

            objectLayout.ContainerControl = palObject;
            objectLayout.AutoHeight = true;
            objectLayout.AutoLayout = true;
        }

        private void LoadObjects()
        {
            int i = mListObject.Count;
            if (i > 0)
            {
                i--;
            }

            // Last page index is (count - 1) / perRow. For example, 12 objects at 5 per row give
            // 11 / 5 = 2, so pages 0 to 2. With 0 to 5 objects it is 0 and both buttons stay
            // disabled.
            mMaxObjectPages = i / mObjectsOnRow;
            mCurrentObjectPages = 0;
            btnNext.Enabled = false;
            btnPrevious.Enabled = false;
            if (mMaxObjectPages > 0)
            {
                btnNext.Enabled = true;
            }

            ((ISupportInitialize)palObject).BeginInit();

            foreach (ObjectInfo obj in mListObject)
            {
                ObjTable objTable = new ObjTable();

                // Naming the tile by ID lets RemoveObject look it up with palObject.Controls[ID].
                objTable.Name = obj.ID;

                objTable.Text = obj.Name;

                // The ObjectInfo in Tag is what Object_Click and the AcitveObject getter hand
                // back.
                objTable.Tag = obj;

                objTable.AllowFocus = false;
                objTable.Size = new Size(50, 50);

                objTable.Click += Object_Click;
                palObject.Controls.Add(objTable);
            }

            ((ISupportInitialize)palObject).EndInit();

            mCurrentObjectPages = 0;
        }

        private void Object_Click(object sender, EventArgs e)
        {
            // Re-enables the previously selected tile before the sender becomes the disabled,
            // selected one.
            if (mCurrentObject != null)
            {
                mCurrentObject.Enabled = true;
            }

            mCurrentObject = (ObjTable)sender;
            mCurrentObject.Enabled = false;

            if (ObjectChoice != null)
            {
                // The tile itself is passed as sender, and its ObjectInfo goes in the event
                // arguments.
                ObjectChoice(sender, new ObjectChoiceEventArgs((ObjectInfo)mCurrentObject.Tag));
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            mCurrentObjectPages--;
            btnNext.Enabled = true;
            if (mCurrentObjectPages == 0)
            {
                btnPrevious.Enabled = false;
            }

            // Moves the strip one page to the right, for example 5 * 54 = 270 pixels at the
            // default 5 per row.
            palObject.Location = new Point(palObject.Location.X + (mObjectsOnRow * 54), palObject.Location.Y);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            mCurrentObjectPages++;
            btnPrevious.Enabled = true;
            if (mCurrentObjectPages == mMaxObjectPages)
            {
                btnNext.Enabled = false;
            }

            // Moves the strip one page left. The Next button is disabled once the last page index
            // is reached.
            palObject.Location = new Point(palObject.Location.X - (mObjectsOnRow * 54), palObject.Location.Y);
        }

        /// <summary>
        /// Appends a tile at the end and then selects it through AcitveObject, which pages to it
        /// and raises ObjectChoice.
        /// </summary>
        public void AddObject(ObjectInfo objectInfo)
        {
            mListObject.Add(objectInfo);

            ((ISupportInitialize)palObject).BeginInit();

            ObjTable objTable = new ObjTable();

            objTable.Name = objectInfo.ID;

            objTable.Text = objectInfo.Name;

            objTable.Tag = objectInfo;

            objTable.AllowFocus = false;
            objTable.Size = new Size(50, 50);

            objTable.Click += Object_Click;
            palObject.Controls.Add(objTable);

            if (mCurrentObject != null)
            {
                mCurrentObject.Enabled = true;
            }
            mCurrentObject = objTable;

            ((ISupportInitialize)palObject).EndInit();

            // mListObject already holds objectInfo, so the setter finds it at the last index.
            AcitveObject = objectInfo;
        }

        public void RemoveObject(ObjectInfo objectInfo)
        {
            ObjectInfo oldObjectInfo = null;

            // Records the item just before the one with a matching ID. It stays null when the
            // match is first, and it ends on the last item when nothing matches.
            foreach (ObjectInfo obj in mListObject)
            {
                if (obj.ID == objectInfo.ID)
                {
                    break;
                }
                else
                {
                    oldObjectInfo = obj;
                }
            }

            mListObject.Remove(objectInfo);

            palObject.Controls.Remove(palObject.Controls[objectInfo.ID]);

            // When the removed item was first, selection falls back to the new first item. When
            // the list is empty, selection is cleared and no event is raised.
            if (mListObject.Count > 0 && oldObjectInfo == null)
            {
                oldObjectInfo = mListObject[0];
            }

            if (oldObjectInfo != null)
            {
                if (mCurrentObject != null)
                {
                    mCurrentObject.Enabled = true;
                }
                // Looks up the neighbour's tile by name; the AcitveObject setter below then
                // disables it and raises ObjectChoice.
                mCurrentObject = (ObjTable)palObject.Controls[oldObjectInfo.ID];
            }
            else
            {
                mCurrentObject = null;
            }

            if (oldObjectInfo != null)
            {
                AcitveObject = oldObjectInfo;
            }
        }

        /// <summary>
        /// Scrolls to the page holding the object and sets the buttons for that page, without
        /// changing the selection.
        /// </summary>
        public void RefreshItem(ObjectInfo objectinfo)
        {
            int objIndex = 0;
            foreach (ObjectInfo obj in mListObject)
            {
                if (obj.ID == objectinfo.ID)
                {
                    break;
                }

                objIndex++;
            }

            btnNext.Enabled = false;
            btnPrevious.Enabled = false;

            int i = mListObject.Count;
            if (i > 0)
            {
                i--;
            }

            mMaxObjectPages = i / mObjectsOnRow;
            mCurrentObjectPages = 0;

            // Finds the page containing objIndex. For index 7 at 5 per row, the loop counts 0, 1,
            // 2 and stops because 10 > 7; the decrement then gives page 1.
            while (mCurrentObjectPages * mObjectsOnRow <= objIndex)
            {
                mCurrentObjectPages++;
            }

            mCurrentObjectPages--;

            // The three checks cover the first page, the last page and a middle page. A single
            // page fails the "> 0" checks, so both buttons stay disabled.
            if (mCurrentObjectPages == 0)
            {
                btnPrevious.Enabled = false;
                if (mMaxObjectPages > 0)
                {
                    btnNext.Enabled = true;
                }
            }

            if (mCurrentObjectPages == mMaxObjectPages)
            {
                btnNext.Enabled = false;
                if (mMaxObjectPages > 0)
                {
                    btnPrevious.Enabled = true;
                }
            }

            if (mCurrentObjectPages > 0 && mCurrentObjectPages < mMaxObjectPages)
            {
                btnPrevious.Enabled = true;
                btnNext.Enabled = true;
            }

            // Sets an absolute offset from page 0 rather than shifting from the current position.
            palObject.Location = new Point(0 - (mObjectsOnRow * 54 * mCurrentObjectPages), palObject.Location.Y);

        }

        #region Properties
        [Browsable(false)]
        public ObjectInfo AcitveObject
        {
            get
            {
                // Returns the selected tile's ObjectInfo, or null when nothing is selected.
                if (mCurrentObject != null)
                {
                    return (ObjectInfo)mCurrentObject.Tag;
                }
                return null;
            }
            set
            {
                // Repeats RefreshItem's paging and button logic, then selects the tile at the same
                // index.
                int objIndex = 0;
                foreach (ObjectInfo obj in mListObject)
                {
                    if (obj.ID == value.ID)
                    {
                        break;
                    }

                    objIndex++;
                }

                btnNext.Enabled = false;
                btnPrevious.Enabled = false;

                int i = mListObject.Count;
                if (i > 0)
                {
                    i--;
                }

                mMaxObjectPages = i / mObjectsOnRow;
                mCurrentObjectPages = 0;

                while (mCurrentObjectPages * mObjectsOnRow <= objIndex)
                {
                    mCurrentObjectPages++;
                }

                mCurrentObjectPages--;

                if (mCurrentObjectPages == 0)
                {
                    btnPrevious.Enabled = false;
                    if (mMaxObjectPages > 0)
                    {
                        btnNext.Enabled = true;
                    }
                }

                if (mCurrentObjectPages == mMaxObjectPages)
                {
                    btnNext.Enabled = false;
                    if (mMaxObjectPages > 0)
                    {
                        btnPrevious.Enabled = true;
                    }
                }

                if (mCurrentObjectPages > 0 && mCurrentObjectPages < mMaxObjectPages)
                {
                    btnPrevious.Enabled = true;
                    btnNext.Enabled = true;
                }

                palObject.Location = new Point(0 - (mObjectsOnRow * 54 * mCurrentObjectPages), palObject.Location.Y);

                // The index is checked against the tile count. If the value is not found, objIndex
                // equals Count and the selection is left as it was.
                if (palObject.Controls.Count > objIndex)
                {
                    if (mCurrentObject != null)
                    {
                        mCurrentObject.Enabled = true;
                    }
                    mCurrentObject = (ObjTable)palObject.Controls[objIndex];
                    mCurrentObject.Enabled = false;
                }

                if (mCurrentObject != null)
                {
                    // Raises ObjectChoice for whatever tile is selected at this point, re-enabling
                    // and then disabling that same tile.
                    Object_Click(mCurrentObject, new EventArgs());
                }

            }
        }

        [Browsable(false)]
        public Control.ControlCollection Objects
        {
            // Returns the tile panel's live control collection, so changes to it bypass
            // mListObject.
            get
            {
                return palObject.Controls;
            }
            
        }

        /// <summary>
        /// Page size in tiles. The page count is recomputed only by LoadObjects, RefreshItem and
        /// the AcitveObject setter, while the buttons use the new value straight away.
        /// </summary>
        public int ObjectsOnRow
        {
            get
            {
                return mObjectsOnRow;
            }
            set
            {
                mObjectsOnRow = value;
            }
        }

        [Browsable(false)]
        public ObjTable CurrentObject
        {
            get
            {
                return mCurrentObject;
            }
            // Assigns without touching tile Enabled states, paging or ObjectChoice.
            set
            {
                mCurrentObject = value;
            }
        }

        [Browsable(false)]
        public List<ObjectInfo> ListObject
        {
            get
            {
                return mListObject;
            }
            // Replaces the list without rebuilding tiles; Set does both.
            set
            {
                mListObject = value;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// palObject is 1500 pixels wide inside palParent, which fills the space between the two
        /// 50-pixel buttons. The parent clips the strip, so only the current page's stretch of
        /// tiles is visible.
        /// </summary>
        private void InitializeComponent()
        {
            btnNext = new SimpleButton();
            btnPrevious = new SimpleButton();
            palObject = new PanelControl();
            palParent = new PanelControl();
            ((ISupportInitialize)palObject).BeginInit();
            ((ISupportInitialize)palParent).BeginInit();
            palParent.SuspendLayout();
            SuspendLayout();

            btnNext.AllowFocus = false;
            btnNext.Dock = DockStyle.Right;
            btnNext.Enabled = false;
            btnNext.Image = GARRERIA.Base.Properties.Resources.arrow_right_blue;
            btnNext.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnNext.Location = new Point(527, 0);
            btnNext.Name = "btnNext";
            btnNext.Size = new Size(50, 50);
            btnNext.TabIndex = 4;
            btnNext.Click += btnNext_Click;

            btnPrevious.AllowFocus = false;
            btnPrevious.Dock = DockStyle.Left;
            btnPrevious.Enabled = false;
            btnPrevious.Image = GARRERIA.Base.Properties.Resources.arrow_left_blue;
            btnPrevious.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnPrevious.Location = new Point(0, 0);
            btnPrevious.Name = "btnPrevious";
            btnPrevious.Size = new Size(50, 50);
            btnPrevious.TabIndex = 3;
            btnPrevious.Click += btnPrevious_Click;

            palObject.Appearance.BackColor = Color.Transparent;
            palObject.Appearance.Options.UseBackColor = true;
            palObject.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            palObject.Location = new Point(0, 0);
            palObject.Name = "palObject";
            palObject.Size = new Size(1500, 50);
            palObject.TabIndex = 5;

            palParent.Appearance.BackColor = Color.Transparent;
            palParent.Appearance.Options.UseBackColor = true;
            palParent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            palParent.Controls.Add(palObject);
            palParent.Dock = DockStyle.Fill;
            palParent.Location = new Point(50, 0);
            palParent.Name = "palParent";
            palParent.Size = new Size(477, 50);
            palParent.TabIndex = 6;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(palParent);
            Controls.Add(btnNext);
            Controls.Add(btnPrevious);
            Name = "ScrollObjectView";
            Size = new Size(577, 50);
            ((ISupportInitialize)palObject).EndInit();
            ((ISupportInitialize)palParent).EndInit();
            palParent.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
