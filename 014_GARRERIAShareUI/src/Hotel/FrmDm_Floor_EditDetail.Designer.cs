using System;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;
using DevExpress.XtraEditors.Controls;
using System.IO;

namespace GARRERIA.ShareUI.Hotel
{
    public partial class FrmDm_Floor_EditDetail : FrmDataEditDetail
    {
        #region Contructor

        /// <summary>
        /// 
        /// </summary>
        public FrmDm_Floor_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="frm"></param>
        /// <param name="isnew"></param>
        /// <param name="id"></param>
        /// <param name="condition"></param>
        public FrmDm_Floor_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
			: base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            BinControls();
            SetControls();

            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// 
        /// </summary>
        public override void BinControls()
        {
             txtFloorId.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".FLOOR_ID");
             txtFloorName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".FLOOR_NAME");
             cboBuilding.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".BUILDING_ID");
             picBack_Ground_Image.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".BACK_GROUND_IMAGE");
             chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
        }

        /// <summary>
        /// 
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Dm_Floor(GARRERIAMain, true);

        }

        /// <summary>
        /// 
        /// </summary>
        public override void SetControls()
        {
            txtFloorId.SetCase(true);
            txtFloorId.SetTextLength(DataObject.GetFieldInfo("FLOOR_ID"));
            txtFloorId.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
            txtFloorName.SetTextLength(DataObject.GetFieldInfo("FLOOR_NAME"));
            cboBuilding.Set(GARRERIAMain, "DM_BUILDING", DataObject.DataSet, "BUILDING_ID", "BUILDING_NAME", Base.Controls.ComboComType.NameOnly, true);


            FocusControl = txtFloorId;
          
        }

        private void PasteImage(Image im)
        {
            if ((picBack_Ground_Image.EditValue is Image) || (picBack_Ground_Image.Properties.PictureStoreMode == PictureStoreMode.Image))
            {
                if (im != null)
                    picBack_Ground_Image.EditValue = im;
                else
                    picBack_Ground_Image.EditValue = new byte[4];
            }
            else
            {
                if (im != null)
                    picBack_Ground_Image.EditValue = DevExpress.XtraEditors.Controls.ByteImageConverter.ToByteArray(im, System.Drawing.Imaging.ImageFormat.Jpeg);
                else
                    picBack_Ground_Image.EditValue = new byte[4];
            }
        }

        private void btnAddImage_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Bitmap Files (*.bmp)" + "|*.bmp" +
                    "|Graphics Interchange Format (*.gif)" + "|*.gif" +
                    "|JPEG File Interchange Format (*.jpg;*.jpeg)" + "|*.jpg;*.jpeg" +
                     "|Icon Files (*.ico)" + "|*.ico" +
                    "|All Picture Files |*.bmp;*.gif;*.jpg;*.jpeg;*.ico;*.png;*.tif" +
                    "|All Files |*.*";
                openFileDialog.Title = "Open";
                openFileDialog.FilterIndex = 5;
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                    PasteImage(Image.FromFile(openFileDialog.FileName));
            }
        }

        private void btnRemoveImage_Click(object sender, EventArgs e)
        {
            PasteImage(null);
        }

        /// <summary>
        /// 
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (!FlagNew)
                txtFloorId.Enabled = false;
            else
                txtFloorId.Enabled = true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion
    }
}
