/*
 * Runs searches over SearchDAL: event search for a user or for an administrator, and user search
 * within a group. Each method creates a SearchDAL, forwards all filters in order and returns the
 * DAL's bool, with matches placed in the ref collection.
 */
using DataAccess.Search;
using BusinessObjects.Search;
using BusinessObjects.Users;

namespace BusinessFacade.Calendar
{
	/// <summary>
	/// Summary description for SearchBF.
	/// </summary>
	public class SearchBF
	{
		public SearchBF()
		{
		
		}
		public bool GetSearchResult(string userId, string userName, string calendarName, string EventTitle, string location, string categoryId, ref SearchDataCollection objSerDataColl)
		{
			SearchDAL objSerDAL = new SearchDAL();
			return objSerDAL.GetSearchResult(userId, userName, calendarName, EventTitle, location, categoryId, ref objSerDataColl);
		}
		/// <summary>
		/// Takes the same filters as GetSearchResult but without userId.
		/// </summary>
		public bool GetSearchResultForAdmin(string userName,    string calendarName, string EventTitle, string location, string categoryId, ref SearchDataCollection objSerDataColl)
		{
			SearchDAL objSerDAL = new SearchDAL();
			return objSerDAL.GetSearchResultForAdmin(userName, calendarName, EventTitle, location, categoryId, ref objSerDataColl);
		}
		/// <summary>
		/// Filters are forwarded as strings without trimming or checks; results go into a
		/// UserDataCollection.
		/// </summary>
		public bool SearchUsers(string userId, string groupId,string userName, string firstName, string lastName, ref UserDataCollection objUsrDataColl)
		{
			SearchDAL objSerDAL = new SearchDAL();
			return objSerDAL.SearchUsers(userId, groupId, userName, firstName, lastName, ref objUsrDataColl);
		}
	}
}
