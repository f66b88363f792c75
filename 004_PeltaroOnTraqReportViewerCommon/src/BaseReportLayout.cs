/*
 * Holds the shared description of a report's layout: column groups, data groups with their
 * columns, custom state definitions, categories, activities and call types. Each is kept in a list
 * that derived layouts fill and callers read through getter-only properties. The nested classes
 * are plain records: most fix their identity at construction, while display details such as
 * caption, color and width stay settable. A column decides for itself which column groups it shows
 * in, through its context. Derived layouts can pass collected custom states through the sort
 * helper, which drops repeats and orders the rest before they are stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Peltaro.OnTraqReportViewer.Common
{
    /// <summary>
    /// Base class that serves as a container for the report description and column layout.  This is then inherited
    /// by child classes.
    /// </summary>
    public class BaseReportLayout
    {
        /// <summary>
        /// Run time of a report that has not been run yet, and the text shown for it instead.
        /// </summary>
        public const string NoData = "";
        public const string NowLabel = "Now";

        /// <summary>
        /// A fully mutable record built with the parameterless constructor and then filled through
        /// setters; no property is checked. The protected fields let subclasses of it set values
        /// directly.
        /// </summary>
        public class CustomFieldDef
        {
            protected int _number;
            protected DrameTix.AgentState _state;
            protected DrameTix.CustomCategory _report_cat;
            protected DrameTix.CustomDisplayCategory _display_cat;
            protected string _name;
            protected bool _default;

            public int StateNumber
            {
                get { return _number; }
                set { _number = value; }
            }

            public DrameTix.AgentState State
            {
                get { return _state; }
                set { _state = value; }
            }

            public DrameTix.CustomCategory ReportCategory
            {
                get { return _report_cat; }
                set { _report_cat = value; }
            }

            public DrameTix.CustomDisplayCategory DisplayCategory
            {
                get { return _display_cat; }
                set { _display_cat = value; }
            }

            public string StateName
            {
                get { return _name; }
                set { _name = value; }
            }

            public bool StateDefault
            {
                get { return _default; }
                set { _default = value; }
            }

            public CustomFieldDef()
            {
            }
        }

        /// <summary>
        /// Immutable pair of id and name. The id is what IsValidForColumnGroup receives, where 0 is
        /// treated as the total group and any positive id as a per-group set.
        /// </summary>
        public class ColumnGroupDesc
        {
            private int _col_group_desc_id;
            private string _col_group_desc_name;

            public int ColumnGroupId
            {
                get { return _col_group_desc_id; }
            }

            public string ColumnGroupName
            {
                get { return _col_group_desc_name; }
            }

            public ColumnGroupDesc(int Id, string Name)
            {
                _col_group_desc_id = Id;
                _col_group_desc_name = Name;
            }
        }

        /// <summary>
        /// A named set of columns plus grid key and caption suffixes and a back color, all
        /// settable; the parameterless constructor sets none of them.
        /// </summary>
        public class DataGroupItem
        {
            /// <summary>
            /// Says where a column applies: TOTAL_COL only to column group 0, BY_GROUP_COL only to
            /// positive group ids, ALL_COLS to every group. Numbering starts at 1, so the later
            /// members are 2 and 3.
            /// </summary>
            public enum ColContext
            {
                TOTAL_COL = 1,
                BY_GROUP_COL,
                ALL_COLS
            }

            private string _name;
            /// <summary>
            /// The constructor does not create this list, so it stays null until a caller assigns
            /// one.
            /// </summary>
            private List<DataGroupColumn> _data_group_col_item_list;
            private string _grid_group_key_suffix;
            private string _grid_group_caption_suffix;
            private Color _item_backcolor;

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            public List<DataGroupColumn> DataGroupColItemList
            {
                get { return _data_group_col_item_list; }
                set { _data_group_col_item_list = value; }
            }

            public string GridGroupKeySuffix
            {
                get { return _grid_group_key_suffix; }
                set { _grid_group_key_suffix = value; }
            }

            public string GridGroupCaptionSuffix
            {
                get { return _grid_group_caption_suffix; }
                set { _grid_group_caption_suffix = value; }
            }

            public Color ItemBackColor
            {
                get { return _item_backcolor; }
                set { _item_backcolor = value; }
            }

            public DataGroupItem()
            {
            }

            /// <summary>
            /// Name, context, default flag and system validity are fixed by the constructor; back
            /// color, width, caption and tool tip can be changed afterwards.
            /// </summary>
            public class DataGroupColumn
            {
                private string _name;
                private Color _item_backcolor;
                private int _item_width;
                private string _item_caption;
                private bool _valid_for_acd_sytem;
                private ColContext _col_context;
                private bool _default_col;
                private string _toolttip_text;

                public string Name
                {
                    get { return _name; }
                }

                public Color ItemBackColor
                {
                    get { return _item_backcolor; }
                    set { _item_backcolor = value; }
                }

                public int ItemWidth
                {
                    get { return _item_width; }
                    set { _item_width = value; }
                }

                public string ItemCaption
                {
                    get { return _item_caption; }
                    set { _item_caption = value; }
                }

                public ColContext ColContext
                {
                    get { return _col_context; }
                }

                public bool DefaultCol
                {
                    get { return _default_col; }
                }

                public string ToolTipText
                {
                    get { return _toolttip_text; }
                    set { _toolttip_text = value; }
                }

                public DataGroupColumn(string Name, Color BackColor, int Width, string Caption,
                    bool ValidForACDSystem, ColContext ColContext, bool DefaultColumn,
                    string ToolTipText)
                {
                    _name = Name;
                    _item_backcolor = BackColor;
                    _item_width = Width;
                    _item_caption = Caption;
                    _valid_for_acd_sytem = ValidForACDSystem;
                    _col_context = ColContext;
                    _default_col = DefaultColumn;
                    _toolttip_text = ToolTipText;
                }

                /// <summary>
                /// Returns true when the column's context admits the given group. Traced: a
                /// TOTAL_COL column gives true for id 0 and false for id 3; a BY_GROUP_COL column
                /// gives false for 0 and true for 3; an ALL_COLS column gives true for both. A
                /// negative id passes only for ALL_COLS.
                /// </summary>
                public bool IsValidForColumnGroup( int ColumnGroupId )
                {
                    if ( this.ColContext == ColContext.ALL_COLS ||
                        ( this.ColContext == ColContext.TOTAL_COL && ColumnGroupId == 0 ) ||
                        ( this.ColContext == ColContext.BY_GROUP_COL && ColumnGroupId > 0 ) )
                        return true;
                    else
                        return false;
                }

                /// <summary>
                /// Returns the flag given to the constructor; no setter exists, so it cannot change
                /// afterwards.
                /// </summary>
                public bool IsValidForAcdSystem
                {
                    get { return _valid_for_acd_sytem; }
                }
            }
        }

        public class CategoryDesc
        {
            private string _name;
            private int _category;

            public string Name
            {
                get { return _name; }
            }

            public int Category
            {
                get { return _category; }
            }

            /// <summary>
            /// Argument order is number first, then name.
            /// </summary>
            public CategoryDesc(int category, string name)
            {
                _name = name;
                _category = category;
            }
        }

        public class ActivityDesc
        {
            private string _name;
            private int _activity;
            private int _custom;
            private int _category;

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            public int Activity
            {
                get { return _activity; }
            }

            public int Category
            {
                get { return _category;}
            }

            public int Custom
            {
                get { return _custom;}
            }

            /// <summary>
            /// Sets all four values; the two-argument form below sets custom and category to 0
            /// instead.
            /// </summary>
            public ActivityDesc(int activity, int custom, string name, int category)
            {
                _activity = activity;
                _custom = custom;
                _name = name;
                _category = category;
            }

            public ActivityDesc(int activity, string name)
            {
                _activity = activity;
                _custom = 0;
                _name = name;
                _category = 0;
            }
        }

        /// <summary>
        /// Read-only id and name pair for a call type, set once by the constructor.
        /// </summary>
        public class CiscoCallTypeDesc
        {
            private string _name;
            private int _id;

            public string Name
            {
                get { return _name; }
            }

            public int ID
            {
                get { return _id; }
            }

            public CiscoCallTypeDesc(int id, string name)
            {
                _name = name;
                _id = id;
            }
        }

        #region Report Width Constants

        /// <summary>
        /// Column widths for derived layouts, each named for the kind of value it is sized for; the
        /// numeric widths grow with digit count, from 25 for two digits to 45 for five.
        /// </summary>
        protected const int widthTwoDigitNum = 25;
        protected const int widthThreeDigitNum = 30;
        protected const int widthFourDigitNum = 37;
        protected const int widthFiveDigitNum = 45;
        protected const int widthPercNum = 35;
        protected const int widthWidePercNum = 55;
        protected const int widthHoursMinSec = 65;
        protected const int widthTime = 90;
        protected const int widthDate = 70;
        protected const int widthDescription = 300;
        protected const int widthName = 170;
        protected const int widthPhoneNumber = 100;

        #endregion

        /// <summary>
        /// Set once by the constructor and left for derived layouts to read.
        /// </summary>
        protected DrameTix.AcdSystemType acd_system;

        /// <summary>
        /// Field initializers run before the constructor body, which then replaces this list and
        /// the data-group and custom-field lists with new instances; the category, activity and
        /// call-type lists keep the instances created here.
        /// </summary>
        protected List<ColumnGroupDesc> column_group_list = new List<ColumnGroupDesc>();

        /// <summary>
        /// Like the other list properties, this returns the live list, so callers can add or remove
        /// entries. Only derived classes can reassign the field behind it.
        /// </summary>
        public List<ColumnGroupDesc> ColumnGroupList
        {
            get { return column_group_list; }
        }

        protected List<DataGroupItem> data_group_item_list = new List<DataGroupItem>();

        public List<DataGroupItem> DataGroupItemList
        {
            get { return data_group_item_list; }
        }

        protected List<CustomFieldDef> custom_field_def_list = new List<CustomFieldDef>();

        public List<CustomFieldDef> CustomFieldDefList
        {
            get { return custom_field_def_list; }
        }

        protected List<CategoryDesc> category_list = new List<CategoryDesc>();

        public List<CategoryDesc> CategoryDescList
        {
            get { return category_list; }
        }

        protected List<ActivityDesc> activity_list = new List<ActivityDesc>();

        public List<ActivityDesc> ActivityDescList
        {
            get { return activity_list; }
        }

        protected List<CiscoCallTypeDesc> cisco_call_type_list = new List<CiscoCallTypeDesc>();

        public List<CiscoCallTypeDesc> CiscoCallTypeList
        {
            get { return cisco_call_type_list; }
        }

        public BaseReportLayout(DrameTix.AcdSystemType acdSystem)
        {
            acd_system = acdSystem;
            // Capacity 5 is only a starting size; each list grows past it as entries are added.
            column_group_list = new List<ColumnGroupDesc>(5);
            data_group_item_list = new List<DataGroupItem>(5);
            custom_field_def_list = new List<CustomFieldDef>(5);
        }

        /*
         * This function weeds out duplicate Custom states, treating two states as the same when both
         * their State Name and their state value match.  The result is sorted by that key.
         */
        protected List<CustomFieldDef> SortCustomFieldDefList( List<CustomFieldDef> unsorted )
        {
            // Keyed by string, so the dictionary both rejects repeated keys and keeps entries in
            // the default string comparer's order.
            SortedDictionary<String, CustomFieldDef> unique_dict = new SortedDictionary<string, CustomFieldDef>();
            /* creating a dictionary automatically creates a unique key */
            foreach ( CustomFieldDef cust_state in unsorted )
            {
                // The key joins name and numeric state value, so one name with two values stays as
                // two entries, while entries equal in both collapse. Example: Lunch/3, Break/10,
                // Lunch/3, Break/2 give keys Lunch|3, Break|10, Lunch|3 and Break|2.
                String unique_key = cust_state.StateName + "|" + ((int)(cust_state.State)).ToString();
                // The first entry with a given key wins and later ones are skipped, so the second
                // Lunch|3 in the example is dropped.
                if( !unique_dict.ContainsKey( unique_key ) )
                {
                    unique_dict.Add( unique_key, cust_state );
                }
            }
            // A new list is returned and the input list is left unchanged, but both hold the same
            // objects, not copies. The input count is only an upper bound on how many entries are
            // kept.
            List<CustomFieldDef> sorted = new List<CustomFieldDef>( unsorted.Count );
            // Enumeration follows string order, not numeric order: the example returns Break|10,
            // Break|2, Lunch|3, because the character 1 sorts before 2.
            foreach ( KeyValuePair<String, CustomFieldDef> val in unique_dict )
            {
                sorted.Add( (CustomFieldDef)(val.Value) );
            }
            return sorted;
        }

    }
}
