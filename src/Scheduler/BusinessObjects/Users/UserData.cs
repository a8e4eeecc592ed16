/*
 * Carries one user's account fields between the user-management code and the data layer;
 * UserDataCollection is a plain list of them, which the group queries fill.
 */
using System.Collections.Generic;

namespace BusinessObjects.Users
{
	public class UserData
	{
		public string UserId { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public string NewPassword { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string EmailId { get; set; }
		public string SecurityQs { get; set; }
		public string SecurityAns { get; set; }
		public string Style { get; set; }
		public string AccountStatus { get; set; }
	}
	public class UserDataCollection : List<UserData> { }
}
