/*
 * Holds the saved settings of one chart as a plain record that XmlSerializer reads and writes
 * under a ChartTemplate root element. Each setting is a public get/set property backed by a
 * private field. The XmlElement and XmlArray names fix the element names in the stored XML, so
 * renaming one makes templates saved earlier load with that setting at its default. Flags such as
 * legend, bold and auto-scale are kept as strings, and dates and times as text, with no parsing or
 * checks here; the code that fills a template and the code that reads it must agree on that text.
 * The two nested item classes carry the selected objects and fields as ID and Name pairs.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Peltaro.OnTraqReportViewer.Views
{
    /// <summary>
    /// Serializable also enables runtime serializers, which work on the private field names rather
    /// than the XmlElement names, so renaming a field matters there too.
    /// </summary>
    [System.Serializable()]
    [XmlRoot("ChartTemplate")]
    public class ChartTemplate
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object before it
        /// sets properties. A new template has 0 in every number and null in every string and in
        /// both lists.
        /// </summary>
        public ChartTemplate() { }

        /// <summary>
        /// When an element is absent from the XML, the serializer leaves the matching property at
        /// its default, so an older template without TemplateName loads it as null.
        /// </summary>
        private string _template_name;
        [XmlElement("TemplateName")]
        public string TemplateName
        {
            get { return _template_name; }
            set { _template_name = value; }
        }

        /// <summary>
        /// A plain int with no enum or range check, so any integer makes the round trip unchanged.
        /// </summary>
        private int _chart_create_type;
        [XmlElement("ChartCreateType")]
        public int ChartCreateType
        {
            get { return _chart_create_type; }
            set { _chart_create_type = value; }
        }

        private int _chart_index;
        [XmlElement("ChartIndex")]
        public int ChartIndex
        {
            get { return _chart_index; }
            set { _chart_index = value; }
        }

        private string _chart_view_key;
        [XmlElement("ChartViewKey")]
        public string ChartViewKey
        {
            get { return _chart_view_key; }
            set { _chart_view_key = value; }
        }

        /// <summary>
        /// The SelIndex properties store whatever integer they are given. Nothing here checks them
        /// against any list, so a stale value survives saving and loading.
        /// </summary>
        private int _frequency_sel_index;
        [XmlElement("FrequencySelIndex")]
        public int FrequencySelIndex
        {
            get { return _frequency_sel_index; }
            set { _frequency_sel_index = value; }
        }

        private int _style_sel_index;
        [XmlElement("StyleSelIndex")]
        public int StyleSelIndex
        {
            get { return _style_sel_index; }
            set { _style_sel_index = value; }
        }

        /// <summary>
        /// This is a string, not a bool, so the text is kept exactly as set: assigning "True"
        /// writes &lt;ShowLegend&gt;True&lt;/ShowLegend&gt; and reads back "True", not "true".
        /// </summary>
        private string _show_legend;
        [XmlElement("ShowLegend")]
        public string ShowLegend
        {
            get { return _show_legend; }
            set { _show_legend = value; }
        }

        private string _chart_highest_object;
        [XmlElement("ChartHighestObject")]
        public string ChartHighestObject
        {
            get { return _chart_highest_object; }
            set { _chart_highest_object = value; }
        }

        /// <summary>
        /// A string, while NOrganizLevelsBelow below is an int. They are separate elements and
        /// nothing here keeps them in step.
        /// </summary>
        private string _chart_n_levels_below;
        [XmlElement("ChartNLevelsBelow")]
        public string ChartNLevelsBelow
        {
            get { return _chart_n_levels_below; }
            set { _chart_n_levels_below = value; }
        }

        private int _n_organ_levels_below;
        [XmlElement("NOrganizLevelsBelow")]
        public int NOrganizLevelsBelow
        {
            get { return _n_organ_levels_below; }
            set { _n_organ_levels_below = value; }
        }

        private int _front_chart_sel_index;
        [XmlElement("FrontChartSelIndex")]
        public int FrontChartSelIndex
        {
            get { return _front_chart_sel_index; }
            set { _front_chart_sel_index = value; }
        }

        /// <summary>
        /// XmlArray writes a SelObjectItemList wrapper element with one child per item, named after
        /// the item type, SelObjectItem. The list is null until assigned, so readers must handle
        /// null.
        /// </summary>
        private List<SelObjectItem> _sel_object_item_list;
        [XmlArray("SelObjectItemList")]
        public List<SelObjectItem> SelObjectItemList
        {
            get { return _sel_object_item_list; }
            set { _sel_object_item_list = value; }
        }

        /// <summary>
        /// The index and the name are stored side by side and nothing ties the name to the index;
        /// the same holds for the FieldsObjectSel pair below.
        /// </summary>
        private int _objectsFieldSelIndex;
        [XmlElement("ObjectsFieldSelIndex")]
        public int ObjectsFieldSelIndex
        {
            get { return _objectsFieldSelIndex; }
            set { _objectsFieldSelIndex = value; }
        }

        private string _objectsFieldSelName;
        [XmlElement("ObjectsFieldSelName")]
        public string ObjectsFieldSelName
        {
            get { return _objectsFieldSelName; }
            set { _objectsFieldSelName = value; }
        }

        private int _fieldsObjectSelIndex;
        [XmlElement("FieldsObjectSelIndex")]
        public int FieldsObjectSelIndex
        {
            get { return _fieldsObjectSelIndex; }
            set { _fieldsObjectSelIndex = value; }
        }

        private string _fieldsObjectSelName;
        [XmlElement("FieldsObjectSelName")]
        public string FieldsObjectSelName
        {
            get { return _fieldsObjectSelName; }
            set { _fieldsObjectSelName = value; }
        }

        /// <summary>
        /// The dates and times are free text with no enforced format, and an end before the start
        /// is not rejected here.
        /// </summary>
        private string _start_date;
        [XmlElement("StartDate")]
        public string StartDate
        {
            get { return _start_date; }
            set { _start_date = value; }
        }

        private string _end_date;
        [XmlElement("EndDate")]
        public string EndDate
        {
            get { return _end_date; }
            set { _end_date = value; }
        }

        private string _start_time;
        [XmlElement("StartTime")]
        public string StartTime
        {
            get { return _start_time; }
            set { _start_time = value; }
        }

        private string _end_time;
        [XmlElement("EndTime")]
        public string EndTime
        {
            get { return _end_time; }
            set { _end_time = value; }
        }

        /// <summary>
        /// Serialized like SelObjectItemList, but its children are SelFieldItem elements. This list
        /// is also null on a new template.
        /// </summary>
        private List<SelFieldItem> _sel_field_item_list;
        [XmlArray("SelFieldItemList")]
        public List<SelFieldItem> SelFieldItemList
        {
            get { return _sel_field_item_list; }
            set { _sel_field_item_list = value; }
        }

        private string _chart_title;
        [XmlElement("ChartTitle")]
        public string ChartTitle
        {
            get { return _chart_title; }
            set { _chart_title = value; }
        }

        /// <summary>
        /// The font sizes have no bounds here, so 0 or a negative value is stored and loaded as
        /// given.
        /// </summary>
        private int _chart_title_font_size;
        [XmlElement("ChartTitleFontSize")]
        public int ChartTitleFontSize
        {
            get { return _chart_title_font_size; }
            set { _chart_title_font_size = value; }
        }

        private string _blnBoldChartTitle;
        [XmlElement("BoldChartTitle")]
        public string BoldChartTitle
        {
            get { return _blnBoldChartTitle; }
            set { _blnBoldChartTitle = value; }
        }

        private int _y_label_type;
        [XmlElement("YLabelType")]
        public int YLabelType
        {
            get { return _y_label_type; }
            set { _y_label_type = value; }
        }

        private int _y_label_font_size;
        [XmlElement("YLabelFontSize")]
        public int YLabelFontSize
        {
            get { return _y_label_font_size; }
            set { _y_label_font_size = value; }
        }

        private int _x_label_font_size;
        [XmlElement("XLabelFontSize")]
        public int XLabelFontSize
        {
            get { return _x_label_font_size; }
            set { _x_label_font_size = value; }
        }

        private string _blnBoldYLabel;
        [XmlElement("BoldYLabel")]
        public string BoldYLabel
        {
            get { return _blnBoldYLabel; }
            set { _blnBoldYLabel = value; }
        }

        private string _blnBoldXLabel;
        [XmlElement("BoldXLabel")]
        public string BoldXLabel
        {
            get { return _blnBoldXLabel; }
            set { _blnBoldXLabel = value; }
        }

        private string _blnYAutoScale;
        [XmlElement("YAutoScale")]
        public string YAutoScale
        {
            get { return _blnYAutoScale; }
            set { _blnYAutoScale = value; }
        }

        /// <summary>
        /// YLabelMinScale and YLabelMaxScale are not checked against each other: a minimum of 10
        /// and a maximum of 5 are saved as they are. YAutoScale is a separate string flag.
        /// </summary>
        private double _y_label_min_scale;
        [XmlElement("YLabelMinScale")]
        public double YLabelMinScale
        {
            get { return _y_label_min_scale; }
            set { _y_label_min_scale = value; }
        }

        private double _y_label_max_scale;
        [XmlElement("YLabelMaxScale")]
        public double YLabelMaxScale
        {
            get { return _y_label_max_scale; }
            set { _y_label_max_scale = value; }
        }

        /// <summary>
        /// The decimal count is not checked; a negative value passes through unchanged.
        /// </summary>
        private int _y_label_decimals;
        [XmlElement("YLabelDecimals")]
        public int YLabelDecimals
        {
            get { return _y_label_decimals; }
            set { _y_label_decimals = value; }
        }

        /// <summary>
        /// The four X label format flags are independent strings, and nothing here stops both the
        /// time flag and the date flag being set.
        /// </summary>
        private string _blnXLabelFormatTime;
        [XmlElement("XLabelFormatTime")]
        public string XLabelFormatTime
        {
            get { return _blnXLabelFormatTime; }
            set { _blnXLabelFormatTime = value; }
        }


        private string _blnXFormat12HrTime;
        [XmlElement("XFormat12HrTime")]
        public string XFormat12HrTime
        {
            get { return _blnXFormat12HrTime; }
            set { _blnXFormat12HrTime = value; }
        }

        private string _blnXLabelFormatDate;
        [XmlElement("XLabelFormatDate")]
        public string XLabelFormatDate
        {
            get { return _blnXLabelFormatDate; }
            set { _blnXLabelFormatDate = value; }
        }

        private string _blnXFormatMoDayDate;
        [XmlElement("XFormatMoDayDate")]
        public string XFormatMoDayDate
        {
            get { return _blnXFormatMoDayDate; }
            set { _blnXFormatMoDayDate = value; }
        }


        /// <summary>
        /// Holds one ID and Name pair, written as ID and Name child elements. Its public
        /// parameterless constructor is required for XmlSerializer to create each item.
        /// </summary>
        [System.Serializable()]
        public class SelObjectItem
        {
            public SelObjectItem() { }

            private int _id;
            [XmlElement("ID")]
            public int ID
            {
                get { return _id; }
                set { _id = value; }
            }


            private string _name;
            [XmlElement("Name")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
        }

        /// <summary>
        /// Has the same shape as SelObjectItem but is a separate type, so its items carry a
        /// different element name and the two lists cannot hold each other's items.
        /// </summary>
        [System.Serializable()]
        public class SelFieldItem
        {
            public SelFieldItem() { }

            private int _id;
            [XmlElement("ID")]
            public int ID
            {
                get { return _id; }
                set { _id = value; }
            }


            private string _name;
            [XmlElement("Name")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
        }


    }
}
