namespace HtmlTextBoxControl
{
	/// <summary>
	/// ForeColorList 选择字体颜色的下拉列表
	/// </summary>
	public class ForeColorList : ColorList
	{
		/// <summary>
		/// 初始化 ForeColorList 类的新实例。
		/// </summary>
		public ForeColorList(): base("字体颜色","forecolor")
		{
		}


	}
}
