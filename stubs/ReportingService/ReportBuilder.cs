// Stand-in for the reporting web service: builds the report DataSet of GetHistoricalPerformanceReport
// from the data file's records. Tables LEVEL0..LEVELn (object hierarchy) with the time bands
// LEVELn{PerfMonth|PerfWeek}, LEVELnPerfDate, LEVELnHour, LEVELnQtrHour under each level
// (relation name = parent table + child table); activity reports LEVEL0 -> LEVEL0ActivityDate ->
// LEVEL0ActivityDetail; life of call a single LEVEL0 table. Column keys = prefix + the layouts'
// column names (prefix "Tot"/group name + data group suffix; none for the "All" layouts); the
// performance columns are every column of the report's 004 layout for the column group, in its order.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Peltaro.OnTraqReportViewer.Common;
using ReportViewerDataService.OnTraqReportingWebRef;

namespace ReportingService
{
    public class ReportBuilder
    {
        // name=expression over the QtrStat measures of the layout columns that have them; the others
        // come from Expr. Leading '!' (Total group only) is told by the layout's column context.
        // Kind marks: none = sum (a/b: fraction), '#' = rounded a/b seconds per call, '@' = time in
        // state, '%' = a/b in percent, '^' = maximum, '~' = the object's a/b over its parent's.
        static readonly string[] AgentSpec = {
            "CallsRec=Rec", "CallsAnswered=Answered", "CallsPercAnswered=Answered/Rec", "CallsUnanswered=Unanswered",
            "CallsPercUnanswered=Unanswered/Rec", "CallsDisconnect=Disconnect", "CallsPercDisconnect=Disconnect/Rec",
            "CallsAbandoned=Abandoned", "CallsPercAbandoned=Abandoned/Rec", "CallsHold=Hold", "CallsPercHold=Hold/Answered",
            "CallsXfer=Xfer", "CallsPercXfer=Xfer/Answered", "!CallsNonACD=NonACD",
            "TimeTalk=#TalkSecs/Answered", "TimeWork=#WorkSecs/Answered", "TimeTotal=#TalkSecs+WorkSecs/Answered",
            "TimeHold=#HoldSecs/Hold", "TimeTalkPerc=~TalkSecs/Answered", "TimeWorkPerc=~WorkSecs/Answered",
            "TimeTotalPerc=~TalkSecs+WorkSecs/Answered",
            "ACDCallTotal=@TalkSecs+WorkSecs", "ACDTalk=@TalkSecs", "ACDWork=@WorkSecs", "ACDHold=@HoldSecs",
            "!ACDTotLogin=@LoginSecs", "!ACDIdle=@IdleSecs", "!ACDUnavailable=@UnavailSecs",
            "!ACDPercTalk=TalkSecs/LoginSecs", "!ACDPercWork=WorkSecs/LoginSecs", "!ACDIdlePerc=IdleSecs/LoginSecs",
            "!ACDUnavailablePerc=UnavailSecs/LoginSecs", "!ACDPercOccupancy=TalkSecs+WorkSecs/TalkSecs+WorkSecs+IdleSecs" };
        static readonly string[] SGSpec = {
            "CallsRec=Rec", "CallsQueued=Queued", "CallsAnswered=Answered", "CallsPercAnswered=Answered/Rec",
            "CallsUnanswered=Unanswered", "CallsPercUnanswered=Unanswered/Rec", "CallsAbandoned=Abandoned",
            "CallsPercAbandoned=Abandoned/Queued", "CallsDisconnect=Disconnect", "CallsPercDisconnect=Disconnect/Rec",
            "CallsXfer=Xfer", "CallsPercXfer=Xfer/Answered", "CallsHold=Hold", "CallsPercHold=Hold/Answered",
            "TimeTalk=#TalkSecs/Answered", "TimeWork=#WorkSecs/Answered", "TimeTotal=#TalkSecs+WorkSecs/Answered",
            "TimeHold=#HoldSecs/Hold",
            "ACDCallTotal=@TalkSecs+WorkSecs", "ACDTalk=@TalkSecs", "ACDWork=@WorkSecs", "ACDQueue=@QueueSecs",
            "ACDAnswer=@AnswerSecs", "ACDHold=@HoldSecs", "!ACDTotLogin=@LoginSecs", "!ACDIdle=@IdleSecs",
            "!ACDUnavailable=@UnavailSecs", "!ACDPercOccupancy=TalkSecs+WorkSecs/TalkSecs+WorkSecs+IdleSecs",
            "SvcLevelQueue=#QueueSecs/Queued", "SvcLevelAvgAnswerTime=#AnswerSecs/Answered",
            "SvcLevelPercAnsweredAtLevel=%AnsAtLevel/Answered", "SvcLevelAvgAbandonTime=#AbandonSecs/Abandoned",
            "SvcLevelMaxAbandonTime=^MaxAbandonSecs", "!SvcLevelMaxTimeInQueue=^MaxQueueSecs", "!SvcLevelMaxCallsInQueue=^MaxInQueue" };
        static readonly string[] CiscoSpec = {
            "CallsOffered=Rec", "TotalCalls=Rec", "CallsQueued=Queued", "CallsAnswered=Answered", "CallsHandled=Answered",
            "CallsAbandoned=Abandoned", "AnswerWaitTime=AnswerSecs", "AvgAnswerTime=#AnswerSecs/Answered",
            "AvgAbandonTime=#AbandonSecs/Abandoned", "PercCallsQueued=Queued/Rec", "PercCallsAbandoned=Abandoned/Rec",
            "ServiceLevel=%AnsAtLevel/Answered", "MaxCallWaitTime=^MaxQueueSecs", "MaxCallsQueued=^MaxInQueue" };
        static readonly string[] ActivityCols = { "AgentName", "ActivityName", "ServiceGroupName", "AlarmSeverity", "Duration", "StartDate", "StartTime", "EndDate", "EndTime" };
        static readonly string[] LifeOfCallCols = { "StartDate", "StartTime", "EndDate", "EndTime", "Duration", "ServiceGroupName", "AgentName", "ActivityName", "ConnectedNumber", "CallingNumber", "CalledNumber", "WrapUp" };

        class Stat { public int Obj, Group, Secs; public DateTime Start; public DataRow Row; }
        class Col { public int Group; public string Key, Expr; }

        static readonly CultureInfo En = new CultureInfo("en-US");
        readonly Service svc;
        readonly Report header;
        readonly Criteria crit;
        readonly int type;
        readonly DataSet ds = new DataSet("RootDataSet");
        readonly List<string> bands = new List<string>();
        readonly List<KeyValuePair<string, int>> groups = new List<KeyValuePair<string, int>>();
        readonly List<Col> columns = new List<Col>();
        string[] spec;
        DateTime from = DateTime.MinValue, to = DateTime.MaxValue;
        int nextId;

        public ReportBuilder(Service svc, Report header, Criteria crit)
        {
            this.svc = svc;
            this.header = header;
            this.crit = crit;
            type = header.ReportType;
        }

        public DataSet Build()
        {
            Window();
            if (type == 2 || type == 11 || type == 90)
            {
                if (crit.ReptDetailWeekOrMoTotal) bands.Add(crit.ReptDetlWeekOrMonth == 1 ? "PerfMonth" : "PerfWeek");
                if (crit.ReptDetailDayTotal) bands.Add("PerfDate");
                if (crit.ReptDetailHour) bands.Add("Hour");
                if (crit.ReptDetailQtrHour) bands.Add("QtrHour");
                spec = type == 2 ? AgentSpec : type == 11 ? SGSpec : CiscoSpec;
                groups.Add(new KeyValuePair<string, int>(type == 90 ? "" : "Tot", -1));
                if (type != 90 && crit.ColumnGroupList != null)
                    foreach (ColumnGroupItem cg in crit.ColumnGroupList) groups.Add(new KeyValuePair<string, int>(cg.Name, cg.ID));
                Columns();
                List<Stat> stats = Stats();
                Table("LEVEL0", null, null);
                IEnumerable<DataRow> roots = type != 90 ? new[] { svc.Object(header.ObjectId) }
                    : svc.Rows("AcdObject").Cast<DataRow>().Where(r => (string)r["Kind"] == "CALLTYPE" && Service.Int(r, "SwitchNo") == header.ObjectId
                        && (crit.CiscoCallTypeList == null || crit.CiscoCallTypeList.Length == 0 || crit.CiscoCallTypeList.Any(c => c.ID == Service.Int(r, "ObjId"))));
                foreach (DataRow root in roots.Where(r => r != null))
                    AddLevel(root, 0, 0, stats, null);
            }
            else if (type == 3 || type == 12)
                Activity();
            else if (type == 4 || type == 13)
                LifeOfCall();
            else
                throw new NotSupportedException("Report type " + type + " is not a historical report");
            return ds;
        }

        // The date window of DateSelectionType: 0 all, 1 current, 2 last N, 3 date range.
        void Window()
        {
            DateTime today = DateTime.Today;
            int n = crit.NLastDaysWeeksMonths;
            if (crit.DateSelectionType == 1)
            {
                to = crit.CurrentUnitType == 0 ? today.AddDays(1) : today;
                from = crit.CurrentUnitType == 0 ? today : crit.CurrentUnitType == 1 ? today.AddDays(-(int)today.DayOfWeek)
                    : crit.CurrentUnitType == 2 ? new DateTime(today.Year, today.Month, 1) : new DateTime(today.Year, 1, 1);
            }
            else if (crit.DateSelectionType == 2)
            {
                to = crit.NLastUnit == 0 ? today : crit.NLastUnit == 1 ? today.AddDays(-(int)today.DayOfWeek) : new DateTime(today.Year, today.Month, 1);
                from = crit.NLastUnit == 0 ? today.AddDays(-n) : crit.NLastUnit == 1 ? to.AddDays(-7 * n) : to.AddMonths(-n);
            }
            else if (crit.DateSelectionType == 3)
            {
                from = DateTime.Parse(crit.DateRangeStartDate, En).Date;
                to = DateTime.Parse(crit.DateRangeEndDate, En).Date.AddDays(1);
            }
        }

        // Seconds of the quarter hour starting at 'start' left by the date window and the
        // day/hour filters (under 900 when a start/end time cuts it).
        int SlotSeconds(DateTime start)
        {
            if (start < from || start >= to) return 0;
            DataRow acc = svc.Rows("Account")[0];
            bool primaryDay = ((string)acc["PrimaryDays"]).Contains(((int)start.DayOfWeek).ToString());
            if ((crit.TimePerDaysPrimaryNonAll == 1 && !primaryDay) || (crit.TimePerDaysPrimaryNonAll == 2 && primaryDay)) return 0;
            TimeSpan tod = start.TimeOfDay;
            if (crit.TimePerStartEnd)
                return Overlap(tod, DateTime.Parse(crit.TimePerHoursStartTime, En).TimeOfDay, DateTime.Parse(crit.TimePerHoursEndTime, En).TimeOfDay);
            if (crit.TimePerHours && crit.TimePerHoursPrimaryNonAll != 0)
            {
                int primary = Overlap(tod, TimeSpan.Parse((string)acc["PrimaryStart"]), TimeSpan.Parse((string)acc["PrimaryEnd"]));
                return crit.TimePerHoursPrimaryNonAll == 1 ? primary : 900 - primary;
            }
            return 900;
        }

        static int Overlap(TimeSpan qtr, TimeSpan start, TimeSpan end)
        {
            double s = Math.Max(qtr.TotalSeconds, start.TotalSeconds), e = Math.Min(qtr.TotalSeconds + 900, end.TotalSeconds);
            return e > s ? (int)(e - s) : 0;
        }

        List<Stat> Stats()
        {
            List<Stat> list = new List<Stat>();
            foreach (DataRow r in svc.Rows("QtrStat"))
            {
                Stat s = new Stat { Obj = Service.Int(r, "ObjId"), Group = Service.Int(r, "GroupId"), Start = DateTime.Parse((string)r["Start"], CultureInfo.InvariantCulture), Row = r };
                s.Secs = SlotSeconds(s.Start);
                if (s.Secs > 0) list.Add(s);
            }
            return list;
        }

        HashSet<int> Subtree(int id)
        {
            HashSet<int> ids = new HashSet<int> { id };
            for (int before = 0; before != ids.Count; )
            {
                before = ids.Count;
                foreach (DataRow r in svc.Rows("AcdObject"))
                    if (ids.Contains(Service.Int(r, "ParentId"))) ids.Add(Service.Int(r, "ObjId"));
            }
            return ids;
        }

        DataTable Table(string name, string parent, string parentKey, params string[] extra)
        {
            if (ds.Tables.Contains(name)) return ds.Tables[name];
            DataTable t = ds.Tables.Add(name);
            t.Columns.Add(name + "ID", typeof(int));
            if (parentKey != null) t.Columns.Add(parentKey, typeof(int));
            t.Columns.Add("LevelName", typeof(string));
            t.Columns.Add("DateHourQtrHour", typeof(string));
            t.Columns.Add("DetailType", typeof(string));
            t.Columns.Add("StartDateTime", typeof(DateTime)).DateTimeMode = DataSetDateTime.Unspecified;
            t.Columns.Add("DataSeconds", typeof(int));
            foreach (Col c in columns)
            {
                string expr = c.Expr;
                Type ct = expr[0] == '@' ? typeof(string) : "%~".IndexOf(expr[0]) >= 0 || (expr.Contains("/") && expr[0] != '#') ? typeof(double) : typeof(int);
                t.Columns.Add(c.Key, ct);
            }
            foreach (string c in extra)
                if (c.EndsWith("Date") || c.EndsWith("Time"))
                    t.Columns.Add(c, typeof(DateTime)).DateTimeMode = DataSetDateTime.Unspecified;
                else
                    t.Columns.Add(c, typeof(string));
            if (parent != null)
                ds.Relations.Add(parent + name, ds.Tables[parent].Columns[parentKey], t.Columns[parentKey], false);
            return t;
        }

        void AddLevel(DataRow obj, int n, int parentId, List<Stat> stats, List<Stat> parentRows)
        {
            int id = Service.Int(obj, "ObjId");
            HashSet<int> ids = Subtree(id);
            List<Stat> rows = stats.Where(s => ids.Contains(s.Obj)).ToList();
            string name = "LEVEL" + n;
            DataTable t = Table(name, n > 0 ? "LEVEL" + (n - 1) : null, n > 0 ? "LEVEL" + (n - 1) + "ID" : null);
            DataRow r = t.NewRow();
            r[name + "ID"] = id;
            if (n > 0) r["LEVEL" + (n - 1) + "ID"] = parentId;
            Fill(r, rows, parentRows ?? rows, (string)obj["Name"], "", rows.Count > 0 ? "All" : "No Records",
                from != DateTime.MinValue ? from : rows.Count > 0 ? rows.Min(s => s.Start).Date : DateTime.Today);
            t.Rows.Add(r);
            List<DataRow> children = type != 90 && n < 5
                ? svc.Rows("AcdObject").Cast<DataRow>().Where(c => Service.Int(c, "ParentId") == id).ToList() : new List<DataRow>();
            // The level below is related before the time bands, so once the viewer reverses the
            // relations a level's own period rows come before the rows of the objects under it.
            if (children.Count > 0)
                Table("LEVEL" + (n + 1), name, name + "ID");
            AddBands(n, 0, name, name + "ID", id, rows, parentRows ?? rows);
            foreach (DataRow child in children)
                AddLevel(child, n + 1, id, stats, rows);
        }

        static DateTime Bucket(string band, DateTime d)
        {
            switch (band)
            {
                case "PerfMonth": return new DateTime(d.Year, d.Month, 1);
                case "PerfWeek": return d.Date.AddDays(-(int)d.DayOfWeek);
                case "PerfDate": return d.Date;
                case "Hour": return d.Date.AddHours(d.Hour);
                default: return d;
            }
        }

        static string Label(string band, DateTime d)
        {
            switch (band)
            {
                case "PerfMonth": return d.ToString("MMMM yyyy", En);
                case "PerfWeek": return "Week Of: " + d.ToString("MMMM d, yyyy", En) + " to " + d.AddDays(6).ToString("MMMM d, yyyy", En);
                case "PerfDate": return d.ToString("M/d/yyyy", En);
                default: return d.ToString("h:mm tt", En);
            }
        }

        void AddBands(int n, int b, string parent, string parentKey, int parentId, List<Stat> rows, List<Stat> parentRows)
        {
            if (b == bands.Count) return;
            string band = bands[b], name = "LEVEL" + n + band;
            DataTable t = Table(name, parent, parentKey);
            string detail = band == "PerfMonth" ? "AMonthly" : band == "PerfWeek" ? "BWeekly" : band == "PerfDate" ? "CDaily" : band == "Hour" ? "DHourly" : "EQuarterly";
            foreach (IGrouping<DateTime, Stat> g in rows.GroupBy(s => Bucket(band, s.Start)).OrderBy(g => g.Key))
            {
                int id = ++nextId;
                List<Stat> bucket = g.ToList(), parentBucket = parentRows.Where(s => Bucket(band, s.Start) == g.Key).ToList();
                DataRow r = t.NewRow();
                r[name + "ID"] = id;
                r[parentKey] = parentId;
                Fill(r, bucket, parentBucket, "", detail, Label(band, g.Key), g.Key);
                t.Rows.Add(r);
                AddBands(n, b + 1, name, name + "ID", id, bucket, parentBucket);
            }
        }

        void Fill(DataRow r, List<Stat> rows, List<Stat> parentRows, string levelName, string detail, string label, DateTime start)
        {
            r["LevelName"] = levelName;
            r["DetailType"] = detail;
            r["DateHourQtrHour"] = label;
            r["StartDateTime"] = start;
            r["DataSeconds"] = rows.GroupBy(s => s.Start).Sum(g => g.Max(s => s.Secs));
            foreach (KeyValuePair<string, int> g in groups)
            {
                List<Stat> own = rows.Where(s => g.Value == -1 || s.Group == g.Value).ToList();
                List<Stat> par = parentRows.Where(s => g.Value == -1 || s.Group == g.Value).ToList();
                foreach (Col c in columns.Where(c => c.Group == g.Value))
                    r[c.Key] = Value(c.Expr, own, par);
            }
        }

        // The columns of the report type's layout for the account's ACD system and custom states,
        // per column group (layout id 0 for the Total/All group), each once.
        void Columns()
        {
            DataRow obj = svc.Object(header.ObjectId);
            int account = obj == null ? -1 : Service.Int(obj, "AccountId");
            DataRow acc = svc.Rows("Account").Cast<DataRow>().FirstOrDefault(r => Service.Int(r, "AccountId") == account) ?? svc.Rows("Account")[0];
            DrameTix.AcdSystemType acd = (DrameTix.AcdSystemType)Enum.Parse(typeof(DrameTix.AcdSystemType), (string)acc["AcdSystem"]);
            List<BaseReportLayout.CustomFieldDef> defs = svc.Rows("CustomState").Cast<DataRow>().Where(r => Service.Int(r, "AccountId") == Service.Int(acc, "AccountId"))
                .Select(r => new BaseReportLayout.CustomFieldDef { StateNumber = Service.Int(r, "Number"), StateName = (string)r["Name"],
                    State = (DrameTix.AgentState)Enum.Parse(typeof(DrameTix.AgentState), (string)r["Type"], true),
                    ReportCategory = (DrameTix.CustomCategory)Enum.Parse(typeof(DrameTix.CustomCategory), (string)r["ReportCategory"], true),
                    DisplayCategory = (DrameTix.CustomDisplayCategory)Enum.Parse(typeof(DrameTix.CustomDisplayCategory), (string)r["DisplayCategory"], true),
                    StateDefault = bool.Parse((string)r["IsDefault"]) }).ToList();
            BaseReportLayout layout = type == 2 ? new AgentPerfReportLayout(acd, defs) : type == 11 ? (BaseReportLayout)new ServiceGroupPerfReportLayout(acd, defs) : new CiscoCallTypesReportLayout();
            Dictionary<string, string> known = spec.ToDictionary(s => s.TrimStart('!').Substring(0, s.TrimStart('!').IndexOf('=')), s => s.Substring(s.IndexOf('=') + 1));
            HashSet<string> keys = new HashSet<string>();
            foreach (KeyValuePair<string, int> g in groups)
                foreach (BaseReportLayout.DataGroupItem dg in layout.DataGroupItemList)
                    foreach (BaseReportLayout.DataGroupItem.DataGroupColumn dc in dg.DataGroupColItemList)
                    {
                        string name = (dg.GridGroupKeySuffix ?? "") + dc.Name, expr;
                        if (!dc.IsValidForColumnGroup(g.Value == -1 ? 0 : g.Value) || !keys.Add(g.Key + name)) continue;
                        columns.Add(new Col { Group = g.Value, Key = g.Key + name, Expr = known.TryGetValue(name, out expr) ? expr : Expr(dg.GridGroupKeySuffix ?? "", dc.Name) });
                    }
        }

        // Expression of a layout column the spec lacks, from its name: the quantity of the same name
        // (seconds for the time groups), a "Perc" one over the group's base.
        static string Expr(string group, string name)
        {
            bool perc = name.Contains("Perc");
            string q = name.Replace("Perc", "");
            switch (group)
            {
                case "Time": return perc ? "~" + q + "Secs/Answered" : "#" + q + "Secs/Answered";
                case "ACD": return perc ? q + "Secs/LoginSecs" : "@" + q + "Secs";
                case "SvcLevel": return perc ? "%" + q + "/Answered" : name.StartsWith("Max") ? "^" + q : "#" + q + "Secs/Answered";
                default: return perc ? q + "/Rec" : q;
            }
        }

        static double Sum(List<Stat> rows, string cols)
        {
            return cols.Split('+').Sum(c => rows.Sum(s => Num(s.Row, c)));
        }

        static double Num(DataRow row, string col)
        {
            return row.Table.Columns.Contains(col) && !row.IsNull(col) ? double.Parse((string)row[col], CultureInfo.InvariantCulture) : 0;
        }

        static double Ratio(List<Stat> rows, string[] parts)
        {
            double den = parts.Length > 1 ? Sum(rows, parts[1]) : 1;
            return den == 0 ? 0 : Sum(rows, parts[0]) / den;
        }

        object Value(string expr, List<Stat> rows, List<Stat> parentRows)
        {
            char kind = "#@%^~".IndexOf(expr[0]) >= 0 ? expr[0] : ' ';
            string[] parts = expr.TrimStart('#', '@', '%', '^', '~').Split('/');
            switch (kind)
            {
                case '#': return (int)Math.Round(Ratio(rows, parts));
                case '@': return TimeInState(Sum(rows, parts[0]));
                case '%': return Math.Round(Ratio(rows, parts) * 100, 1);
                case '^': return rows.Count == 0 ? 0 : (int)rows.Max(s => Num(s.Row, parts[0]));
                case '~':
                    double parent = Ratio(parentRows, parts);
                    return parent == 0 ? 0 : Math.Round(Ratio(rows, parts) / parent, 4);
                default:
                    return parts.Length == 1 ? (object)(int)Sum(rows, parts[0]) : Math.Round(Ratio(rows, parts), 4);
            }
        }

        // ReptDetlTimeInStateFormat: 0 h:mm:ss, 1..3 hours with 0..2 decimals.
        string TimeInState(double secs)
        {
            int f = crit.ReptDetlTimeInStateFormat;
            return f == 0 ? Duration(TimeSpan.FromSeconds(secs)) : (secs / 3600).ToString(f == 1 ? "0" : f == 2 ? "0.0" : "0.00", CultureInfo.InvariantCulture);
        }

        static string Duration(TimeSpan ts)
        {
            return (int)ts.TotalHours + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00");
        }

        string Name(object id)
        {
            DataRow o = id == DBNull.Value ? null : svc.Object(Convert.ToInt32(id));
            return o == null ? "" : (string)o["Name"];
        }

        // Start/end columns of a log entry or call segment; the end ones stay empty while it goes on.
        void Times(DataRow r, DataRow src)
        {
            DateTime start = DateTime.Parse((string)src["Start"], CultureInfo.InvariantCulture);
            r["StartDate"] = start.Date;
            r["StartTime"] = start;
            r["StartDateTime"] = start;
            r["DataSeconds"] = 0;
            if (src.IsNull("End")) { r["Duration"] = ""; return; }
            DateTime end = DateTime.Parse((string)src["End"], CultureInfo.InvariantCulture);
            r["EndDate"] = end.Date;
            r["EndTime"] = end;
            r["Duration"] = Duration(end - start);
        }

        bool Passes(DataRow src, int activity, int custom)
        {
            DateTime start = DateTime.Parse((string)src["Start"], CultureInfo.InvariantCulture);
            if (SlotSeconds(start.Date.AddMinutes(start.Hour * 60 + start.Minute / 15 * 15)) == 0) return false;
            // Activity 0 is "(All Activities)".
            return crit.ActivityItemList == null || crit.ActivityItemList.Any(a => a.Activity == 0 || (a.Activity == activity && a.Custom == custom));
        }

        // Agent (3) or service-group (12) activity: the object's log entries per day.
        void Activity()
        {
            DataRow obj = svc.Object(header.ObjectId);
            HashSet<int> ids = Subtree(header.ObjectId);
            string key = type == 3 ? "ObjId" : "SGId";
            DataTable level = Table("LEVEL0", null, null, ActivityCols);
            DataRow lr = level.NewRow();
            lr["LEVEL0ID"] = header.ObjectId;
            List<DataRow> entries = svc.Rows("ActivityLog").Cast<DataRow>().Where(e => ids.Contains(Service.Int(e, key))
                && Passes(e, Service.Int(e, "EventType"), Service.Int(e, "Custom")) && CategoryPasses(Service.Int(e, "EventType"))).ToList();
            DateTime first = entries.Count > 0 ? entries.Min(e => DateTime.Parse((string)e["Start"], CultureInfo.InvariantCulture)).Date : DateTime.Today;
            Fill(lr, new List<Stat>(), new List<Stat>(), obj == null ? "" : (string)obj["Name"], "", entries.Count > 0 ? "All" : "No Records", from != DateTime.MinValue ? from : first);
            level.Rows.Add(lr);
            DataTable days = Table("LEVEL0ActivityDate", "LEVEL0", "LEVEL0ID", ActivityCols);
            DataTable detail = Table("LEVEL0ActivityDetail", "LEVEL0ActivityDate", "LEVEL0ActivityDateID", ActivityCols);
            foreach (IGrouping<DateTime, DataRow> day in entries.GroupBy(e => DateTime.Parse((string)e["Start"], CultureInfo.InvariantCulture).Date).OrderBy(g => g.Key))
            {
                DataRow dr = days.NewRow();
                dr["LEVEL0ActivityDateID"] = ++nextId;
                dr["LEVEL0ID"] = header.ObjectId;
                Fill(dr, new List<Stat>(), new List<Stat>(), "", "CDaily", Label("PerfDate", day.Key), day.Key);
                days.Rows.Add(dr);
                foreach (DataRow e in day.OrderBy(e => (string)e["Start"]))
                {
                    DataRow r = detail.NewRow();
                    r["LEVEL0ActivityDetailID"] = ++nextId;
                    r["LEVEL0ActivityDateID"] = dr["LEVEL0ActivityDateID"];
                    r["LevelName"] = "";
                    r["DateHourQtrHour"] = "";
                    r["DetailType"] = "";
                    r["AgentName"] = Name(e["ObjId"]);
                    r["ServiceGroupName"] = Name(e["SGId"]);
                    r["AlarmSeverity"] = e.Table.Columns.Contains("Severity") && !e.IsNull("Severity") ? e["Severity"] : "";
                    int custom = Service.Int(e, "Custom");
                    DataRow cs = svc.Rows("CustomState").Cast<DataRow>().FirstOrDefault(c => Service.Int(c, "Number") == custom);
                    r["ActivityName"] = custom > 0 && cs != null ? (string)cs["Name"] : ((DrameTix.eventType)Service.Int(e, "EventType")).ToString();
                    Times(r, e);
                    detail.Rows.Add(r);
                }
            }
        }

        // Category of an event type by its DrameTix.eventType range: agent states below 50,
        // second-line events from 50, general system events from 100, threshold alarms from 1000.
        bool CategoryPasses(int eventType)
        {
            int category = eventType < 50 ? 1 : eventType < 100 ? 4 : eventType < 1000 ? 3 : 2;
            return crit.CategoryItemList == null || crit.CategoryItemList.Length == 0
                || crit.CategoryItemList.Any(c => c.Category == 0 || c.Category == category);
        }

        // Agent (4) or service-group (13) life of call: every segment of each call the object took part in.
        void LifeOfCall()
        {
            HashSet<int> ids = Subtree(header.ObjectId);
            string key = type == 4 ? "AgentId" : "SGId";
            List<DataRow> segments = svc.Rows("CallSegment").Cast<DataRow>().ToList();
            HashSet<int> calls = new HashSet<int>(segments.Where(s => ids.Contains(Service.Int(s, key))).Select(s => Service.Int(s, "CallId")));
            DataTable t = Table("LEVEL0", null, null, LifeOfCallCols);
            foreach (DataRow s in segments.Where(s => calls.Contains(Service.Int(s, "CallId"))).OrderBy(s => Service.Int(s, "CallId")).ThenBy(s => Service.Int(s, "Seq")))
            {
                string wrap = s.IsNull("WrapUp") ? "" : (string)s["WrapUp"];
                if (!Passes(s, Service.Int(s, "Activity"), 0)) continue;
                // Wrap-up codes by name; Category 0 is "(Any Wrap-Up Code)".
                if (crit.CategoryItemList != null && crit.CategoryItemList.Length > 0 && !crit.CategoryItemList.Any(c => c.Category == 0 || c.Name == wrap)) continue;
                DataRow r = t.NewRow();
                r["LEVEL0ID"] = ++nextId;
                r["LevelName"] = Name(s[key]);
                r["DateHourQtrHour"] = "";
                r["DetailType"] = "";
                r["ServiceGroupName"] = Name(s["SGId"]);
                r["AgentName"] = Name(s["AgentId"]);
                r["ActivityName"] = ((DrameTix.CallActivity)Service.Int(s, "Activity")).ToString();
                r["ConnectedNumber"] = s["Connected"];
                r["CallingNumber"] = s["Calling"];
                r["CalledNumber"] = s["Called"];
                r["WrapUp"] = wrap;
                Times(r, s);
                t.Rows.Add(r);
            }
        }
    }
}
