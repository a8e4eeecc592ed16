/*
 * Reads and writes calendar and scheme rows through DBHelper. Methods that pass the whole
 * CalendarData bind its properties as @Name parameters. Methods that pass loose values bind them
 * as $1, $2 in order.
 */
using BusinessObjects.Calendar;

namespace DataAccess.CalendarViews
{
	public class CalendarDAL : DBHelper
	{
		public bool CreateCalender(ref CalendarData ObjCldData)
		{
			// Values follow table column order (key, UserId, CalendarName, Description,
			// SchemeName); Load copies the returned CalendarId back into ObjCldData.
			return Load(ObjCldData, "INSERT INTO Calendars VALUES(DEFAULT, @UserId, @CalendarName, @Description, @SchemeName) RETURNING CalendarId");
		}
		public bool UpdateCalendar(ref CalendarData ObjCldData)
		{
			return Exec("UPDATE Calendars SET CalendarName=@CalendarName, Description=@Description, SchemeName=@SchemeName WHERE CalendarId=@CalendarId", ObjCldData) > 0;
		}
		public bool GetCalenderDetails(ref CalendarData ObjCalData)
		{
			return Load(ObjCalData, "SELECT * FROM Calendars WHERE CalendarId=@CalendarId");
		}
		public bool GetCalendersById(string UserId, ref CalendarDataCollection ObjCalDataColl)
		{
			return Fill(ref ObjCalDataColl, "SELECT * FROM Calendars WHERE UserId=$1", UserId);
		}
		public bool GetAllCalendars(ref CalendarDataCollection ObjCalDataColl)
		{
			return Fill(ref ObjCalDataColl, "SELECT * FROM Calendars");
		}
		public bool DeleteCalendar(ref CalendarData ObjCldData)
		{
			return Exec("DELETE FROM Calendars WHERE CalendarId=@CalendarId", ObjCldData) > 0;
		}
		public bool EraseCalendar(string userId, string calendarId)
		{
			// The CTE deletes that user's events in the calendar even though the SELECT never
			// reads it. The result is true only if the calendar row exists for that user; the
			// calendar row itself is left in place.
			return Row("WITH d AS (DELETE FROM Events WHERE CalendarId=$2 AND UserId=$1) SELECT 1 FROM Calendars WHERE CalendarId=$2 AND UserId=$1", userId, calendarId) != null;
		}
		public bool GetScheme(string userId, string calendarId, ref string schemeName)
		{
			return Value(ref schemeName, "SELECT SchemeName FROM Calendars WHERE CalendarId=$2 AND UserId=$1", userId, calendarId);
		}
		public bool GetAllPictureScheme(ref SchemeDataCollection objSchDataColl)
		{
			return Fill(ref objSchDataColl, "SELECT * FROM Schemes");
		}
	}
}
