/*
 * Tree operations on TB_TEMPLATE_MENU. The shared Subtree query collects a node and every node
 * below it by following TMP_FID, and both listing and deleting use it. Inserts compute the new
 * TMP_ID within the insert statement itself.
 */
namespace BELVIDEX.RENVETRO.OracleDAL
{
	using BELVIDEX.RENVETRO.DAL;
	using BELVIDEX.RENVETRO.Model;
	using System.Data;

	/// <summary>
	/// 数据访问类: 模板目录 TB_TEMPLATE_MENU
	/// </summary>
	public class TB_Template_Menu_DAL
	{
		/// <summary>
		/// $1 is the root ID, and each step adds the rows whose TMP_FID equals a collected TMP_ID.
		/// The trailing space lets the following statement be appended directly.
		/// </summary>
		private const string Subtree = "with recursive t as (select * from TB_TEMPLATE_MENU where TMP_ID = $1"
			+ " union all select m.* from TB_TEMPLATE_MENU m join t on m.TMP_FID = t.TMP_ID) ";

		/// <summary>
		/// 该节点及其下全部节点, 按 TMP_SX 排序
		/// </summary>
		public DataTable QueryTree(int parentId)
		{
			// TMP_SX orders the whole subtree as one list, not level by level.
			return DbHelper.Query(Subtree + "select * from t order by TMP_SX", parentId).Tables[0];
		}

		public DataTable QueryItem(int id)
		{
			return DbHelper.Query("select * from TB_TEMPLATE_MENU where TMP_ID = $1", id).Tables[0];
		}

		/// <summary>
		/// 新增模板目录: TMP_ID 取最大值加1, 上级为 _parentId
		/// </summary>
		public bool AddItem(TB_Template_Menu_Model model)
		{
			// TMP_ID is max + 1 from the same table (1 when empty), so the model's TMP_ID is
			// ignored.
			return DbHelper.ExecuteSql("insert into TB_TEMPLATE_MENU (TMP_ID, TMP_FID, TMP_MC, TMP_MS, TMP_SX, TMP_URL, TMP_ZT, TYP_CODE)"
				+ " select coalesce(max(TMP_ID), 0) + 1, $1, $2, $3, $4, $5, $6, $7 from TB_TEMPLATE_MENU",
				model._parentId, model.TMP_MC, model.TMP_MS, model.TMP_SX, model.TMP_URL, model.TMP_ZT, model.TYP_CODE) > 0;
		}

		/// <summary>
		/// 删除该节点及其下全部节点
		/// </summary>
		public int DeleteItem(int id)
		{
			// Returns the number of deleted rows; a node with two children and one grandchild
			// gives 4.
			return DbHelper.ExecuteSql(Subtree + "delete from TB_TEMPLATE_MENU where TMP_ID in (select TMP_ID from t)", id);
		}
	}
}
