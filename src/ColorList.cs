/*
 * Base for colour drop-down lists whose entries come from the "ColorList" resource. Subclasses
 * supply only the prompt text and the command. A selection calls HTB_CmdWithParam on the editor
 * with the chosen colour value.
 */
using System;

namespace HtmlTextBoxControl
{
	/// <summary>
	/// ColorList 颜色序列下来框
	/// </summary>
	public abstract class ColorList : ToolItem
	{
		private string _name;
	
		/// <summary>
		/// 初始化 ColorList 类的新实例。
		/// </summary>
		/// <param name="name"></param>
		/// <param name="cmd"></param>
		public ColorList(string name,string cmd)
		{
			_name=name;
			this.Command=cmd;
		}
		

		/// <summary>
		/// 重载呈现方法，生成HTML。
		/// </summary>
		/// <param name="writer"></param>
		protected override void Render(System.Web.UI.HtmlTextWriter writer)
		{
			string res=ResourceHelper.GetResourceString("ColorList");
			string[] lns=res.Split('\n');
			string[] values=lns[1].Split(',');
			string[] texts=lns[0].Split(',');
			
			writer.WriteLine("<select id='"+this.ClientID+@"' onchange=""HTB_CmdWithParam( "
				+TopContainer.EditorClinetID+" , '"+this.Command+@"', this[this.selectedIndex].value)"">");
			// The first option is a prompt showing _name with a blank value. Each following
			// option's value is also used as its CSS background colour.
			writer.Write(@"<option value=""      "" >"+_name+"</option>");
			for(int i=0;i<values.Length;i++)
			{
				writer.WriteLine(@"<option value="""+values[i]+@""" style=""background-color:"+values[i]+@";"" >"+texts[i]+"</option>");	
			}
			writer.WriteLine("</select>");
			

		}
	}
}
