/*
 * Mutable holder for one column mapping: seven text settings and an integer index, exposed through
 * plain get/set properties.
 */
using System;


namespace GARRERIA.Base
{
    public partial class ExcelTemplateConfig
    {

        private string _Column_Name;
        private string _Column_Caption;
        private string _Sheet_Address;
        private string _Merged_Sheet_Address;
        private string _Condittion;
        private string _Data_Type;
        private string _Format;
        private int _Index;

        /// <summary>
        /// A new instance has every string null and Index 0 until a caller sets them.
        /// </summary>
        public ExcelTemplateConfig()
        {
        }

        /// <summary>
        /// None of the properties validate, trim or normalise their values, so nulls and empty
        /// strings pass straight through to consumers.
        /// </summary>
        public string Column_Name
        {
            get { return _Column_Name; }
            set { _Column_Name = value; }
        }

        public string Column_Caption
        {
            get { return _Column_Caption; }
            set { _Column_Caption = value; }
        }

        public string Sheet_Address
        {
            get { return _Sheet_Address; }
            set { _Sheet_Address = value; }
        }

        public string Merged_Sheet_Address
        {
            get { return _Merged_Sheet_Address; }
            set { _Merged_Sheet_Address = value; }
        }
        public string Condittion
        {
            get { return _Condittion; }
            set { _Condittion = value; }
        }
        public string Data_Type
        {
            get { return _Data_Type; }
            set { _Data_Type = value; }
        }
        public string Format
        {
            get { return _Format; }
            set { _Format = value; }
        }
        /// <summary>
        /// Index has no range check, so negative values are stored as given.
        /// </summary>
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

    }
}
