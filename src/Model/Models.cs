/*
 * Serializable models, one per table. Their property names equal column names because BaseDAL maps
 * columns to properties by name, and the property order sets the column order of its inserts.
 * Value-type properties default to 0, which DataRowToModel leaves in place for NULL or missing
 * columns.
 */
namespace BELVIDEX.RENVETRO.Model
{
	using System;

	/// <summary>
	/// 部门 BD_DEPARTMENT
	/// </summary>
	[Serializable]
	public class BDDepartmentModel
	{
		public int BUM_ID { get; set; }
		public string BUM_MC { get; set; }
		/// <summary>
		/// Parent department ID; GetMaxSJID reads its largest value.
		/// </summary>
		public int BUM_SJID { get; set; }
	}

	/// <summary>
	/// 菜单 BD_MENU
	/// </summary>
	[Serializable]
	public class BDMenuModel
	{
		public int MNU_ID { get; set; }
		public string MNU_MC { get; set; }
		/// <summary>
		/// Parent menu ID; GetTitlePath climbs through it, and the example uses 0 for a top-level
		/// menu.
		/// </summary>
		public int MNU_FID { get; set; }
		public string MNU_URL { get; set; }
		/// <summary>
		/// Sort position within a parent, used by GetMenu.
		/// </summary>
		public int MNU_SX { get; set; }
	}

	/// <summary>
	/// 动力机 BD_POVERMACHINE
	/// </summary>
	[Serializable]
	public class BDPOVERMACHINEModel
	{
		public decimal DJID { get; set; }
		public string MC { get; set; }
	}

	/// <summary>
	/// 角色 BD_ROLE
	/// </summary>
	[Serializable]
	public class BDRoleModel
	{
		public int JSE_ID { get; set; }
		public string JSE_MC { get; set; }
	}

	/// <summary>
	/// 角色菜单 BD_ROLEMENU
	/// </summary>
	[Serializable]
	public class BDRoleMenuModel
	{
		public decimal JSD_ID { get; set; }
		public decimal MNU_ID { get; set; }
		public int JSE_ID { get; set; }
	}

	/// <summary>
	/// 用户 BD_USER
	/// </summary>
	[Serializable]
	public class BDUserModel
	{
		public int USE_ID { get; set; }
		public string USE_CODE { get; set; }
		public string USE_MC { get; set; }
		public string USE_PWD { get; set; }
		public int BUM_ID { get; set; }
		/// <summary>
		/// The user's role ID.
		/// </summary>
		public int JSE_ID { get; set; }
		public int USE_ZT { get; set; }
	}

	/// <summary>
	/// 设计书 SKGYSJB
	/// </summary>
	[Serializable]
	public class SkgysjbModel
	{
		public decimal ID { get; set; }
		public string JH { get; set; }
		public string SJR { get; set; }
		public string WTR { get; set; }
		/// <summary>
		/// InitSKGYSJB sets 0; the client queries list only books with 1, and UpdateSJZT resets it
		/// to 0.
		/// </summary>
		public int SJZT { get; set; }
		/// <summary>
		/// TGSH sets 1, while SH stores any given value.
		/// </summary>
		public int SHZT { get; set; }
		public string SHR { get; set; }
		public string SHWTGYY { get; set; }
		/// <summary>
		/// Set to 1 by UpdateSKOK.
		/// </summary>
		public int SKOK { get; set; }
		/// <summary>
		/// Set to 1 by UpdateZYOK.
		/// </summary>
		public int ZYOK { get; set; }
		/// <summary>
		/// Stays null when the column is NULL; UpdateCSRQ sets it, and QueryWellSchemeDesignByUser
		/// filters on it.
		/// </summary>
		public DateTime? CSRQ { get; set; }
		/// <summary>
		/// SetValue turns 0 into decimal.MinValue, which is stored as NULL.
		/// </summary>
		public decimal SJJS { get; set; }
	}

	/// <summary>
	/// 井身结构 YGCS
	/// </summary>
	[Serializable]
	public class YGCSModel
	{
		public int ID { get; set; }
		/// <summary>
		/// Links the row to a design book; DeleteListAll removes rows by this column.
		/// </summary>
		public decimal SKGYSJB_ID { get; set; }
		public int KC { get; set; }
		public decimal JS { get; set; }
	}

	/// <summary>
	/// TB_CLLTF
	/// </summary>
	[Serializable]
	public class TB_CLLTFInfo
	{
		public int ID { get; set; }
		public string MC { get; set; }
	}

	/// <summary>
	/// TB_DDJ
	/// </summary>
	[Serializable]
	public class TB_DDJInfo
	{
		public int BIANHAO { get; set; }
		public string MC { get; set; }
	}

	/// <summary>
	/// TB_DJSKCB
	/// </summary>
	[Serializable]
	public class TB_DJSKCBInfo
	{
		public int ID { get; set; }
		public string JH { get; set; }
	}

	/// <summary>
	/// TB_JSLX
	/// </summary>
	[Serializable]
	public class TB_JSLXInfo
	{
		public int ID { get; set; }
		public string MC { get; set; }
	}

	/// <summary>
	/// TB_QDJ
	/// </summary>
	[Serializable]
	public class TB_QDJInfo
	{
		public int ID { get; set; }
		public string MC { get; set; }
	}

	/// <summary>
	/// TB_SGFS
	/// </summary>
	[Serializable]
	public class TB_SGFSInfo
	{
		public int ID { get; set; }
		public string MC { get; set; }
	}

	/// <summary>
	/// TB_SKJS
	/// </summary>
	[Serializable]
	public class TB_SKJSInfo
	{
		public int ID { get; set; }
		public string MC { get; set; }
	}

	/// <summary>
	/// 模板目录 TB_TEMPLATE_MENU; state 与 _parentId 供树形表格使用, 不是字段
	/// </summary>
	[Serializable]
	public class TB_Template_Menu_Model
	{
		public int TMP_ID { get; set; }
		public int TMP_FID { get; set; }
		public string TMP_MC { get; set; }
		public string TMP_MS { get; set; }
		public int TMP_SX { get; set; }
		public string TMP_URL { get; set; }
		public int TMP_ZT { get; set; }
		public int TYP_CODE { get; set; }
		/// <summary>
		/// Takes part in no SQL in TB_Template_Menu_DAL.
		/// </summary>
		public string state { get; set; }
		/// <summary>
		/// AddItem stores this value as TMP_FID.
		/// </summary>
		public int _parentId { get; set; }
	}

	/// <summary>
	/// 工作流记录 TB_WORKFLOW_LOG
	/// </summary>
	[Serializable]
	public class TB_Workflow_Log_Model
	{
		public int LOG_ID { get; set; }
		/// <summary>
		/// Holds the design book ID as text.
		/// </summary>
		public string OBJ_ID { get; set; }
		public string USE_CODE { get; set; }
		public string LOG_JG { get; set; }
		public string LOG_YJ { get; set; }
		public DateTime? LOG_SJ { get; set; }
	}
}
