/*
 * Data holder for a dated named holiday, with a list type that DBHelper.Fill fills from query
 * rows.
 */
using System;
using System.Collections.Generic;

namespace BusinessObjects.Holiday
{
	public class HolidayData
	{
		public string HolidayId { get; set; }
		public DateTime HolidayDate { get; set; }
		public string HolidayName { get; set; }
	}
	public class HolidayDataCollection : List<HolidayData> { }
}
