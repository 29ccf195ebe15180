/*
 * The editing surface: an iframe for the content, plus a hidden textarea named after the editor's
 * client ID that carries HTML between server and browser. During OnInit it registers itself as its
 * container's MainEditor and asks the page for postback data. OnPreRender wires client scripts
 * that load the textarea into the iframe on startup and copy the iframe back into the textarea on
 * submit. LoadPostData then reads that field into Text.
 */
using System;


namespace HtmlTextBoxControl
{
	/// <summary>
	/// RichTextBox 编辑器类。
	/// </summary>
	public class RichTextBox : ToolItem,System.Web.UI.IPostBackDataHandler
	{
		
		private string _text;

		/// <summary>
		/// 初始化 RichTextBox 类的新实例。
		/// </summary>
		public RichTextBox()
		{
			// Both sizes default to 100%. HtmlTextBox overwrites Height with its own after
			// construction.
			Width=new System.Web.UI.WebControls.Unit("100%");
			Height=new System.Web.UI.WebControls.Unit("100%");
		}

		/// <summary>
		/// 获取或设置编辑器内容。
		/// </summary>
		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				_text=value;
			}
		}

		/// <summary>
		/// OnInit
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit (e);
			if(TopContainer!=null)
			{
				// Setting MainEditor here is how a RichTextBox declared by hand in ConfigMode.None
				// becomes the target of the toolbars and of HtmlTextBox.Text.
				TopContainer.MainEditor=this;
			}

			// Required because the posted field is named "<ClientID>_InnerHtml", not the control's
			// UniqueID, so the page would not otherwise call LoadPostData.
			this.Page.RegisterRequiresPostBack(this);
		
		}

		private string GetResourceString(string key)
		{
			return ResourceHelper.GetResourceString(key);
		}

		/// <summary>
		/// 重载OnPreRender，向页面注册脚本。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if(!this.Page.IsClientScriptBlockRegistered("HtmlTextBox-CommonJs"))
			{
				this.Page.RegisterClientScriptBlock("HtmlTextBox-CommonJs",this.GetResourceString("HtmlTextBox-CommonJs"));
			}
            // Registered per editor, keyed by client ID, to declare a client variable
            // "<ClientID>_Mode" starting at 0.
            this.Page.RegisterClientScriptBlock(this.ClientID+"_Mode","<script language='javascript'>var "+this.ClientID+"_Mode=0;</script>");
			//content提交给id+"_InnerHtml" 
            			
			this.Page.RegisterOnSubmitStatement(this.ClientID+"_onsubmit","HTB_UnLoad( "
				+this.ClientID+",'"+this.ClientID+"_InnerHtml' );");
            this.Page.RegisterStartupScript(this.ClientID+"_Load",
				"<script language=\"JavaScript\">HTB_Load("+this.ClientID+",'"+this.ClientID+"_InnerHtml')</script>");
			this.Page.RegisterStartupScript(this.ClientID+"_BeginDesign",
				"<script language=\"JavaScript\">HTB_BeginDesign("+this.ClientID+")</script>");
			this.Page.RegisterStartupScript(this.ClientID+"_SetStyle",
				"<script language=\"JavaScript\">HTB_SetStyle("+this.ClientID+",'blue','blue','blue','blue')</script>");
			
		}

		/// <summary>
		/// 重载Render
		/// </summary>
		/// <param name="output"></param>
		protected override void Render(System.Web.UI.HtmlTextWriter output)
		{
			output.WriteLine("");
		       //Content
			output.WriteLine(@"<table width='"+Width.ToString()+"' border=0 cellpadding=0 cellspacing=0"+@" ><tr><td> ");
			
			// The iframe's id and name are the client ID, which every toolbar passes to the client
			// functions as the editor reference.
			output.Write("\n<iframe class='HtmlTextbox-Body' scrolling=auto name='"+ this.ClientID+@"' id='"+ this.ClientID+@"' width='100%' height='"
				+  Height.ToString()+"' marginWidth='0' marginHeight='0' wrap='hard' frameBorder='1'></iframe>\n");			
			output.Write("\n</td></tr></table>");
			output.Write(@"<textarea name='"+this.ClientID+"_InnerHtml' ID='"+this.ClientID+
				"_InnerHtml' style='display:none'>"+System.Web.HttpUtility.HtmlEncode(this.Text)+"</textarea>");


			
	
		}

		#region IPostBackDataHandler 成员
		/// <summary>
		/// RaisePostDataChangedEvent
		/// </summary>
		public void RaisePostDataChangedEvent()
		{
			
		}

		/// <summary>
		/// LoadPostData
		/// </summary>
		/// <param name="postDataKey"></param>
		/// <param name="postCollection"></param>
		/// <returns></returns>
		public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
		{
			// The value comes from the hidden textarea that HTB_UnLoad filled on submit. If the
			// field is absent, Text becomes null. Returning false means RaisePostDataChangedEvent
			// is never called.
			this.Text=postCollection[this.ClientID+"_InnerHtml"];
			return false;
		}

		#endregion
	}
}
