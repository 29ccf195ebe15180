namespace HtmlTextBoxControl
{
	/// <summary>
	/// 背景色命令按钮
	/// </summary>
	public class BackColorDialogButton : CmdDialogButton
	{
		/// <summary>
		/// 初始化 BackColorDialogButton 类的新实例。
		/// </summary>
		public BackColorDialogButton()
		{
			// Both colour buttons share the same colour picker page and differ only in the
			// command.
			DialogUrl="selcolor.htm";
			this.Command="BackColor";
		}
	}
}
