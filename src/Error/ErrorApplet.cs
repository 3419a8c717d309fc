/*
 * Turns an exception or a Result into a title, summary and detail text, then opens Error.aspx as a
 * 600 by 500 modal popup. The text is handed across through three state values, which the popup's
 * InitialLoad reads into the page and then clears.
 */
using System;
using System.Reflection;
using System.Text;
using Welririx.Core;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.Message {
	public class ErrorApplet : VisualApplet	{
		private string m_Message = ""; 
		private string m_Summary; 
		private string m_Title; 

		protected override Result InitialLoad() {
			((Error)VContext.Page).ErrorSummary = GetStateValue("errorSummary") as string;
			((Error)VContext.Page).ErrorText = GetStateValue("errorMessage") as string;
			((Error)VContext.Page).ErrorTitle = GetStateValue("errorTitle") as string;
			// Clearing the values once they are shown keeps a later load from repeating the same
			// error.
			ClearStateValue("errorMessage");
			ClearStateValue("errorSummary");
			ClearStateValue("errorTitle");

			return base.InitialLoad();
		}

		public Result InitView (Exception ex)
		{
			GetResultMessage(ex);
			Result r = OpenModalPopupWindow (PagePath + "/Error.aspx", 600, 500);
			SaveStateValue("errorMessage", m_Message);
			SaveStateValue("errorSummary", m_Summary);
			SaveStateValue("errorTitle", m_Title);

			return r;
		}

		public Result InitView (Result res)
		{
			GetResultMessage(res);
			Result r = OpenModalPopupWindow (PagePath + "/Error.aspx", 600, 500);
			SaveStateValue("errorMessage", m_Message);
			SaveStateValue("errorSummary", m_Summary);
			SaveStateValue("errorTitle", m_Title);

			return r;
		}

		protected override void CleanUpStateSettings()
		{
			base.CleanUpStateSettings ();
			ClearStateValue("errorMessage");
			ClearStateValue("errorSummary");
			ClearStateValue("errorTitle");
		}

		public Result OkClick () 
		{
			return Result.Success;
		}


		/// <summary>
		/// A TargetInvocationException is skipped in favour of its inner exception. The localized
		/// title and the exception's message are set first. The first ResultException reached then
		/// overwrites them with its Result's title and summary and appends its result list; that is
		/// either this exception or the first one in its inner chain.
		/// </summary>
		private void GetResultMessage (Exception e)
		{
			if (e is TargetInvocationException) {
				GetResultMessage(e.InnerException);
				return;
			}

			m_Summary = e.Message;
			string s = "";
			ServerApplication.Strings.LoadLocalString(ref s, null, "ErrorApplet_UncaughtException");
			m_Title = s;
			// Appends rather than assigns, so text from an earlier call on this instance stays in
			// front.
			m_Message = m_Message + e.ToString() + "\n";
			if (e is ResultException) 
				GetResultMessage(((ResultException)e).Result);

			while (e != null) {
				e = e.InnerException;
				if (e is ResultException) {
					GetResultMessage(((ResultException)e).Result);
					return;
				}
			}
		}


		private void GetResultMessage (Result res)
		{
			m_Summary = res.Description;
			// Severity Warning with code 35006 gives the title "Warning 35006".
			m_Title = res.Severity.ToString() + " " + res.Code;
			StringBuilder sb = new StringBuilder();
			sb.Append("\nResults follow:\n\n");
			foreach (Result r in res) {
				if (!r.IsSuccess) {
					sb.Append (r.Severity.ToString() + " " + r.Code + ": " + r.Description + "\n");
					if (r.Exception != null)
						sb.Append (r.Exception.ToString() + "\n");
					sb.Append ("\n");
				}
			}

			m_Message += sb.ToString();
		}
	}
}
