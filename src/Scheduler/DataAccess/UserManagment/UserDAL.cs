/*
 * Lists and changes user accounts for admin pages.
 */
using BusinessObjects.Users;

namespace DataAccess.UserManagment
{
	public class UserDAL : DBHelper
	{
		public bool GetAllUsersForAdmin(string UserId, ref UserDataCollection ObjUserDataColl)
		{
			// Lists every user except the caller, using the shared column list without passwords.
			return Fill(ref ObjUserDataColl, Users + " WHERE u.UserId<>$1", UserId);
		}
		public bool UpdateStatus(string userId, string accountStatus)
		{
			// LoginDAL only signs in accounts whose status is 'Active'.
			return Exec("UPDATE Users SET AccountStatus=$2 WHERE UserId=$1", userId, accountStatus) > 0;
		}
	}
}
