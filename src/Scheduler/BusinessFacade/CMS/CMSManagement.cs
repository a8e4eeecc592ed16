/*
 * Forwards content-page requests to CMSDal, making a new instance per call. One CMSData object
 * carries the input and whatever the data layer fills in, and the DAL's bool is returned
 * unchanged.
 */
using BusinessObjects.CMSData;
using DataAccess.CMS;

namespace BusinessFacade.CMS
{
	/// <summary>
	/// Summary description for CMSManagement.
	/// </summary>
	public class CMSManagement
	{
		public CMSManagement()
		{
		}

		/// <summary>
		/// The result is the DAL's bool; any page values arrive in cdata itself.
		/// </summary>
		public bool getCMSDetails(CMSData cdata)
		{
			CMSDal objCMSDal=new CMSDal();
			return objCMSDal.getCMS(cdata);		
		}

		public bool updateCMSDetails(CMSData cdata)
		{
			CMSDal objCMSDal=new CMSDal();
			return objCMSDal.updateCMS(cdata);
		}
		public bool getPageID(CMSData cdata)
		{
			CMSDal objCMSDal=new CMSDal();
			return objCMSDal.getPageID(cdata);
		}
	}
}
