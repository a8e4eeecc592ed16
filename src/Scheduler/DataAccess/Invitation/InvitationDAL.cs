/*
 * Queries and changes group and event invitations and the group memberships they affect. Each
 * query limits its rows to the receiving or sending user.
 */
using BusinessObjects.Invitation;
using BusinessObjects.Users;
using DataAccess.Group;

namespace DataAccess.Invitation
{
	public class InvitationDAL : DBHelper
	{
		/// <summary>
		/// Group and event are left-joined, so a group invitation still appears, with a null
		/// EventTitle; $1 is always the receiver.
		/// </summary>
		const string Select = "SELECT i.*, u.UserName AS SenderName, g.GroupName, e.Title AS EventTitle FROM Invitations i JOIN Users u ON u.UserId=i.SenderId LEFT JOIN Groups g USING(GroupId) LEFT JOIN Events e USING(EventId) WHERE i.RecieverId=$1";
		public bool UpdateInvitation(string InvitationId, string Recieverid, string GroupId, string Action)
		{
			// Only group invitations (EventId null) matching id, receiver and group take the new
			// status, and the matching GroupMembers row then takes the same status. True only when
			// that member row changed.
			return Exec("WITH i AS (UPDATE Invitations SET Status=$4 WHERE InvitationId=$1 AND RecieverId=$2 AND GroupId=$3 AND EventId IS NULL RETURNING GroupId, RecieverId) UPDATE GroupMembers m SET Status=$4 FROM i WHERE m.GroupId=i.GroupId AND m.UserId=i.RecieverId", InvitationId, Recieverid, GroupId, Action) > 0;
		}
		public bool getAllInvitatons(string Userid, ref InvitationDataCollection objInvDataColl)
		{
			return Fill(ref objInvDataColl, Select + " ORDER BY i.InvitationId DESC", Userid);
		}
		public bool GetInvitationDetails(string invitationId, string recieverId, InvitationData objInvData)
		{
			// Receiver comes first because Select already binds it to $1.
			return Load(objInvData, Select + " AND i.InvitationId=$2", recieverId, invitationId);
		}
		public bool AcceptMemberShip(string userId, string groupId, ref string groupName)
		{
			// Accepts the membership and any pending group invitation to it. Returns true with the
			// group's name only when a membership row for that user and group existed.
			return Value(ref groupName, "WITH m AS (UPDATE GroupMembers SET Status='Accepted' WHERE GroupId=$2 AND UserId=$1 RETURNING GroupId), i AS (UPDATE Invitations SET Status='Accepted' WHERE GroupId=$2 AND RecieverId=$1 AND EventId IS NULL AND Status='Pending') SELECT GroupName FROM Groups JOIN m USING(GroupId)", userId, groupId);
		}
		public bool SendEventInvitation(string userId, string groupId, string eventId)
		{
			// Inserts one invitation per accepted member, so a group with 3 accepted members gives
			// 3 rows. Nothing is inserted unless userId owns both the group and the event; the
			// cast gives the untyped sender id an integer type.
			return Exec("INSERT INTO Invitations(SenderId, RecieverId, GroupId, EventId) SELECT $1::int, m.UserId, m.GroupId, e.EventId FROM GroupMembers m JOIN Groups g USING(GroupId) JOIN Events e ON e.EventId=$3 AND e.UserId=$1 WHERE g.GroupId=$2 AND g.UserId=$1 AND m.Status='Accepted'", userId, groupId, eventId) > 0;
		}
		public bool SendRSVPS_Replay(string userId, ref InvitationData objInvData)
		{
			// Only answers event invitations addressed to userId.
			return Exec("UPDATE Invitations SET Status=$3 WHERE InvitationId=$2 AND RecieverId=$1 AND EventId IS NOT NULL", userId, objInvData.InvitationId, objInvData.Status) > 0;
		}
		public bool GetAllMembers(string userId, string groupId, ref UserDataCollection objUserDataColl)
		{
			// GroupDAL.Members takes userId as $1 and groupId as $2; this adds the accepted-only
			// filter.
			return Fill(ref objUserDataColl, GroupDAL.Members + " AND m.Status='Accepted'", userId, groupId);
		}
	}
}
