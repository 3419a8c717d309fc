/*
 * Opens Message.aspx as a 600 by 500 modal popup and passes a caller-supplied title, summary and
 * text through the same three state keys the error applet uses. InitialLoad reads them into the
 * page, turns missing values into empty strings, and clears them.
 */
using Welririx.Core;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.Message {
	public class MessageApplet : VisualApplet	{
		protected override Result InitialLoad() {
			string s = GetStateValue("errorSummary") as string;
			if (s == null) s = "";
			ClearStateValue("errorSummary");
			string m = GetStateValue("errorMessage") as string;
			if (m == null) m = "";
			ClearStateValue("errorMessage");
			string t = GetStateValue("errorTitle") as string;
			if (t == null) t = "";
			ClearStateValue("errorTitle");
			((Message)VContext.Page).MessageSummary = s;
			((Message)VContext.Page).MessageText = m;
			((Message)VContext.Page).MessageTitle = t;
			return base.InitialLoad();
		}

		public override Result InitView()
		{
			// Without a title, summary and text there is nothing to show, so this overload only
			// returns warning 35006.
			return new Result(35006, ResultSeverity.Warning, "Null InitView overload in MessageApplet");
		}

		public Result InitView (string title, string summary, string message)
		{
			Result r = OpenModalPopupWindow (PagePath + "/Message.aspx", 600, 500);
			SaveStateValue("errorMessage", message);
			SaveStateValue("errorSummary", summary);
			SaveStateValue("errorTitle", title);

			return r;
		}

		public Result OkClick () 
		{
			return Result.Success;
		}

		protected override void CleanUpStateSettings()
		{
			base.CleanUpStateSettings ();
			ClearStateValue("errorMessage");
			ClearStateValue("errorSummary");
			ClearStateValue("errorTitle");
		}
	}

}
