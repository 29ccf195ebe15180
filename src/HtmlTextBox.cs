/*
 * Server control that combines a RichTextBox editor with generated toolbars. During OnInit,
 * CreateChildControls builds the editor and then asks ToolItemFactory for toolbars according to
 * ConfigMode. Tool items find this control as their TopContainer and read EditorClinetID and
 * ResourcePath from it while rendering. Text is held in _text until the editor exists, and after
 * that is read from and written to the editor. OnPreRender registers one shared style block per
 * page, and upload events bubbled up from children are raised as OnUploadClick.
 */
using System;
using System.ComponentModel;
using System.Web.UI;


namespace HtmlTextBoxControl
{

	/// <summary>
	/// 服务器控件HtmlTextBox
	/// </summary>
	[
	DefaultProperty("Text"),
	ToolboxData("<{0}:HtmlTextBox runat=server></{0}:HtmlTextBox>"),
	System.ComponentModel.Designer(typeof(HtmlTextBoxControl.Designer.HtmlTextBoxDesigner)),
	ParseChildren(false),
	DefaultEvent("OnUploadClick")
	]
	public class HtmlTextBox : System.Web.UI.WebControls.WebControl ,System.Web.UI.INamingContainer
	{

		private string _text;
		private ConfigMode _configMode=ConfigMode.Default;
		private StyleConfig _styleConfig=StyleConfig.Default;
		private string _configString="";
		private string _resourcePath="images/htmlTextBox/";

		/// <summary>
		/// 编辑器对象
		/// </summary>
		public RichTextBox MainEditor;


		private string fileSavedFolder;

		/// <summary>
		/// 获取或设置内容。
		/// </summary>
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue("")
		]
		public string Text 
		{ 
			// Once the editor exists, its Text wins, so postback data loaded into the editor
			// becomes visible here.
			get 
			{ 

				if(MainEditor!=null)
					return MainEditor.Text;
				return _text;
			} 
			set 
			{ 
				_text=value;
				if(MainEditor!=null)
					MainEditor.Text=value;
			} 
		}

		/// <summary>
		/// 获取或设置高度。
		/// </summary>
		public override System.Web.UI.WebControls.Unit Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				base.Height=value;
				if(MainEditor!=null)
				{
					MainEditor.Height=value;
				}
			}
		}

		/// <summary>
		/// 获取编辑器的客户端ID。
		/// </summary>
		[Browsable(false)]
		public string EditorClinetID
		{
			// Requires MainEditor to be set. It is null in ConfigMode.None until a RichTextBox
			// child registers itself in its OnInit.
			get
			{
				return MainEditor.ClientID;
			}
		}

		/// <summary>
		/// 获取或设置配置模式。
		/// </summary>
		[Category("Behavior"),
		Browsable(true)]
		public ConfigMode ConfigMode
		{
			get
			{
				return _configMode;
			}
			set
			{
				_configMode=value;
			}
		}

		/// <summary>
		/// 获取或设置样式配置。
		/// </summary>
		[Category("Behavior"),
		Browsable(true)]
		public StyleConfig StyleConfig
		{
			get
			{
				return _styleConfig;
			}
			set
			{
				_styleConfig=value;
			}
		}
		
		/// <summary>
		/// 获取或设置配置字符串。
		/// </summary>
		[Category("Behavior"),
		Browsable(true)]
		public string ConfigString
		{
			get
			{
				return _configString;
			}
			set
			{
				_configString=value;
			}
		}

		/// <summary>
		/// 获取或设置资源路径。
		/// </summary>
		[
		Category("Behavior"),
		Editor(typeof(System.Web.UI.Design.UrlEditor),typeof(System.Drawing.Design.UITypeEditor))
		]
		public string ResourcePath
		{
			get
			{
				return _resourcePath;
			}
			set
			{
				// Every stored path ends with "/". For example, "img" becomes "img/", so file
				// names can be appended directly.
				if(value.EndsWith("/"))
				{
					_resourcePath=value;
				}
				else
				{
					_resourcePath=value+"/";
				}
			}
		}

		
		/// <summary>
		/// 获取或设置文件保存的文件夹。
		/// </summary>
		[
		Browsable(true),
		Category("Behavior"),
		Editor(typeof(System.Web.UI.Design.UrlEditor),typeof(System.Drawing.Design.UITypeEditor))
		]
		public string FileSavedFolder
		{
			get
			{
				return fileSavedFolder;
			}
			set
			{
				if(value.EndsWith("/"))
				{
					fileSavedFolder=value;
				}
				else
				{
					fileSavedFolder=value+"/";
				}
			}
		}
	
	

		/// <summary>
		/// 事件。
		/// </summary>
		public event UploadClickEventHandler OnUploadClick;

		
		
		

		private string GetResourceString(string key)
		{
			return ResourceHelper.GetResourceString(key);
		}

		/// <summary>
		/// 重载OnInit。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			// Building the children here, and marking them created, puts the editor in place
			// before postback data is loaded. It also stops EnsureChildControls from building a
			// second set.
			CreateChildControls();
			base.OnInit (e);
		}

		/// <summary>
		/// 重载此控件的OnBubbleEvent。
		/// </summary>
		/// <param name="source"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		protected override bool OnBubbleEvent(object source, EventArgs args)
		{
			// Only UploadEventArgs is handled. Returning false lets every bubbled event keep
			// travelling to parent controls.
			if(args is UploadEventArgs )
				if(OnUploadClick!=null)
                   OnUploadClick(source,(UploadEventArgs)args);
			return false;
		}


		/// <summary>
		/// 重载CreateChildControls。
		/// </summary>
		protected override void CreateChildControls()
		{
			base.ChildControlsCreated=true;
			ToolItemFactory toolItemFactory=new ToolItemFactory(this.ConfigMode);
			
			switch(ConfigMode)
			{
				// These three modes differ only in which built-in tool list
				// ToolItemFactory.AddControls chooses from the current ConfigMode.
				case ConfigMode.Default:
				case ConfigMode.Minimal:
				case ConfigMode.EnableAll:
					MainEditor=new RichTextBox();
					MainEditor.ID="Editor";
					MainEditor.Height=this.Height;
					MainEditor.Text=this._text;
					this.Controls.Add(MainEditor);
					// The editor must be added first. The factory inserts each toolbar at Count-1,
					// just before the last control, so toolbars appear above the editor in the
					// order given.
					toolItemFactory.AddControls(this);
					break;
				case ConfigMode.ConfigString:
					MainEditor=new RichTextBox();
					MainEditor.ID="Editor";
					MainEditor.Height=this.Height;
					MainEditor.Text=this._text;
					this.Controls.Add(MainEditor);
					toolItemFactory.AddControls(this,ConfigString);
					break;
				case ConfigMode.OnlyRichTextBox:
					MainEditor=new RichTextBox();
					MainEditor.ID="Editor";
					MainEditor.Height=this.Height;
					MainEditor.Text=this._text;
					this.Controls.Add(MainEditor);
					break;
				// Nothing is created here; any children come from the declared markup, because
				// ParseChildren(false) keeps inner tags as controls.
				case ConfigMode.None:
					break;
			}
			
		}
		

		/// <summary>
		/// 重载OnPreRender,向页面注册样式。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if(this.StyleConfig==StyleConfig.None)
			{
				return;
			}
			// The style block is registered once per page under "HTB_style", so with several
			// editors only the first one's StyleConfig and ResourcePath take effect.
			if(this.Page.IsClientScriptBlockRegistered("HTB_style"))
			{
				return;
			}

			// The resource key is built from the enum name, and {0} in the stored CSS is replaced
			// with ResourcePath so image URLs resolve under it.
			string style=this.GetResourceString("StyleConfig-"+StyleConfig.ToString());
			style=string.Format(style,ResourcePath);
			this.Page.RegisterClientScriptBlock("HTB_style","<style>\n"+style+"\n</style>");
		}
	
		/// <summary>
		/// 重载Render。
		/// </summary>
		/// <param name="writer"></param>
		protected override void Render(System.Web.UI.HtmlTextWriter writer)
		{
			base.Render (writer);
			writer.WriteLine("");
			writer.WriteLine("<!--  HtmlTextBox1.0 Author:author@mail.example 2005-10-7 -->");

		}
		
		/// <summary>
		/// 初始化 HtmlTextBox 类的新实例。
		/// </summary>
		public HtmlTextBox()
		{
		}
	}
}
