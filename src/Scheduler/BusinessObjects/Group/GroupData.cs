/*
 * Data holder for a user-owned group, with a list type that DBHelper.Fill fills from query rows.
 */
using System.Collections.Generic;

namespace BusinessObjects.Group
{
	public class GroupData
	{
		public string GroupId { get; set; }
		public string UserId { get; set; }
		public string GroupName { get; set; }
		public string Description { get; set; }
	}
	public class GroupDataCollection : List<GroupData> { }
}
