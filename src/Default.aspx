<%-- Example host page: it plays the part of the rest of the site, which asks an applet for its popup, and no more. --%>
<%@ Page Language="C#" %>
<%@ Import Namespace="Welririx.Core" %>
<%@ Import Namespace="Welririx.Message" %>
<script runat="server">
	void MessageClick(object sender, EventArgs e) {
		MessageApplet applet = new MessageApplet();
		Result r = title.Text + summary.Text + text.Text == "" ? applet.InitView() : applet.InitView(title.Text, summary.Text, text.Text);
		if (!r.IsSuccess)
			new ErrorApplet().InitView(r);
	}

	void ErrorClick(object sender, EventArgs e) {
		try {
			throw new Exception(text.Text);
		} catch (Exception ex) {
			new ErrorApplet().InitView(ex);
		}
	}

	void ResultClick(object sender, EventArgs e) {
		Result r = new Result(1, ResultSeverity.Error, summary.Text);
		r.Add(new Result(2, ResultSeverity.Error, text.Text));
		new ErrorApplet().InitView(r);
	}
</script>
<html>
<head runat="server"><title>Welririx.Message</title></head>
<body>
<form runat="server">
<p>Title <asp:TextBox id="title" runat="server" /></p>
<p>Summary <asp:TextBox id="summary" runat="server" /></p>
<p>Text <asp:TextBox id="text" runat="server" TextMode="MultiLine" /></p>
<asp:Button id="message" runat="server" Text="Message" OnClick="MessageClick" />
<asp:Button id="error" runat="server" Text="Error" OnClick="ErrorClick" />
<asp:Button id="result" runat="server" Text="Failed result" OnClick="ResultClick" />
</form>
</body>
</html>
