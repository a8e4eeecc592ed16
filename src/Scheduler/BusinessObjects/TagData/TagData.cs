/*
 * Data holder for a tag linking a user, a group and an e-mail address with a status, with a list
 * type for Fill.
 */
using System.Collections.Generic;

namespace BusinessObjects.TagData
{
	public class TagData
	{
		public string TagId { get; set; }
		public string UserId { get; set; }
		public string GroupId { get; set; }
		public string EmailId { get; set; }
		public string Status { get; set; }
	}
	public class TagDataCollection : List<TagData> { }
}
