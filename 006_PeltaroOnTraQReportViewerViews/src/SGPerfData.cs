/*
 * Fills the inherited column_group_list with service groups. It uses either the groups fetched
 * through DataRetrieval for a logged-on user or a list the caller supplies, and drops any later
 * entry whose name has already been seen. Only the fetching overload puts a "Total" entry with id
 * 0 at the front.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Peltaro.OnTraqReportViewer.Common;
using Peltaro.OnTraQReportViewer.DataService;
using DrameTix;

namespace Peltaro.OnTraqReportViewer.Views
{
	public class SGPerfData : ServiceGroupPerfReportLayout
	{
		#region Constructors
		/// <summary>
		/// The ACD system and custom field definitions go to the base layout unchanged.
		/// </summary>
		public SGPerfData( AcdSystemType acd_system, List<CustomFieldDef> custom_field_defs ) : base( acd_system, custom_field_defs )
		{
		}
		#endregion

		#region Methods
		public void LoadSGPerfData( string WebRefUrl, int LoggedOnUserId )
		{
			column_group_list = new List<ColumnGroupDesc>();
			ColumnGroupDesc sg_obj;
			List<Peltaro.OnTraQReportInterface.ANIDNISGrpList.ANIDNISGroup> SGArray = new List<Peltaro.OnTraQReportInterface.ANIDNISGrpList.ANIDNISGroup>();
			ArrayList sgCheckList = new ArrayList();

			//Add "Total" first...
			sg_obj = new ColumnGroupDesc( 0, "Total" );
			column_group_list.Add( sg_obj );
			// Seeding the check list with "Total" means a fetched group named "Total" is skipped,
			// so the id-0 entry stays the only one.
			sgCheckList.Add( sg_obj.ColumnGroupName );
			
			DataRetrieval retrieval = new DataRetrieval();
			retrieval.GetANIDNISSGList( WebRefUrl, LoggedOnUserId, ref SGArray );
			// If the fetch returns null or nothing, the list holds just the "Total" entry.
			if( SGArray != null && SGArray.Count > 0 )
			{
				foreach( Peltaro.OnTraQReportInterface.ANIDNISGrpList.ANIDNISGroup group in SGArray )
				{
					if( !sgCheckList.Contains( group.GroupName ) )
					{
						sgCheckList.Add(group.GroupName);
						sg_obj = new ColumnGroupDesc(group.GroupId, group.GroupName);
						column_group_list.Add(sg_obj);
					}
				}
			
			}
		}

		/// <summary>
		/// This overload copies entries in order and adds no "Total" entry; a caller wanting one
		/// must include it in SGArray.
		/// </summary>
		public void LoadSGPerfData( List<Peltaro.OnTraqReportViewer.Common.BaseReportLayout.ColumnGroupDesc> SGArray )
		{
			ArrayList SGCheckList = new ArrayList();
			column_group_list = new List<ColumnGroupDesc>();
			foreach( ColumnGroupDesc sg in SGArray )
			{
				// If two entries share a name, the first one wins regardless of GroupId.
				if( !SGCheckList.Contains( sg.ColumnGroupName ) )
				{
					SGCheckList.Add(sg.ColumnGroupName);
					column_group_list.Add(sg);
				}
			}
		}
		#endregion
	}
}
