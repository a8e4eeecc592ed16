/*
 * Handles accounts across three data classes. RegistrationDAL covers sign-up, security questions,
 * profile and password changes. LoginDAL covers credential checks and event retrieval, and UserDAL
 * covers admin listing and status changes. Every method makes its own DAL instance and returns its
 * result unchanged, some as bool and some as int codes.
 */
using System.Data;
using System.Collections;
using BusinessObjects;
using BusinessObjects.Users;
using DataAccess.UserManagment;

namespace BusinessFacade.UserManagement
{
	/// <summary>
	/// Summary description for UserManagementBF.
	/// </summary>
	public class UserManagementBF
	{
		public UserManagementBF()
		{
		}
		/// <summary>
		/// Returns an int code from the DAL rather than a bool; nothing here interprets it.
		/// </summary>
		public int CreateAccount(UserData ObjUserData)
		{
			RegistrationDAL objRegDAL=new RegistrationDAL();
			return objRegDAL.CreateAccount(ObjUserData);
		}
		/// <summary>
		/// On success the DAL supplies the user id and style through the ref arguments; the
		/// password is forwarded as received.
		/// </summary>
		public bool ValidateUser(string UserName, string Password, ref long UserId, ref string style)
		{
			LoginDAL objLgDAL=new LoginDAL();
			return objLgDAL.ValidateUser(UserName, Password, ref UserId, ref style);
		}
		public bool ValidateAdminUser(string UserName, string Password, ref long UserId, ref string style)
		{
			LoginDAL objLgDAL=new LoginDAL();
			return objLgDAL.ValidateAdminUser(UserName, Password, ref UserId, ref style);
		}
		public bool GetAllSecurityQs(ref ArrayList arrlstSecurityQs)
		{
			RegistrationDAL objRegDAL=new RegistrationDAL();
			return objRegDAL.GetAllSecurityQs(ref arrlstSecurityQs);
		}
		/// <summary>
		/// ObjUserData is ref, so the DAL can return a different UserData alongside the int code.
		/// </summary>
		public int CheckEmailSecurityQs(ref UserData ObjUserData)
		{
			RegistrationDAL objRegDAL=new RegistrationDAL();
			return objRegDAL.CheckEmailSecurityQs(ref ObjUserData);
		}
		public int GetSecurityQs(string emailId,ref string secureQs)
		{
			RegistrationDAL objRegDAL=new RegistrationDAL();
			return objRegDAL.GetSecurityQs(emailId, ref secureQs);
		}
		public int UpdateAccount(UserData ObjUserData)
		{
			RegistrationDAL objRegDAL = new RegistrationDAL();
			return objRegDAL.UpdateAccount(ObjUserData);
		}
		public int UpdatePassword(UserData ObjUserData)
		{
			RegistrationDAL objRegDAL = new RegistrationDAL();
			return objRegDAL.UpdatePassword(ObjUserData);
		}
		public int UpdatePasswordByAdmin(UserData ObjUserData)
		{
			RegistrationDAL objRegDAL = new RegistrationDAL();
			return objRegDAL.UpdatePasswordByAdmin(ObjUserData);
		}
		public bool GetUserDetails(ref UserData objUserData)
		{
			RegistrationDAL objRegDAL=new RegistrationDAL();
			return objRegDAL.GetUserDetails(ref objUserData);
		}
		/// <summary>
		/// objUserID and objCalendarID are local copies; passing them by ref lets the DAL change
		/// them, but such changes never reach this method's caller.
		/// </summary>
		public System.Data.DataSet RetrieveEventDetails(long objUserID, long objCalendarID)
		{
			LoginDAL objLgDAL = new LoginDAL();
			return objLgDAL.RetrieveEvents(ref objUserID,ref objCalendarID);
					
		}
		/// <summary>
		/// UserId is forwarded with the request, and the list comes back through ObjUserDataColl.
		/// </summary>
		public bool GetAllUsersForAdmin(string UserId,ref UserDataCollection ObjUserDataColl)
		{
			UserDAL objUserDAL=new UserDAL();
			return objUserDAL.GetAllUsersForAdmin(UserId,ref ObjUserDataColl);
		}
		/// <summary>
		/// accountStatus is passed as a string with no check on its value.
		/// </summary>
		public bool UpdateStatus(string userId, string accountStatus)
		{
			UserDAL objUserDAL=new UserDAL();
			return objUserDAL.UpdateStatus(userId,accountStatus);
		}
	}
}
