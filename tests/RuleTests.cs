/*
 * Checks the rules beneath the jobs: which toolbar buttons each status shows, which lookup columns
 * count, the any-column setting, how ZZCDF rows become typed and placed custom fields, the
 * security part for a user with the right, and paging of the list.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace UID02113C.Tests
{
	/// <summary>The rules the jobs rest on.</summary>
	public class RuleTests : Screen
	{
		private static string[] Toolbar(string cPage)
		{
			// Takes the captions of the toolbar's buttons in page order. The lazy match stops at
			// the first closing div.
			return Regex.Matches(Regex.Match(cPage, "<div class=\"toolbar\">(.*?)</div>").Groups[1].Value, ">([^<>]+)</button>")
				.Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
		}

		[Fact]
		public void ToolbarFollowsTheRecordAndViewStatus()
		{
			Suppliers();
			string cPage = Open();
			Assert.Equal(new[] { "New" }, Toolbar(cPage));
			cPage = Click(cPage, "V001");
			Assert.Equal(new[] { "New", "Edit", "Delete" }, Toolbar(cPage));
			Assert.Equal(new[] { "New", "Save" }, Toolbar(Click(cPage, "Edit")));
			Assert.Equal(new[] { "New", "Save new" }, Toolbar(Click(cPage, "New")));
		}

		[Fact]
		public void LookupColumnsCountOnlyWhenMappedInTheTable()
		{
			Suppliers();
			Assert.Equal("Acme", Value(Click(Open(), "Lookup", "Txt_Quick_Field", "VEN_NAME01", "Txt_Quick_Lookup", "cme"), "Txt_VENRTBM_VEN_NAME01"));
			// A foreign table, an unmapped column, and a semicolon list that holds only such
			// entries must each find nothing, while the bare VEN_NAME01 above still finds Acme.
			foreach (string cColumn in new[] { "OTHER.VEN_NAME01", "VENRTBM.NO_SUCH", ";VENRTBM.NO_SUCH;OTHER.VEN_NAME01" })
				Assert.Contains("No supplier found", Click(Open(), "Lookup", "Txt_Quick_Field", cColumn, "Txt_Quick_Lookup", "cme"));
		}

		[Fact]
		public void AnyColumnOptionFollowsItsSetting()
		{
			Assert.Contains("value=\"ZZLOOKUP_ANY_COLUMN\"", Open());
			// Without a setting row the option is shown; a row set to NO hides it.
			Sql("INSERT INTO ZZSETTING VALUES ('ZZLOOKUP_ANY_COLUMN', 'NO')");
			Assert.DoesNotContain("value=\"ZZLOOKUP_ANY_COLUMN\"", Open());
		}

		[Fact]
		public void CustomFieldsTakeTheirTypeCaptionAndPlace()
		{
			// ORDINAL 110500 must place D1 between ACC_CODE04 and ACC_CODE05. The type codes D, L
			// and N give date, checkbox and number inputs, and an empty code gives text. T1,
			// through its label id, must show the supplier name caption instead of Note.
			Sql("INSERT INTO ZZCDF (UID_CODE, CDF_CODE, CDF_TP_CODE, CDF_NAME01, LABEL_ID, COLUMN_NULLABLE, ORDINAL) VALUES " +
				"('UID02113C', 'D1', 'D', 'Due', '', 'Y', 110500), ('UID02113C', 'L1', 'L', 'Flag', '', 'Y', 120000), " +
				"('UID02113C', 'N1', 'N', 'Amount', '', 'Y', 120001), ('UID02113C', 'T1', '', 'Note', 'lbl_VEN_NAME01', 'N', 120002)");
			string cPage = Open();
			Assert.Matches("name=\"Txt_VENRTBM_ACC_CODE04\".*<td>Due</td><td><input type=\"date\" name=\"Txt_CDF_D1\".*name=\"Txt_VENRTBM_ACC_CODE05\"", cPage);
			Assert.Contains("<td>Flag</td><td><input type=\"checkbox\" name=\"Txt_CDF_L1\"", cPage);
			Assert.Contains("<td>Amount</td><td><input type=\"number\" name=\"Txt_CDF_N1\"", cPage);
			Assert.Contains("<td>Supplier name *</td><td><input type=\"text\" name=\"Txt_CDF_T1\"", cPage);
		}

		[Fact]
		public void EditAuthorityPartOnlyForAUserWithTheRight()
		{
			// LIVE0002 is a block for user CLERK. The security part shows for LIVE0001 and is
			// hidden both for CLERK and for a block that has no row.
			Sql("INSERT INTO ZZLIVE VALUES ('LIVE0002', 'CLERK', 'en')");
			Assert.Contains("<td>Security code 1</td>", Open());
			Assert.DoesNotContain("<td>Security code 1</td>", Open(START.Replace("LIVE0001", "LIVE0002")));
			Assert.DoesNotContain("<td>Security code 1</td>", Open(START.Replace("LIVE0001", "NO_BLOCK")));
		}

		[Fact]
		public void ListShowsFifteenRowsAPage()
		{
			// 17 rows are inserted and no master supplier is posted. PICKUP is counted as one per
			// list row: 15 on the first page and 2 after the ">" button.
			for (int i = 1; i <= 17; i++) Sql("INSERT INTO VENRTBM (VEN_CODE) VALUES (@p0)", "V" + i.ToString("000"));
			string cPage = Open("ZZLiveBlock=LIVE0001");
			Assert.Equal(15, Regex.Matches(cPage, "PICKUP").Count);
			Assert.Equal(2, Regex.Matches(Click(cPage, ">"), "PICKUP").Count);
		}
	}
}
