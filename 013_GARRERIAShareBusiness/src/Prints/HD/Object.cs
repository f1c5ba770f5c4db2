/*
 * Defines three small holder classes. Object wraps a list of SignaturePropertie, and outputErrTVan
 * and outputTVan each carry one string that starts empty. Each class has a shallow Copy.
 */
using System;
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.HD
{
    /// <summary>
    /// Inside this namespace the bare name Object refers to this class, not System.Object. Use the
    /// object keyword when the base type is meant.
    /// </summary>
    public class Object
    {
        private List<SignaturePropertie> mSignaturePropertie;

        public List<SignaturePropertie> SignaturePropertie
        {
            get { return mSignaturePropertie; }
            set { mSignaturePropertie = value; }
        }

        public Object Copy()
        {
            return (Object)this.MemberwiseClone();
        }
    }

    public class outputErrTVan
    {
        private string mmessage = string.Empty;
        public string message
        {

            get { return mmessage; }
            set { mmessage = value; }

        }

        public outputErrTVan Copy()
        {
            return (outputErrTVan)this.MemberwiseClone();
        }
    }

    public class outputTVan
    {
        private string mmaGDich = string.Empty;
        public string maGDich
        {

            get { return mmaGDich; }
            set { mmaGDich = value; }

        }

        public outputTVan Copy()
        {
            return (outputTVan)this.MemberwiseClone();
        }
    }
}
