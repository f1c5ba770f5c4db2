/*
 * Holds plain data classes for building and reading messages. ZaloProfile fills its fields from a
 * parsed JSON object. Payload wraps one Elements instance with an optional button list, a language
 * and a template type. The Elements constructors create every section object and HTML-decode the
 * text they are given. Banner and Header take fixed type values from the shared string table, and
 * ZaloTemplate takes its defaults from that table and from EmbeddedBlob.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Web;

using App.Messaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RalsaTia
{
    public class ZaloProfile
    {
        public string avatar { get; set; }
        public int user_gender { get; set; }
        public string user_id { get; set; }
        public string user_id_by_app { get; set; }
        public string display_name { get; set; }
        public int birth_date { get; set; }
        /// <summary>
        /// Each field is read in its own try block, so one bad token does not stop the others. A
        /// missing string token yields null. A missing or non-numeric int token throws, the
        /// exception is swallowed, and that property stays 0.
        /// </summary>
        public ZaloProfile(JObject profile)
        {
            try { avatar = (string)profile.SelectToken(StringTable.GetString(26367)); } catch (Exception) { }
            try { user_gender = (int)profile.SelectToken(StringTable.GetString(26390)); } catch (Exception) { }
            try { user_id = (string)profile.SelectToken(StringTable.GetString(26423)); } catch (Exception) { }
            try { user_id_by_app = (string)profile.SelectToken(StringTable.GetString(26448)); } catch (Exception) { }
            try { display_name = (string)profile.SelectToken(StringTable.GetString(26487)); } catch (Exception) { }
            try { birth_date = (int)profile.SelectToken(StringTable.GetString(26522)); } catch (Exception) { }
        }
    }

    public class ZaloTemplate
    {
        public string template_name { get; set; }
        /// <summary>
        /// Both defaults come from the shared lookup tables at construction, so a new template
        /// carries them until a caller assigns other values.
        /// </summary>
        public int template_type { get; set; } = EmbeddedBlob.ReadInt32(3512);
        public string template_tag { get; set; } = StringTable.GetString(26553);
        public string dark_mode { get; set; }
        public string light_mode { get; set; }
        public string title { get; set; }
        public string paragraph { get; set; }
        public string tracking_id { get; set; }
        /// <summary>
        /// A template holds a single Buttons object. Payload, by contrast, takes a list.
        /// </summary>
        public Buttons button { get; set; }
    }
    public partial class ZaloParam
    {
        public string employee_name { get; set; }
        public string employee_id { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string status { get; set; }
        public string comment { get; set; }
        public string url { get; set; }
        public string code { get; set; }
        public string url_button { get; set; }
        public string phone { get; set; }
    }
    public class Payload
    {
        public ZaloLanguage language { get; set; }
        public TransactionType template_type { get; set; }
        public Elements elements { get; set; }
        public List<Buttons> buttons { get; set; }
        /// <summary>
        /// Only Elements is required. Buttons stays null unless passed, and the language and
        /// template type fall back to VI and transaction_internal.
        /// </summary>
        public Payload(Elements Elements, List<Buttons> Buttons = null, ZaloLanguage Language = ZaloLanguage.VI, TransactionType Template_Type = TransactionType.transaction_internal)
        {
            language = Language;
            template_type = Template_Type;
            buttons = Buttons;
            elements = Elements;
        }
    }
    public class Buttons
    {
        public string title { get; set; }
        public string image_icon { get; set; }
        public string type { get; set; }
        public string payload { get; set; }
    }
    public class Elements
    {
        public ZaloLanguage language { get; set; }
        public Banner banner { get; set; }
        public Header header { get; set; }
        public ContentFirst contentFirst { get; set; }
        public Table table { get; set; }
        public ContentLast contentLast { get; set; }
        /// <summary>
        /// Leaves every section null, unlike the other constructors, so callers must assign each
        /// section they need.
        /// </summary>
        public Elements()
        {
        }
        /// <summary>
        /// Creates all five sections, so each one exists as an object even though only the first
        /// content is filled. The banner gets no attachment id.
        /// </summary>
        public Elements(string firstContent, ZaloLanguage lang = ZaloLanguage.VI)
        {
            language = lang;
            banner = new Banner();
            header = new Header();
            contentFirst = new ContentFirst();
            table = new Table();
            contentLast = new ContentLast();
            contentFirst = new ContentFirst();
            // Text arrives HTML-encoded and is decoded here, so "&lt;b&gt;" becomes "<b>" in the
            // message.
            contentFirst.content = HttpUtility.HtmlDecode(firstContent);
        }
        /// <summary>
        /// Same as the single-text constructor, but also puts the given attachment id on the
        /// banner.
        /// </summary>
        public Elements(string attachment_id, string firstContent, ZaloLanguage lang = ZaloLanguage.VI)
        {
            language = lang;
            banner = new Banner();
            header = new Header();
            contentFirst = new ContentFirst();
            table = new Table();
            contentLast = new ContentLast();
            banner.attachment_id = attachment_id;
            contentFirst.content = HttpUtility.HtmlDecode(firstContent);
        }
        /// <summary>
        /// The header parameter hides the header property, so this.header is used for the property.
        /// Each empty string is stored as empty, and any other text is HTML-decoded.
        /// </summary>
        public Elements(string attachment_id, string firstContent, string lastContent, string header, ZaloLanguage lang = ZaloLanguage.VI)
        {
            language = lang;
            banner = new Banner();
            this.header = new Header();
            contentFirst = new ContentFirst();
            table = new Table();
            contentLast = new ContentLast();
            banner.attachment_id = attachment_id;
            if (firstContent == string.Empty)
            {
                contentFirst.content = string.Empty;
            }
            else
            {
                contentFirst.content = HttpUtility.HtmlDecode(firstContent);
            }
            if (lastContent == string.Empty)
            {
                contentLast.content = string.Empty;
            }
            else
            {
                contentLast.content = HttpUtility.HtmlDecode(lastContent);
            }
            if (header == string.Empty)
            {
                this.header.content = string.Empty;
            }
            else
            {
                this.header.content = HttpUtility.HtmlDecode(header);
            }
        }
    }
    /// <summary>
    /// Only type is fixed. The attachment id, image URL and media type are left for the caller to
    /// set.
    /// </summary>
    public class Banner
    {
        /// <summary>
        /// Get-only, so every banner keeps the string-table value and no setter can change it after
        /// construction.
        /// </summary>
        public string type { get; } = StringTable.GetString(26556);
        public string attachment_id { get; set; }
        public string image_url { get; set; }
        public string media_type { get; set; }
    }
    public class Header
    {
        /// <summary>
        /// Get-only like Banner.type, so the header type cannot be reassigned.
        /// </summary>
        public string type { get; } = StringTable.GetString(26569);
        public string content { get; set; }
        /// <summary>
        /// Starts from a string-table value but has a setter, so callers may override the
        /// alignment.
        /// </summary>
        public string align { get; set; } = StringTable.GetString(26582);
    }
}
