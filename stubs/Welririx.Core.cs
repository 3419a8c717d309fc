// Stand-in for the Welririx framework's Welririx.Core, which can't be had: only what Welririx.Message calls.
using System;
using System.Collections;
using System.Globalization;
using System.Web;

namespace Welririx.Core {
	public enum ResultSeverity { Success, Warning, Error }

	public class Result : IEnumerable {
		public static readonly Result Success = new Result(0, ResultSeverity.Success, "");
		private ArrayList m_Results = new ArrayList();

		public Result(int code, ResultSeverity severity, string description) {
			Code = code;
			Severity = severity;
			Description = description;
		}

		public int Code { get; private set; }
		public ResultSeverity Severity { get; private set; }
		public string Description { get; private set; }
		public Exception Exception { get; set; }
		public bool IsSuccess { get { return Severity == ResultSeverity.Success; } }

		public void Add(Result result) {
			m_Results.Add(result);
		}

		public IEnumerator GetEnumerator() {
			yield return this;
			foreach (Result r in m_Results)
				yield return r;
		}
	}

	public class ResultException : Exception {
		public ResultException(Result result) : base(result.Description) {
			Result = result;
		}

		public Result Result { get; private set; }
	}

	public class ServerApplication : HttpApplication {
		public static class Strings {
			public static void LoadLocalString(ref string text, CultureInfo culture, string key) {
				string s = HttpContext.GetGlobalResourceObject("Strings", key, culture) as string;
				if (s != null) text = s;
			}
		}
	}
}
