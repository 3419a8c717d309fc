using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;

using Welririx.Core;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.Message
{
	/// <summary>
	/// Shows a title, summary and message that MessageApplet hands over through state values.
	/// </summary>
	public class Message : Welririx.UI.Web.Controls.Page	{
        protected Literal messageSummary;
		protected Literal messageText;
		protected Welririx.UI.Web.Controls.Button button1;
		protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
		protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// This is cleared on every load, postbacks included.
			m_HasMenu = false;
		}

		public string MessageText {
            get {return messageText.Text;}
			set {
				// Encode mode HTML-encodes the text, so markup in the message is displayed
				// literally.
				messageText.Mode = LiteralMode.Encode;
				messageText.Text = value;
			}
		}
		public string MessageSummary {
            get {return messageSummary.Text;}
			set {
				messageSummary.Mode = LiteralMode.Encode;
				messageSummary.Text = value;
			}
		}
		/// <summary>
		/// The title lives in the page's HeaderTitle, not in a control of its own.
		/// </summary>
		public string MessageTitle {
            get {return this.HeaderTitle;}
			set {this.HeaderTitle = value;}
		}
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
	}
}
