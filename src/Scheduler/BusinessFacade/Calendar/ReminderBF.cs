/*
 * Loads reminders for a time window from ReminderDAL, then filters them by each event's occurrence
 * in that window. Both load methods run FilterRightEvents on the collection the DAL filled. That
 * method sets each entry's CurrStartDate from its recurrence mode and drops entries that fall
 * outside the window. UpdateReminderStatus is a plain pass-through.
 */
using System;
using BusinessObjects.Event;
using DataAccess.Reminder;
using System.Collections;


namespace BusinessFacade.Calendar
{
	/// <summary>
	/// Summary description for ReminderBF.
	/// </summary>
	public class ReminderBF
	{
		public ReminderBF()
		{
			
		}
		/// <summary>
		/// If the DAL call fails, false is returned and the collection is left unfiltered.
		/// </summary>
		public bool GetReminderForPeriod(DateTime startDate, DateTime endDate, ref ReminderDataCollection objRmdDataColl)
		{
			ReminderDAL objRmdDAL=new ReminderDAL();
			if(objRmdDAL.GetReminderForPeriod(startDate,endDate,ref objRmdDataColl))
			     return FilterRightEvents(startDate,endDate,ref objRmdDataColl);
			else
				return false;
		}
		/// <summary>
		/// Same flow as GetReminderForPeriod, with the DAL query narrowed by userId.
		/// </summary>
		public bool GetReminderForPeriodWithUserId(string userId, DateTime startDate, DateTime endDate, ref ReminderDataCollection objRmdDataColl)
		{
			ReminderDAL objRmdDAL=new ReminderDAL();
			if(objRmdDAL.GetReminderForPeriodWithUserId(userId, startDate,endDate,ref objRmdDataColl))
			     return FilterRightEvents(startDate,endDate,ref objRmdDataColl);
			else
				return false;
		}
		public bool UpdateReminderStatus(string eventId, DateTime SendDate)
		{
			ReminderDAL objRmdDAL=new ReminderDAL();
			return objRmdDAL.UpdateReminderStatus(eventId, SendDate);
		}
		/// <summary>
		/// Works in place on the given collection and returns true whenever it finishes; an empty
		/// collection stays empty. Only the window start's date, month or year is used to place
		/// each occurrence.
		/// </summary>
		public bool FilterRightEvents(DateTime startDate, DateTime endDate,ref ReminderDataCollection objRmdDataColl)
		{
			int iCnt;			
			ArrayList EventIds=new ArrayList();
			for(iCnt=0;iCnt<objRmdDataColl.Count;iCnt++)
			{
				switch(objRmdDataColl[iCnt].RecurringMode)
				{
					case "DAY":
						// Daily: the window start's date combined with the reminder's time. The
						// string is built and parsed in the current culture, and seconds are lost.
						objRmdDataColl[iCnt].CurrStartDate=Convert.ToDateTime(startDate.ToShortDateString() + " " + objRmdDataColl[iCnt].StartDate.ToShortTimeString());
						break;
					case "MNT":
						// Monthly: the reminder's day of month in the window start's month,
						// clamped to that month's last day, so day 31 in a 30-day month becomes
						// day 30; seconds are zero.
						if(objRmdDataColl[iCnt].StartDate.Day > System.DateTime.DaysInMonth(startDate.Year,startDate.Month))
								objRmdDataColl[iCnt].CurrStartDate=new DateTime(startDate.Year,startDate.Month,System.DateTime.DaysInMonth(startDate.Year,startDate.Month),objRmdDataColl[iCnt].StartDate.Hour,objRmdDataColl[iCnt].StartDate.Minute,0);
						else
							objRmdDataColl[iCnt].CurrStartDate=new DateTime(startDate.Year,startDate.Month,objRmdDataColl[iCnt].StartDate.Day,objRmdDataColl[iCnt].StartDate.Hour,objRmdDataColl[iCnt].StartDate.Minute,0);						
						break;
					case "YER":
						// Yearly: the reminder's month and day in the window start's year, clamped
						// the same way, so day 29 of month 2 in a non-leap year becomes day 28.
						if(objRmdDataColl[iCnt].StartDate.Day > System.DateTime.DaysInMonth(startDate.Year,objRmdDataColl[iCnt].StartDate.Month))
								objRmdDataColl[iCnt].CurrStartDate=new DateTime(startDate.Year,objRmdDataColl[iCnt].StartDate.Month,System.DateTime.DaysInMonth(startDate.Year,objRmdDataColl[iCnt].StartDate.Month),objRmdDataColl[iCnt].StartDate.Hour,objRmdDataColl[iCnt].StartDate.Minute,0);
						else
							objRmdDataColl[iCnt].CurrStartDate=new DateTime(startDate.Year,objRmdDataColl[iCnt].StartDate.Month,objRmdDataColl[iCnt].StartDate.Day,objRmdDataColl[iCnt].StartDate.Hour,objRmdDataColl[iCnt].StartDate.Minute,0);
						break;
					default:
						// Any other mode keeps the stored start as the occurrence.
						objRmdDataColl[iCnt].CurrStartDate=objRmdDataColl[iCnt].StartDate;
						break;

				}
				// The check is inclusive at both ends. Out-of-window event ids are only collected
				// here, so indexes stay valid while this loop runs.
				if(!(objRmdDataColl[iCnt].CurrStartDate >= startDate && objRmdDataColl[iCnt].CurrStartDate <= endDate))
					EventIds.Add(objRmdDataColl[iCnt].EventId);			
			}
			// Each collected id removes the first entry with a matching EventId and then stops,
			// giving one removal per id.
			for(iCnt=0;iCnt<EventIds.Count;iCnt++)
			{
				for(int iCnt1=0;iCnt1<objRmdDataColl.Count;iCnt1++)
					if(EventIds[iCnt].ToString()==objRmdDataColl[iCnt1].EventId)
						{
							objRmdDataColl.RemoveAt(iCnt1);
							break;
						}
			}
			return true;
		}

	}
}
