/*
 * Lists events over EventDAL. Every method makes a new EventDAL, forwards the filters it was given
 * and returns the DAL's bool, with rows coming back in the ref collection.
 */
using BusinessObjects.Event;
using DataAccess.Events;

namespace BusinessFacade.Calendar
{
	/// <summary>
	/// Summary description for EventBF.
	/// </summary>
	public class EventBF
	{
		public EventBF()
		{
			
		}
		/// <summary>
		/// mode is forwarded as a string and is not checked or interpreted here.
		/// </summary>
		public bool GetAllEventsWithId(string userId, string mode, ref EventDataCollection ObjEvtDataColl)
		{
			EventDAL objEvtDAL=new EventDAL();
			return objEvtDAL.GetAllEventsWithId(userId, mode, ref ObjEvtDataColl);			
		}
		public bool GetAllEvents(string mode, ref EventDataCollection ObjEvtDataColl)
		{
			EventDAL objEvtDAL=new EventDAL();
			return objEvtDAL.GetAllEvents(mode, ref ObjEvtDataColl);
		}
		public bool GetAllEventsWithCalendarId(string userId, string calendarId, ref EventDataCollection ObjEvtDataColl)
		{
			EventDAL objEvtDAL = new EventDAL();
			return objEvtDAL.GetAllEventsWithCalendarId(userId, calendarId, ref ObjEvtDataColl);
		}
		/// <summary>
		/// Categories are fetched through EventDAL here, not CategoryDAL.
		/// </summary>
		public bool GetAllCategory(string userId, ref CategoryDataCollection ObjCatDataColl)
		{
			EventDAL objEvtDAL = new EventDAL();
			return objEvtDAL.GetAllCategory(userId, ref ObjCatDataColl);
		}
		/// <summary>
		/// fromDate and todate are strings rather than DateTime values, so no parsing or range
		/// check happens at this layer.
		/// </summary>
		public bool GetEventsForExport(string userId, string calendarId, string fromDate, string todate, ref EventDataCollection ObjEvtDataColl)
		{
			EventDAL objEvtDAL = new EventDAL();
			return objEvtDAL.GetEventsForExport(userId, calendarId, fromDate, todate, ref ObjEvtDataColl);
		}
	}
}
