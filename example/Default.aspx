<%@ Page Language="C#" ValidateRequest="false" %>
<%@ Register TagPrefix="htb" Namespace="HtmlTextBoxControl" Assembly="HtmlTextBoxControl" %>
<script runat="server">
	void Page_Init(object sender, EventArgs e)
	{
		Editor.OnUploadClick += Editor_Upload;
	}

	void Editor_Upload(object sender, HtmlTextBoxControl.UploadEventArgs e)
	{
		Uploaded.Text = "已上传：" + e.FileUrl;
	}

	void Submit_Click(object sender, EventArgs e)
	{
		Posted.Text = Server.HtmlEncode(Editor.Text);
	}
</script>
<html>
<head><meta charset="utf-8" /><title>HtmlTextBox 示例</title></head>
<body>
	<form id="MainForm" runat="server">
		<htb:HtmlTextBox ID="Editor" runat="server" ConfigMode="EnableAll" Height="300px"
			FileSavedFolder="UploadFile/" Text="&lt;p&gt;你好，HtmlTextBox！&lt;/p&gt;" />
		<asp:Button ID="Submit" runat="server" Text="提交" OnClick="Submit_Click" />
		<p><asp:Label ID="Uploaded" runat="server" /></p>
		<pre><asp:Label ID="Posted" runat="server" /></pre>
	</form>
</body>
</html>
