/*
 * Tags users into groups and reads tagged users through TagDAL, using a new instance per call and
 * returning the DAL's bool.
 */
using DataAccess.Calendar;
using BusinessObjects.TagData;

namespace BusinessFacade.Calendar
{
	/// <summary>
	/// Summary description for TagUserBF.
	/// </summary>
	public class TagUserBF
	{
		public TagUserBF()
		{
		
		}
		/// <summary>
		/// objTagData goes in by value; only groupName comes back through ref.
		/// </summary>
		public bool TagUser(TagData objTagData, ref string groupName)
		{
			TagDAL objTagDAL=new TagDAL();
			return objTagDAL.TagUser(objTagData,ref groupName);
		}
		public bool GetTaggedUsersByGroupId(string userId, string groupId,ref TagDataCollection objTagDataColl)
		{
			TagDAL objTagDAL=new TagDAL();
			return objTagDAL.GetTaggedUsersByGroupId(userId, groupId,ref objTagDataColl);
		}
		/// <summary>
		/// Both objTagData and status are ref, so the DAL can return an updated tag record and a
		/// status code together.
		/// </summary>
		public bool CheckAndAcceptMembership(ref TagData objTagData, ref int status)
		{
			TagDAL objTagDAL=new TagDAL();
			return objTagDAL.CheckAndAcceptMembership(ref objTagData, ref status);
		}
	}
}
