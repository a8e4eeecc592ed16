/*
 * Lists and adds comments on an event. The user view filters comments through DBHelper.Visible;
 * the admin view does not.
 */
using BusinessObjects.Comment;

namespace DataAccess.Comment
{
	public class CommentDAL : DBHelper
	{
		/// <summary>
		/// The Events join supplies the alias e that Visible refers to; $1 is always the event id.
		/// </summary>
		const string Select = "SELECT c.*, u.UserName FROM Comments c JOIN Users u USING(UserId) JOIN Events e USING(EventId) WHERE c.EventId=$1";
		public bool GetAllCommentsById(string eventId, string userId, ref CommentDataCollection objCmtDataColl)
		{
			// Returns comments only when the user owns the event or has an invitation to it,
			// oldest first.
			return Fill(ref objCmtDataColl, Select + " AND " + Visible("$2") + " ORDER BY c.CommentId", eventId, userId);
		}
		public bool GetAllCommentsForAdmin(string eventId, ref CommentDataCollection objCmtDataColl)
		{
			return Fill(ref objCmtDataColl, Select + " ORDER BY c.CommentId", eventId);
		}
		public bool AddComment(string eventId, string userId, string comment)
		{
			return Exec("INSERT INTO Comments VALUES(DEFAULT, $1, $2, $3)", eventId, userId, comment) > 0;
		}
	}
}
