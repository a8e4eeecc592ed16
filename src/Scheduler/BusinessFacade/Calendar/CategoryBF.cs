/*
 * Handles category maintenance. Each call creates a CategoryDAL, forwards its arguments and
 * returns the DAL's bool, with category data flowing back through the ref parameters. Nothing is
 * cached or validated here.
 */
using DataAccess.Category;
using DataAccess.CalendarViews;
using BusinessObjects.Event;

namespace BusinessFacade.Calendar
{
	/// <summary>
	/// Summary description for CategoryBF.
	/// </summary>
	public class CategoryBF
	{
		public CategoryBF()
		{

		}
		public bool GetAllCategories(ref CategoryDataCollection objCtgDataColl)
		{
			CategoryDAL objCtgDAL = new CategoryDAL();
			return objCtgDAL.GetAllCategories(ref objCtgDataColl);
		}
		public bool UpdateCategory(ref CategoryData objCtgData)
		{
			CategoryDAL objCtgDAL = new CategoryDAL();
			return objCtgDAL.UpdateCategory(ref objCtgData);
		}
		/// <summary>
		/// statusFlag is a second result beside the returned bool, passed by ref so the DAL can set
		/// it.
		/// </summary>
		public bool DeleteCategory(string categoryId, ref bool statusFlag)
		{
			CategoryDAL objCtgDAL = new CategoryDAL();
			return objCtgDAL.DeleteCategory(categoryId, ref statusFlag);
		}
		public bool GetCategoryById(ref CategoryData objCtgData)
		{
			CategoryDAL objCtgDAL = new CategoryDAL();
			return objCtgDAL.GetCategoryById(ref objCtgData);
		}
		/// <summary>
		/// Here statusFlag goes in by value, so it is an input to creation rather than a result.
		/// </summary>
		public bool CreateCategory(ref CategoryData objCtgData, bool statusFlag)
		{
			CategoryDAL objCtgDAL = new CategoryDAL();
			return objCtgDAL.CreateCategory(ref objCtgData, statusFlag);
		}
	}
}
