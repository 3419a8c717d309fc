<%@ Page Language="C#" AutoEventWireup="false" Inherits="Welririx.Message.Error" %>
<html>
<head runat="server"><title></title></head>
<body>
<form runat="server">
<wx:GroupBox id="GroupBox1" runat="server" Caption="Summary"><asp:Literal id="errorSummary" runat="server" /></wx:GroupBox>
<wx:GroupBox id="GroupBox11" runat="server" Caption="Details"><pre><asp:Literal id="errorText" runat="server" /></pre></wx:GroupBox>
<wx:NavigationBar id="NavigationBar1" runat="server"><wx:Button id="okButton" runat="server" Text="OK" CommandName="OkClick" /></wx:NavigationBar>
</form>
</body>
</html>
