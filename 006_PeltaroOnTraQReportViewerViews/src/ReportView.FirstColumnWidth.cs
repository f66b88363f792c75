/*
 * Derives a width for a grid's first column from the string form of an UltraGridBand and a
 * baseline width supplied by the caller. It reads the level digit that follows a leading "LEVEL",
 * then matches the whole string exactly against a table of level and detail-type combinations.
 * Each matched case subtracts a per-case step multiplied by (currBand.Index + 1) from the
 * baseline, sometimes with a small fixed offset. Many cases then add a correction returned by
 * GetMultiDetailAdjustForLevelAndType (level 0) or GetChildLevelMultiDetailAdjustForLevelAndType
 * (levels 1 to 5), passing along the level digit and detail_bands_list. The result goes back
 * through the ref parameter, which every branch overwrites.
 */
using System;
using DrameTix;
using Infragistics.Win;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using System.Collections;
using Infragistics.Win.UltraWinTabControl;

namespace Peltaro.OnTraqReportViewer.Views
{
    public partial class ReportView : ReportAndChartViewBase, IUIElementCreationFilter, IUIElementDrawFilter, IDisposable
    {
        /// <summary>
        /// Calculates the Width for the first column for a report with multiple detail types, i.e. Month/Date, Activity/Activity Detail.
        /// </summary>
        private void GetMultiLevelFirstColumnWidth(UltraGridBand currBand, int baselineColWidth, ref int firstColumnWidth, ArrayList detail_bands_list)
        {
            // Holds the correction returned by a helper. Every branch that adds it assigns it
            // immediately before, so the initial 0 never reaches firstColumnWidth. Branches that
            // skip the helper leave it unused.
            int indexBump = 0;
            // Stays 0 when the band string does not begin with "LEVEL". In that case no case label
            // can match, because every label starts with "LEVEL", so the default branch runs and
            // parentIndex is never read. For any label that does match, it equals the digit in
            // that label, for example 2 for "LEVEL2PerfDateLEVEL2Hour".
            int parentIndex = 0;

            // Substring(0, 5) needs a band string of at least five characters, otherwise it throws
            // ArgumentOutOfRangeException. Once the prefix matches, Substring(5, 1) needs a sixth
            // character, and Convert.ToInt32 needs that character to be a digit, otherwise it
            // throws FormatException. Only one character is read, so "LEVEL3..." gives 3. The
            // table below covers digits 0 to 5 only.
            if (currBand.ToString().Substring(0, 5) == "LEVEL")
                parentIndex = Convert.ToInt32(currBand.ToString().Substring(5, 1));

            // Matching is exact, case-sensitive string equality against the labels below. Any
            // string not listed falls to the default branch and gets the baseline unchanged,
            // including a bare "LEVEL1", a level above 5, or a type order not listed such as Hour
            // before PerfDate.
            switch (currBand.ToString())
            {
                case "LEVEL0" :
                    // The bare top level keeps the baseline width. With a baseline of 200 the
                    // result is 200, whatever currBand.Index is.
                    firstColumnWidth = baselineColWidth;
                    break;

                case "LEVEL0LEVEL1":
                    // This is a fixed reduction of 19 that does not depend on Index, so a baseline
                    // of 200 gives 181. It matches what the digit formula of the next four cases
                    // would give for a trailing 1.
                    firstColumnWidth = baselineColWidth - 19;
                    break;

                case "LEVEL1LEVEL2":
                    // Multiplies the label's last character by 19. Because the string has already
                    // matched this label, that digit is always 2, so the reduction is always 38
                    // and a baseline of 200 gives 162. Index plays no part in these four cases,
                    // and no helper is called.
                    firstColumnWidth = baselineColWidth - (Convert.ToInt32(currBand.ToString().Substring(
                        currBand.ToString().Length - 1, 1)) * 19);
                    break;

                case "LEVEL2LEVEL3":
                    // The trailing digit here is 3, so the reduction is 57. A baseline of 200
                    // gives 143.
                    firstColumnWidth = baselineColWidth - (Convert.ToInt32(currBand.ToString().Substring(
                        currBand.ToString().Length - 1, 1)) * 19);
                    break;

                case "LEVEL3LEVEL4":
                    // The trailing digit is 4, so the reduction is 76. A baseline of 200 gives
                    // 124.
                    firstColumnWidth = baselineColWidth - (Convert.ToInt32(currBand.ToString().Substring(
                        currBand.ToString().Length - 1, 1)) * 19);
                    break;

                case "LEVEL4LEVEL5":
                    // The trailing digit is 5, so the reduction is 95. A baseline of 200 gives
                    // 105. Nothing in this method sets a lower bound, so a baseline below 95
                    // produces a negative width here.
                    firstColumnWidth = baselineColWidth - (Convert.ToInt32(currBand.ToString().Substring(
                        currBand.ToString().Length - 1, 1)) * 19);
                    break;

                // First Level Adjustments
                case "LEVEL0LEVEL0PerfMonth":
                case "LEVEL0LEVEL0PerfWeek":
                case "LEVEL0LEVEL0PerfDate":
                case "LEVEL0LEVEL0Hour":
                case "LEVEL0LEVEL0QtrHour":
                case "LEVEL0LEVEL0ActivityDate":
                    // All six same-type cases at level 0 share a step of 10 per band position and
                    // call no helper, so the result depends only on Index. For example, Index 0
                    // gives baseline − 10, and Index 2 with a baseline of 200 gives 200 − 30 =
                    // 170.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10);
                    break;

                case "LEVEL0PerfMonthLEVEL0PerfDate":
                case "LEVEL0ActivityDateLEVEL0ActivityDetail":
                    // Two-type pairs at level 0 use a larger step of 13. These two pairs call no
                    // helper, so Index 1 with a baseline of 200 gives 200 − 26 = 174.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    break;

                case "LEVEL0PerfMonthLEVEL0Hour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The pair ends in Hour, so "Hour" is passed, matching the rule used
                    // throughout: the second type in the label is the one handed to the helper.
                    // parentIndex is 0 here. Index 2 with a baseline of 200 gives 161 before the
                    // returned correction is added.
                    indexBump = GetMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL0PerfMonthLEVEL0QtrHour":
                    // This pair uses the same step of 13 but does not call the helper, so its
                    // width is fixed by Index alone. Index 1 with a baseline of 200 gives 174.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    break;

                case "LEVEL0PerfWeekLEVEL0PerfDate":
                    // There is no helper call here. The result is baseline − 13 × (Index + 1), so
                    // Index 3 with a baseline of 200 gives 148.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    break;

                case "LEVEL0PerfWeekLEVEL0Hour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // This is the same arithmetic as the PerfMonth/Hour pair. The helper receives
                    // level 0 and "Hour", and its return value is added to baseline − 13 × (Index
                    // + 1).
                    indexBump = GetMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL0PerfWeekLEVEL0QtrHour":
                    // There is no helper call, so the width depends only on the baseline and
                    // Index. Index 0 with a baseline of 200 gives 187.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    break;

                case "LEVEL0PerfDateLEVEL0Hour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The Hour correction is applied on top of the step of 13. With a baseline of
                    // 200, Index 1 and a returned value of 5, the result is 200 − 26 + 5 = 179.
                    indexBump = GetMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL0PerfDateLEVEL0QtrHour":
                    // For level 0 the helper is called with "QtrHour", the second type in this
                    // label. The step stays 13 per band position.
                    firstColumnWidth = baselineColWidth -((currBand.Index + 1) * 13);
                    indexBump = GetMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL0HourLEVEL0QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // Both Hour/QtrHour and PerfDate/QtrHour pass "QtrHour", because the
                    // correction is chosen by the last type in the label, not the first.
                    indexBump = GetMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                // Second Level Adjustments
                case "LEVEL1LEVEL1PerfMonth":
                    // From level 1 onward every helper call goes to
                    // GetChildLevelMultiDetailAdjustForLevelAndType. The first four types are
                    // passed through the sPerfMonth, sActivityDate, sPerfWeek, sPerfDate and
                    // sActivityDetail members, while Hour and QtrHour are passed as literals. The
                    // PerfMonth and ActivityDate same-type cases use a step of 9 plus an offset of
                    // −(level + 1): Index 2 with a baseline of 200 gives 200 − 27 − 2 = 171 before
                    // the correction.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 9) - 2;
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfMonth, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL1LEVEL1ActivityDate":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 9) - 2;
                    // The arithmetic is identical to the PerfMonth case at this level. Only the
                    // type handed to the helper differs.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sActivityDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL1LEVEL1PerfWeek":
                    // At level 1, PerfWeek uses a step of 10 with no offset. From level 2 on it
                    // switches to a step of 9 with an offset one larger than PerfMonth's. Index 1
                    // with a baseline of 200 gives 180 before the correction.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10);
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfWeek, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL1LEVEL1PerfDate":
                    // At every level from 1 to 5, the same-type PerfDate case uses a step of 10
                    // with no offset, plus the helper's correction for sPerfDate.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10);
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL1LEVEL1Hour":
                    // Same-type Hour cases add back an offset equal to the level digit, which is 1
                    // here. Index 3 with a baseline of 200 gives 200 − 40 + 1 = 161, plus the Hour
                    // correction.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10) + 1;
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL1LEVEL1QtrHour":
                    // Same-type QtrHour cases use the same arithmetic as Hour at their level but
                    // never call the helper. Index 3 with a baseline of 200 gives 161 exactly.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10) + 1;
                    break;

                case "LEVEL1PerfMonthLEVEL1PerfDate":
                    // Two-type pairs at level 1 use a step of 10, whereas level 0 and levels 2 to
                    // 5 use 13. Index 2 with a baseline of 200 gives 170 before the sPerfDate
                    // correction.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10);
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL1ActivityDateLEVEL1ActivityDetail":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10);
                    // The ActivityDate/ActivityDetail pair passes sActivityDetail, the detail
                    // type, to the helper along with level 1.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sActivityDetail, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL1PerfMonthLEVEL1Hour":
                    // The step is 10 and the helper receives level 1 and "Hour". Index 0 with a
                    // baseline of 200 gives 190 plus the returned value.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10);
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL1PerfMonthLEVEL1QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10);
                    // Unlike the level-0 PerfMonth/QtrHour pair, this level-1 pair does call the
                    // helper, with "QtrHour".
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL1PerfWeekLEVEL1PerfDate":
                    // This matches the PerfMonth/PerfDate pair at this level: a step of 10 plus
                    // the sPerfDate correction.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10);
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break; 

                case "LEVEL1PerfWeekLEVEL1Hour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10);
                    // The step is 10. Index 4 with a baseline of 200 gives 150 before the Hour
                    // correction.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL1PerfWeekLEVEL1QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10);
                    // The step is 10, with the QtrHour correction for level 1 added afterwards.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL1PerfDateLEVEL1Hour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10);
                    // This is a PerfDate parent with an Hour child at level 1, using a step of 10
                    // and the Hour correction.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL1PerfDateLEVEL1QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10);
                    // The step is 10, with the QtrHour correction for level 1 added afterwards.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL1HourLEVEL1QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10);
                    // This is the last level-1 pair. Like every level-1 pair it uses a step of 10,
                    // and the helper receives "QtrHour".
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                // Third Level Adjustments
                case "LEVEL2LEVEL2PerfMonth":
                    // At level 2 the same-type PerfMonth offset grows to −3. Index 3 with a
                    // baseline of 200 gives 200 − 36 − 3 = 161, then the sPerfMonth correction for
                    // level 2 is added.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 9) - 3;
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfMonth, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL2LEVEL2ActivityDate":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 9) - 3;
                    // This shares PerfMonth's arithmetic at level 2: a step of 9 and an offset of
                    // −3.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sActivityDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL2LEVEL2PerfWeek":
                    // From this level on, PerfWeek's offset is one more than PerfMonth's, −4 here.
                    // Index 1 with a baseline of 200 gives 200 − 18 − 4 = 178.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 9) - 4;
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfWeek, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL2LEVEL2PerfDate":
                    // As at every level, PerfDate uses a step of 10 with no offset. Index 2 with a
                    // baseline of 200 gives 170 plus the correction.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10);
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL2LEVEL2Hour":
                    // The Hour offset equals the level digit, +2 here. Index 1 with a baseline of
                    // 200 gives 200 − 20 + 2 = 182, plus the correction.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10) + 2;
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL2LEVEL2QtrHour":
                    // QtrHour repeats the Hour arithmetic with no helper call, so Index 1 with a
                    // baseline of 200 gives exactly 182.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10) + 2;
                    break;

                case "LEVEL2PerfMonthLEVEL2PerfDate":
                    // Two-type pairs at levels 2 to 5 return to a step of 13. Index 1 with a
                    // baseline of 200 gives 174 before the sPerfDate correction for level 2.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL2ActivityDateLEVEL2ActivityDetail":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13, and the helper receives sActivityDetail with level 2.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sActivityDetail, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL2PerfMonthLEVEL2Hour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the Hour correction. Index 2 with a baseline of 200
                    // gives 161 before it is added.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL2PerfMonthLEVEL2QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13, and the helper receives "QtrHour" with level 2.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL2PerfWeekLEVEL2PerfDate":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the sPerfDate correction, the same as the
                    // PerfMonth/PerfDate pair at this level.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL2PerfWeekLEVEL2Hour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13. Index 0 with a baseline of 200 gives 187 before the Hour
                    // correction.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL2PerfWeekLEVEL2QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the QtrHour correction for level 2.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL2PerfDateLEVEL2Hour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the Hour correction for level 2.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL2PerfDateLEVEL2QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the QtrHour correction for level 2.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL2HourLEVEL2QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // This is the last level-2 pair: a step of 13, and the helper receives
                    // "QtrHour".
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                // Fourth Level Adjustments
                case "LEVEL3LEVEL3PerfMonth":
                    // At level 3 the same-type PerfMonth offset is −4. Index 3 with a baseline of
                    // 200 gives 200 − 36 − 4 = 160 before the correction.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 9) - 4;
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfMonth, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL3LEVEL3ActivityDate":
                    // This matches PerfMonth at level 3: a step of 9 and an offset of −4.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 9) - 4;
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sActivityDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL3LEVEL3PerfWeek":
                    // PerfWeek at level 3 has an offset of −5, one more than PerfMonth. Index 2
                    // with a baseline of 200 gives 200 − 27 − 5 = 168.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 9) - 5;
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfWeek, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL3LEVEL3PerfDate":
                    // PerfDate keeps a step of 10 with no offset.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10);
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL3LEVEL3Hour":
                    // The Hour offset is +3 at level 3. Index 3 with a baseline of 200 gives 200 −
                    // 40 + 3 = 163, plus the correction.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10) + 3;
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL3LEVEL3QtrHour":
                    // This is the same arithmetic as Hour at level 3, without any helper
                    // correction.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10) + 3;
                    break;

                case "LEVEL3PerfMonthLEVEL3PerfDate":
                    // The step is 13 for pairs. Index 3 with a baseline of 200 gives 148 before
                    // the sPerfDate correction.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL3ActivityDateLEVEL3ActivityDetail":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13, and the helper receives sActivityDetail with level 3.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sActivityDetail, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL3PerfMonthLEVEL3Hour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the Hour correction for level 3.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL3PerfMonthLEVEL3QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the QtrHour correction for level 3.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL3PerfWeekLEVEL3PerfDate":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the sPerfDate correction for level 3.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL3PerfWeekLEVEL3Hour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the Hour correction for level 3.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL3PerfWeekLEVEL3QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the QtrHour correction for level 3.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL3PerfDateLEVEL3Hour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the Hour correction for level 3.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL3PerfDateLEVEL3QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the QtrHour correction for level 3.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL3HourLEVEL3QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // This is the last level-3 pair: a step of 13, and the helper receives
                    // "QtrHour".
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                // Fifth Level Adjustments
                case "LEVEL4LEVEL4PerfMonth":
                    // At level 4 the same-type PerfMonth offset is −5. Index 4 with a baseline of
                    // 200 gives 200 − 45 − 5 = 150 before the correction.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 9) - 5;
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfMonth, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL4LEVEL4ActivityDate":
                    // This matches PerfMonth at level 4: a step of 9 and an offset of −5.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 9) - 5;
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sActivityDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL4LEVEL4PerfWeek":
                    // PerfWeek's offset at level 4 is −6. Index 4 with a baseline of 200 gives 200
                    // − 45 − 6 = 149.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 9) - 6;
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfWeek, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL4LEVEL4PerfDate":
                    // PerfDate keeps a step of 10 with no offset.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10);
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL4LEVEL4Hour":
                    // The Hour offset is +4 at level 4. Index 4 with a baseline of 200 gives 200 −
                    // 50 + 4 = 154, plus the correction.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10) + 4;
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL4LEVEL4QtrHour":
                    // This is the same arithmetic as Hour at level 4, with no helper call.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10) + 4;
                    break;

                case "LEVEL4PerfMonthLEVEL4PerfDate":
                    // The step is 13 for pairs. Index 4 with a baseline of 200 gives 135 before
                    // the sPerfDate correction.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL4ActivityDateLEVEL4ActivityDetail":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13, and the helper receives sActivityDetail with level 4.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sActivityDetail, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL4PerfMonthLEVEL4Hour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the Hour correction for level 4.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL4PerfMonthLEVEL4QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the QtrHour correction for level 4.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL4PerfWeekLEVEL4PerfDate":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the sPerfDate correction for level 4.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL4PerfWeekLEVEL4Hour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the Hour correction for level 4.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL4PerfWeekLEVEL4QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the QtrHour correction for level 4.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL4PerfDateLEVEL4Hour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the Hour correction for level 4.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL4PerfDateLEVEL4QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the QtrHour correction for level 4.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL4HourLEVEL4QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // This is the last level-4 pair: a step of 13, and the helper receives
                    // "QtrHour".
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                // Sixth Level Adjustments
                case "LEVEL5LEVEL5PerfMonth":
                    // At level 5, the deepest level listed, the same-type PerfMonth offset is −6.
                    // Index 5 with a baseline of 200 gives 200 − 54 − 6 = 140 before the
                    // correction.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 9) - 6;
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfMonth, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL5LEVEL5ActivityDate":
                    // This matches PerfMonth at level 5: a step of 9 and an offset of −6.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 9) - 6;
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sActivityDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL5LEVEL5PerfWeek":
                    // PerfWeek's offset at level 5 is −7. Index 5 with a baseline of 200 gives 200
                    // − 54 − 7 = 139.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 9) - 7;
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfWeek, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL5LEVEL5PerfDate":
                    // PerfDate keeps a step of 10 with no offset at this level too.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10);
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL5LEVEL5Hour":
                    // The Hour offset is +5 at level 5. Index 5 with a baseline of 200 gives 200 −
                    // 60 + 5 = 145, plus the correction.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10) + 5;
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL5LEVEL5QtrHour":
                    // This is the same arithmetic as Hour at level 5, with no helper call, so
                    // Index 5 with a baseline of 200 gives exactly 145.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 10) + 5;
                    break;

                case "LEVEL5PerfMonthLEVEL5PerfDate":
                    // The step is 13 for pairs. Index 5 with a baseline of 200 gives 122 before
                    // the sPerfDate correction.
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL5ActivityDateLEVEL5ActivityDetail":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13, and the helper receives sActivityDetail with level 5.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sActivityDetail, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL5PerfMonthLEVEL5Hour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the Hour correction for level 5.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL5PerfMonthLEVEL5QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the QtrHour correction for level 5.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL5PerfWeekLEVEL5PerfDate":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the sPerfDate correction for level 5.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, sPerfDate, detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL5PerfWeekLEVEL5Hour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the Hour correction for level 5.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL5PerfWeekLEVEL5QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the QtrHour correction for level 5.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL5PerfDateLEVEL5Hour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the Hour correction for level 5.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "Hour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL5PerfDateLEVEL5QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // The step is 13 with the QtrHour correction for level 5.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;

                case "LEVEL5HourLEVEL5QtrHour":
                    firstColumnWidth = baselineColWidth - ((currBand.Index + 1) * 13);
                    // This is the last pair in the table: a step of 13, and the helper receives
                    // "QtrHour" with level 5.
                    indexBump = GetChildLevelMultiDetailAdjustForLevelAndType(parentIndex, "QtrHour", detail_bands_list);
                    firstColumnWidth = firstColumnWidth + indexBump;
                    break;
                default:
                    // Every string not listed above ends here and gets the baseline unchanged.
                    // This includes strings without the "LEVEL" prefix, levels above 5, and
                    // unlisted type combinations. No helper is called on this path.
                    firstColumnWidth = baselineColWidth;
                    break;

            }

        }
    }
}
