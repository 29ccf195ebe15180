namespace HtmlTextBoxControl
{
	/// <summary>
	/// 背景色下拉列表
	/// </summary>
	public class BackColorList : ColorList
	{
		/// <summary>
		/// BackColorList 
		/// </summary>
		public BackColorList() :base("背景色","backcolor")
		{
			
		}


	}
}
