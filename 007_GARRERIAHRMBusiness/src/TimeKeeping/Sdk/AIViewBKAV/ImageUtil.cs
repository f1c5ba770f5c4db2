using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV
{
    public class ImageUtil
    {
        public static Image ImageFromBase64(string base64String)
        {
            // Convert Base64 String to byte[]
            ImageConverter converter = new ImageConverter();
            // Only the PNG data-URI prefix is removed; any other prefix makes FromBase64String
            // throw a FormatException.
            return ((Image)converter.ConvertFrom(Convert.FromBase64String(base64String.Replace("data:image/png;base64,", ""))));
        }
        public static string ImageToBase64(Image imgIn)
        {
            // Convert Image to byte[]
            ImageConverter converter = new ImageConverter();
            // ImageConverter yields the image bytes in its own saved format, which need not be
            // PNG.
            return (Convert.ToBase64String((byte[])converter.ConvertTo(imgIn, typeof(byte[]))));
        }
        public static List<string> ListImageToJsonBase64Array(List<Image> listImg)
        {
            List<string> listBase64 = new List<string>();
            foreach (var item in listImg)
            {
                var base64 = ImageToBase64(item);
                // Every image gets the PNG prefix whatever its real format, matching what
                // ImageFromBase64 strips.
                var x = string.Concat("data:image/png;base64,", base64);
                listBase64.Add(x);
            }
            return listBase64;
        }

        /// <summary>
        /// Re-encodes as JPEG from quality 100 down in steps of 5 until the result fits
        /// MaxPhotoSizeInBytes (1 MB by default) or quality 0 has been tried; the photo is always
        /// re-encoded, even when already small.
        /// </summary>
        public static Image DownscaleImage(Image photo, long MaxPhotoSizeInBytes = 1024 * 1024 * 1)
        {
            MemoryStream b = new MemoryStream();
            long photoSize = MaxPhotoSizeInBytes;
            long photoQuality = 100;
            do
            {
                // Clears the previous attempt so Length measures only this encoding.
                b.SetLength(0); //Reset the size to zero (deletes the data)
                EncoderParameters ep = new EncoderParameters(1);
                ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, photoQuality);
                var jpgEncoder = GetEncoder("image/jpeg");
                photo.Save(b, jpgEncoder, ep);
                photoSize = b.Length;
                // Drops after each try, e.g. 100, 95, 90; the loop stops once quality 0 has been
                // tried.
                photoQuality -= 5;
            }
            while (photoSize > MaxPhotoSizeInBytes && photoQuality >= 0);
            // Rewinds so Image.FromStream reads from the start; the stream must stay open while
            // the image is used.
            b.Seek(0, SeekOrigin.Begin);
            return Image.FromStream(b);
        }
        /// <summary>
        /// Returns null when no installed encoder has this MIME type.
        /// </summary>
        private static ImageCodecInfo GetEncoder(string mimeType)
        {
            var cicc = ImageCodecInfo.GetImageEncoders();
            for (int i = 0; i < cicc.Length; ++i) if (cicc[i].MimeType == mimeType) return cicc[i];
            return null;
        }
    }
}
