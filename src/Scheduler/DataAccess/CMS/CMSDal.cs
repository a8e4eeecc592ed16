/*
 * Reads and saves CMS page content by PageId. getPageID looks up the PageId from PageName, so a
 * caller that knows only the name must call it first.
 */
using BusinessObjects.CMSData;

namespace DataAccess.CMS
{
	public class CMSDal : DBHelper
	{
		public bool getCMS(CMSData cdata)
		{
			return Load(cdata, "SELECT * FROM CMS WHERE PageId=@PageId");
		}
		public bool updateCMS(CMSData cdata)
		{
			return Exec("UPDATE CMS SET Content=@Content WHERE PageId=@PageId", cdata) > 0;
		}
		public bool getPageID(CMSData cdata)
		{
			return Load(cdata, "SELECT PageId FROM CMS WHERE PageName=@PageName");
		}
	}
}
