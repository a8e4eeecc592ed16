/*
 * Lists holidays whose date falls in a half-open date range.
 */
using System;
using BusinessObjects.Holiday;

namespace DataAccess.Holiday
{
	public class HolidayDAL : DBHelper
	{
		public bool GetHolidaysForPeriod(string userId, string calenderId, DateTime startDate, DateTime endDate, ref HolidayDataCollection objHldDataColl)
		{
			// Upper bound is exclusive: from the 1st of one month to the 1st of the next covers
			// exactly that month.
			return Fill(ref objHldDataColl, "SELECT * FROM Holidays WHERE HolidayDate>=$1 AND HolidayDate<$2", startDate, endDate);
		}
	}
}
