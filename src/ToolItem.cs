/*
 * Base for everything placed in an editor toolbar, including the toolbar and editor themselves. It
 * holds the command, title, name and image settings, and resolves TopContainer, the HtmlTextBox
 * whose editor ID and resource path the renderers use. Once resolved, the container is cached, and
 * the factory or Toolbar may also assign it directly.
 */
namespace HtmlTextBoxControl
{
	/// <summary>
	/// ToolItem 工具选项
	/// </summary>
	public abstract class ToolItem: System.Web.UI.WebControls.WebControl
	{
		private string _topContainerID;
		private string _command;
		private HtmlTextBox _container=null;
		private string _title="";
		private string _name="";
		private string _imageUrl="";
		/// <summary>
		/// 初始化 ToolItem类的新实例。
		/// </summary>
		public ToolItem()
		{
			
		}

		/// <summary>
		/// 获取HtmlTextBox控件。
		/// </summary>
		public HtmlTextBox TopContainer
		{
			
			get
			{
				if(this._container!=null)
				{
					return _container;
				}
				// An explicit TopContainerID takes precedence over the nearest-ancestor search. A
				// lookup that fails leaves the cache null, so the search is repeated on the next
				// access.
				if(_topContainerID!=null && _topContainerID!="")
				{ 
					_container=getContainerByID(_topContainerID);
					return _container;
				}
				else
				{
					// Walks up the parent chain and stops at the first HtmlTextBox. If there is
					// none, the result is null.
					System.Web.UI.Control obj=this.Parent;
					while(!(obj is HtmlTextBox) && obj!=null)
					{
						obj=obj.Parent;
					}
					_container=obj as HtmlTextBox;
					return _container;
				}
			}
			set
			{
				_container=value;
			}
		}

		/// <summary>
		/// 根据ID获取容器。
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		private HtmlTextBox getContainerByID(string id)
		{
			// Needs a parent. FindControl runs at each ancestor in turn until one finds the ID. A
			// match that is not an HtmlTextBox still yields null.
			System.Web.UI.Control ct=this.Parent;
			System.Web.UI.Control child=ct.FindControl(id);
			while(child==null && ct.Parent!=null)
			{
				ct=ct.Parent;
				child=ct.FindControl(id);
			}
			return child as HtmlTextBox;
		}

	
		/// <summary>
		/// 设置父级容器ID
		/// </summary>
		public string TopContainerID
		{
			set
			{
				_topContainerID=value;
			}
		}


		/// <summary>
		/// 获取或设置 Command。
		/// </summary>
		public string Command
		{
			get
			{
				return _command;
			}
			set
			{
				_command=value;
			}
		}

		/// <summary>
		/// 获取或设置 Title。
		/// </summary>
		public string Title
		{
			get
			{
				return _title;
			}
			set
			{
				_title=value;
			}
		}


		/// <summary>
		/// 获取或设置名称。
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name=value;
			}
		}

		/// <summary>
		/// 获取或设置图片地址。
		/// </summary>
		public string ImageUrl
		{
			get
			{
				return _imageUrl;
			}
			set
			{
				_imageUrl=value;
			}
		}


	}
}
