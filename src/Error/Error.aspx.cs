/*
 * Error page that shows an HTML-encoded summary, detail text and header title, which the applet
 * opening it fills in. On each load it also stamps the form with a timestamped file name, a fixed
 * log path, the site's root URL and an application-level address.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.UI.Web.Controls;
namespace Welririx.Message {
	public class Error : Welririx.UI.Web.Controls.Page {
		protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
		protected Literal errorSummary;
		protected Literal errorText;
		protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
		protected Welririx.UI.Web.Controls.GroupBox GroupBox11;
		public string ErrorText {
            get {return errorText.Text;}
			set {
				// Encode mode makes the literal HTML-encode the value, so exception text shows as
				// text rather than markup.
				errorText.Mode = LiteralMode.Encode;
				errorText.Text = value;
			}
		}
		public string ErrorSummary {
            get {return errorSummary.Text;}
			set {
				errorSummary.Mode = LiteralMode.Encode;
				errorSummary.Text = value;
			}
		}
		public string ErrorTitle {
            get {return this.HeaderTitle;}
			set {this.HeaderTitle = value;}
		}

		
		#region " Web Form Designer Generated Code "
		private void Page_Load(object sender, System.EventArgs e) {
			Form.Attributes.Add("eddy", (string)Application["ERROR_NOTIFICATION_ADDRESS"]);

			DateTime d = DateTime.Now;
			// The parts are not zero-padded, so hour 9, minute 5, second 3 and millisecond 42 end
			// the name with -95342err.htm.
			string fname = string.Format("{0}{1}{2}-{3}{4}{5}{6}err.htm", d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second, d.Millisecond);

			string fpath = @"/Log/";

			string froot = @"http://";
			// The comparison is done in lower case. A localhost request gets the server's machine
			// name in place of the host.
			if ( Request.Url.Host.ToLower() != "localhost" ) {
				froot += Request.Url.Host + Request.ApplicationPath;
			}else{
				froot += System.Environment.MachineName + Request.ApplicationPath;
			}

			Form.Attributes.Add("fname", fname);
			Form.Attributes.Add("fpath", fpath);
			Form.Attributes.Add("froot", froot);
			
		}

		override protected void OnInit(EventArgs e) {
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

	}
}
