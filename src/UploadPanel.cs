/*
 * Renders a file input and a button side by side in a one-row table. When the button posts back,
 * the chosen file is saved under the application root with a timestamp prefix. An image tag or a
 * link for the file is then appended to the enclosing HtmlTextBox's Text. The result is raised as
 * the OnUploadClick event and also bubbled up to parent controls. At click time, a save folder set
 * on the enclosing HtmlTextBox replaces this panel's own FileSavedFolder.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;



namespace HtmlTextBoxControl
{
	[ToolboxData("<{0}:UploadPanel runat=server></{0}:UploadPanel>")]
	[DefaultEvent("OnUploadClick")]
	public class UploadPanel : ToolItem
	{

		System.Web.UI.HtmlControls.HtmlInputFile _upFile;
						
		System.Web.UI.WebControls.Button _btn;



		/// <summary>
		/// This Method Delegate
		/// </summary>
		 
		public event UploadClickEventHandler OnUploadClick;

		
		public UploadPanel()
		{
		}
		protected override void OnInit(EventArgs e)
		{
			base.OnInit (e);
			// Building the children during init attaches the button's Click handler before
			// postback events are dispatched.
			this.CreateChildControls();
		}

		protected override void CreateChildControls()
		{
			_upFile=new System.Web.UI.HtmlControls.HtmlInputFile();

			_btn=new System.Web.UI.WebControls.Button();
			_btn.Text="上传";
			_btn.Click+=new EventHandler(_btn_Click);
			
			this.Controls.Add(_upFile);
			this.Controls.Add(_btn);
			base.ChildControlsCreated = true;//断言框架内控件已经创建完成。
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<table border=0 cellpadding=0 cellspacing=0 title='" + this.Title + "'>");
			writer.Write("<tr>");
			foreach(Control c in Controls)
			{
				writer.Write("<td  nowrap >");
		
				c.RenderControl(writer);
				writer.Write("</td>");
			}
			
			
			writer.Write("</tr></table>");
		}

		private string getFileName(string fullName)
		{
			// Keeps only the last path segment, so "C:\docs\a.png" yields "a.png".
			string[] parts=fullName.Split(new char[]{'\\', '/'});

			return parts[parts.Length-1];



		}
		string fileSavedFolder;
		/// <summary>
		/// 上传文件的Url地址
		/// </summary>
		string fileUrlFolder="";

		public string FileUrlFolder
		{
			set
			{
				this.fileUrlFolder = value;
			}
		}

		/// <summary>
		/// 保存文件的文件夹，如“UploadFile/”
		/// </summary>
		public string FileSavedFolder
		{
			get
			{
				return this.fileSavedFolder;
			}
			set
			{
				   // Ensures a trailing slash so the folder joins directly to the file name, e.g.
				   // "UploadFile" becomes "UploadFile/".
				   if(value.EndsWith("/"))
				   {
						this.fileSavedFolder = value;
				   }
				   else
				   {
					   this.fileSavedFolder = value + "/";
				   }
			}
		}

		/// <summary>
		/// 服务器会当作程序执行的扩展名，这类文件不保存。
		/// </summary>
		static readonly string[] executableExtensions=new string[]{".aspx",".asmx",".ashx",".axd",".svc",".soap",".rem",".xamlx",".xoml",".cshtml",".vbhtml",".asp",".asa",".shtml",".shtm",".stm"};

		private void _btn_Click(object sender, EventArgs e)
		{

			HtmlTextBox tb=this.TopContainer;
			if(tb!=null)
			{
				if(tb.FileSavedFolder!=null)
				{
					this.FileSavedFolder = tb.FileSavedFolder;
				}


			}

			UploadEventArgs ue=null;
			if(_upFile.PostedFile==null)
				return;
			if(_upFile.PostedFile.ContentLength==0)
				return;
			string filename=getFileName(_upFile.PostedFile.FileName);
			// Trailing dots and spaces are trimmed before matching, so "x.aspx." is still matched
			// by ".aspx".
			string trimmedName=filename.TrimEnd('.',' ');
			if(Array.Exists(executableExtensions,x => trimmedName.EndsWith(x,StringComparison.OrdinalIgnoreCase)))
			{
				this.Context.Response.Write("不允许上传此类型的文件。");
				return;
			}
			// Takes the text before the first dot, e.g. "my.photo.png" gives "my"; it becomes the
			// alt text or the link text.
			string nameWithoutExtension=filename.Split(new Char[]{'.'})[0];
			// The sortable "s" pattern contains colons, which are not valid in Windows file names,
			// so they become hyphens.
			filename=DateTime.Now.ToString("s",System.Globalization.DateTimeFormatInfo.InvariantInfo).Replace(':', '-') + "_" + filename;

			string appPath=this.Context.Request.ApplicationPath;

			string appRoot=this.Context.Server.MapPath(appPath);

			string fileSavedPath=appRoot+"\\"+FileSavedFolder+filename;

			try{

				_upFile.PostedFile.SaveAs(fileSavedPath);	
			}
			catch (Exception ee)
			{
				this.Context.Response.Write(ee.Message);
				return;
			}
			

			// A site at the root has the path "/", which already ends in a slash; a path such as
			// "/site" needs one appended.
			if(appPath!="/")
			appPath+="/";

			string fileUrl=fileUrlFolder+appPath+FileSavedFolder+filename;

			if(tb!=null)
			{
				
				// The content type reported for the posted file decides between an image tag and a
				// download link.
				if(_upFile.PostedFile.ContentType.IndexOf("image/")>-1)
				{
					tb.Text=tb.Text + "<br><img src='" + System.Web.HttpUtility.HtmlEncode(fileUrl) + "' alt='" + System.Web.HttpUtility.HtmlEncode(nameWithoutExtension) + "'>";
				}
				else
				{
                    tb.Text = tb.Text + "<br><a target=_blank href='" + System.Web.HttpUtility.HtmlEncode(fileUrl) + "' >" + System.Web.HttpUtility.HtmlEncode(nameWithoutExtension) + "</a>";
				}
			}

			ue=new UploadEventArgs(fileSavedPath,fileUrl,this._upFile.PostedFile);

			if( OnUploadClick!=null)
			{
				OnUploadClick(this,ue);
			}			
			
			base.RaiseBubbleEvent(this,ue);
		}

	}


}
