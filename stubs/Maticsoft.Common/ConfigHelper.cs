// 替身 (stand-in): 代替 Maticsoft.Common 的 ConfigHelper, 交给 System.Configuration.ConfigurationManager
namespace Maticsoft.Common
{
	using System.Configuration;

	/// <summary>
	/// web.config / app.config 操作类
	/// </summary>
	public static class ConfigHelper
	{
		/// <summary>
		/// 得到AppSettings中的配置int信息, 不存在或不是数字时为0
		/// </summary>
		public static int GetConfigInt(string key)
		{
			int result;
			int.TryParse(ConfigurationManager.AppSettings[key], out result);
			return result;
		}
	}
}
