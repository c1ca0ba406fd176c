using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using Dot.StreamObject;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UID02113C.Tests
{
	/// <summary>
	/// Each test on a fresh database made from the shipped SQL; requests run as the host runs
	/// them, and a page is posted back as a browser posts it.
	/// </summary>
	public abstract class Screen : IDisposable
	{
		/// <summary>The signed-in block and the master tab's supplier, as a link brings them.</summary>
		protected const string START = "ZZLiveBlock=LIVE0001&ZZPanel.UID02113A.XVEN_CODE=V001";
		private readonly string _DbName = Path.Combine(Path.GetTempPath(), "UID02113C-" + Guid.NewGuid() + ".db");

		protected Screen()
		{
			Environment.SetEnvironmentVariable("ZZDBNAME", _DbName);
			Host.Program.CreateDatabase(_DbName);
		}

		public void Dispose()
		{
			File.Delete(_DbName);
		}

		protected static string Open(string cFields = START)
		{
			return Host.Program.Serve("http://127.0.0.1/", cFields);
		}

		/// <summary>Posts the page's fields, with the changes (name, value, ...), through a button.</summary>
		protected static string Click(string cPage, string cButton, params string[] cChanges)
		{
			Match oButton = Regex.Match(cPage, "formaction=\"\\?([^\"]*)\">" + Regex.Escape(HttpUtility.HtmlEncode(cButton)) + "</button>");
			Assert.True(oButton.Success, "no button " + cButton);
			Dictionary<string, string> oFields = Fields(cPage);
			for (int i = 0; i < cChanges.Length; i += 2) oFields[cChanges[i]] = cChanges[i + 1];
			return Open(HttpUtility.HtmlDecode(oButton.Groups[1].Value) + string.Concat(oFields.Select(
				f => "&" + HttpUtility.UrlEncode(f.Key) + "=" + HttpUtility.UrlEncode(f.Value))));
		}

		/// <summary>What a browser posts: the inputs (a checkbox when checked) and the selected options.</summary>
		protected static Dictionary<string, string> Fields(string cPage)
		{
			Dictionary<string, string> oFields = new Dictionary<string, string>();
			foreach (Match m in Regex.Matches(cPage, "<input type=\"(\\w+)\" name=\"([^\"]*)\" value=\"([^\"]*)\"([^>]*)>"))
				if (m.Groups[1].Value != "checkbox" || m.Groups[4].Value.Contains("checked"))
					oFields[m.Groups[2].Value] = HttpUtility.HtmlDecode(m.Groups[3].Value);
			foreach (Match m in Regex.Matches(cPage, "<select name=\"([^\"]*)\">(.*?)</select>"))
				oFields[m.Groups[1].Value] = HttpUtility.HtmlDecode(Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\" selected>").Groups[1].Value);
			return oFields;
		}

		protected static string Value(string cPage, string cName)
		{
			string cValue;
			return Fields(cPage).TryGetValue(cName, out cValue) ? cValue : null;
		}

		protected void Sql(string cSql, params object[] oValues)
		{
			StreamContext oTrans = new StreamContext(_DbName);
			oTrans.Writeable = true;
			oTrans.Execute(cSql, oValues);
			oTrans.Commit();
			oTrans.Close();
		}

		protected List<VContexts> Rows(string cSql)
		{
			return new StreamContext(_DbName).Query(cSql);
		}

		/// <summary>Supplier V001 (name Acme, account code 5 X123) and V002.</summary>
		protected void Suppliers()
		{
			Sql("INSERT INTO VENRTBM (VEN_CODE, VEN_NAME01, ACC_CODE05) VALUES ('V001', 'Acme', 'X123'), ('V002', 'Bolt', 'Y777')");
		}
	}
}
