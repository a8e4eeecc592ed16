/*
 * Reads and changes category rows through DBHelper, binding CategoryData properties by name or
 * loose values by position.
 */
using BusinessObjects.Event;

namespace DataAccess.Category
{
	public class CategoryDAL : DBHelper
	{
		public bool GetAllCategories(ref CategoryDataCollection objCtgDataColl)
		{
			return Fill(ref objCtgDataColl, "SELECT * FROM Categories");
		}
		public bool UpdateCategory(ref CategoryData objCtgData)
		{
			return Exec("UPDATE Categories SET CategoryName=@CategoryName, Status=@Status WHERE CategoryId=@CategoryId", objCtgData) > 0;
		}
		public bool DeleteCategory(string categoryId, ref bool statusFlag)
		{
			// Deletes only when no event refers to the category. A category in use gives 0 rows,
			// so statusFlag is false while the method still returns true.
			int iRows = Exec("DELETE FROM Categories c WHERE CategoryId=$1 AND NOT EXISTS(SELECT 1 FROM Events e WHERE e.CategoryId=c.CategoryId)", categoryId);
			statusFlag = iRows > 0;
			// Exec returns -1 only when the query fails, so false means a database error rather
			// than a refusal.
			return iRows >= 0;
		}
		public bool GetCategoryById(ref CategoryData objCtgData)
		{
			return Load(objCtgData, "SELECT * FROM Categories WHERE CategoryId=@CategoryId");
		}
		public bool CreateCategory(ref CategoryData objCtgData, bool statusFlag)
		{
			// Name and status go in by position; Load copies the new CategoryId and stored Status
			// back into objCtgData.
			return Load(objCtgData, "INSERT INTO Categories VALUES(DEFAULT, $1, $2) RETURNING CategoryId, Status", objCtgData.CategoryName, statusFlag);
		}
	}
}
