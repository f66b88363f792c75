/*
 * Builds the inherited cisco_call_type_list. It takes either the call types fetched for a switch
 * number through DataRetrieval or a list the caller supplies, and keeps only the first entry for
 * each call type name. Each overload replaces the list rather than adding to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Peltaro.OnTraqReportViewer.Common;
using Peltaro.OnTraQReportViewer.DataService;
using DrameTix;

namespace Peltaro.OnTraqReportViewer.Views
{
	public class CiscoCallTypesPerfData : Peltaro.OnTraqReportViewer.Common.CiscoCallTypesReportLayout
	{
		#region Constructors
		public CiscoCallTypesPerfData()
		{
		}
		#endregion

		#region Methods
		public void LoadCallTypesPerfData( string WebRefUrl, int SwitchNumber )
		{
			cisco_call_type_list = new List<CiscoCallTypeDesc>();
			CiscoCallTypeDesc ct_obj;
			List<Peltaro.OnTraQReportInterface.CiscoCallTypesList.CiscoCallType> CTList = new List<Peltaro.OnTraQReportInterface.CiscoCallTypesList.CiscoCallType>();
			ArrayList ctCheckList = new ArrayList();

			DataRetrieval retrieval = new DataRetrieval();
			// CTList is passed by ref, so the call may swap in another list or set it to null; the
			// null check below covers that.
			retrieval.GetCiscoCallTypesForSwitchNumber( WebRefUrl, SwitchNumber, ref CTList );
			if( CTList != null && CTList.Count > 0 )
			{
				foreach( Peltaro.OnTraQReportInterface.CiscoCallTypesList.CiscoCallType ct in CTList )
				{
					// Duplicates are judged by name, not id. If "Sales" arrives with id 3 and then
					// id 7, only id 3 is kept.
					if( !ctCheckList.Contains(ct.CallTypeName) )
					{
						ctCheckList.Add(ct.CallTypeName);
						ct_obj = new CiscoCallTypeDesc( ct.CallTypeId, ct.CallTypeName );
						cisco_call_type_list.Add( ct_obj );
					}
				}
			}
		}

		public void LoadCallTypesPerfData( List<Peltaro.OnTraqReportViewer.Common.BaseReportLayout.CiscoCallTypeDesc> CTList )
		{
			ArrayList CTCheckList = new ArrayList();
			// The capacity of 100 is only a starting size; the list grows past it as needed.
			cisco_call_type_list = new List<CiscoCallTypeDesc>( 100 );
			foreach( CiscoCallTypeDesc call_type in CTList )
			{
				// This uses the same first-name-wins rule as the fetching overload. A null CTList
				// throws at the foreach.
				if( !CTCheckList.Contains( call_type.Name ) )
				{
					CTCheckList.Add( call_type.Name );
					cisco_call_type_list.Add( call_type );
				}
			}
		}
		#endregion
	}
}
