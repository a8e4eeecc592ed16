/*
 * Records tags that tie an owner's group to an email address, lists a group's tags, and turns a
 * pending tag into accepted group membership.
 */
using BusinessObjects.TagData;

namespace DataAccess.Calendar
{
	public class TagDAL : DBHelper
	{
		public bool TagUser(TagData objTagData, ref string groupName)
		{
			// The INSERT takes its row from Groups, so no tag is created unless GroupId belongs to
			// UserId. Because && short-circuits, the group name is read only after the insert
			// loaded a TagId.
			return Load(objTagData, "INSERT INTO Tags(UserId, GroupId, EmailId) SELECT UserId, GroupId, @EmailId FROM Groups WHERE UserId=@UserId AND GroupId=@GroupId RETURNING TagId") && Value(ref groupName, "SELECT GroupName FROM Groups WHERE GroupId=$1", objTagData.GroupId);
		}
		public bool GetTaggedUsersByGroupId(string userId, string groupId, ref TagDataCollection objTagDataColl)
		{
			return Fill(ref objTagDataColl, "SELECT * FROM Tags WHERE UserId=$1 AND GroupId=$2", userId, groupId);
		}
		public bool CheckAndAcceptMembership(ref TagData objTagData, ref int status)
		{
			// One statement marks the pending tag as Accepted when its email belongs to a
			// registered user, then inserts or upgrades that user's membership. status is the
			// inserted row count, so 0 means no pending tag matched.
			status = Exec("WITH t AS (UPDATE Tags t SET Status='Accepted' FROM Users u WHERE t.TagId=@TagId AND t.EmailId=@EmailId AND t.Status='Pending' AND u.EmailId=t.EmailId RETURNING t.GroupId, u.UserId) INSERT INTO GroupMembers(GroupId, UserId, Status) SELECT GroupId, UserId, 'Accepted' FROM t ON CONFLICT (GroupId, UserId) DO UPDATE SET Status='Accepted'", objTagData);
			return status >= 0;
		}
	}
}
