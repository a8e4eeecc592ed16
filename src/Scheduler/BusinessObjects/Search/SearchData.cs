/*
 * Flat search hit that combines event fields with its calendar, owner and category names, with a
 * list type for DBHelper.Fill.
 */
using System;
using System.Collections.Generic;

namespace BusinessObjects.Search
{
	public class SearchData
	{
		public string EventId { get; set; }
		public string Title { get; set; }
		public string Location { get; set; }
		public DateTime StartDate { get; set; }
		public string CalendarName { get; set; }
		public string UserName { get; set; }
		public string CategoryName { get; set; }
	}
	public class SearchDataCollection : List<SearchData> { }
}
