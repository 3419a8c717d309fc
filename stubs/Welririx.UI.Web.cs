// Stand-in for the Welririx framework's Welririx.UI.Web, which can't be had: only what Welririx.Message calls.
using System.Web;
using Welririx.Core;

namespace Welririx.UI.Web {
	public class VisualContext {
		public Controls.Page Page;
	}

	public class VisualApplet {
		public readonly VisualContext VContext = new VisualContext();

		protected internal virtual Result InitialLoad() {
			return Result.Success;
		}

		public virtual Result InitView() {
			return Result.Success;
		}

		protected internal virtual void CleanUpStateSettings() {
		}

		protected object GetStateValue(string key) {
			return HttpContext.Current.Session[StateKey(key)];
		}

		protected void SaveStateValue(string key, object value) {
			HttpContext.Current.Session[StateKey(key)] = value;
		}

		protected void ClearStateValue(string key) {
			HttpContext.Current.Session.Remove(StateKey(key));
		}

		// Applets use the same key names: each class keeps its own.
		private string StateKey(string key) {
			return GetType().FullName + "." + key;
		}

		protected string PagePath {
			get {
				string name = GetType().Name;
				return HttpContext.Current.Request.ApplicationPath.TrimEnd('/') + "/" + name.Substring(0, name.Length - "Applet".Length);
			}
		}

		protected Result OpenModalPopupWindow(string url, int width, int height) {
			System.Web.UI.Page page = (System.Web.UI.Page)HttpContext.Current.Handler;
			string script = string.Format("window.open('{0}', '_blank', 'width={1},height={2}');", HttpUtility.JavaScriptStringEncode(url), width, height);
			page.ClientScript.RegisterStartupScript(typeof(VisualApplet), url, script, true);
			return Result.Success;
		}
	}
}
