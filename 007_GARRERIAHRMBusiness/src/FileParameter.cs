/*
 * Packs a file's bytes with a name and a content type. The shorter constructors chain down to the
 * three-argument one, filling each missing name or type with the text "undefined".
 */
namespace GARRERIA.HRMBusiness
{
    public class FileParameter
    {
        /// <summary>
        /// The byte array is stored as given, with no null check.
        /// </summary>
        public FileParameter(byte[] file) : this(file, "undefined") { }

        public FileParameter(byte[] file, string filename): this(file, filename, "undefined")
        {
            
        }
        public FileParameter(byte[] file, string filename, string contenttype)
        {
            File = file;
            FileName = filename;
            ContentType = contenttype;

        }

       public byte[] File{
            get;
            set;
        }
        public string FileName
        {
            get;
            set;
        }
        public string ContentType
        {
            get;
            set;
        }
    }
}
