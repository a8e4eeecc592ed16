/*
 * Reads and writes the single configuration record.
 */
using System.Data;

namespace DataAccess.UserManagment
{
	public class LookUpDAL : DBHelper
	{
		public bool getConfigDetails(ref string strCofig, ref int status)
		{
			DataRow objRow = Row("SELECT ConfigDetails, Status FROM Config");
			if (objRow == null)
				return false;
			strCofig = objRow[0].ToString();
			// Unboxing as int requires Status to be an integer column.
			status = (int)objRow[1];
			return true;
		}
		public bool UpdateConfigDetails(ref string strCofig, ref int status)
		{
			// No WHERE clause, so every Config row gets these values.
			return Exec("UPDATE Config SET ConfigDetails=$1, Status=$2", strCofig, status) > 0;
		}
	}
}
