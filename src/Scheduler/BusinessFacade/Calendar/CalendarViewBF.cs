/*
 * Serves the day and week calendar views and single-event operations by delegating to EventDAL.
 * Both view methods query GetEventsForPeriod and differ only in how they form the period. The
 * other methods forward an EventData and return the DAL's bool. A new EventDAL is made on each
 * call, so no state is shared.
 */
using System;
using BusinessObjects.Event;
using DataAccess.Events;

namespace BusinessFacade.Calendar
{
	/// <summary>
	/// Summary description for CalendarViewBF.
	/// </summary>
	public class CalendarViewBF
	{
		public CalendarViewBF()
		{

		}

		/// <summary>
		/// The time of day is dropped: a selectedDate of 14:30 gives a period from that day's
		/// midnight to the next midnight.
		/// </summary>
		public EventDataCollection GetDayViewDetails(string userId, string calenderId, System.DateTime selectedDate)
		{
			EventDAL objEvtDAL = new EventDAL();
			return objEvtDAL.GetEventsForPeriod(userId, calenderId, selectedDate.Date, selectedDate.Date.AddDays(1));
		}
		/// <summary>
		/// Unlike the day view, firstDate and lastDate are passed as given, so any time part in
		/// them is kept.
		/// </summary>
		public EventDataCollection GetWeekViewDetails(string userId, string calenderId, DateTime firstDate, DateTime lastDate)
		{
			EventDAL objEvtDAL = new EventDAL();
			return objEvtDAL.GetEventsForPeriod(userId, calenderId, firstDate, lastDate);
		}
		public bool InsertEvent(ref EventData ObjEvtData)
		{
			EventDAL objEvtDAL = new EventDAL();
			return objEvtDAL.InsertEvent(ObjEvtData);
		}
		public bool UpdateEvent(ref EventData ObjEvtData)
		{
			EventDAL objEvtDAL = new EventDAL();
			return objEvtDAL.UpdateEvent(ref ObjEvtData);
		}
		public bool DaleteEvent(ref EventData ObjEvtData)
		{
			EventDAL objEvtDAL=new EventDAL();
			return objEvtDAL.DaleteEvent(ref ObjEvtData);
		}
		public bool GetEventDetails(ref EventData ObjEvtData)
		{
			EventDAL objEvtDAL=new EventDAL();
			return objEvtDAL.GetEventDetails(ref ObjEvtData);	
		}
		/// <summary>
		/// The view, admin and plain detail lookups take the same argument and differ only in which
		/// DAL query they call.
		/// </summary>
		public bool GetEventDetailsForView(ref EventData ObjEvtData)
		{
			EventDAL objEvtDAL=new EventDAL();
			return objEvtDAL.GetEventDetailsForView(ref ObjEvtData);	
		}
		public bool GetEventDetailsForAdmin(ref EventData ObjEvtData)
		{
			EventDAL objEvtDAL=new EventDAL();
			return objEvtDAL.GetEventDetailsForAdmin(ref ObjEvtData);	
		}
	}
}
