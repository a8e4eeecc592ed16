/*
 * Supplies a month view with two separate lookups for the same period: events from EventDAL and
 * holidays from HolidayDAL. The caller makes both calls, and neither depends on the other.
 */
using System;
using BusinessObjects.Event;
using BusinessObjects.Holiday;
using DataAccess.Events;
using DataAccess.Holiday;

namespace BusinessFacade.Calendar
{
	/// <summary>
	/// Summary description for MonthViewBF.
	/// </summary>
	public class MonthViewBF
	{
		public MonthViewBF()
		{
		
		}
		/// <summary>
		/// Returns the event collection directly instead of a bool, unlike the holiday lookup.
		/// </summary>
		public EventDataCollection GetEventDetailsForPeriod(string userId, string calenderId, DateTime startDate, DateTime endDate)
		{
			EventDAL objEvtDAL=new EventDAL();
			return objEvtDAL.GetEventsForPeriod(userId, calenderId, startDate, endDate);
		}
		public bool GetHolidaysForPeriod(string userId, string calenderId, DateTime startDate, DateTime endDate,ref HolidayDataCollection objHldDataColl)
		{
			HolidayDAL objHldDAL=new HolidayDAL();
			return objHldDAL.GetHolidaysForPeriod(userId,calenderId,startDate,endDate,ref objHldDataColl);
		}

	}
}
