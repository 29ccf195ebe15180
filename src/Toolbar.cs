/*
 * Renders one toolbar row as an HTML table. Each ToolItem child goes in its own cell between left
 * and right edge cells. Before rendering a child, the toolbar hands it its own TopContainer, so
 * every item targets the same editor.
 */
using System.Web.UI;

namespace HtmlTextBoxControl
{
	/// <summary>
	/// Toolbar 工具栏
	/// </summary>
	[ParseChildren(false,"Items")]
	public class Toolbar : ToolItem
	{
		private string _backImageUrl=null;

		/// <summary>
		/// Toolbar
		/// </summary>
		public Toolbar()
		{
			Width =new System.Web.UI.WebControls.Unit("100%");
		}

		/// <summary>
		/// 获取或设置 背景图片地址
		/// </summary>
		public string BackImageUrl
		{
			get
			{
				return _backImageUrl;
			}
			set
			{
				_backImageUrl=value;
			}
		}

		/// <summary>
		/// 重载呈现方法
		/// </summary>
		/// <param name="writer"></param>
		protected override void Render(System.Web.UI.HtmlTextWriter writer)
		{

			writer.Write(@"<table class='HtmlTextbox-Toolbar'  border=0 cellpadding=1 cellspacing=0 width='"+
				Width.ToString()+"' ");
			// The background attribute is written only when an image URL is set.
			if(BackImageUrl!=null)
			{
				writer.WriteAttribute("background",BackImageUrl);
			}
			writer.Write(">"+"<tr>");
			writer.Write("<td class='HtmlTextbox-ToolbarLeft'></td>" );

			foreach(System.Web.UI.Control ct in this.Controls)
			{
				if(ct is ToolItem)
				{
                    writer.Write("<td class='HtmlTextbox-ToolbarCell' nowrap >");
					ToolItem ti=ct as ToolItem;
					// Passing the container down spares each child its own parent search. Children
					// that are not ToolItem are skipped and never rendered.
					ti.TopContainer=this.TopContainer;
					ti.RenderControl(writer);
					writer.Write("</td>");
				}
			}
			writer.Write("<td>&nbsp;</td>" );
			writer.Write("<td class='HtmlTextbox-ToolbarRight'>&nbsp;</td></tr>");
			writer.Write(@"</table>");
			
		}

	}
}
