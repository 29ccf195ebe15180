/*
 * Renders a toolbar image button that opens a dialog page for a command instead of running it
 * directly. It builds the same image markup and mouse handlers as CmdButton. Its click passes the
 * editor's client ID, the command, the dialog URL under TopContainer.ResourcePath and the dialog
 * size to the client function HTB_CmdDialog.
 */
namespace HtmlTextBoxControl
{
	/// <summary>
	/// 打开对话框的命令按钮
	/// </summary>
	public class CmdDialogButton : ToolItem
	{
		private string _dialogUrl="";
		/// <summary>
		/// The int 220 converts to a pixel Unit, so by default both sizes reach the client script
		/// as "220px".
		/// </summary>
		private System.Web.UI.WebControls.Unit _dialogWidth=220;
		private System.Web.UI.WebControls.Unit _dialogHeight=220;

		/// <summary>
		/// 初始化 CmdDialogButton 类的新实例。
		/// </summary>
		/// <param name="cmd"></param>
		public CmdDialogButton(string cmd)
		{
			this.Command=cmd;
		}

		/// <summary>
		/// 初始化 CmdDialogButton 类的新实例。
		/// </summary>
		public CmdDialogButton()
		{
		
		}

		/// <summary>
		/// 获取或设置 对话框页面 Url 。
		/// </summary>
		public string DialogUrl
		{
			get
			{
				return _dialogUrl;
			}
			set
			{
				_dialogUrl=value;
			}
		}

		/// <summary>
		/// 获取或设置 对话框宽度 。
		/// </summary>
		public System.Web.UI.WebControls.Unit DialogWidth
		{
			get
			{
				return _dialogWidth;
			}
			set
			{
				_dialogWidth=value;
			}
		}

		/// <summary>
		/// 获取或设置 对话框高度 。
		/// </summary>
		public System.Web.UI.WebControls.Unit DialogHeight
		{
			get
			{
				return _dialogHeight;
			}
			set
			{
				_dialogHeight=value;
			}
		}
	
		/// <summary>
		/// 重载呈现方法。以兼容设计器。
		/// </summary>
		/// <param name="writer"></param>
		protected override void Render(System.Web.UI.HtmlTextWriter writer)
		{
			if(ImageUrl==null || ImageUrl=="")
			{
				ImageUrl=Command+".gif";
			}
			writer.Write(@"<img ondrag=""return false"" align=middle onMouseOver=""bOver(this,"
			+TopContainer.EditorClinetID+@");"" onMouseOut=""bOut(this,"
			+TopContainer.EditorClinetID+@");"" onMouseDown=""bDown(this,"
			+TopContainer.EditorClinetID+@");"" "
			+@" onMouseUp=""bUp(this,"
			+TopContainer.EditorClinetID+@");""" );

		
			writer.Write("\tsrc='"+TopContainer.ResourcePath+ImageUrl +@"' title='"+this.Title+@"' " );
			
			// The dialog URL is resource-relative. For example, DialogUrl "selcolor.htm" with the
			// default ResourcePath becomes "images/htmlTextBox/selcolor.htm". The Unit values are
			// written through their string form.
			writer.WriteLine(" onclick=\"HTB_CmdDialog( "
				+TopContainer.EditorClinetID+" , '"+this.Command+@"' "
				+@",'"+TopContainer.ResourcePath+this.DialogUrl+"','"+this.DialogWidth+"','"+
				this.DialogHeight+"' )\">");
		
		}
	}
}
