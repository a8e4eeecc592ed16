/*
 * Searches events and users with optional substring filters, where an empty filter matches
 * everything. Event results are limited to visible events unless the admin variant is used.
 */
using BusinessObjects.Search;
using BusinessObjects.Users;
using DataAccess.Group;

namespace DataAccess.Search
{
	public class SearchDAL : DBHelper
	{
		/// <summary>
		/// Parameter order is fixed: $1 user name, $2 calendar name, $3 title, $4 location, $5
		/// category id, with an empty category matching all.
		/// </summary>
		static readonly string Select = "SELECT e.EventId, e.Title, e.Location, e.StartDate, c.CalendarName, u.UserName, t.CategoryName FROM Events e JOIN Calendars c USING(CalendarId) JOIN Users u ON u.UserId=e.UserId LEFT JOIN Categories t USING(CategoryId) WHERE ($5='' OR e.CategoryId::text=$5)" + Like(1, "u.UserName", "c.CalendarName", "e.Title", "e.Location");
		static string Like(int first, params string[] cols)
		{
			string strSql = "";
			// Column i is bound to parameter first+i. Like(1, ...) uses $1 to $4, and an empty
			// value matches any row, including ones where the column is NULL.
			for (int iCnt = 0; iCnt < cols.Length; iCnt++)
				strSql += $" AND COALESCE({cols[iCnt]}, '') ILIKE '%'||${first + iCnt}||'%'";
			return strSql;
		}
		public bool GetSearchResult(string userId, string userName, string calendarName, string EventTitle, string location, string categoryId, ref SearchDataCollection objSerDataColl)
		{
			// userId is sent as $6, after the five filter values.
			return Fill(ref objSerDataColl, Select + " AND " + Visible("$6"), userName, calendarName, EventTitle, location, categoryId, userId);
		}
		public bool GetSearchResultForAdmin(string userName, string calendarName, string EventTitle, string location, string categoryId, ref SearchDataCollection objSerDataColl)
		{
			return Fill(ref objSerDataColl, Select, userName, calendarName, EventTitle, location, categoryId);
		}
		public bool SearchUsers(string userId, string groupId, string userName, string firstName, string lastName, ref UserDataCollection objUsrDataColl)
		{
			// userId and groupId take $1 and $2 for GroupDAL.Candidates, so the name filters start
			// at $3.
			return Fill(ref objUsrDataColl, GroupDAL.Candidates + Like(3, "u.UserName", "u.FirstName", "u.LastName"), userId, groupId, userName, firstName, lastName);
		}
	}
}
