/*
 * Data holder for an invitation to a group or to an event, with a list type for DBHelper.Fill.
 */
using System;
using System.Collections.Generic;

namespace BusinessObjects.Invitation
{
	public class InvitationData
	{
		public string InvitationId { get; set; }
		public string SenderId { get; set; }
		/// <summary>
		/// SenderName, GroupName and EventTitle are joined in by InvitationDAL; EventTitle stays
		/// null for group invitations.
		/// </summary>
		public string SenderName { get; set; }
		public string RecieverId { get; set; }
		public string GroupId { get; set; }
		public string GroupName { get; set; }
		public string EventId { get; set; }
		public string EventTitle { get; set; }
		public string Status { get; set; }
		public DateTime InvitationDate { get; set; }
	}
	public class InvitationDataCollection : List<InvitationData> { }
}
