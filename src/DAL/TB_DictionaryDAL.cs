namespace BELVIDEX.RENVETRO.DAL
{
	using BELVIDEX.RENVETRO.IDAL;
	using BELVIDEX.RENVETRO.Model;
	using System.Data;

	/// <summary>
	/// 数据访问类: TB_CLLTF
	/// </summary>
	public class TB_CLLTFDAL : BaseDAL<TB_CLLTFInfo, int>, ITB_CLLTFDAL
	{
		public TB_CLLTFDAL() : base("TB_CLLTF", "ID") { }
	}

	/// <summary>
	/// 数据访问类: TB_DDJ, 主键 BIANHAO
	/// </summary>
	public class TB_DDJDAL : BaseDAL<TB_DDJInfo, int>
	{
		public TB_DDJDAL() : base("TB_DDJ", "BIANHAO") { }
	}

	/// <summary>
	/// 数据访问类: TB_DJSKCB
	/// </summary>
	public class TB_DJSKCBDAL : BaseDAL<TB_DJSKCBInfo, int>, ITB_DJSKCBDAL
	{
		public TB_DJSKCBDAL() : base("TB_DJSKCB", "ID") { }

		/// <summary>
		/// 是否存在该井号
		/// </summary>
		public bool Exists(string JH)
		{
			return Any("JH = $1", JH);
		}

		/// <summary>
		/// 设计书中的井号 (去重, 排序)
		/// </summary>
		public DataSet getSKGYSJBJH()
		{
			return DbHelper.Query("select distinct JH from SKGYSJB order by JH");
		}
	}

	/// <summary>
	/// 数据访问类: TB_JSLX
	/// </summary>
	public class TB_JSLXDAL : BaseDAL<TB_JSLXInfo, int>
	{
		public TB_JSLXDAL() : base("TB_JSLX", "ID") { }

		/// <summary>
		/// 得到指定表指定字段的下一个值 (最大值加1, 表为空时为1)
		/// </summary>
		public int GetID(string FieldName, string TableName)
		{
			return NextOf(FieldName, TableName);
		}
	}

	/// <summary>
	/// 数据访问类: TB_QDJ
	/// </summary>
	public class TB_QDJDAL : BaseDAL<TB_QDJInfo, int>
	{
		public TB_QDJDAL() : base("TB_QDJ", "ID") { }
	}

	/// <summary>
	/// 数据访问类: TB_SGFS
	/// </summary>
	public class TB_SGFSDAL : BaseDAL<TB_SGFSInfo, int>
	{
		public TB_SGFSDAL() : base("TB_SGFS", "ID") { }
	}

	/// <summary>
	/// 数据访问类: TB_SKJS
	/// </summary>
	public class TB_SKJSDAL : BaseDAL<TB_SKJSInfo, int>, ITB_SKJSDAL
	{
		public TB_SKJSDAL() : base("TB_SKJS", "ID") { }
	}
}
