/*
 * Holds the mutable state for one signature (certificate, source row, form field positions,
 * payload, display text, hash, timing, HSM key and Sign2ID settings), plus a small wrapper around
 * an array of rectangle rows. Both classes are plain get/set property bags with no validation or
 * logic. Callers fill them in and read them back elsewhere.
 */
namespace GARRERIA.Base.Web
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Cryptography.X509Certificates;
    using GARRERIA.Base.Web.HSM;
    using FieldPosition = iTextSharp.text.pdf.AcroFields.FieldPosition;

    /// <summary>
    /// Fields start as null, false or zero unless given an initializer. Properties neither copy nor
    /// check values, so the lists, DataRow and certificate stay shared by reference with whoever
    /// assigned them.
    /// </summary>
    public class SignInfo
    {
        private bool _isSign;

        private int _index;

        private X509Certificate2 _signCert2;


        private DataRow _row;

        /// <summary>
        /// Holds a single position separately from the SignField list, and setting one never
        /// changes the other.
        /// </summary>
        private FieldPosition _fieldPosition;

        private List<FieldPosition> _signField;

        private string _base64;

     
        private string _textOut;

        private string _signatureName;

        private string _signType;

        /// <summary>
        /// The initializer runs at construction, so a caller that never sets TypeSignature reads
        /// this looked-up value rather than zero.
        /// </summary>
        private int _typeSignature = CastHelpers.EmbeddedDataReader.ReadInt32(3548);


        /// <summary>
        /// Likewise read once per instance at construction; sHash returns this until a caller
        /// assigns another value.
        /// </summary>
        private string _hash = CastHelpers.StringTable.ReadInternedString(4893);

        /// <summary>
        /// Starts as an empty string rather than null, unlike the other string fields.
        /// </summary>
        private string _font = string.Empty;


        /// <summary>
        /// Stays DateTime.MinValue until a caller assigns a date.
        /// </summary>
        private DateTime _signatureDate;


        private string _signOf;
        /// <summary>
        /// Kept apart from Rect_Json's array; no code here converts between the two.
        /// </summary>
        private List<Rect_Rows> _rectRows;

        private bool _signOrg;

        private SignHsmKey _signKey;
        private Sign2IDSetting _sign2IDSetting;


        public bool isSign
        {
            get { return _isSign; }
            set { _isSign = value; }
        }

        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        public X509Certificate2 SignCert2
        {
            get { return _signCert2; }
            set { _signCert2 = value; }
        }

        public DataRow Row
        {
            get { return _row; }
            set { _row = value; }
        }

        public FieldPosition FieldPostion
        {
            get { return _fieldPosition; }
            set { _fieldPosition = value; }
        }

        public List<FieldPosition> SignField
        {
            get { return _signField; }
            set { _signField = value; }
        }

        public string Base64
        {
            get { return _base64; }
            set { _base64 = value; }
        }

        public string TextOut
        {
            get { return _textOut; }
            set { _textOut = value; }
        }

        public string SignatureName
        {
            get { return _signatureName; }
            set { _signatureName = value; }
        }

        public string SignType
        {
            get { return _signType; }
            set { _signType = value; }
        }

        public int TypeSignature
        {
            get { return _typeSignature; }
            set { _typeSignature = value; }
        }


        public string Font
        {
            get { return _font; }
            set { _font = value; }
        }

        public string sHash
        {
            get { return _hash; }
            set { _hash = value; }
        }

        public DateTime SignatureDate
        {
            get { return _signatureDate; }
            set { _signatureDate = value; }
        }

        public string SignOf
        {
            get { return _signOf; }
            set { _signOf = value; }
        }

        public List<Rect_Rows> RectRows
        {
            get { return _rectRows; }
            set { _rectRows = value; }
        }

        public bool SignORG
        {
            get { return _signOrg; }
            set { _signOrg = value; }
        }

        public SignHsmKey SignKey
        {
            get { return _signKey; }
            set { _signKey = value; }
        }
        public Sign2IDSetting sign2IDSetting
        {
            get { return _sign2IDSetting; }
            set { _sign2IDSetting = value; }
        }
    }

    /// <summary>
    /// Wraps an array rather than a list; Rect stays null until it is assigned.
    /// </summary>
    public class Rect_Json
    {
        private Rect_Rows[] _rect;

        public Rect_Rows[] Rect
        {
            get { return _rect; }
            set { _rect = value; }
        }
    }
}
