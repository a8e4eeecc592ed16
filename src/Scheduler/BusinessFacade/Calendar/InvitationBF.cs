/*
 * Handles invitations over InvitationDAL: updating one, listing a user's invitations, reading one,
 * accepting group membership, sending event invitations and RSVP replies, and listing group
 * members. Each method builds its own InvitationDAL and returns its bool unchanged.
 */
using System;
using DataAccess.Invitation;
using BusinessObjects.Invitation;

namespace BusinessFacade.Calendar
{
	/// <summary>
	/// Summary description for InvitationBF.
	/// </summary>
	public class InvitationBF
	{
		public InvitationBF()
		{
			
		}
		/// <summary>
		/// All four values, Action included, are forwarded as strings without checks.
		/// </summary>
		public bool UpdateInvitation(string InvitationId,string Recieverid,string GroupId, string Action)
		{
			InvitationDAL  objInvDAL=new InvitationDAL();
			return objInvDAL.UpdateInvitation(InvitationId,Recieverid,GroupId,Action);
		}
		public bool getAllInvitatons(string Userid, ref InvitationDataCollection objInvDataColl)
		{
			InvitationDAL objInvDAL=new InvitationDAL();
			return objInvDAL.getAllInvitatons(Userid, ref objInvDataColl);
		}
		/// <summary>
		/// objInvData is not passed by ref, so the DAL can only fill fields of the caller's object
		/// and cannot hand back a new one.
		/// </summary>
		public bool GetInvitationDetails(string invitationId, string recieverId, InvitationData objInvData)
		{
			InvitationDAL objInvDAL=new InvitationDAL();
			return objInvDAL.GetInvitationDetails(invitationId,recieverId,objInvData);
		}
		/// <summary>
		/// groupName comes back through ref alongside the bool.
		/// </summary>
		public bool AcceptMemberShip(string userId, string groupId, ref string groupName)
		{
			InvitationDAL objInvDAL=new InvitationDAL();
			return objInvDAL.AcceptMemberShip(userId,groupId,ref groupName);
		}
		public bool SendEventInvitation(string userId, string groupId, string eventId)
		{
			InvitationDAL objInvDAL=new InvitationDAL();
			return objInvDAL.SendEventInvitation(userId,groupId, eventId);
		}
		public bool SendRSVPS_Replay(string userId,ref InvitationData objInvData)
		{
			InvitationDAL objInvDAL=new InvitationDAL();
			return objInvDAL.SendRSVPS_Replay(userId,ref objInvData);
		}
		public bool GetAllMembers(string userId, string groupId, ref BusinessObjects.Users.UserDataCollection objUserDataColl)
		{
			InvitationDAL objInvDAL=new InvitationDAL();
			return objInvDAL.GetAllMembers(userId,groupId,ref objUserDataColl);
		}
	}
}
