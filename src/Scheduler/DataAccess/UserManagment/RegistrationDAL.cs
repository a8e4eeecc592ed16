/*
 * Creates and updates user accounts and handles security-question password recovery.
 */
using System.Collections;
using System.Data;
using BusinessObjects.Users;

namespace DataAccess.UserManagment
{
	public class RegistrationDAL : DBHelper
	{
		public int CreateAccount(UserData ObjUserData)
		{
			// UserData properties bind as @Name parameters, and a null Style stores 'Default'. On
			// a conflict nothing is returned, so Load fails and the result is 0. Otherwise the new
			// UserId is copied back and parsed.
			return Load(ObjUserData, "INSERT INTO Users VALUES(DEFAULT, @UserName, @Password, @FirstName, @LastName, @EmailId, @SecurityQs, @SecurityAns, COALESCE(@Style, 'Default')) ON CONFLICT DO NOTHING RETURNING UserId") ? int.Parse(ObjUserData.UserId) : 0;
		}
		public bool GetAllSecurityQs(ref ArrayList arrlstSecurityQs)
		{
			// Questions are appended to the caller's list, which must not be null.
			DataTable objTable = Table("SELECT Question FROM SecurityQs");
			if (objTable == null)
				return false;
			foreach (DataRow objRow in objTable.Rows)
				arrlstSecurityQs.Add(objRow[0]);
			return true;
		}
		public int CheckEmailSecurityQs(ref UserData ObjUserData)
		{
			// On a match, UserId, UserName and Password are copied into ObjUserData and the result
			// is 1; otherwise 0.
			return Load(ObjUserData, "SELECT UserId, UserName, Password FROM Users WHERE EmailId=@EmailId AND SecurityQs=@SecurityQs AND SecurityAns=@SecurityAns") ? 1 : 0;
		}
		public int GetSecurityQs(string emailId, ref string secureQs)
		{
			return Value(ref secureQs, "SELECT SecurityQs FROM Users WHERE EmailId=$1", emailId) ? 1 : 0;
		}
		public int UpdateAccount(UserData ObjUserData)
		{
			// Returns the rows changed, or -1 when the query fails.
			return Exec("UPDATE Users SET FirstName=@FirstName, LastName=@LastName, EmailId=@EmailId, SecurityQs=@SecurityQs, SecurityAns=@SecurityAns, Style=@Style WHERE UserId=@UserId", ObjUserData);
		}
		public int UpdatePassword(UserData ObjUserData)
		{
			// Changes the password only when the current Password matches; the new value comes
			// from NewPassword.
			return Exec("UPDATE Users SET Password=@NewPassword WHERE UserId=@UserId AND Password=@Password", ObjUserData);
		}
		public int UpdatePasswordByAdmin(UserData ObjUserData)
		{
			// Sets the password without checking the old one.
			return Exec("UPDATE Users SET Password=@Password WHERE UserId=@UserId", ObjUserData);
		}
		public bool GetUserDetails(ref UserData objUserData)
		{
			return Load(objUserData, "SELECT * FROM Users WHERE UserId=@UserId");
		}
	}
}
