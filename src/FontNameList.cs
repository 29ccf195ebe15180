using System;

namespace HtmlTextBoxControl
{
	/// <summary>
	/// 字体名称列表。
	/// </summary>
	public class FontNameList : ToolList
	{
		/// <summary>
		/// 初始化 FontNameList 类的新实例。
		/// </summary>
		public FontNameList()
		{
			// Line 0 of the resource holds the display texts and line 1 the font values.
			string res=ResourceHelper.GetResourceString("FontNameList");
			string[] lns=res.Split('\n');
			Texts=lns[0].Split(',');
			Values=lns[1].Split(',');
			this.Command="fontname";
		}

	}
}
