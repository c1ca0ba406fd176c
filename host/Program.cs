// The start: a short host example that does the framework web runtime's part for UID02113C.
// It serves the screen on 127.0.0.1 (port: the ZZPORT setting, else 8080) with HttpListener.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Util;
using Ixlelin.UserPanel;

namespace Host
{
	public static class Program
	{
		public static void Main()
		{
			string cDbName = ZZGeneral.DbName();
			if (!File.Exists(cDbName)) CreateDatabase(cDbName);
			HttpListener oListener = new HttpListener();
			oListener.Prefixes.Add("http://127.0.0.1:" + (Environment.GetEnvironmentVariable("ZZPORT") ?? "8080") + "/");
			oListener.Start();
			Console.WriteLine("UID02113C on " + string.Join(" ", oListener.Prefixes));
			while (true)
			{
				HttpListenerContext oContext = oListener.GetContext();
				string cFields = oContext.Request.Url.Query.TrimStart('?');
				using (StreamReader oReader = new StreamReader(oContext.Request.InputStream))
					cFields += "&" + oReader.ReadToEnd();
				byte[] bPage;
				try
				{
					bPage = Encoding.UTF8.GetBytes(Serve(oContext.Request.Url.GetLeftPart(UriPartial.Path), cFields));
					oContext.Response.ContentType = "text/html; charset=utf-8";
				}
				catch (Exception ex)
				{
					ZZTrace.Error("Host", ex);
					bPage = Encoding.UTF8.GetBytes(ex.Message);
					oContext.Response.StatusCode = 500;
				}
				oContext.Response.OutputStream.Write(bPage, 0, bPage.Length);
				oContext.Response.Close();
			}
		}

		/// <summary>One request: the action's OnInit, Process and Render on the request's fields.</summary>
		public static string Serve(string cUrl, string cFields)
		{
			StringWriter oWriter = new StringWriter();
			HttpContext oHttpContext = new HttpContext(new HttpRequest("", cUrl, cFields), new HttpResponse(oWriter));
			HttpContext.Current = oHttpContext;
			UID02113CUI oUI = new UID02113CUI();
			oUI.OnInit(oHttpContext);
			oUI.Process();
			oUI.Render(new HtmlTextWriter(oWriter));
			return oWriter.ToString();
		}

		/// <summary>A new database from the shipped SQL: the framework's tables, then the screen's.</summary>
		public static void CreateDatabase(string cDbName)
		{
			StreamContext oTrans = new StreamContext(cDbName);
			oTrans.Writeable = true;
			foreach (string cFile in new[] { "Framework.sql", "UID02113C.sql" })
				oTrans.Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, cFile)));
			oTrans.Commit();
			oTrans.Close();
		}
	}
}
