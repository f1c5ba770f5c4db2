using System;
using System.Collections.Generic;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// A label a customer adds to a report band, read from Custom_Field\REPORT_ID\field.xml.
    /// Section is REPORTHEADER, REPORTFOOTER, PAGEHEADER or PAGEFOOTER; beforeafter says whether it
    /// is placed before or after the report's own labels; a size or position of 0 means "not set".
    /// </summary>
    [Serializable]
    public class CustomField
    {
        public string Name = string.Empty;
        public string Section = string.Empty;
        public string Text = string.Empty;
        public string Para = string.Empty;
        public string beforeafter = string.Empty;
        public string font_name = "Tahoma";
        public float font_size = 8;
        public string font_style = string.Empty;
        public string font_color = "Black";
        public string textalignment = string.Empty;
        public int box;
        public int left;
        public int top;
        public int width;
        public int height;
    }

    /// <summary>
    /// The root of field.xml: the custom labels of a report.
    /// </summary>
    [Serializable]
    public class RptEmptyCustomField
    {
        public CustomField[] CustomFields = new CustomField[0];
    }

    public class CustomFieldCollection : List<CustomField>
    {
    }
}
