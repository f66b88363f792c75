/*
 * Collects a table of chart data as columns and labelled rows of cells, with every value stored as
 * a string. ChartData gives each new column and row the next id, starting at 1, through its add
 * methods. It keeps the last id issued in counters that are separate from the lists. Each ChartRow
 * gets its own empty cell list, and AddChartRowCell tags each cell with that row's id and a
 * caller-supplied column id, turning percent and time text into plain numbers. Both lists must be
 * assigned through their properties before any add call, since the constructor leaves them null.
 */
#region References
using System;
using System.Collections.Generic;
#endregion

namespace Peltaro.OnTraqReportViewer.Views
{
    public class ChartData
    {

        #region Members

        /// <summary>
        /// Neither list is created here or in the constructor; callers supply them through
        /// ChartColumnList and ChartRowList.
        /// </summary>
        private List<ChartColumn> _chart_col_list;
        private List<ChartRow> _chart_row_list;
        /// <summary>
        /// Both counters start at 0, so the first row and the first column added get id 1.
        /// Replacing a list through its property does not reset its counter, so ids keep counting
        /// across the new list.
        /// </summary>
        private int _current_chart_row_id;
        private int _current_chart_col_id;
        #endregion

        #region Properties

        public List<ChartColumn> ChartColumnList
        {
            get { return _chart_col_list; }
            set { _chart_col_list = value; }
        }

        public List<ChartRow> ChartRowList
        {
            get { return _chart_row_list; }
            set { _chart_row_list = value; }
        }

        /// <summary>
        /// Read-only; it changes only when AddChartRow adds a row, and CurrentChartColId only when
        /// AddChartColumn adds a column.
        /// </summary>
        public int CurrentChartRowId
        {
            get { return _current_chart_row_id; }
        }
        public int CurrentChartColId
        {
            get { return _current_chart_col_id; }
        }
        #endregion

        #region Constructors

        public ChartData()
        {

        }
        #endregion



        #region Methods
        /// <summary>
        /// After two columns the third one gets id 3. The counter moves only after Add succeeds, so
        /// a null list throws without using up an id.
        /// </summary>
        public void AddChartColumn(string ChartColDesc, string ChartColPerfDate)
        {
            ChartColumn objChartColumn = new ChartColumn();

            objChartColumn.ChartColId = (_current_chart_col_id + 1);
            objChartColumn.ChartColDesc = ChartColDesc;
            objChartColumn.ChartColPerfDate = ChartColPerfDate;

            _chart_col_list.Add(objChartColumn);

            _current_chart_col_id = objChartColumn.ChartColId;
        }

        /// <summary>
        /// Uses the same id scheme as AddChartColumn and gives the row a fresh cell list, which
        /// AddChartRowCell relies on.
        /// </summary>
        public void AddChartRow(string ChartRowLabelName)
        {
            ChartRow objChartRow = new ChartRow();
            objChartRow.ChartRowId = (_current_chart_row_id + 1);
            objChartRow.ChartRowLabelName = ChartRowLabelName;
            objChartRow.ChartRowCellList = new List<ChartRow.ChartCell>();

            _chart_row_list.Add(objChartRow);

            _current_chart_row_id = objChartRow.ChartRowId;
        }

        #endregion

        #region Column

        /// <summary>
        /// One column header: the id assigned by AddChartColumn, plus its description and perf date
        /// text.
        /// </summary>
        public class ChartColumn
        {

            #region Members

            private int _chart_col_id;
            private string _chart_col_desc;
            private string _chart_col_perf_date;
            #endregion

            #region Properties

            public int ChartColId
            {
                get { return _chart_col_id; }
                set { _chart_col_id = value; }
            }

            public string ChartColDesc
            {
                get { return _chart_col_desc; }
                set { _chart_col_desc = value; }
            }

            public string ChartColPerfDate
            {
                get { return _chart_col_perf_date; }
                set { _chart_col_perf_date = value; }
            }

            #endregion


            #region Construtors

            public ChartColumn()
            {
            }
            #endregion
        }
        #endregion

        #region Rows

        /// <summary>
        /// One labelled row, holding the cells added to it in order.
        /// </summary>
        public class ChartRow
        {

            #region Members

            private int _chart_row_id;
            private string _chart_row_label_name;
            private List<ChartCell> _chart_row_cell_list;
            #endregion

            #region Properties

            public int ChartRowId
            {
                get { return _chart_row_id; }
                set { _chart_row_id = value; }
            }

            public string ChartRowLabelName
            {

                get { return _chart_row_label_name; }
                set { _chart_row_label_name = value; }
            }

            public List<ChartCell> ChartRowCellList
            {
                get { return _chart_row_cell_list; }
                set { _chart_row_cell_list = value; }
            }
            #endregion


            #region Construtors

            public ChartRow()
            {

            }

            #endregion


            #region Methods

            /// <summary>
            /// The percent check comes first, so "45%" becomes "45". Otherwise text with a colon
            /// becomes whole seconds: "1:02:03" gives 3723 and "02:30" gives 150. Other text is
            /// stored unchanged. The value must not be null, since Contains is called on it, and
            /// the column id is not checked against the existing columns.
            /// </summary>
            public void AddChartRowCell(int ChartColId, string ChartCellValue)
            {
                ChartCell objChartCell = new ChartCell();

                objChartCell.ChartCellColId = ChartColId;
                // Copies the row's id at call time, so a later change to ChartRowId does not
                // update cells already added.
                objChartCell.ChartCellRowId = _chart_row_id;
                if (ChartCellValue.Contains("%"))
                {
                    ChartCellValue = ChartCellValue.Replace("%", "");
                }
                else if (ChartCellValue.Contains(":"))
                {
                    ChartCellValue = GetSecondsFromHrMinSecs(ChartCellValue).ToString();
                }
                objChartCell.ChartCellValue = ChartCellValue;

                _chart_row_cell_list.Add(objChartCell);
            }

            /// <summary>
            /// With three parts the text is read as h:m:s; otherwise only the first two parts are
            /// read, as m:s, so "1:2:3:4" yields 62. Empty text, non-numeric parts or numbers too
            /// large for Int32 give 0.
            /// </summary>
            private static Int32 GetSecondsFromHrMinSecs(string sHrMinSecs)
            {
                Int32 sSecs;
                try
                {
                    if (sHrMinSecs == "")
                    {
                        sSecs = 0;
                        return sSecs;
                    }

                    TimeSpan TS;
                    String[] nMin_secs = new String[3];
                    nMin_secs = sHrMinSecs.Split(':');
                    if (nMin_secs.Length == 3)
                    {
                        Int32 Hour = Convert.ToInt32(nMin_secs[0]);
                        Int32 Min = Convert.ToInt32(nMin_secs[1]);
                        Int32 Secs = Convert.ToInt32(nMin_secs[2]);
                        TS = new TimeSpan(Hour, Min, Secs);
                    }
                    else
                    {
                        Int32 Min = Convert.ToInt32(nMin_secs[0]);
                        Int32 Secs = Convert.ToInt32(nMin_secs[1]);
                        TS = new TimeSpan(0, Min, Secs);
                    }
                    // The TimeSpan is built from whole numbers, so the cast loses nothing. Minutes
                    // or seconds above 59 simply carry over, so "0:90" gives 90.
                    sSecs = (Int32)TS.TotalSeconds;
                }
                catch (Exception)
                {
                    sSecs = 0;
                }
                return sSecs;
            }

            #endregion

            #region Cell

            /// <summary>
            /// One stored value, keyed by the column id that was given and by its row's id.
            /// </summary>
            public class ChartCell
            {

                #region Members

                private int _chart_cell_col_id;
                private int _chart_cell_row_id;
                private string _chart_cell_value;
                #endregion

                #region Properties

                public int ChartCellColId
                {
                    get { return _chart_cell_col_id; }
                    set { _chart_cell_col_id = value; }
                }

                public int ChartCellRowId
                {
                    get { return _chart_cell_row_id; }
                    set { _chart_cell_row_id = value; }
                }

                public string ChartCellValue
                {
                    get { return _chart_cell_value; }
                    set { _chart_cell_value = value; }
                }
                #endregion


                #region Construtors

                public ChartCell()
                {
                }
                #endregion
            }
            #endregion
        }
        #endregion
    }
}
