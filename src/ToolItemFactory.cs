/*
 * Builds toolbars of tool items for an HtmlTextBox from a configuration string. In that string,
 * commas separate items and "|" starts a new toolbar. The static constructor loads the
 * command-to-title map from the "ConfigString" resource. AddControls picks a built-in string by
 * ConfigMode or takes one directly, then creates each Toolbar and item in order. GetToolItem maps
 * special names to dedicated controls and any other name to a plain CmdButton.
 */
using System;
using System.Collections;
namespace HtmlTextBoxControl
{
	/// <summary>
	/// ToolItemFactory:工具选项工厂
	/// </summary>
	internal class ToolItemFactory
	{
		public static string DefaultConfigString="FormatBlock,FontName,FontSize,Bold,Italic,Underline,"+
																"Strikethrough,Superscript,Subscript,JustifyLeft,"+
																"JustifyRight,JustifyCenter,JustifyFull,insertunorderedlist,insertorderedlist,"+
																"Indent,Outdent,RemoveFormat,Cut,Copy,Paste,Undo,Redo,FontForeColorPicker,SourceViewer";


		/// <summary>
		/// The single "|" splits this set into two toolbars; the other built-in sets make one each.
		/// </summary>
		public static string EnableAllConfigString="Cut,Copy,Paste,Delete,Undo,Redo,Print,Bold,Italic,Underline,Strikethrough,Superscript,Subscript,"+
																	"InsertImage,CreateLink,Unlink,FontForeColorPicker,FontBackColorPicker,"+
																	 "RemoveFormat,FormatBlock,FontName,FontSize|"+																
																	"JustifyLeft,JustifyRight,JustifyCenter,JustifyFull,insertunorderedlist,insertorderedlist,"+
																	"Indent,Outdent,inserthorizontalrule,InsertDate,InsertTime,WordCount,WordClean,UploadPanel,SourceViewer";




	public static  string MinimalConfigString="Bold,Italic,Underline";
		

		private static Hashtable _config=null;

		private ConfigMode _cf;

		static ToolItemFactory()
		{
			_config=new Hashtable();
			string cfstr=ResourceHelper.GetResourceString("ConfigString");
			string[] lines=cfstr.Split('\n');
			//lines[0]  cmd;
			string[] names=lines[0].Split(new char[]{',','|'});
			//lines[1]  name;
			string[] values=lines[1].Split(new char[]{',','|'});
			for(int i=0;i<names.Length;i++)
			{
				_config.Add(names[i],values[i]);
			}
		}

		/// <summary>
		/// 初始化 ToolItemFactory 类的新实例。
		/// </summary>
		/// <param name="cf"></param>
		public ToolItemFactory(ConfigMode cf)
		{
			_cf=cf;
		}

		/// <summary>
		/// 根据 HtmlTextBox控件配置模式添加控件。比如 ConfigMode.Default
		/// </summary>
		/// <param name="tb"></param>
		public void AddControls(HtmlTextBox tb)
		{
			string cfstring="";
			// ConfigString and OnlyRichTextBox match no case and leave cfstring empty, so the
			// second overload returns without adding anything.
			switch(_cf)
			{
				case ConfigMode.Default:
					cfstring=ToolItemFactory.DefaultConfigString;
					break;
				case ConfigMode.Minimal:
					cfstring=ToolItemFactory.MinimalConfigString;
					break;
				case ConfigMode.EnableAll:
					cfstring=ToolItemFactory.EnableAllConfigString;
					break;
				case ConfigMode.None:
					return;
			}

			AddControls(tb,cfstring);
			
		}

		/// <summary>
		/// 根据 HtmlTextBox控件配置字符添加控件。
		/// </summary>
		/// <param name="tb"></param>
		/// <param name="cfstring"></param>
		public void AddControls(HtmlTextBox tb,string cfstring)
		{
			if(cfstring=="")
			{
                return;
			}
			object title=null;
			string[] bars=cfstring.Split('|');
			foreach(string barstr in bars)
			{
				Toolbar tbar=new Toolbar();
                // Each toolbar goes just before the last control, which is the editor. For
                // example, "Bold,Italic|Cut" on [Editor] yields [bar1, Editor], then [bar1, bar2,
                // Editor]: bar1 holds Bold and Italic, and bar2 holds Cut.
                tb.Controls.AddAt(tb.Controls.Count-1,tbar);
                
				string[] toolItemNames=barstr.Split(',');
				foreach(string cmd in toolItemNames)
				{
					ToolItem ti=GetToolItem(cmd);
					// A command missing from the resource map uses its own name as the tooltip.
					title=_config[cmd];
					if(title!=null)
					{
						ti.Title=title.ToString();
					}
					else
					{
						ti.Title=cmd;
					}
					ti.TopContainer=tb;
					tbar.Controls.Add(ti);
				}
			}
		}

	

		private ToolItem GetToolItem(string cmd)
		{
			switch(cmd)
			{

				case "FontName":
					return new FontNameList();
				case "FontSize":
					return new FontSizeList();
				case "ForeColor":
					return new ForeColorList();
				case "BackColor":
					return new BackColorList();
				case "FontForeColorPicker":
					return new ForeColorDialogButton();
				case "FontBackColorPicker":
					return new BackColorDialogButton();
				case "FormatBlock":
					return new FormatBlockList();
				case "UploadPanel":
					return new UploadPanel();
				case "SourceViewer":
					return new SourceViewer();
				case "RichTextBox":
					return new RichTextBox();
				// Any other name becomes a command button. For example, "Bold" gives
				// CmdButton("Bold"), which renders Bold.gif and calls HTB_Cmd with 'Bold'.
				default:
					return new CmdButton(cmd);

			}
		}


	}
}
