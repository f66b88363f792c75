/*
 * Orders UltraGrid cells by the duration shown in their text. It converts "h:m:s", "m:s" or plain
 * numeric text to hours before comparing. Any exception while casting or comparing makes the cells
 * compare equal, and text that cannot be parsed counts as zero hours.
 */
using System;
using System.Collections;

using Infragistics.Win.UltraWinGrid;

namespace Peltaro.OnTraqReportViewer.Views
{
	/// <summary>
	/// Summary description for DurationStrComparer.
	/// </summary>
	public class DurationStrComparer : IComparer
	{
		#region Constructor
		public DurationStrComparer()
		{
		}
		#endregion

		#region IComparer Members
		public int Compare(object oCell1, object oCell2)
		{
			try
			{
				// An argument that is not an UltraGridCell throws on the cast; that is caught, and
				// the cells are reported as equal.
				return Compare( (UltraGridCell)oCell1, (UltraGridCell)oCell2 );
			}
			catch( Exception )
			{
			}
			return 0;
		}

		public int Compare( UltraGridCell oCell1, UltraGridCell oCell2 )
		{
			try
			{
				double dvalue1 = 0;
				double dvalue2 = 0;

				// Null or empty text stays at 0, so blank cells sort together with zero durations.
				if( oCell1.Text != null && oCell1.Text.Length > 0 )
				{
					dvalue1 = ConvertToDurationHrs( oCell1.Text );
				}

				if( oCell2.Text != null && oCell2.Text.Length > 0 )
				{
					dvalue2 = ConvertToDurationHrs( oCell2.Text );
				}

				if( dvalue1 < dvalue2 ) 
					return -1;
				if( dvalue1 > dvalue2 ) 
					return  1;
				return 0;
			}
			catch( Exception )
			{
			}
			return 0;				 	
		}
		#endregion

		#region PiVT Methods
		private double ConvertToDurationHrs( string strVal )
		{
			double ret_val = 0;
			
			try
			{
				if( strVal.Contains( ":" ) )
				{
					int hrs = 0;
					int mins = 0;
					int secs = 0;

					int firstIndex = strVal.IndexOf( ':' );
					int lastIndex = strVal.LastIndexOf( ':' );
					
					// With one colon the text is read as "m:s". For example, "5:30" gives 5/60 +
					// 30/3600 ≈ 0.0917 hours.
					if( firstIndex == lastIndex )
					{
						mins = Int32.Parse( strVal.Substring( 0, firstIndex ) );
					}
					else
					{
						// With two colons the text is "h:m:s", so "1:30:00" gives 1 + 30/60 + 0 =
						// 1.5 hours.
						hrs = Int32.Parse( strVal.Substring( 0, firstIndex ) );
						mins = Int32.Parse( strVal.Substring( firstIndex + 1, lastIndex - firstIndex - 1 ) );
					}

					// Seconds are always the text after the last colon. With three or more colons,
					// the middle part still contains a colon, so the parse throws and 0 is
					// returned.
					secs = Int32.Parse( strVal.Substring( lastIndex + 1 ) );
			
					ret_val = (double)(hrs) + (double)(mins) / 60 + (double)(secs) / 3600;
				}
				else
				{
					// Text without a colon is taken as hours already, parsed with the current
					// culture.
					ret_val = Double.Parse( strVal );
				}
			}
			catch( Exception )
			{
			}

			return ret_val;
		}
		#endregion
	}
}
