namespace HtmlTextBoxControl
{
	/// <summary>
	/// 颜色选择对话框
	/// </summary>
	public class ForeColorDialogButton : CmdDialogButton
	{
		/// <summary>
		/// 初始化 ForeColorDialogButton 类的新实例。
		/// </summary>
		public ForeColorDialogButton()
		{
			DialogUrl="selcolor.htm";
			this.Command="ForeColor";
		}
	}
}
