/*
 * Loads a candidate's photo and CV in the background and reflects the results on the form.
 * LoadPhotoAndCv disables the CV buttons, then awaits the photo load and the CV load in turn, each
 * passed to a ContinueWith handler. Each handler waits for its control's handle and then applies
 * its changes through Invoke. The CV bytes are kept in the shared ImageBytes field.
 */
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.Recruitment;
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Candidates_Info_New_EditDetail : FrmDataEditDetail_Layout
    {


        /// <summary>
        /// Compares this row's Candidates_Id text with the SelectData value in the first row of the
        /// SelectData table via BusinessFunctions.StrComparer; that table needs at least one row or
        /// Rows[0] throws.
        /// </summary>
        private bool MatchesCurrentRow(System.Data.DataRow row)
        {
            return BusinessFunctions.StrComparer(row[Hr_Candidates_Info_New.Table.Candidates_Id.ToString()].ToString(), this.DataObject.DataSet.Tables[Hr_Candidates_Other_New.Table.SelectData.ToString()].Rows[0][Hr_Candidates_Other_New.Table.SelectData.ToString()].ToString());
        }
        private void OnPhotoLoaded(Task<byte[]> task)
        {
            // A faulted or canceled photo load goes to the else branch, which shows a fixed image
            // from PhotoImages.
            if (task.Status == TaskStatus.RanToCompletion)
            {
                // Invoke needs a created window handle, so this thread polls every 10 ms until it
                // exists.
                while (photoEdit.IsHandleCreated == false)
                {
                    Thread.Sleep(10);
                }
                if (task.Result != null)
                {
                    var ras = photoEdit.Invoke(new Action(() =>
                    {
                        try
                        {
                            // Bytes that are not a valid image make FromStream throw, and the
                            // catch shows another PhotoImages entry instead.
                            using (var ms = new MemoryStream(task.Result))
                            using (var img = System.Drawing.Image.FromStream(ms))
                            {
                                // Copying into a new Bitmap lets the stream and source image be
                                // disposed while the control keeps its own picture.
                                photoEdit.Image = new System.Drawing.Bitmap(img);
                            }
                        }
                        catch (Exception)
                        {
                            photoEdit.Image = PhotoImages.Images[85];
                        }
                    }));
                }
                else
                {
                    var ras = photoEdit.Invoke(new Action(() =>
                    {
                        photoEdit.Image = PhotoImages.Images[86];
                    }));
                }
            }
            else
            {
                while (photoEdit.IsHandleCreated == false)
                {
                    Thread.Sleep(10);
                }
                var ras = photoEdit.Invoke(new Action(() =>
               {
                   photoEdit.Image = PhotoImages.Images[87];
               }));
            }
        }
        private void OnCvLoaded(Task<byte[]> task)
        {
            while (button4.IsHandleCreated == false)
            {
                Thread.Sleep(10);
            }
            // On failure or cancel nothing changes, so button4 and button12 stay disabled.
            if (task.Status != TaskStatus.RanToCompletion)
            {
                return;
            }
            if (task.Result != null)
            {
                // ImageBytes is set before Invoke; the UI-thread delegate enables both buttons
                // only for a non-empty array.
                ImageBytes = task.Result;
                var ras = button4.Invoke(new Action(() =>
                {
                    button4.Enabled = (ImageBytes != null && ImageBytes.Length > 0);
                    button12.Enabled = (ImageBytes != null && ImageBytes.Length > 0);
                }));
            }
            else
            {
                // A null CV is replaced by CommonParameter.EmptyCV, and button5 is enabled only in
                // this branch.
                ImageBytes = CommonParameter.EmptyCV;
                var ras = button4.Invoke(new Action(() =>
                {
                    button4.Enabled = (ImageBytes != null && ImageBytes.Length > 0);
                    button12.Enabled = (ImageBytes != null && ImageBytes.Length > 0);
                    button5.Enabled = true;
                }));
            }
        }
        private async void LoadPhotoAndCv()
        {
            button4.Enabled = false;
            button12.Enabled = false;


            // The CV load starts only after the photo handler has finished.
            await Hr_Candidates_Other_New.LazyLoadImage(GARRERIAMain, this.Candidates_Id).ContinueWith(OnPhotoLoaded);
            await Hr_Candidates_Other_New.LazyLoadCV(GARRERIAMain, this.Candidates_Id).ContinueWith(OnCvLoaded);


        }
    }
}
