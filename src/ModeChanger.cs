namespace HtmlTextBoxControl
{
	/// <summary>
	///  编辑模式更换器
	/// </summary>
	public class ModeChanger : ToolItem
	{
		/// <summary>
		/// 初始化 ModeChanger 类的新实例。
		/// </summary>
		public ModeChanger()
		{

		}

		/// <summary>
		/// 重载呈现方法。
		/// </summary>
		/// <param name="writer"></param>
		protected override void Render(System.Web.UI.HtmlTextWriter writer)
		{
			
		}
	}
}
