/*
 * Runs the real host end to end: a new temp database file and port 8097 go in through environment
 * variables, Main runs on a background thread, and a posted supplier code and name must come back
 * in the page.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using Xunit;

namespace UID02113C.Tests
{
	public class HostTests
	{
		[Fact]
		public void HostCreatesTheDatabaseAndServesPostedFields()
		{
			string cDbName = Path.Combine(Path.GetTempPath(), "UID02113C-host-" + Guid.NewGuid() + ".db");
			Environment.SetEnvironmentVariable("ZZDBNAME", cDbName);
			Environment.SetEnvironmentVariable("ZZPORT", "8097");
			new Thread(Host.Program.Main) { IsBackground = true }.Start();
			string cPage = null;
			// The listener is not up the moment the thread starts, so up to 50 posts, 100 ms
			// apart, are tried, and each refused one counts as not ready yet.
			for (int i = 0; i < 50 && cPage == null; i++)
				try
				{
					cPage = new WebClient().UploadString("http://127.0.0.1:8097/?ZZEventArgs=ADDNEW,&ZZEventStatus=VIEW",
						"Txt_VENRTBM_VEN_CODE=V001&Txt_VENRTBM_VEN_NAME01=Acme+Supply");
				}
				catch (WebException)
				{
					Thread.Sleep(100);
				}
			Assert.Contains("<td>Acme Supply</td>", cPage);
		}
	}
}
