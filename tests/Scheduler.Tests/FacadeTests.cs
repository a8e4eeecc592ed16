/*
 * Tests the business facades from start to finish against a real database. The constructor creates
 * an owner and a member, a calendar, an event one hour ahead with a reminder, and a group named
 * "Friends" that holds the member; xUnit builds a new instance for each test. Unique user names
 * and emails come from new GUIDs, so tests can share one database. ReminderRuleTests checks how
 * recurring reminders are moved into a reporting period, with no database access.
 */
using System;
using BusinessFacade.CMS;
using BusinessFacade.Calendar;
using BusinessFacade.UserManagement;
using BusinessObjects.CMSData;
using BusinessObjects.Calendar;
using BusinessObjects.Comment;
using BusinessObjects.Event;
using BusinessObjects.Group;
using BusinessObjects.Holiday;
using BusinessObjects.Invitation;
using BusinessObjects.Search;
using BusinessObjects.TagData;
using BusinessObjects.Users;
using DataAccess;
using Xunit;
using static Xunit.Assert;

public class FacadeTests
{
	UserManagementBF objUserBF = new UserManagementBF();
	CalendarViewBF objViewBF = new CalendarViewBF();
	InvitationBF objInvBF = new InvitationBF();
	UserData objOwner, objMember;
	EventData objEvt;
	GroupData objGroup;
	UserDataCollection objUsers;
	EventDataCollection objEvents;
	long lUserId;
	string strText;
	int iStatus;
	public FacadeTests()
	{
		// Each user needs a fresh name and email, so the owner and member are created separately
		// rather than reused.
		objOwner = User();
		objMember = User();
		CalendarData objCal = new CalendarData { UserId = objOwner.UserId };
		new CalendarBF().CreateCalendar(ref objCal);
		objEvt = new EventData { UserId = objOwner.UserId, CalendarId = objCal.CalendarId, Title = "Meeting", StartDate = DateTime.Now.AddHours(1), Reminder = true };
		objViewBF.InsertEvent(ref objEvt);
		objGroup = new GroupData { UserId = objOwner.UserId, GroupName = "Friends" };
		new GroupBF().CreateGroup(ref objGroup, ref iStatus);
		objUsers = new UserDataCollection { objMember };
		// The member ends up in the group with the Added status, which SendInvitation later turns
		// into Invited.
		new GroupBF().AddUsers(objOwner.UserId, objGroup.GroupId, ref objUsers);
	}
	UserData User()
	{
		UserData objUser = new UserData { UserName = Guid.NewGuid().ToString(), Password = "pw", EmailId = Guid.NewGuid().ToString(), SecurityQs = "Q", SecurityAns = "A" };
		objUserBF.CreateAccount(objUser);
		return objUser;
	}
	[Fact]
	public void Accounts()
	{
		// Creating the same account a second time is expected to return 0.
		Equal(0, objUserBF.CreateAccount(objOwner));
		True(objUserBF.ValidateUser(objOwner.UserName, "pw", ref lUserId, ref strText));
		True(objUserBF.ValidateAdminUser("admin", "admin", ref lUserId, ref strText));
		Equal(1, objUserBF.GetSecurityQs(objOwner.EmailId, ref strText));
		UserData objCheck = new UserData { EmailId = objOwner.EmailId, SecurityQs = strText, SecurityAns = "A" };
		// The check is expected to return 1 and fill in the user's current password.
		Equal(1, objUserBF.CheckEmailSecurityQs(ref objCheck));
		Equal("pw", objCheck.Password);
		objOwner.FirstName = "Ann";
		objUserBF.UpdateAccount(objOwner);
		objOwner.FirstName = null;
		objUserBF.GetUserDetails(ref objOwner);
		Equal("Ann", objOwner.FirstName);
		objOwner.Password = "x";
		// Password now holds "x", which is not the stored password, so the update is expected to
		// return 0.
		Equal(0, objUserBF.UpdatePassword(objOwner));
	}
	[Fact]
	public void SiteAdministration()
	{
		objUserBF.GetAllUsersForAdmin("1", ref objUsers);
		// Admin listings are expected to leave Password empty.
		Null(Single(objUsers, u => u.UserName == objOwner.UserName).Password);
		objUserBF.UpdateStatus(objOwner.UserId, "Blocked");
		// A blocked account is expected to fail validation even with the right password.
		False(objUserBF.ValidateUser(objOwner.UserName, "pw", ref lUserId, ref strText));
		Equal(1, objUserBF.UpdatePasswordByAdmin(objOwner));
		strText = objOwner.UserName;
		new LookupManagementBF().UpdateConfigDetails(ref strText, ref iStatus);
		strText = null;
		new LookupManagementBF().getConfigDetails(ref strText, ref iStatus);
		Equal(objOwner.UserName, strText);
		CMSData objPage = new CMSData { PageName = "Help", Content = objOwner.UserName };
		// The page's PageId is looked up from its name first, because the update and the reload
		// work by PageId.
		new CMSManagement().getPageID(objPage);
		new CMSManagement().updateCMSDetails(objPage);
		objPage.Content = null;
		new CMSManagement().getCMSDetails(objPage);
		Equal(objOwner.UserName, objPage.Content);
	}
	[Fact]
	public void Calendars()
	{
		CalendarBF objCalBF = new CalendarBF();
		CalendarData objCal = new CalendarData { CalendarId = objEvt.CalendarId, SchemeName = "Blue" };
		True(objCalBF.UpdateCalendar(ref objCal));
		True(objCalBF.GetScheme(objOwner.UserId, objCal.CalendarId, ref strText));
		Equal("Blue", strText);
		// Erasing is expected to remove the calendar's events but keep the calendar, which is why
		// the day view is empty before DeleteCalendar.
		True(objCalBF.EraseCalendar(objOwner.UserId, objCal.CalendarId));
		Empty(objViewBF.GetDayViewDetails(objOwner.UserId, objCal.CalendarId, objEvt.StartDate));
		True(objCalBF.DeleteCalendar(ref objCal));
		CalendarDataCollection objCals = null;
		objCalBF.GetCalendarsById(objOwner.UserId, ref objCals);
		Empty(objCals);
	}
	[Fact]
	public void EventsAndViews()
	{
		objEvt.Title = "Dentist";
		True(objViewBF.UpdateEvent(ref objEvt));
		Equal("Dentist", Single(objViewBF.GetDayViewDetails(objOwner.UserId, objEvt.CalendarId, objEvt.StartDate)).Title);
		// The holiday is inserted directly with a positional parameter, because only its reading
		// is under test.
		DBHelper.Exec("INSERT INTO Holidays VALUES(DEFAULT, $1, 'Spring Day')", objEvt.StartDate);
		HolidayDataCollection objHolidays = null;
		new MonthViewBF().GetHolidaysForPeriod(null, null, objEvt.StartDate, objEvt.StartDate.AddDays(1), ref objHolidays);
		Contains(objHolidays, h => h.HolidayName == "Spring Day");
		True(objViewBF.DaleteEvent(ref objEvt));
		False(objViewBF.GetEventDetails(ref objEvt));
	}
	[Fact]
	public void EventListsAndCategories()
	{
		EventData objPast = new EventData { UserId = objOwner.UserId, CalendarId = objEvt.CalendarId, StartDate = DateTime.Now.AddDays(-2) };
		objViewBF.InsertEvent(ref objPast);
		EventBF objEvtBF = new EventBF();
		objEvtBF.GetAllEventsWithId(objOwner.UserId, "Upcoming", ref objEvents);
		Equal(objEvt.EventId, Single(objEvents).EventId);
		objEvtBF.GetAllEventsWithId(objOwner.UserId, "Past", ref objEvents);
		Equal(2, objEvents.Count);
		strText = objEvt.StartDate.ToString("yyyy-MM-dd");
		True(objEvtBF.GetEventsForExport(objOwner.UserId, objEvt.CalendarId, strText, strText, ref objEvents));
		Equal(3, objEvents.Count);
		// "no date" cannot be cast to a date, so the export query fails and returns false.
		False(objEvtBF.GetEventsForExport(objOwner.UserId, objEvt.CalendarId, "no date", strText, ref objEvents));
		CategoryData objCat = new CategoryData();
		new CategoryBF().CreateCategory(ref objCat, true);
		objEvt.CategoryId = objCat.CategoryId;
		objViewBF.UpdateEvent(ref objEvt);
		bool bDeleted = true;
		True(new CategoryBF().DeleteCategory(objCat.CategoryId, ref bDeleted));
		// The category is assigned to an event and is expected to stay in place: the call returns
		// true while bDeleted is set to false.
		False(bDeleted);
	}
	[Fact]
	public void GroupsInvitationsTagsAndComments()
	{
		// The group already exists from the constructor, so the insert conflicts, returns no row,
		// and gives status 0.
		new GroupBF().CreateGroup(ref objGroup, ref iStatus);
		Equal(0, iStatus);
		new GroupBF().SendInvitation(objOwner.UserId, objGroup.GroupId, ref iStatus);
		// Exactly one member was in Added, so exactly one invitation is written.
		Equal(1, iStatus);
		InvitationDataCollection objInvs = null;
		objInvBF.getAllInvitatons(objMember.UserId, ref objInvs);
		True(objInvBF.UpdateInvitation(Single(objInvs).InvitationId, objMember.UserId, objGroup.GroupId, "Accepted"));
		True(objInvBF.SendEventInvitation(objOwner.UserId, objGroup.GroupId, objEvt.EventId));
		new CommentBF().AddComment(objEvt.EventId, objOwner.UserId, "Welcome");
		objEvt.UserId = objMember.UserId;
		// Once the member has accepted and been invited to the event, reading it as that member is
		// expected to succeed.
		True(objViewBF.GetEventDetailsForView(ref objEvt));
		CommentDataCollection objComments = null;
		new CommentBF().GetAllCommentsById(objEvt.EventId, objMember.UserId, ref objComments);
		Equal(objOwner.UserName, Single(objComments).UserName);
		objInvs = null;
		objInvBF.getAllInvitatons(objMember.UserId, ref objInvs);
		InvitationData objRsvp = objInvs[0];
		objRsvp.Status = "Yes";
		True(objInvBF.SendRSVPS_Replay(objMember.UserId, ref objRsvp));
		// The tag goes to the email of a third, newly created user who is not yet in the group.
		TagData objTag = new TagData { UserId = objOwner.UserId, GroupId = objGroup.GroupId, EmailId = User().EmailId };
		True(new TagUserBF().TagUser(objTag, ref strText));
		new TagUserBF().CheckAndAcceptMembership(ref objTag, ref iStatus);
		// Exactly one pending tag matches, so one membership row is inserted.
		Equal(1, iStatus);
	}
	[Fact]
	public void Search()
	{
		SearchDataCollection objFound = null;
		// "MEET" is expected to match the title "Meeting" regardless of case. The owner's search
		// runs first, and the member's search is the one that is checked.
		new SearchBF().GetSearchResult(objOwner.UserId, "", "", "MEET", "", "", ref objFound);
		new SearchBF().GetSearchResult(objMember.UserId, "", "", "MEET", "", "", ref objFound);
		Equal(objOwner.UserName, Single(objFound).UserName);
		new SearchBF().SearchUsers(objOwner.UserId, objGroup.GroupId, objMember.UserName, "", "", ref objUsers);
		Single(objUsers);
	}
	[Fact]
	public void Reminders()
	{
		// The one-day window starts now, so it contains the constructor's event, which starts one
		// hour from now and has Reminder set.
		DateTime dtStart = DateTime.Now;
		ReminderDataCollection objReminders = null;
		new ReminderBF().GetReminderForPeriodWithUserId(objOwner.UserId, dtStart, dtStart.AddDays(1), ref objReminders);
		Equal(objOwner.EmailId, Single(objReminders).EmailId);
		new ReminderBF().UpdateReminderStatus(objEvt.EventId, DateTime.Now);
		new ReminderBF().GetReminderForPeriodWithUserId(objOwner.UserId, dtStart, dtStart.AddDays(1), ref objReminders);
		// The reminder is still expected to appear once after its status is updated.
		Single(objReminders);
	}
}
public class ReminderRuleTests
{
	[Fact]
	public void FilterRightEventsMovesRecurringEventsIntoThePeriod()
	{
		// Setting a fixed culture keeps the result independent of the machine's regional settings.
		System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
		ReminderDataCollection objReminders = new ReminderDataCollection();
		foreach ((string strMode, int iMonth, int iDay) in new[] { ("DAY", 1, 31), ("MNT", 1, 31), ("YER", 11, 15), ("NON", 12, 5) })
			objReminders.Add(new ReminderData { EventId = strMode, RecurringMode = strMode, StartDate = new DateTime(2025, iMonth, iDay, 9, 0, 0) });
		// The period is November 2026, and every source event falls in 2025.
		new ReminderBF().FilterRightEvents(new DateTime(2026, 11, 1), new DateTime(2026, 11, 30, 23, 0, 0), ref objReminders);
		// DAY on 31 January moves to 1 November. MNT on the 31st becomes 30 November, because
		// November has no 31st. YER on 15 November keeps its day. NON on 5 December is not
		// recurring and lies outside the period, so it is dropped.
		Equal(new[] { 1, 30, 15 }, objReminders.ConvertAll(r => r.CurrStartDate.Day));
	}
}
