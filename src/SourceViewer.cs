namespace HtmlTextBoxControl
{
	/// <summary>
	/// SourceViewer  。源码编辑模式切换器
	/// </summary>
	public class SourceViewer : ToolItem
	{
		/// <summary>
		/// 初始化 SourceViewer 类的新实例。
		/// </summary>
		public SourceViewer()
		{
			
		}

		/// <summary>
		/// 重载呈现方法
		/// </summary>
		/// <param name="writer"></param>
		protected override void Render(System.Web.UI.HtmlTextWriter writer)
		{
			// The checkbox needs the editor id for HTB_ChangeMode, so it is skipped when no
			// container is found.
			if(TopContainer==null)
			{
				return;
			}
			writer.Write("<input id='"+this.ClientID+@"'  type='checkbox' align=middle title='"+this.Title
				  +@"' onclick=""HTB_ChangeMode( "+TopContainer.EditorClinetID+@")"">");
			
		}
	}
}
