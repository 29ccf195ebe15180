<%@ Page Language="C#" ValidateRequest="false" %>
<%@ Register TagPrefix="htb" Namespace="HtmlTextBoxControl" Assembly="HtmlTextBoxControl" %>
<script runat="server">
	void Page_Init(object sender, EventArgs e)
	{
		Panel.OnUploadClick += delegate(object s, HtmlTextBoxControl.UploadEventArgs a) { Events.Text += "UploadPanel:" + a.FileUrl + ";"; };
		N.OnUploadClick += delegate(object s, HtmlTextBoxControl.UploadEventArgs a) { Events.Text += "HtmlTextBox:" + a.FileUrl + ";"; };
	}
</script>
<html>
<head><meta charset="utf-8" /><title>各配置模式</title></head>
<body>
	<form runat="server">
		<htb:HtmlTextBox ID="D" runat="server" StyleConfig="CoolBlue" ResourcePath="res" />
		<htb:HtmlTextBox ID="M" runat="server" ConfigMode="Minimal" StyleConfig="Lovely" />
		<htb:HtmlTextBox ID="C" runat="server" ConfigMode="ConfigString" ConfigString="Bold,Foo|ForeColor,BackColor" Text="&lt;p&gt;颜色&lt;/p&gt;" />
		<htb:HtmlTextBox ID="O" runat="server" ConfigMode="OnlyRichTextBox" />
		<htb:HtmlTextBox ID="N" runat="server" ConfigMode="None" FileSavedFolder="UploadFile">
			<htb:Toolbar runat="server">
				<htb:CmdButton runat="server" Command="Bold" Title="加粗" />
				<htb:FontSizeList runat="server" Title="大小" />
				<htb:UploadPanel ID="Panel" runat="server" />
			</htb:Toolbar>
			<htb:RichTextBox ID="Editor" runat="server" />
		</htb:HtmlTextBox>
		<htb:CmdButton runat="server" Command="Italic" TopContainerID="N" />
		<asp:Label ID="Events" runat="server" />
	</form>
</body>
</html>
