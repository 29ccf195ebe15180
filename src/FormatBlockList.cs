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
			this.Values=lns[1].Split(',');
			this.Texts=lns[0].Split(',');
			this.Command="FormatBlock";
		}
	}
}
