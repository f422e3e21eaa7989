namespace BELVIDEX.RENVETRO.Common
{
	using System;

	/// <summary>
	/// 类型转换
	/// </summary>
	public static class ParseHelper
	{
		/// <summary>
		/// 转换为 T; null 或 DBNull 时为 defaultValue
		/// </summary>
		public static T Parse<T>(object value, T defaultValue = default(T))
		{
			if (value == null || value == DBNull.Value)
			{
				return defaultValue;
			}
			return (T)Convert.ChangeType(value, typeof(T));
		}
	}
}
