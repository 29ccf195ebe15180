/*
 * Renders one toolbar image button that sends a single editor command. The image and its mouse
 * handlers target the editor whose client ID comes from TopContainer, and a click calls HTB_Cmd
 * with that ID and the command name.
 */
using System.Web.UI;
namespace HtmlTextBoxControl
{
	/// <summary>
	/// 命令按钮类
	/// </summary>
	public class CmdButton : ToolItem
	{
		/// <summary>
		/// 初始化 CmdButton 类的新实例。
		/// </summary>
		/// <param name="cmd"></param>
		public CmdButton(string cmd)
		{
			this.Command=cmd;
		}
		/// <summary>
		/// 初始化 CmdButton 类的新实例。
		/// </summary>
		public CmdButton()
		{
			
		}
		/// <summary>
		/// 重载呈现方法。
		/// </summary>
		/// <param name="writer"></param>
		protected override void Render(System.Web.UI.HtmlTextWriter writer)
		{
			// With no ImageUrl set, the image falls back to the command name. For example, Command
			// "Bold" gives "Bold.gif", which is then prefixed with TopContainer.ResourcePath. The
			// fallback is stored, so later renders reuse it.
			if(ImageUrl==null || ImageUrl=="")
			{
				ImageUrl=Command+".gif";
			}
			writer.Write(@"<img ondrag=""return false"" align=middle onMouseOver=""bOver(this,"
				+TopContainer.EditorClinetID+@");"" onMouseOut=""bOut(this,"
				+TopContainer.EditorClinetID+@");"" onMouseDown=""bDown(this,"
				+TopContainer.EditorClinetID+@");"" ");
			writer.Write(@" onMouseUp=""bUp(this,"
				+TopContainer.EditorClinetID+@");""" );

			writer.Write(@" src='"+TopContainer.ResourcePath+ImageUrl +@"' title='"+this.Title+
				                                 @"' onclick=""HTB_Cmd( "+
				                        TopContainer.EditorClinetID+" , '"+this.Command+@"' )"">");
			
		}
	}
}
