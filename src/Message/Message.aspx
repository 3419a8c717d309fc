<%@ Page Language="C#" AutoEventWireup="false" Inherits="Welririx.Message.Message" %>
<html>
<head runat="server"><title></title></head>
<body>
<form runat="server">
<wx:GroupBox id="GroupBox1" runat="server" Caption="Message">
<p><asp:Literal id="messageSummary" runat="server" /></p>
<pre><asp:Literal id="messageText" runat="server" /></pre>
</wx:GroupBox>
<wx:NavigationBar id="NavigationBar1" runat="server"><wx:Button id="button1" runat="server" Text="OK" CommandName="OkClick" /></wx:NavigationBar>
</form>
</body>
</html>
