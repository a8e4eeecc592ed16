/*
 * Data holders for events, categories and reminders, each with a List<T> subclass that
 * DBHelper.Fill needs. ID fields are strings even where the database keys are numbers, because
 * DBHelper.Set converts each column value to the property's type.
 */
using System;
using System.Collections.Generic;

namespace BusinessObjects.Event
{
	public class EventData
	{
		public string EventId { get; set; }
		public string CalendarId { get; set; }
		public string UserId { get; set; }
		public string CategoryId { get; set; }
		public string Title { get; set; }
		public string Location { get; set; }
		public string Description { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public string RecurringMode { get; set; }
		public bool Reminder { get; set; }
	}
	public class EventDataCollection : List<EventData> { }
	public class CategoryData
	{
		public string CategoryId { get; set; }
		public string CategoryName { get; set; }
		public bool Status { get; set; }
	}
	public class CategoryDataCollection : List<CategoryData> { }
	/// <summary>
	/// Filled by ReminderDAL from events joined to their owner's EmailId; only columns that share a
	/// property's name are copied.
	/// </summary>
	public class ReminderData
	{
		public string EventId { get; set; }
		public string UserId { get; set; }
		public string EmailId { get; set; }
		public string Title { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime CurrStartDate { get; set; }
		public string RecurringMode { get; set; }
	}
	public class ReminderDataCollection : List<ReminderData> { }
}
