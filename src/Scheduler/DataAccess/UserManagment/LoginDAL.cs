/*
 * Signs users in against the Users table and loads a calendar's events into a DataSet.
 */
using System.Data;

namespace DataAccess.UserManagment
{
	public class LoginDAL : DBHelper
	{
		public bool ValidateUser(string UserName, string Password, ref long UserId, ref string style)
		{
			// Only Active accounts with an exact name and password match sign in.
			DataRow objRow = Row("SELECT UserId, Style FROM Users WHERE UserName=$1 AND Password=$2 AND AccountStatus='Active'", UserName, Password);
			if (objRow == null)
				return false;
			// Unboxing as int requires an integer UserId column; the value is then widened to
			// long.
			UserId = (int)objRow[0];
			style = objRow[1].ToString();
			return true;
		}
		public bool ValidateAdminUser(string UserName, string Password, ref long UserId, ref string style)
		{
			// Admin sign-in needs both a normal sign-in and the IsAdmin flag.
			return ValidateUser(UserName, Password, ref UserId, ref style) && Row("SELECT 1 FROM Users WHERE UserId=$1 AND IsAdmin", UserId) != null;
		}
		public DataSet RetrieveEvents(ref long userId, ref long calendarId)
		{
			DataSet objDataSet = new DataSet();
			// A failed query yields an empty table, so callers always get one table.
			objDataSet.Tables.Add(Table("SELECT * FROM Events WHERE UserId=$1 AND CalendarId=$2 ORDER BY StartDate", userId, calendarId) ?? new DataTable());
			return objDataSet;
		}
	}
}
