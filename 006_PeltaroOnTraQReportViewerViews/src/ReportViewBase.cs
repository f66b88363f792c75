/*
 * Looks up fixed integer offsets from a report's ordered list of detail band names, a nesting
 * level and one detail type, and colors the rows of one grid band according to that band's name.
 * The three lookup methods compare list entries by position through ToString, so the order of the
 * list decides which branch applies, and each method returns 0 when no rule matches.
 * GetMultiDetailAdjustForLevelAndType gives non-zero results only at level 0.
 * GetChildLevelMultiDetailAdjustForLevelAndType covers levels 1 to 5 for lists of two or four
 * bands, and passes three-band lists to GetGrandChildMultiDetailAdjustForLevelAndType. The methods
 * share no state beyond the band-name strings they compare against and the grid that
 * SetBandBackColor changes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Peltaro.OnTraQReportInterface;
using Peltaro.OnTraqReportViewer.Common;
using static Peltaro.OnTraqReportViewer.Common.RptViewerTypes;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Management;
using Infragistics.Documents.Excel;
using Infragistics.Win.Misc;

namespace Peltaro.OnTraqReportViewer.Views {
    public partial class ReportView : ReportAndChartViewBase, Infragistics.Win.IUIElementCreationFilter, Infragistics.Win.IUIElementDrawFilter, System.IDisposable {

        #region private methods
        /// <summary>
        /// Gets a band adjustment for any level in the Headings columns collection to
        /// account for the fact that a multi-detail report has extra columns appended
        /// to the Headings of a single period report.
        /// </summary>
        private int GetMultiDetailAdjustForLevelAndType(
                                int iLevel,
                                string det_type,
                                ArrayList detail_bands_list
                                )
        {
            // Every path that matches no rule returns this starting value of 0, so callers can add
            // the result without checking for a match.
            int iAdjust=0;
            // A list of two or fewer bands returns 0 at once, whatever the level and type; the
            // checks below read indexes up to 2 or 3, and this guard ensures there are at least
            // three entries.
            if(detail_bands_list.Count>2){
                // Finds the first position whose string form equals det_type; the position, not
                // the name alone, decides the offset. If det_type is not in the list, the loop
                // ends with no match and the result stays 0.
                for( int i=0; i<detail_bands_list.Count; i++ ){
                    // Once det_type is found, its position relative to the end of the list picks
                    // the branch: last band, second-to-last band, or any earlier band.
                    if(detail_bands_list[i].ToString()==det_type){
                        // Branch for det_type being the deepest, last band in the list.
                        if (i==detail_bands_list.Count-1){
                            // With exactly three bands, indexes 0 to 2 are compared; every rule
                            // here also requires iLevel to be 0, so any deeper level leaves 0.
                            if(detail_bands_list.Count==3){
                                // Worked case: the list Month, Date, "Hour" with det_type "Hour"
                                // and iLevel 0 matches at i=2, which is Count-1. Count is 3 and
                                // the first condition holds, so the result is -6. The same list
                                // with iLevel 1 matches no rule and stays 0.
                                if(iLevel==0&&
                                    ((detail_bands_list[0].ToString()==sPerfMonth &&
                                    detail_bands_list[1].ToString()==sPerfDate &&
                                    detail_bands_list[2].ToString()=="Hour")||
                                    (detail_bands_list[0].ToString()==sPerfWeek &&
                                     detail_bands_list[1].ToString()==sPerfDate &&
                                     detail_bands_list[2].ToString()=="Hour"))){
                                    iAdjust=-6;
                                }else if(iLevel==0&&
                                    ((detail_bands_list[0].ToString()==sPerfMonth &&
                                    detail_bands_list[1].ToString()=="Hour" &&
                                    detail_bands_list[2].ToString()=="QtrHour")||
                                    (detail_bands_list[0].ToString()==sPerfWeek &&
                                     detail_bands_list[1].ToString()=="Hour" &&
                                     detail_bands_list[2].ToString()=="QtrHour"))){
                                    // Month or Week, then "Hour", then "QtrHour", with det_type
                                    // "QtrHour" at level 0, also yields -6.
                                    iAdjust=-6;
                                }else if(iLevel==0&&
                                    ((detail_bands_list[0].ToString()==sPerfMonth &&
                                    detail_bands_list[1].ToString()==sPerfDate &&
                                    detail_bands_list[2].ToString()=="QtrHour")||
                                    (detail_bands_list[0].ToString()==sPerfWeek &&
                                     detail_bands_list[1].ToString()==sPerfDate &&
                                     detail_bands_list[2].ToString()=="QtrHour"))){
                                    // Month or Week, then Date, then "QtrHour" is the third
                                    // three-band chain that yields -6 at level 0.
                                    iAdjust=-6;
                                }else if(iLevel==0&&
                                    (detail_bands_list[0].ToString()==sPerfDate &&
                                     detail_bands_list[1].ToString()=="Hour" &&
                                     detail_bands_list[2].ToString()=="QtrHour")){
                                    // A list that starts at Date instead of Month or Week (Date,
                                    // "Hour", "QtrHour") yields the same -6 at level 0.
                                    iAdjust=-6;
                                }
                            }else{
                                // Lists of four or more bands reach here, and only their first
                                // four entries are compared. Worked case: Month, Date, "Hour",
                                // "QtrHour" with det_type "QtrHour" at level 0 matches at i=3 and
                                // gives -12, twice the three-band offset.
                                if(iLevel==0&&
                                   ((detail_bands_list[0].ToString()==sPerfMonth &&
                                    detail_bands_list[1].ToString()==sPerfDate &&
                                    detail_bands_list[2].ToString()=="Hour" &&
                                    detail_bands_list[3].ToString()=="QtrHour")||
                                    (detail_bands_list[0].ToString()==sPerfWeek &&
                                    detail_bands_list[1].ToString()==sPerfDate &&
                                    detail_bands_list[2].ToString()=="Hour" &&
                                    detail_bands_list[3].ToString()=="QtrHour"))){
                                    iAdjust=-12;
                                }
                            }
                            // Stops after the first matching position, so a later duplicate of
                            // det_type in the list is never examined.
                            break;
                        }else if(i==detail_bands_list.Count-2){
                            // Branch for det_type being the second-to-last band. In a three-band
                            // list the only listed combinations end in "Hour", "QtrHour" and
                            // produce 0, the same as no match.
                            if(detail_bands_list.Count==3){
                                if(iLevel==0&&
                                    ((detail_bands_list[0].ToString()==sPerfMonth &&
                                    detail_bands_list[1].ToString()=="Hour" &&
                                    detail_bands_list[2].ToString()=="QtrHour")||
                                    (detail_bands_list[0].ToString()==sPerfWeek &&
                                     detail_bands_list[1].ToString()=="Hour" &&
                                     detail_bands_list[2].ToString()=="QtrHour"))){
                                    iAdjust=0;
                                }else if(iLevel==0&&
                                    (detail_bands_list[0].ToString()==sPerfDate &&
                                     detail_bands_list[1].ToString()=="Hour" &&
                                     detail_bands_list[2].ToString()=="QtrHour")){
                                    iAdjust=0;
                                }
                            }else{
                                // Worked case: Month, Date, "Hour", "QtrHour" with det_type "Hour"
                                // at level 0 matches at i=2, which is Count-2, and gives -6, half
                                // of the -12 given to the last band.
                                if(iLevel==0&&
                                   ((detail_bands_list[0].ToString()==sPerfMonth &&
                                    detail_bands_list[1].ToString()==sPerfDate &&
                                    detail_bands_list[2].ToString()=="Hour" &&
                                    detail_bands_list[3].ToString()=="QtrHour")||
                                    (detail_bands_list[0].ToString()==sPerfWeek &&
                                    detail_bands_list[1].ToString()==sPerfDate &&
                                    detail_bands_list[2].ToString()=="Hour" &&
                                    detail_bands_list[3].ToString()=="QtrHour"))){
                                    iAdjust=-6;
                                }
                            }
                            break;
                        }else{
                            // det_type was found earlier than the last two positions, for example
                            // Date at index 1 of a four-band list; the search stops and the result
                            // stays 0.
                            break;
                        }
                    }
                }        
            }
            // Only iLevel 0 can produce a non-zero value here. Every result is 0, -6 or -12.
            return iAdjust;
        }

        /// <summary>
        /// Gets a band adjustment for any level in the Headings columns collection to
        /// account for the fact that a multi-detail report has extra columns appended
        /// to the Headings of a single period report.
        /// </summary>
        private int GetChildLevelMultiDetailAdjustForLevelAndType(
                                int iLevel,
                                string det_type,
                                ArrayList detail_bands_list
                             )
        {
            // Default result for an empty list, a single-band list, a list of five or more bands,
            // a level outside 1 to 5, or a type with no entry.
            int iAdjust=0;
            // An empty list skips everything and returns 0. A one-band list passes this test but
            // matches none of the count checks below, so it also returns 0.
            if(detail_bands_list.Count>0){
                // With two bands, the offset is chosen by level, then by which ordered pair of
                // bands the list holds, then by det_type.
                if(detail_bands_list.Count==2){
                    // Levels 1 to 5 have tables; any other value reaches the default and leaves 0.
                    switch(iLevel){
                    case 1:{
                        // && binds tighter than ||, so this reads (Month and Date) or (Week and
                        // Date). The same grouping holds in every two-pair test below.
                        if(detail_bands_list[0].ToString()==sPerfMonth &&
                            detail_bands_list[1].ToString()==sPerfDate||
                            detail_bands_list[0].ToString()==sPerfWeek   &&
                            detail_bands_list[1].ToString()==sPerfDate){
                            // Within a matched pair, only the listed types get a value. For
                            // example, "Hour" against the Month/Date pair matches nothing and
                            // stays 0.
                            if(det_type == sPerfMonth){
                                iAdjust = 8 ;
                            }else if(det_type==sPerfWeek){
                                // For the same pair, Week gets 11 where Month gets 8, so the two
                                // first-band choices are not interchangeable here.
                                iAdjust=11;
                            }else if(det_type==sPerfDate){
                                iAdjust=3; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfMonth &&
                            detail_bands_list[1].ToString()=="Hour"||
                            detail_bands_list[0].ToString()==sPerfWeek   &&
                            detail_bands_list[1].ToString()=="Hour"){
                            if(det_type == sPerfMonth){
                                iAdjust=8; 
                            }else if(det_type==sPerfWeek){
                                iAdjust=11; 
                            }else if(det_type=="Hour"){
                                iAdjust=3 ; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfMonth &&
                            detail_bands_list[1].ToString()=="QtrHour"||
                            detail_bands_list[0].ToString()==sPerfWeek   &&
                            detail_bands_list[1].ToString()=="QtrHour"){
                            if(det_type == sPerfMonth){
                                iAdjust=8; 
                            }else if(det_type==sPerfWeek){
                                iAdjust=11;
                            }else if(det_type=="QtrHour"){
                                iAdjust=3;
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfDate &&
                            detail_bands_list[1].ToString()=="Hour"){
                            // When the list starts at Date, the first band gets 11 and the second
                            // gets 3, the same split as the Week-led pairs.
                            if(det_type == sPerfDate){
                                iAdjust=11; 
                            }else if(det_type=="Hour"){
                                iAdjust=3; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfDate &&
                            detail_bands_list[1].ToString()=="QtrHour"){
                            if(det_type == sPerfDate){
                                iAdjust=11; 
                            }else if(det_type=="QtrHour"){
                                iAdjust=3; 
                            }
                        }else if(detail_bands_list[0].ToString()=="Hour" &&
                            detail_bands_list[1].ToString()=="QtrHour"){
                            if(det_type == "Hour"){
                                iAdjust=11; 
                            }else if(det_type=="QtrHour"){
                                iAdjust=3; 
                            }
                        }else if(det_type==sActivityDate){
                            // The activity types are reached only when the list matches none of
                            // the pairs above, and they give negative offsets: -9 for
                            // sActivityDate and -17 for sActivityDetail at level 1.
                            iAdjust=-9; 
                        }else if(det_type==sActivityDetail){
                            iAdjust=-17;
                        }
                    }break;
                    // Worked case: the list Date, "Hour" with det_type "Hour" at iLevel 2 matches
                    // the Date/"Hour" pair below and gives 41; det_type Date on that list gives
                    // 22.
                    case 2:{
                        if(detail_bands_list[0].ToString()==sPerfMonth &&
                            detail_bands_list[1].ToString()==sPerfDate||
                            detail_bands_list[0].ToString()==sPerfWeek   &&
                            detail_bands_list[1].ToString()==sPerfDate){
                            // At level 2, Month and Week share 18, and the second band of the pair
                            // gets 41.
                            if(det_type == sPerfMonth){
                                iAdjust=18; 
                            }else if(det_type==sPerfWeek){
                                iAdjust=18; 
                            }else if(det_type==sPerfDate){
                                iAdjust=41;
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfMonth &&
                            detail_bands_list[1].ToString()=="Hour"||
                            detail_bands_list[0].ToString()==sPerfWeek   &&
                            detail_bands_list[1].ToString()=="Hour"){
                            if(det_type == sPerfMonth){
                                iAdjust=18; 
                            }else if(det_type==sPerfWeek){
                                iAdjust=18; 
                            }else if(det_type=="Hour"){
                                iAdjust=41;
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfMonth &&
                            detail_bands_list[1].ToString()=="QtrHour"||
                            detail_bands_list[0].ToString()==sPerfWeek   &&
                            detail_bands_list[1].ToString()=="QtrHour"){
                            if(det_type == sPerfMonth){
                                iAdjust=18; 
                            }else if(det_type==sPerfWeek){
                                iAdjust=18; 
                            }else if(det_type=="QtrHour"){
                                iAdjust=41; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfDate &&
                            detail_bands_list[1].ToString()=="Hour"){
                            if(det_type == sPerfDate){
                                iAdjust=22; 
                            }else if(det_type=="Hour"){
                                iAdjust=41; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfDate &&
                            detail_bands_list[1].ToString()=="QtrHour"){
                            if(det_type == sPerfDate){
                                iAdjust=22; 
                            }else if(det_type=="QtrHour"){
                                iAdjust=41; 
                            }
                        }else if(detail_bands_list[0].ToString()=="Hour" &&
                            detail_bands_list[1].ToString()=="QtrHour"){
                            if(det_type == "Hour"){
                                iAdjust=22; 
                            }else if(det_type=="QtrHour"){
                                iAdjust=41; 
                            }
                        }else if(det_type==sActivityDate){
                            // Activity offsets at level 2 are -18 for sActivityDate and -11 for
                            // sActivityDetail, again used only when no band pair matched.
                            iAdjust=-18; 
                        }else if(det_type==sActivityDetail){
                            iAdjust=-11;
                        }
                    }break;
                    // At level 3, the Month/Date test is a separate if, not the head of the
                    // else-if chain that follows. For a Month/Date list that chain still runs, and
                    // only its activity-type branches at the end could replace the value set here.
                    case 3:{
                        if(detail_bands_list[0].ToString()==sPerfMonth &&
                            detail_bands_list[1].ToString()==sPerfDate){
                            if(det_type == sPerfMonth){
                                iAdjust=27; 
                            }else if(det_type==sPerfDate){
                                iAdjust=61; 
                            }
                        }
                        // From here the chain covers the remaining pairs. At this level Week can
                        // differ from Month by one, as with 28 against 27 for the Week/Date pair.
                        if(detail_bands_list[0].ToString()==sPerfWeek &&
                            detail_bands_list[1].ToString()==sPerfDate){
                            if(det_type == sPerfWeek){
                                iAdjust=28; 
                            }else if(det_type==sPerfDate){
                                iAdjust=61; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfMonth &&
                            detail_bands_list[1].ToString()=="Hour"){
                            if(det_type == sPerfMonth){
                                iAdjust=27; 
                            }else if(det_type=="Hour"){
                                iAdjust=62; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfWeek &&
                            detail_bands_list[1].ToString()=="Hour"){
                            if(det_type == sPerfWeek){
                                iAdjust=27; 
                            }else if(det_type=="Hour"){
                                iAdjust=62; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfMonth &&
                            detail_bands_list[1].ToString()=="QtrHour"||
                            detail_bands_list[0].ToString()==sPerfWeek   &&
                            detail_bands_list[1].ToString()=="QtrHour"){
                            if(det_type == sPerfMonth){
                                iAdjust=27; 
                            }else if(det_type==sPerfWeek){
                                iAdjust=28;
                            }else if(det_type=="QtrHour"){
                                iAdjust=62; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfDate &&
                            detail_bands_list[1].ToString()=="Hour"){
                            // For Date/"Hour" at level 3, Date gets 33 and "Hour" gets 60; the
                            // "QtrHour" pairs get 61 to 63, so the second-band values are not
                            // uniform.
                            if(det_type == sPerfDate){
                                iAdjust=33; 
                            }else if(det_type=="Hour"){
                                iAdjust=60;
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfDate &&
                            detail_bands_list[1].ToString()=="QtrHour"){
                            if(det_type == sPerfDate){
                                iAdjust=33; 
                            }else if(det_type=="QtrHour"){
                                iAdjust=61; 
                            }
                        }else if(detail_bands_list[0].ToString()=="Hour" &&
                            detail_bands_list[1].ToString()=="QtrHour"){
                            if(det_type == "Hour"){
                                iAdjust=33; 
                            }else if(det_type=="QtrHour"){
                                iAdjust=63; 
                            }
                        }else if(det_type==sActivityDate){
                            iAdjust=-27;
                        }else if(det_type==sActivityDetail){
                            iAdjust=-17;
                        }
                    }break;
                    // Level 4 has the same structure as level 3, including the separate Month/Date
                    // test; first bands get 36 to 44 and second bands get 81 to 83.
                    case 4:{
                        if(detail_bands_list[0].ToString()==sPerfMonth &&
                            detail_bands_list[1].ToString()==sPerfDate){
                            if(det_type == sPerfMonth){
                                iAdjust=36; 
                            }else if(det_type==sPerfDate){
                                iAdjust=81; 
                            }
                        }
                        if(detail_bands_list[0].ToString()==sPerfWeek &&
                            detail_bands_list[1].ToString()==sPerfDate){
                            if(det_type == sPerfWeek){
                                iAdjust=36; 
                            }else if(det_type==sPerfDate){
                                iAdjust=81; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfMonth &&
                            detail_bands_list[1].ToString()=="Hour"){
                            if(det_type == sPerfMonth){
                                iAdjust=36; 
                            }else if(det_type=="Hour"){
                                iAdjust=81; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfWeek &&
                            detail_bands_list[1].ToString()=="Hour"){
                            if(det_type == sPerfWeek){
                                iAdjust=36; 
                            }else if(det_type=="Hour"){
                                iAdjust=81; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfMonth &&
                            detail_bands_list[1].ToString()=="QtrHour"||
                            detail_bands_list[0].ToString()==sPerfWeek   &&
                            detail_bands_list[1].ToString()=="QtrHour"){
                            if(det_type == sPerfMonth){
                                iAdjust=36; 
                            }else if(det_type==sPerfWeek){
                                iAdjust=36;
                            }else if(det_type=="QtrHour"){
                                iAdjust=81; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfDate &&
                            detail_bands_list[1].ToString()=="Hour"){
                            if(det_type == sPerfDate){
                                iAdjust=44; 
                            }else if(det_type=="Hour"){
                                iAdjust=81; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfDate &&
                            detail_bands_list[1].ToString()=="QtrHour"){
                            if(det_type == sPerfDate){
                                iAdjust=44; 
                            }else if(det_type=="QtrHour"){
                                iAdjust=81; 
                            }
                        }else if(detail_bands_list[0].ToString()=="Hour" &&
                            detail_bands_list[1].ToString()=="QtrHour"){
                            if(det_type == "Hour"){
                                iAdjust=43; 
                            }else if(det_type=="QtrHour"){
                                iAdjust=83; 
                            }
                        }else if(det_type==sActivityDate){
                            // Activity offsets at level 4 are -36 for sActivityDate and -23 for
                            // sActivityDetail.
                            iAdjust=-36;
                        }else if(det_type==sActivityDetail){
                            iAdjust=-23;
                        }
                    }break;
                    // Level 5 follows the level 4 structure with larger values: first bands get 45
                    // to 56, second bands get 101 to 104, and the activity types get -45 and -29.
                    case 5:{
                        if(detail_bands_list[0].ToString()==sPerfMonth &&
                            detail_bands_list[1].ToString()==sPerfDate){
                            if(det_type == sPerfMonth){
                                iAdjust=45; 
                            }else if(det_type==sPerfDate){
                                iAdjust=101; 
                            }
                        }
                        if(detail_bands_list[0].ToString()==sPerfWeek &&
                            detail_bands_list[1].ToString()==sPerfDate){
                            if(det_type == sPerfWeek){
                                iAdjust=45; 
                            }else if(det_type==sPerfDate){
                                iAdjust=101; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfMonth &&
                            detail_bands_list[1].ToString()=="Hour"){
                            if(det_type == sPerfMonth){
                                iAdjust=45; 
                            }else if(det_type=="Hour"){
                                iAdjust=101; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfWeek &&
                            detail_bands_list[1].ToString()=="Hour"){
                            if(det_type == sPerfWeek){
                                iAdjust=45; 
                            }else if(det_type=="Hour"){
                                iAdjust=101; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfMonth &&
                            detail_bands_list[1].ToString()=="QtrHour"||
                            detail_bands_list[0].ToString()==sPerfWeek   &&
                            detail_bands_list[1].ToString()=="QtrHour"){
                            if(det_type == sPerfMonth){
                                iAdjust=45; 
                            }else if(det_type==sPerfWeek){
                                iAdjust=45;
                            }else if(det_type=="QtrHour"){
                                iAdjust=101; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfDate &&
                            detail_bands_list[1].ToString()=="Hour"){
                            if(det_type == sPerfDate){
                                iAdjust=56; 
                            }else if(det_type=="Hour"){
                                iAdjust=101; 
                            }
                        }else if(detail_bands_list[0].ToString()==sPerfDate &&
                            detail_bands_list[1].ToString()=="QtrHour"){
                            if(det_type == sPerfDate){
                                iAdjust=56; 
                            }else if(det_type=="QtrHour"){
                                iAdjust=101;
                            }
                        }else if(detail_bands_list[0].ToString()=="Hour" &&
                            detail_bands_list[1].ToString()=="QtrHour"){
                            if(det_type == "Hour"){
                                iAdjust=54; 
                            }else if(det_type=="QtrHour"){
                                iAdjust=104; 
                            }
                        }else if(det_type==sActivityDate){
                            iAdjust=-45;
                        }else if(det_type==sActivityDetail){
                            iAdjust=-29;
                        }
                    }break;
                    // Levels outside 1 to 5 for a two-band list leave 0.
                    default:
                        break;
                    }
                }else if(detail_bands_list.Count==3){
                    // For a three-band list, levels 1 to 5 are passed to the grandchild lookup;
                    // any other level leaves 0.
                    switch(iLevel){
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:{
                            // Each recognised period type is passed on unchanged. Activity types
                            // and any other det_type match none of these branches, so for
                            // three-band lists they stay 0 without calling the grandchild lookup.
                            if (det_type==sPerfMonth){
                                iAdjust=GetGrandChildMultiDetailAdjustForLevelAndType(
                                    iLevel, 
                                    sPerfMonth, 
                                    detail_bands_list);
                            }else if(det_type==sPerfWeek){
                                iAdjust=GetGrandChildMultiDetailAdjustForLevelAndType(
                                    iLevel, 
                                    sPerfWeek, 
                                    detail_bands_list);
                            }else if(det_type==sPerfDate){
                                iAdjust=GetGrandChildMultiDetailAdjustForLevelAndType(
                                    iLevel, 
                                    sPerfDate, 
                                    detail_bands_list);
                            }else if(det_type=="Hour"){
                                iAdjust=GetGrandChildMultiDetailAdjustForLevelAndType(
                                    iLevel, 
                                    "Hour", 
                                    detail_bands_list);
                            }else if(det_type=="QtrHour"){
                                iAdjust=GetGrandChildMultiDetailAdjustForLevelAndType(
                                    iLevel, 
                                    "QtrHour", 
                                    detail_bands_list);
                            }
                            // Ends the shared block for levels 1 to 5 after the single delegated
                            // lookup.
                            break;
                        }
                        default:
                            break;
                    }
                }else if(detail_bands_list.Count==4){
                    // For a four-band list, the value depends only on level and det_type, not on
                    // which bands the list holds or their order. Worked case: iLevel 3 with
                    // det_type Date gives 140.
                    switch(iLevel){
                    case 1:{
                        // At level 1 the five period types get 27, 32, 23, 14 and 5. Each later
                        // level raises them by roughly the same step for each type.
                        if(det_type==sPerfMonth){
                            iAdjust=27;
                        }else if(det_type==sPerfWeek){
                            iAdjust=32;
                        }else if(det_type==sPerfDate){
                            iAdjust=23;
                        }else if(det_type=="Hour"){
                            iAdjust=14;
                        }else if(det_type=="QtrHour"){
                            iAdjust=5;
                        }
                        break;
                    }
                    case 2:{
                        // At level 2 the finer types (Date, "Hour", "QtrHour") jump to 93, 88 and
                        // 82, while Month and Week only double to 54 and 55.
                        if(det_type==sPerfMonth){
                            iAdjust=54;
                        }else if(det_type==sPerfWeek){
                            iAdjust=55;
                        }else if(det_type==sPerfDate){
                            iAdjust=93;
                        }else if(det_type=="Hour"){
                            iAdjust=88;
                        }else if(det_type=="QtrHour"){
                            iAdjust=82;
                        }
                        break;
                    }
                    case 3:{
                        if(det_type==sPerfMonth){
                            iAdjust=80;
                        }else if(det_type==sPerfWeek){
                            iAdjust=82;
                        }else if(det_type==sPerfDate){
                            iAdjust=140;
                        }else if(det_type=="Hour"){
                            iAdjust=134;
                        }else if(det_type=="QtrHour"){
                            iAdjust=128;
                        }
                        break;
                    }
                    case 4:{
                        if(det_type==sPerfMonth){
                            iAdjust=108;
                        }else if(det_type==sPerfWeek){
                            iAdjust=109;
                        }else if(det_type==sPerfDate){
                            iAdjust=185;
                        }else if(det_type=="Hour"){
                            iAdjust=179;
                        }else if(det_type=="QtrHour"){
                            iAdjust=173;
                        }
                        break;
                    }
                    // This switch has no default, so a level outside 1 to 5 with four bands simply
                    // leaves 0.
                    case 5:{
                        if(det_type==sPerfMonth){
                            iAdjust=135;
                        }else if(det_type==sPerfWeek){
                            iAdjust=136;
                        }else if(det_type==sPerfDate){
                            iAdjust=231;
                        }else if(det_type=="Hour"){
                            iAdjust=225;
                        }else if(det_type=="QtrHour"){
                            iAdjust=219;
                        }
                        break;
                    }
                    }
                }
            }
            // The result is 0, a positive forward offset for period bands, or a negative offset
            // for activity bands with two-band lists.
            return iAdjust;
        }

        /// <summary>
        /// Gets a band adjustment for any level in the Heading columns collection to
        /// account for the fact that a multi-detail report has extra columns appended
        /// to the Headings of a single period report.
        /// </summary>
        private int GetGrandChildMultiDetailAdjustForLevelAndType(
                                int iLevel,
                                string det_type,
                                ArrayList detail_bands_list
                             )
        {
            // Reads indexes 0 to 2, so the list must hold at least three entries, or ArrayList
            // throws ArgumentOutOfRangeException. The three-band branch of the child-level lookup
            // is the only caller shown, and it guarantees this.
            int iAdjust=0;
            // First pattern: Month or Week, then Date, then "QtrHour". In this pattern "Hour" has
            // no entry and stays 0.
            if((detail_bands_list[0].ToString()==sPerfMonth &&
                detail_bands_list[1].ToString()==sPerfDate &&
                detail_bands_list[2].ToString()=="QtrHour")||
                (detail_bands_list[0].ToString()==sPerfWeek &&
                detail_bands_list[1].ToString()==sPerfDate &&
                detail_bands_list[2].ToString()=="QtrHour")){
                // Month offsets rise with level as 17, 35, 53, 72 and 91 for levels 1 to 5. Any
                // other level leaves 0.
                if(det_type==sPerfMonth){
                    if(iLevel==1){
                        iAdjust=17;
                    }else if(iLevel==2) {
                        iAdjust=35;
                    }else if(iLevel==3) {
                        iAdjust=53;
                    }else if(iLevel==4) {
                        iAdjust=72;
                    }else if(iLevel==5) {
                        iAdjust=91;
                    }
                }else if(det_type==sPerfWeek){
                    // Week starts higher than Month at level 1 (21 against 17) but meets it at 72
                    // and 91 on levels 4 and 5.
                    if(iLevel==1){
                        iAdjust=21;
                    }else if(iLevel==2) {
                        iAdjust=36;
                    }else if(iLevel==3) {
                        iAdjust=55;
                    }else if(iLevel==4) {
                        iAdjust=72;
                    }else if(iLevel==5) {
                        iAdjust=91;
                    }
                }else if(det_type==sPerfDate){
                    // Worked case: the list Week, Date, "QtrHour" with det_type Date at iLevel 3
                    // gives 99. At level 1 the same inputs give only 12.
                    if(iLevel==1){
                        iAdjust=12;
                    }else if(iLevel==2) {
                        iAdjust=66;
                    }else if(iLevel==3) {
                        iAdjust=99;
                    }else if(iLevel==4) {
                        iAdjust=132;
                    }else if(iLevel==5) {
                        iAdjust=167;
                    }
                }else if(det_type=="QtrHour"){
                    // The deepest band gets the smallest level-1 offset, 3, and then rises to 60,
                    // 93, 126 and 161.
                    if(iLevel==1){
                        iAdjust=3;
                    }else if(iLevel==2) {
                        iAdjust=60;
                    }else if(iLevel==3) {
                        iAdjust=93;
                    }else if(iLevel==4) {
                        iAdjust=126;
                    }else if(iLevel==5) {
                        iAdjust=161;
                    }
                }
            }else if((detail_bands_list[0].ToString()==sPerfMonth &&
                detail_bands_list[1].ToString()==sPerfDate &&
                detail_bands_list[2].ToString()=="Hour")||
                (detail_bands_list[0].ToString()==sPerfWeek &&
                detail_bands_list[1].ToString()==sPerfDate &&
                detail_bands_list[2].ToString()=="Hour")){
                // The "Hour"-ending pattern uses the same numbers as the "QtrHour"-ending pattern
                // above, with "Hour" taking the deepest band's row. Here "QtrHour" has no entry
                // and stays 0.
                if(det_type==sPerfMonth){
                    if(iLevel==1){
                        iAdjust=17;
                    }else if(iLevel==2) {
                        iAdjust=35;
                    }else if(iLevel==3) {
                        iAdjust=53;
                    }else if(iLevel==4) {
                        iAdjust=72;
                    }else if(iLevel==5) {
                        iAdjust=91;
                    }
                }else if(det_type==sPerfWeek){
                    if(iLevel==1){
                        iAdjust=21;
                    }else if(iLevel==2) {
                        iAdjust=36;
                    }else if(iLevel==3) {
                        iAdjust=55;
                    }else if(iLevel==4) {
                        iAdjust=72;
                    }else if(iLevel==5) {
                        iAdjust=91;
                    }
                }else if(det_type==sPerfDate){
                    if(iLevel==1){
                        iAdjust=12;
                    }else if(iLevel==2) {
                        iAdjust=66;
                    }else if(iLevel==3) {
                        iAdjust=99;
                    }else if(iLevel==4) {
                        iAdjust=132;
                    }else if(iLevel==5) {
                        iAdjust=167;
                    }
                }else if(det_type=="Hour"){
                    if(iLevel==1){
                        iAdjust=3;
                    }else if(iLevel==2) {
                        iAdjust=60;
                    }else if(iLevel==3) {
                        iAdjust=93;
                    }else if(iLevel==4) {
                        iAdjust=126;
                    }else if(iLevel==5) {
                        iAdjust=161;
                    }
                }
            }else if(detail_bands_list[0].ToString()==sPerfDate &&
                detail_bands_list[1].ToString()=="Hour" &&
                detail_bands_list[2].ToString()=="QtrHour"){
                // The Date, "Hour", "QtrHour" pattern has no Month or Week entries, since those
                // bands are not in the list. Its Date values (21 to 106) step more evenly than
                // those of the other patterns.
                if(det_type==sPerfDate){
                    if(iLevel==1){
                        iAdjust=21;
                    }else if(iLevel==2) {
                        iAdjust=42;
                    }else if(iLevel==3) {
                        iAdjust=63;
                    }else if(iLevel==4) {
                        iAdjust=85;
                    }else if(iLevel==5) {
                        iAdjust=106;
                    }
                }else if(det_type=="Hour"){
                    // "Hour" as the middle band here gets 12, 66, 100, 132 and 166, which is close
                    // to but not equal to the Date middle-band values in the first two patterns.
                    if(iLevel==1){
                        iAdjust=12;
                    }else if(iLevel==2) {
                        iAdjust=66;
                    }else if(iLevel==3) {
                        iAdjust=100;
                    }else if(iLevel==4) {
                        iAdjust=132;
                    }else if(iLevel==5) {
                        iAdjust=166;
                    }
                }else if(det_type=="QtrHour"){
                    if(iLevel==1){
                        iAdjust=3;
                    }else if(iLevel==2) {
                        iAdjust=60;
                    }else if(iLevel==3) {
                        iAdjust=94;
                    }else if(iLevel==4) {
                        iAdjust=126;
                    }else if(iLevel==5) {
                        iAdjust=160;
                    }
                }
            }else if((detail_bands_list[0].ToString()==sPerfMonth &&
                detail_bands_list[1].ToString()=="Hour" &&
                detail_bands_list[2].ToString()=="QtrHour")||
                (detail_bands_list[0].ToString()==sPerfWeek &&
                detail_bands_list[1].ToString()=="Hour" &&
                detail_bands_list[2].ToString()=="QtrHour")){
                // The Month or Week, "Hour", "QtrHour" pattern has no Date entry, so det_type Date
                // returns 0 for it.
                if(det_type==sPerfMonth){
                    if(iLevel==1){
                        iAdjust=17;
                    }else if(iLevel==2) {
                        iAdjust=36;
                    }else if(iLevel==3) {
                        iAdjust=55;
                    }else if(iLevel==4) {
                        iAdjust=72;
                    }else if(iLevel==5) {
                        iAdjust=91;
                    }
                }else if(det_type==sPerfWeek){
                    // Week values here differ slightly from the first two patterns at levels 2 and
                    // 3 (38 and 57 against 36 and 55).
                    if(iLevel==1){
                        iAdjust=21;
                    }else if(iLevel==2) {
                        iAdjust=38;
                    }else if(iLevel==3) {
                        iAdjust=57;
                    }else if(iLevel==4) {
                        iAdjust=72;
                    }else if(iLevel==5) {
                        iAdjust=91;
                    }
                }else if(det_type=="Hour"){
                    if(iLevel==1){
                        iAdjust=12;
                    }else if(iLevel==2) {
                        iAdjust=68;
                    }else if(iLevel==3) {
                        iAdjust=102;
                    }else if(iLevel==4) {
                        iAdjust=133;
                    }else if(iLevel==5) {
                        iAdjust=167;
                    }
                }else if(det_type=="QtrHour"){
                    if(iLevel==1){
                        iAdjust=3;
                    }else if(iLevel==2) {
                        iAdjust=62;
                    }else if(iLevel==3) {
                        iAdjust=97;
                    }else if(iLevel==4) {
                        iAdjust=127;
                    }else if(iLevel==5) {
                        iAdjust=161;
                    }
                }
            }
            // A three-band list in any other order, or one containing activity bands, matches no
            // pattern and returns 0.
            return iAdjust;
        }
        #endregion

        /// <summary>
        /// Picks a row background color from the string form of the band at index iBand and stores
        /// it on that band's Override. iBand must index an existing band in theReportGrid's layout.
        /// </summary>
        private void SetBandBackColor(
                                int iBand
                             )
        {
            // The starting White is always replaced, because the switch has a default that assigns
            // a color.
            Color theColor = Color.White;
            // The comparison is an exact, case-sensitive string match on the band's ToString
            // result, so a band whose string form differs in any character falls through to gray.
            switch (theReportGrid.DisplayLayout.Bands[iBand].ToString()) {
            // Each recognised name maps to a distinct level color, moving from brown for this
            // first name through blue, orange, green and red to yellow.
            case "LEVEL0":{
                theColor = ReportColors.LEVEL1_BACKCOLOR_BROWN;
                break;     
            }                         
            // The later names are matched in the same exact way. Adding a deeper level needs its
            // own case here, or that level's rows fall through to gray.
            case "LEVEL0LEVEL1":{     
                theColor = ReportColors.LEVEL2_BACKCOLOR_BLUE;
                break;            
            }                         
            case "LEVEL1LEVEL2":{     
                theColor = ReportColors.LEVEL3_BACKCOLOR_ORANGE;
                break;
            }
            case "LEVEL2LEVEL3":{
                theColor = ReportColors.LEVEL4_BACKCOLOR_GREEN;
                break;
            }
            case "LEVEL3LEVEL4":{
                theColor = ReportColors.LEVEL5_BACKCOLOR_RED;
                break;
            }
            case "LEVEL4LEVEL5":{
                theColor = ReportColors.LEVEL6_BACKCOLOR_YELLOW;
                break;
            }
            // Any band name not listed above, including deeper levels beyond the yellow case, gets
            // the gray color.
            default:{
                theColor = ReportColors.MONTH_WEEK_OR_HOUR_BACKCOLOR_GRAY;
                break;
            }
            }
            // The color is set on the band's RowAppearance through its Override, so it applies to
            // that band's rows as a group rather than to each row one by one.
            theReportGrid.DisplayLayout.Bands[iBand].Override.RowAppearance.BackColor = theColor;
        }
    }
}
