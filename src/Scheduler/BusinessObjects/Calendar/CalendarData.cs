/*
 * Data holders for calendars and colour schemes, with list types that DBHelper.Fill fills row by
 * row by matching column names to these properties, ignoring case.
 */
using System.Collections.Generic;

namespace BusinessObjects.Calendar
{
	public class CalendarData
	{
		public string CalendarId { get; set; }
		public string UserId { get; set; }
		public string CalendarName { get; set; }
		public string Description { get; set; }
		public string SchemeName { get; set; }
	}
	/// <summary>
	/// DBHelper.Fill reads the element type from this class's direct List&lt;T&gt; base, so it must
	/// keep deriving from List&lt;T&gt; directly.
	/// </summary>
	public class CalendarDataCollection : List<CalendarData> { }
	public class SchemeData
	{
		public string SchemeId { get; set; }
		public string SchemeName { get; set; }
	}
	public class SchemeDataCollection : List<SchemeData> { }
}
