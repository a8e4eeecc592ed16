/*
 * Reads and adds event comments through CommentDAL, one new instance per call. Listings return
 * through the ref collection, and the DAL's bool is passed back as is.
 */
using DataAccess.Comment;
using BusinessObjects.Comment;

namespace BusinessFacade.Calendar
{
	/// <summary>
	/// Summary description for CommentBF.
	/// </summary>
	public class CommentBF
	{
		public CommentBF()
		{
		
		}
		public bool GetAllCommentsById(string eventId, string userId, ref CommentDataCollection objCmtDataColl)
		{
			CommentDAL objCmtDAL = new CommentDAL();
			return objCmtDAL.GetAllCommentsById(eventId,userId,ref objCmtDataColl);
		}
		/// <summary>
		/// The admin variant takes no userId, so only eventId is forwarded.
		/// </summary>
		public bool GetAllCommentsForAdmin(string eventId, ref CommentDataCollection objCmtDataColl)
		{
			CommentDAL objCmtDAL = new CommentDAL();
			return objCmtDAL.GetAllCommentsForAdmin(eventId,ref objCmtDataColl);
		}
		/// <summary>
		/// The comment text is forwarded without trimming or length checks.
		/// </summary>
		public bool AddComment(string eventId,string userId,string comment)
		{
			CommentDAL objCmtDAL = new CommentDAL();
			return objCmtDAL.AddComment(eventId,userId,comment);
		}
	}
}
