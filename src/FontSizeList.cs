using System;

namespace HtmlTextBoxControl
{
	/// <summary>
	/// 字体尺寸列表
	/// </summary>
	public class FontSizeList : ToolList
	{
		/// <summary>
		/// 初始化 FontSizeList 类的新实例。
		/// </summary>
		public FontSizeList()
		{
			// Line 0 holds the labels and line 1 the size values, paired by index.
			string res=ResourceHelper.GetResourceString("FontSizeList");
			string[] lns=res.Split('\n');
			this.Values=lns[1].Split(',');
			this.Texts=lns[0].Split(',');
			this.Command="fontsize";
		}


	}
}
