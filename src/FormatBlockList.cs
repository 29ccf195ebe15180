using System;

namespace HtmlTextBoxControl
{
	/// <summary>
	/// FormatBlockList Html元素列表
	/// </summary>
	public class FormatBlockList : ToolList
	{
		/// <summary>
		/// 初始化 FormatBlockList 类的新实例。
		/// </summary>
		public FormatBlockList()
		{
			// Line 0 holds the labels and line 1 the block tag values, paired by index.
			string res=ResourceHelper.GetResourceString("FormatBlockList");
			string[] lns=res.Split('\n');
			string[] values=lns[1].Split(',');
			string[] texts=lns[0].Split(',');
			this.Values=values;
			this.Texts=texts;
			this.Command="FormatBlock";
		}
	}
}
