/*
 * Supplies design-time HTML for HtmlTextBox by rendering the real control into a string.
 * Initialize keeps the component so GetDesignTimeHtml can render it later.
 */
using System.Web.UI.Design;
using System.ComponentModel;
using System.IO;

namespace HtmlTextBoxControl.Designer
{
	/// <summary>
	///HtmlTextBoxDesigner 编辑器
	/// </summary>
	public class HtmlTextBoxDesigner : ControlDesigner
	{
		private HtmlTextBox _htb=null;

		/// <summary>
		/// 初始化 HtmlTextBoxDesigner 类的新实例。
		/// </summary>
		public HtmlTextBoxDesigner()
		{
		
		}

		/// <summary>
		/// 重载初始化方法。
		/// </summary>
		/// <param name="component"></param>
		public override void Initialize(IComponent component)
		{
			_htb=(HtmlTextBox)component;
			base.Initialize (component);
		}

        /// <summary>
        /// 重载获取设计时HTML方法。
        /// </summary>
        /// <returns></returns>
		public override string GetDesignTimeHtml()
		{
			// In ConfigMode.None, no children are created. A control declared with no child markup
			// would render nothing, so a text placeholder naming the control is shown instead.
			if(_htb.ConfigMode==ConfigMode.None && _htb.Controls.Count==0)
			{
				return _htb.ID+":ConfigMode.None,请加入子控件";
			}
			StringWriter writer = new StringWriter();
			System.Web.UI.HtmlTextWriter htmlWriter=new System.Web.UI.HtmlTextWriter(writer);
			_htb.RenderControl(htmlWriter);
			return writer.ToString();
			
		}
	}
}
