/*
 * Manages groups: creation, update, deletion, membership lists, adding users, invitations and
 * member removal, each forwarded to a new GroupDAL. Results reach the caller through ref arguments
 * and the returned value. The group and user collections are filled by the DAL, not here.
 */
using DataAccess.Group;
using BusinessObjects.Group;

namespace BusinessFacade.Calendar
{
	/// <summary>
	/// Summary description for GroupBF.
	/// </summary>
	public class GroupBF
	{
		public GroupBF()
		{
			
		}
		/// <summary>
		/// Status is a second output beside the bool, passed by ref so the DAL's value reaches the
		/// caller.
		/// </summary>
		public bool CreateGroup(ref GroupData ObjGrpData,ref int Status)
		{
			GroupDAL objGrpDAL =new GroupDAL();
			return objGrpDAL.CreateGroup(ref ObjGrpData,ref Status);
		}
		public bool UpdateGroup(ref GroupData ObjGrpData)
		{
			GroupDAL objGrpDAL =new GroupDAL();
			return objGrpDAL.UpdateGroup(ref ObjGrpData);
		}
		public bool DeleteGroup(ref GroupData ObjGrpData)
		{
			GroupDAL objGrpDAL =new GroupDAL();
			return objGrpDAL.DeleteGroup(ref ObjGrpData);
		}
		public bool GetGroupDetails(ref GroupData ObjGrpData)
		{
			GroupDAL objGrpDAL=new GroupDAL();
			return objGrpDAL.GetGroupDetails(ref ObjGrpData);
		}
		public bool GetGroupsById(string UserId,ref GroupDataCollection ObjGrpDataColl)
		{
			GroupDAL objGrpDAL=new GroupDAL();
			return objGrpDAL.GetGroupsById(UserId,ref ObjGrpDataColl);
		}
		public bool GetUsersByGroupId(string UserId,string GroupId,ref BusinessObjects.Users.UserDataCollection ObjUserDataColl)
		{
			GroupDAL objGrpDAL=new GroupDAL();
			return objGrpDAL.GetUsersByGroupId(UserId,GroupId,ref ObjUserDataColl);
		}
		/// <summary>
		/// Takes the same arguments as GetUsersByGroupId but routes them to a different DAL query.
		/// </summary>
		public bool GetAllUsers(string UserId,string GroupId,ref BusinessObjects.Users.UserDataCollection ObjUserDataColl)
		{
			GroupDAL objGrpDAL=new GroupDAL();
			return objGrpDAL.GetAllUsers(UserId,GroupId,ref ObjUserDataColl);   
		}
		public bool AddUsers(string UserId, string GroupId,ref BusinessObjects.Users.UserDataCollection ObjUserDataColl)
		{
			GroupDAL objGrpDAL=new GroupDAL();
			return objGrpDAL.AddUsers(UserId,GroupId,ref ObjUserDataColl);

		}	
		/// <summary>
		/// As with CreateGroup, a numeric status comes back by ref alongside the bool.
		/// </summary>
		public bool SendInvitation(string UserId, string GroupId, ref int status)
		{
			GroupDAL objGrpDAL=new GroupDAL();
			return objGrpDAL.SendInvitation(UserId,GroupId,ref status);
		}	
		/// <summary>
		/// Returns the DAL's int rather than a bool, and nothing here interprets it; ownerId,
		/// groupId and memberId are forwarded in that order.
		/// </summary>
		public int DeleteMember(string ownerId,string groupId,string memberId)
		{
			GroupDAL objGrpDAL=new GroupDAL();
			return objGrpDAL.DeleteMember(ownerId,groupId,memberId);
		}
	}
}
