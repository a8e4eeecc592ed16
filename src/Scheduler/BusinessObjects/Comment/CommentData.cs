/*
 * Data holder for one comment on an event, plus a list type for Fill. UserName is not a Comments
 * column; CommentDAL joins it in from Users.
 */
using System;
using System.Collections.Generic;

namespace BusinessObjects.Comment
{
	public class CommentData
	{
		public string CommentId { get; set; }
		public string EventId { get; set; }
		public string UserId { get; set; }
		public string UserName { get; set; }
		public string Comment { get; set; }
		public DateTime CommentDate { get; set; }
	}
	public class CommentDataCollection : List<CommentData> { }
}
