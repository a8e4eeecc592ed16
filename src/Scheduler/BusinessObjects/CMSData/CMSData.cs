/*
 * Plain data holder for a page: its id, name and content text.
 */
namespace BusinessObjects.CMSData
{
	public class CMSData
	{
		public string PageId { get; set; }
		public string PageName { get; set; }
		public string Content { get; set; }
	}
}
