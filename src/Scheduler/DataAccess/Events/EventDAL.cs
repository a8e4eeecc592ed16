/*
 * Runs the SQL for creating, changing, deleting and listing calendar events. Writes and
 * single-event reads by the owner include UserId, so they only touch that user's own rows. The
 * list methods add optional time filters (upcoming, past, a date range, an export window) to a
 * fixed base query.
 */
using System;
using BusinessObjects.Event;

namespace DataAccess.Events
{
	public class EventDAL : DBHelper
	{
		public EventDataCollection GetEventsForPeriod(string userId, string calenderId, DateTime startDate, DateTime endDate)
		{
			EventDataCollection objEvtDataColl = null;
			// The period is half-open, so an event starting exactly at endDate belongs to the next
			// period. objEvtDataColl starts null and is returned as Fill leaves it.
			Fill(ref objEvtDataColl, "SELECT * FROM Events WHERE UserId=$1 AND CalendarId=$2 AND StartDate>=$3 AND StartDate<$4 ORDER BY StartDate", userId, calenderId, startDate, endDate);
			return objEvtDataColl;
		}
		public bool InsertEvent(EventData ObjEvtData)
		{
			// VALUES is positional, so this list must follow the Events column order. DEFAULT
			// fills the first column, and the generated EventId is read back into ObjEvtData.
			return Load(ObjEvtData, "INSERT INTO Events VALUES(DEFAULT, @CalendarId, @UserId, @CategoryId, @Title, @Location, @Description, @StartDate, @EndDate, @RecurringMode, @Reminder) RETURNING EventId");
		}
		public bool UpdateEvent(ref EventData ObjEvtData)
		{
			// The UserId condition makes another user's EventId match no row, and that gives
			// false.
			return Exec("UPDATE Events SET CalendarId=@CalendarId, CategoryId=@CategoryId, Title=@Title, Location=@Location, Description=@Description, StartDate=@StartDate, EndDate=@EndDate, RecurringMode=@RecurringMode, Reminder=@Reminder WHERE EventId=@EventId AND UserId=@UserId", ObjEvtData) > 0;
		}
		public bool DaleteEvent(ref EventData ObjEvtData)
		{
			return Exec("DELETE FROM Events WHERE EventId=@EventId AND UserId=@UserId", ObjEvtData) > 0;
		}
		public bool GetEventDetails(ref EventData ObjEvtData)
		{
			return Load(ObjEvtData, "SELECT * FROM Events WHERE EventId=@EventId AND UserId=@UserId");
		}
		public bool GetEventDetailsForView(ref EventData ObjEvtData)
		{
			// The table is aliased e for the condition that Visible builds around the viewer's
			// @UserId.
			return Load(ObjEvtData, "SELECT * FROM Events e WHERE EventId=@EventId AND " + Visible("@UserId"));
		}
		public bool GetEventDetailsForAdmin(ref EventData ObjEvtData)
		{
			return Load(ObjEvtData, "SELECT * FROM Events WHERE EventId=@EventId");
		}
		static string Period(string mode)
		{
			// Only fixed text is returned, so mode itself never enters the SQL. Any value other
			// than "Upcoming" or "Past" adds no filter.
			return mode == "Upcoming" ? " AND StartDate>=LOCALTIMESTAMP" : mode == "Past" ? " AND StartDate<LOCALTIMESTAMP" : "";
		}
		public bool GetAllEventsWithId(string userId, string mode, ref EventDataCollection ObjEvtDataColl)
		{
			return Fill(ref ObjEvtDataColl, "SELECT * FROM Events WHERE UserId=$1" + Period(mode), userId);
		}
		public bool GetAllEvents(string mode, ref EventDataCollection ObjEvtDataColl)
		{
			// WHERE true lets Period's clause, which starts with " AND", be appended unchanged.
			return Fill(ref ObjEvtDataColl, "SELECT * FROM Events WHERE true" + Period(mode));
		}
		public bool GetAllEventsWithCalendarId(string userId, string calendarId, ref EventDataCollection ObjEvtDataColl)
		{
			return Fill(ref ObjEvtDataColl, "SELECT * FROM Events WHERE UserId=$1 AND CalendarId=$2", userId, calendarId);
		}
		public bool GetAllCategory(string userId, ref CategoryDataCollection ObjCatDataColl)
		{
			return Fill(ref ObjCatDataColl, "SELECT * FROM Categories WHERE Status");
		}
		public bool GetEventsForExport(string userId, string calendarId, string fromDate, string todate, ref EventDataCollection ObjEvtDataColl)
		{
			// Both dates are cast to date, and one day is added to the end. For example,
			// "2025-03-10" given as both bounds covers 2025-03-10 00:00 up to but not including
			// 2025-03-11 00:00. A string that cannot be cast makes the query fail.
			return Fill(ref ObjEvtDataColl, "SELECT * FROM Events WHERE UserId=$1 AND CalendarId=$2 AND StartDate>=$3::date AND StartDate<$4::date+1", userId, calendarId, fromDate, todate);
		}
	}
}
