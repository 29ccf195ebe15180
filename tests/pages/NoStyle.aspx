<%@ Page Language="C#" %>
<%@ Register TagPrefix="htb" Namespace="HtmlTextBoxControl" Assembly="HtmlTextBoxControl" %>
<html>
<body>
	<form runat="server">
		<htb:HtmlTextBox ID="Plain" runat="server" StyleConfig="None" />
	</form>
</body>
</html>
