/*
 * Finds events that need a reminder and records when one was sent.
 */
using System;
using BusinessObjects.Event;

namespace DataAccess.Reminder
{
	public class ReminderDAL : DBHelper
	{
		/// <summary>
		/// $1 is startDate and $2 is endDate. An event with reminders on qualifies once it starts
		/// by endDate, if no reminder is recorded or the last one was sent before startDate.
		/// </summary>
		const string Select = "SELECT e.EventId, e.UserId, u.EmailId, e.Title, e.StartDate, e.RecurringMode FROM Events e JOIN Users u USING(UserId) WHERE e.Reminder AND e.StartDate<=$2 AND (e.ReminderSent IS NULL OR e.ReminderSent<$1)";
		public bool GetReminderForPeriod(DateTime startDate, DateTime endDate, ref ReminderDataCollection objRmdDataColl)
		{
			return Fill(ref objRmdDataColl, Select, startDate, endDate);
		}
		public bool GetReminderForPeriodWithUserId(string userId, DateTime startDate, DateTime endDate, ref ReminderDataCollection objRmdDataColl)
		{
			return Fill(ref objRmdDataColl, Select + " AND e.UserId=$3", startDate, endDate, userId);
		}
		public bool UpdateReminderStatus(string eventId, DateTime SendDate)
		{
			// Storing SendDate keeps the event out of later queries whose startDate is at or
			// before it; with a send at 09:00, a query from 08:00 skips it.
			return Exec("UPDATE Events SET ReminderSent=$2 WHERE EventId=$1", eventId, SendDate) > 0;
		}
	}
}
