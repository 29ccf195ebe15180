using System.Collections;

namespace HtmlTextBoxControl
{
	/// <summary>
	/// StyleHelper 样式帮助类。
	/// </summary>
	internal class StyleHelper
	{
		private static Hashtable _config;
		
		/// <summary>
		/// 初始化 StyleHelper 类的新实例。
		/// </summary>
		public StyleHelper()
		{
			
		}

		/// <summary>
		/// The table is created once per AppDomain.
		/// </summary>
		static StyleHelper()
		{
			_config=new Hashtable();
		}

		private static void addStyle(string name)
		{
			ResourceHelper.GetResourceString(name);

		}
		
	}
}
