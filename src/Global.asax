<%@ Application Language="C#" Inherits="Welririx.Core.ServerApplication" %>
<script runat="server">
	void Application_Start() {
		Application["ERROR_NOTIFICATION_ADDRESS"] = System.Web.Configuration.WebConfigurationManager.AppSettings["ERROR_NOTIFICATION_ADDRESS"];
	}
</script>
