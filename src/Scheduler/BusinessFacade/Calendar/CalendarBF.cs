/*
 * Passes calendar work from the business layer to CalendarDAL: create, update, lookup, listing,
 * delete, erase and picture-scheme queries. Each method builds a new CalendarDAL, forwards its
 * arguments unchanged and returns the DAL's bool. No state is kept between calls. Results come
 * back through the ref parameters, which the DAL may fill or replace.
 */
using BusinessObjects.Calendar;
using DataAccess.CalendarViews;

namespace BusinessFacade.Calendar
{
	/// <summary>
	/// Summary description for CalendarBF.
	/// </summary>
	public class CalendarBF
	{
		public CalendarBF()
		{			
		}
		/// <summary>
		/// ObjCldData is passed by ref, so an object the DAL assigns, and not only the fields it
		/// sets, reaches the caller.
		/// </summary>
		public bool CreateCalendar(ref CalendarData ObjCldData)
		{
			CalendarDAL objCldDAL = new CalendarDAL();
			return objCldDAL.CreateCalender(ref ObjCldData);
		}
		public bool UpdateCalendar(ref CalendarData ObjCldData)
		{
			CalendarDAL objCldDAL = new CalendarDAL();
			return objCldDAL.UpdateCalendar(ref ObjCldData);
		}
		public bool GetCalendarDetails(ref CalendarData ObjCalData)
		{
			CalendarDAL objCldDAL = new CalendarDAL();
			return objCldDAL.GetCalenderDetails(ref ObjCalData);
		}
		public bool GetCalendarsById(string UserId, ref CalendarDataCollection ObjCalDataColl)
		{
			CalendarDAL objCldDAL = new CalendarDAL();
			return objCldDAL.GetCalendersById(UserId, ref ObjCalDataColl);
		}
		public bool GetAllCalendars(ref CalendarDataCollection ObjCalDataColl)
		{
			CalendarDAL objCldDAL = new CalendarDAL();
			return objCldDAL.GetAllCalendars(ref ObjCalDataColl);
		}
		public bool DeleteCalendar(ref CalendarData ObjCldData)
		{
			CalendarDAL objCldDAL = new CalendarDAL();
			return objCldDAL.DeleteCalendar(ref ObjCldData);
		}
		/// <summary>
		/// Takes plain ids instead of a CalendarData, unlike DeleteCalendar.
		/// </summary>
		public bool EraseCalendar(string userId,string calendarId)
		{
			CalendarDAL objCldDAL = new CalendarDAL();
			return objCldDAL.EraseCalendar(userId,calendarId);
		}
		/// <summary>
		/// The scheme name comes back through schemeName; both it and the bool are passed through
		/// untouched.
		/// </summary>
		public bool GetScheme(string userId,string calendarId,ref string schemeName)
		{
			CalendarDAL objCldDAL=new CalendarDAL();
			return objCldDAL.GetScheme(userId,calendarId,ref schemeName);
		}
		public bool GetAllPictureScheme(ref SchemeDataCollection objSchDataColl)
		{
			CalendarDAL objCldDAL=new CalendarDAL();
			return objCldDAL.GetAllPictureScheme(ref objSchDataColl);
		}
	}
}
