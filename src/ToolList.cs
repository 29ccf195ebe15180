/*
 * Base for drop-down tools whose subclasses fill Values and Texts and set Command. Render writes a
 * select whose change calls HTB_CmdWithParam on the editor with the chosen value.
 */
namespace HtmlTextBoxControl
{
	/// <summary>
	/// 工具下来列表的基类
	/// </summary>
	public abstract class ToolList : ToolItem
	{
		/// <summary>
		/// 初始化 ToolList 类的新实例。
		/// </summary>
		public ToolList()
		{
		}



	public string[] Values;
	public string[] Texts;

		/// <summary>
		/// 重载呈现方法，生成HTML。
		/// </summary>
		/// <param name="writer"></param>
		protected override void Render(System.Web.UI.HtmlTextWriter writer)
		{

			if(TopContainer==null)
			{
				return;
			}
			writer.WriteLine("<select title='"+this.Title+@"' id='"+this.ClientID+@"' onchange=""HTB_CmdWithParam( "
				+TopContainer.EditorClinetID+" , '"+this.Command+@"', this[this.selectedIndex].value)"">");
			// Values and Texts are parallel arrays. The count comes from Values, so Texts needs at
			// least as many entries.
			for(int i=0;i<Values.Length;i++)
			{
				writer.WriteLine(@"<option value="""+this.Values[i]+@""">"+Texts[i]+"</option>");	
			}
			writer.WriteLine("</select>");
			
		}
	}
}
