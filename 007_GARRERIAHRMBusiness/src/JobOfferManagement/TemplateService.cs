/*
 * Holds six template strings, named for the submitted, checked, approved, canceled, rejected and
 * withdraw cases, as plain properties whose getters and setters only read and write a private
 * field.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Runtime.Remoting.Lifetime;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public class TemplateService
    {
        /// <summary>
        /// Each template is stored exactly as assigned, including null or empty text; nothing here
        /// fills in placeholders, validates the text or falls back to another template.
        /// </summary>
        private string _template_submited;
        public string template_submited
        {
            get
            {
                return this._template_submited;
            }
            set
            {
                this._template_submited = value;
            }
        }
        private string _template_checked;
        public string template_checked
        {
            get
            {
                return this._template_checked;
            }
            set
            {
                this._template_checked = value;
            }
        }
        private string _template_approved;
        public string template_approved
        {
            get
            {
                return this._template_approved;
            }
            set
            {
                this._template_approved = value;
            }
        }
       
        /// <summary>
        /// Starts as null like the rest, so a caller reading an unset template gets null, not an
        /// empty string, and must check before using the text.
        /// </summary>
        private string _template_canceled;
        public string template_canceled
        {
            get
            {
                return this._template_canceled;
            }
            set
            {
                this._template_canceled = value;
            }
        }
        private string _template_rejected;
        public string template_rejected
        {
            get
            {
                return this._template_rejected;
            }
            set
            {
                this._template_rejected = value;
            }
        }
        private string _template_withdraw;
        public string template_withdraw
        {
            get
            {
                return this._template_withdraw;
            }
            set
            {
                this._template_withdraw = value;
            }
        }
    }
}
