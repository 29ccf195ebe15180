/*
 * Gives the assembly's shared access to its embedded string resources.
 */
using System.Resources;
namespace HtmlTextBoxControl
{
	/// <summary>
	/// ResourceHelper 资源文件帮助类
	/// </summary>
	internal class ResourceHelper
	{
		private static System.Resources.ResourceManager _resourceManager;

		/// <summary>
		/// 初始化 ResourceHelper 类的新实例。
		/// </summary>
		public ResourceHelper()
		{
			
		}

		/// <summary>
		/// 根据Key值获取资源。
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public static string GetResourceString(string key)
		{

			
			   // A double check around the lock means concurrent first calls create just one
			   // ResourceManager, while later calls skip the lock. A missing key yields null from
			   // GetString.
			   if (_resourceManager==null)
			   {
				   lock(_lockedObject)
				   {
					   if (_resourceManager==null)
					   {
						_resourceManager=new ResourceManager("HtmlTextBoxControl.HtmlTextBox",typeof(HtmlTextBox).Module.Assembly);
					   }
				   }
			   }
			
			return _resourceManager.GetString(key, null);
		}
		
		private static object _lockedObject=new object();

	}
}
