/*
 * Reads and updates a configuration string through LookUpDAL. Both methods take the string and a
 * status code by ref and return the DAL's bool.
 */
using BusinessObjects.Users;
using DataAccess.UserManagment;

namespace BusinessFacade.UserManagement
{
	/// <summary>
	/// Summary description for LookupManagementBF.
	/// </summary>
	public class LookupManagementBF
	{
		public LookupManagementBF()
		{
			
		}
		public bool getConfigDetails(ref string strCofig, ref int status)
		{
			LookUpDAL objLkDAL=new LookUpDAL();
			return objLkDAL.getConfigDetails(ref strCofig, ref status);
		}
		/// <summary>
		/// strCofig is ref here too, so the stored value may come back changed.
		/// </summary>
		public bool UpdateConfigDetails(ref string strCofig, ref int status)
		{
			LookUpDAL objLkDAL=new LookUpDAL();
			return objLkDAL.UpdateConfigDetails(ref strCofig, ref status);
		}

	}
}
