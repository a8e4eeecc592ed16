/*
 * Creates an account from the command-line user name and password, then signs in with the same
 * pair, stopping with a message if that fails. After sign-in it creates a "Personal" calendar,
 * adds an event starting now, and prints every event in the current calendar month. Both the event
 * and the month query use objCal's UserId and CalendarId as they stand after the create call.
 */
using System;
using BusinessFacade.Calendar;
using BusinessFacade.UserManagement;
using BusinessObjects.Calendar;
using BusinessObjects.Event;
using BusinessObjects.Users;

long lUserId = 0;
string strStyle = null;
new UserManagementBF().CreateAccount(new UserData { UserName = args[0], Password = args[1] });
if (!new UserManagementBF().ValidateUser(args[0], args[1], ref lUserId, ref strStyle))
{
	Console.WriteLine("Sign-in failed.");
	return;
}
CalendarData objCal = new CalendarData { UserId = lUserId.ToString(), CalendarName = "Personal" };
new CalendarBF().CreateCalendar(ref objCal);
EventData objEvt = new EventData { UserId = objCal.UserId, CalendarId = objCal.CalendarId, Title = "Meeting", StartDate = DateTime.Now };
new CalendarViewBF().InsertEvent(ref objEvt);
// Steps back to the first day of the month; on the 17th, AddDays(1 - 17) moves back 16 days to the
// 1st.
DateTime dtFirst = DateTime.Today.AddDays(1 - DateTime.Today.Day);
foreach (EventData objEvent in new MonthViewBF().GetEventDetailsForPeriod(objCal.UserId, objCal.CalendarId, dtFirst, dtFirst.AddMonths(1)))
	Console.WriteLine(objEvent.StartDate + " " + objEvent.Title);
