/*
 * Builds the column groups for an agent performance report and stores them in the inherited
 * column_group_list. There are two ways to fill it. The first overload asks DataRetrieval for one
 * agent's service groups, using a web URL, the logged-on user id and the agent id, and puts a
 * "Total" column with id 0 first. The second overload copies a prepared list and adds no Total
 * column. Both keep only the first group seen for each name. Each call replaces column_group_list
 * rather than adding to it.
 */
#pragma warning disable 1591
using System;
using System.Collections;
using System.Collections.Generic;

using Peltaro.OnTraqReportViewer.Common;

namespace Peltaro.OnTraqReportViewer.Views
{
    /// <summary>
    /// Placeholder class to hold the Agent Performance data
    /// </summary>
    public class AgentPerfData : AgentPerfReportLayout
    {

        public AgentPerfData(DrameTix.AcdSystemType acd_system, List<CustomFieldDef> custom_field_defs)
            : base(acd_system, custom_field_defs)
        {
        }


        /// <summary>
        /// Sets the service groups of an agent to COlUMN heading
        ///   used only by agent performance report  by wcf method 
        /// </summary>
        public void LoadAgentPerfData(String WebRefUrl, int LoggedOnUserId , int AgentId)
        {
            ColumnGroupDesc ColumnGroupObj;
            // Records the names already added, so that duplicates are skipped by name only; two
            // groups with different ids but the same name give one column.
            ArrayList ColumnGroupName_list = new ArrayList();
            // A fresh list here means any columns from an earlier load are discarded.
            this.column_group_list = new List<ColumnGroupDesc>();

            List<Peltaro.OnTraQReportInterface.AgentSvcGrpList.AgentSvcGroup> AgentSvcList =
                new List<OnTraQReportInterface.AgentSvcGrpList.AgentSvcGroup>();

            
            //Column
            ColumnGroupObj = new ColumnGroupDesc(0, "Total");
            // Total is added and its name recorded before any service group, so it always leads
            // and a service group named "Total" is skipped.
            this.column_group_list.Add(ColumnGroupObj);
            ColumnGroupName_list.Add(ColumnGroupObj.ColumnGroupName);

            //New method to get Service Groups and agent mapping 
            Peltaro.OnTraQReportViewer.DataService.DataRetrieval dtclObj =
                new Peltaro.OnTraQReportViewer.DataService.DataRetrieval();

            // The list is passed by ref, so the call may replace it, even with null; the check
            // below covers both null and empty.
            dtclObj.GetAgentSGListForAgentId(WebRefUrl, LoggedOnUserId, AgentId,
                ref AgentSvcList);

            if (AgentSvcList != null && AgentSvcList.Count > 0)
            {
                //Set the Column 
                foreach (Peltaro.OnTraQReportInterface.AgentSvcGrpList.AgentSvcGroup AgentSvcList_obj in AgentSvcList)
                {
                    // Example: groups Sales(5), Sales(7) and Total(9) give the columns Total(0)
                    // and Sales(5).
                    if (!ColumnGroupName_list.Contains(AgentSvcList_obj.ServiceGroupName))
                    {
                        ColumnGroupObj = new BaseReportLayout.ColumnGroupDesc(
                            AgentSvcList_obj.ServiceGroupId, AgentSvcList_obj.ServiceGroupName);
                        this.column_group_list.Add(ColumnGroupObj);
                        ColumnGroupName_list.Add(AgentSvcList_obj.ServiceGroupName);
                    }
                }
            } 
        
        }


        /// <summary>
        /// A null SGArray throws NullReferenceException in the foreach. An empty one leaves
        /// column_group_list empty.
        /// </summary>
        public void LoadAgentPerfData(List<ColumnGroupDesc> SGArray)
        {
            ArrayList ColumnGroupName_list = new ArrayList();
            this.column_group_list = new List<ColumnGroupDesc>();

            //Set the Column 
            foreach (BaseReportLayout.ColumnGroupDesc  ServiceGroup_obj in SGArray)
            {
                if (!ColumnGroupName_list.Contains(ServiceGroup_obj.ColumnGroupName))
                {
                    ColumnGroupName_list.Add(ServiceGroup_obj.ColumnGroupName);
                    // Entries are added in input order, and the first entry wins for each name.
                    this.column_group_list.Add(ServiceGroup_obj);
                }
            } 
        }
    }
}
