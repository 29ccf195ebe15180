using System;

namespace HtmlTextBoxControl
{
	/// <summary>
	/// 包含HtmlTextBox服务器控件上传的文件。
	/// </summary>
	public class UploadEventArgs : EventArgs
	{
		
		/// <summary>
		/// 获取要保存到的服务器路径。
		/// </summary>
		public readonly string FileSavedPath;

		/// <summary>
		/// 获取用于访问上传的文件的URL。
		/// </summary>
		public readonly string FileUrl;

		/// <summary>
		/// 获取服务器上上传的文件对象。
		/// </summary>
		public readonly System.Web.HttpPostedFile PostedFile;


		/// <summary>
		/// 初始化 UploadEventArgs 类的新实例。
		/// </summary>
		/// <param name="fileSavedPath"></param>
		/// <param name="fileUrl"></param>
		/// <param name="file"></param>
		
		internal UploadEventArgs(string fileSavedPath,string fileUrl,System.Web.HttpPostedFile file)
		{
			// These fields are readonly and set only here. The constructor is internal, so
			// instances are only created inside this assembly.
			FileSavedPath=fileSavedPath;
		
			FileUrl=fileUrl;
			PostedFile=file;
		}

		
	}
}
