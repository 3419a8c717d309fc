// Stand-in for the Welririx framework's Welririx.UI.Web.Controls, which can't be had: only what Welririx.Message calls.
using System;
using System.Web;
using System.Web.UI.WebControls;
using Welririx.Core;

namespace Welririx.UI.Web.Controls {
	public class Page : System.Web.UI.Page {
		protected bool m_HasMenu;
		internal VisualApplet m_Applet;

		public string HeaderTitle {
			get { return HttpUtility.HtmlDecode(Title); }
			set { Title = HttpUtility.HtmlEncode(value); }
		}

		// The page Error serves ErrorApplet: the class named like the page's code-behind, with "Applet" after it.
		protected override void OnLoad(EventArgs e) {
			Type t = GetType().BaseType;
			m_Applet = (VisualApplet)Activator.CreateInstance(t.Assembly.GetType(t.FullName + "Applet"));
			m_Applet.VContext.Page = this;
			if (!IsPostBack)
				m_Applet.InitialLoad();
			base.OnLoad(e);
		}
	}

	public class GroupBox : Panel {
		public string Caption {
			get { return GroupingText; }
			set { GroupingText = value; }
		}
	}

	public class NavigationBar : Panel {
	}

	// Its CommandName names the applet's method that the click calls.
	public class Button : System.Web.UI.WebControls.Button {
		protected override void OnClick(EventArgs e) {
			base.OnClick(e);
			VisualApplet applet = ((Welririx.UI.Web.Controls.Page)Page).m_Applet;
			Result r = (Result)applet.GetType().GetMethod(CommandName).Invoke(applet, null);
			if (r.IsSuccess) {
				applet.CleanUpStateSettings();
				Page.ClientScript.RegisterStartupScript(typeof(Button), "close", "window.close();", true);
			}
		}
	}
}
