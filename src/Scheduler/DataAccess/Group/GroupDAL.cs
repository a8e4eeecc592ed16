/*
 * Manages groups and their members. Owner checks are written into the SQL joins, so adding
 * members, sending invitations and removing members only act on a group whose UserId is the
 * caller. A member moves from Added, after AddUsers, to Invited, after SendInvitation, which also
 * writes an Invitations row.
 */
using System.Data;
using BusinessObjects.Group;
using BusinessObjects.Users;

namespace DataAccess.Group
{
	public class GroupDAL : DBHelper
	{
		/// <summary>
		/// Lists the members of group $2, but only when $1 owns that group. The alias u comes from
		/// Users.
		/// </summary>
		public const string Members = Users + " JOIN GroupMembers m USING(UserId) JOIN Groups g USING(GroupId) WHERE g.UserId=$1 AND g.GroupId=$2";
		/// <summary>
		/// Active users who could still be added to group $2: everyone except $1 and the group's
		/// current members.
		/// </summary>
		public const string Candidates = Users + " WHERE u.AccountStatus='Active' AND u.UserId<>$1 AND u.UserId NOT IN (SELECT UserId FROM GroupMembers WHERE GroupId=$2)";
		public bool CreateGroup(ref GroupData ObjGrpData, ref int Status)
		{
			// If a conflict occurs, ON CONFLICT DO NOTHING returns no row, so a duplicate group
			// gives an empty table rather than an error.
			DataTable objTable = Table("INSERT INTO Groups VALUES(DEFAULT, @UserId, @GroupName, @Description) ON CONFLICT DO NOTHING RETURNING GroupId", ObjGrpData);
			// Status is 1 when the group was created and 0 when it conflicted or no table came
			// back. The return value only reports whether a table came back.
			Status = objTable?.Rows.Count ?? 0;
			if (Status == 1)
				ObjGrpData.GroupId = objTable.Rows[0][0].ToString();
			return objTable != null;
		}
		public bool UpdateGroup(ref GroupData ObjGrpData)
		{
			return Exec("UPDATE Groups SET GroupName=@GroupName, Description=@Description WHERE GroupId=@GroupId", ObjGrpData) > 0;
		}
		public bool DeleteGroup(ref GroupData ObjGrpData)
		{
			return Exec("DELETE FROM Groups WHERE GroupId=@GroupId", ObjGrpData) > 0;
		}
		public bool GetGroupDetails(ref GroupData ObjGrpData)
		{
			return Load(ObjGrpData, "SELECT * FROM Groups WHERE GroupId=@GroupId");
		}
		public bool GetGroupsById(string UserId, ref GroupDataCollection ObjGrpDataColl)
		{
			return Fill(ref ObjGrpDataColl, "SELECT * FROM Groups WHERE UserId=$1", UserId);
		}
		public bool GetUsersByGroupId(string UserId, string GroupId, ref UserDataCollection ObjUserDataColl)
		{
			return Fill(ref ObjUserDataColl, Members, UserId, GroupId);
		}
		public bool GetAllUsers(string UserId, string GroupId, ref UserDataCollection ObjUserDataColl)
		{
			return Fill(ref ObjUserDataColl, Candidates, UserId, GroupId);
		}
		public bool AddUsers(string UserId, string GroupId, ref UserDataCollection ObjUserDataColl)
		{
			// The selected user ids go into an int array and are unnested into one row each.
			// Nothing is inserted unless $1 owns group $2, and members already present are
			// skipped.
			return Exec("INSERT INTO GroupMembers(GroupId, UserId) SELECT GroupId, unnest($3::int[]) FROM Groups WHERE GroupId=$2 AND UserId=$1 ON CONFLICT DO NOTHING", UserId, GroupId, ObjUserDataColl.ConvertAll(u => u.UserId).ToArray()) >= 0;
		}
		public bool SendInvitation(string UserId, string GroupId, ref int status)
		{
			// Members still in Added become Invited, and each of them gets one Invitations row
			// from the owner. status is that row count; running it again gives 0, because no
			// member is left in Added.
			status = Exec("WITH m AS (UPDATE GroupMembers m SET Status='Invited' FROM Groups g WHERE g.GroupId=m.GroupId AND g.GroupId=$2 AND g.UserId=$1 AND m.Status='Added' RETURNING m.GroupId, m.UserId) INSERT INTO Invitations(SenderId, RecieverId, GroupId) SELECT $1, UserId, GroupId FROM m", UserId, GroupId);
			return status >= 0;
		}
		public int DeleteMember(string ownerId, string groupId, string memberId)
		{
			// Returns the number of deleted rows, which is 0 when ownerId does not own the group
			// or memberId is not a member.
			return Exec("DELETE FROM GroupMembers m USING Groups g WHERE g.GroupId=m.GroupId AND g.UserId=$1 AND m.GroupId=$2 AND m.UserId=$3", ownerId, groupId, memberId);
		}
	}
}
