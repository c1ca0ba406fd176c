/*
 * Each test usually seeds suppliers V001 (Acme, X123) and V002 (Bolt, Y777), opens the screen with
 * the START fields, and drives it by button captions through Click. Click reposts every field on
 * the page, plus the listed name and value changes, to the button's formaction, so the state
 * between steps travels only through the page. Results are read back from the HTML with Value or
 * from the database with Rows. Calls are nested so that the innermost Open runs first, and each
 * test gets its own database from the Screen constructor.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace UID02113C.Tests
{
	/// <summary>One test a job of the screen, each as a user does it on the page.</summary>
	public class JobTests : Screen
	{
		[Fact]
		public void OpenShowsCaptionsFieldsToolbarLookupAndTheMasterSuppliersList()
		{
			Suppliers();
			string cPage = Open();
			// Collects every Txt_VENRTBM_ input name in page order, and Equal compares the order
			// too: VEN_CODE, VEN_NAME01, then ACC_CODE01 through ACC_CODE12, which makes 14 names.
			string[] cFields = Regex.Matches(cPage, "name=\"(Txt_VENRTBM_\\w+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
			Assert.Equal(new[] { "VEN_CODE", "VEN_NAME01" }.Concat(Enumerable.Range(1, 12).Select(i => "ACC_CODE" + i.ToString("00")))
				.Select(c => "Txt_VENRTBM_" + c), cFields);
			Assert.Contains("<td>Supplier code *</td>", cPage);
			Assert.Contains("<td>Account code 12</td>", cPage);
			Assert.Contains(">New</button>", cPage);
			Assert.Contains("<select name=\"Txt_Quick_Field\">", cPage);
			// START names V001 as the master tab's supplier, and the test expects only V001 in the
			// list even though V002 also exists.
			Assert.Contains(">V001</button>", cPage);
			Assert.DoesNotContain(">V002</button>", cPage);
		}

		/// <summary>
		/// The three modes are an empty Txt_Quick_Field, a TABLE.COLUMN name, and
		/// ZZLOOKUP_ANY_COLUMN; each text is a fragment of the row, such as "cme" from Acme or
		/// "X12" from X123.
		/// </summary>
		[Theory]
		[InlineData("", "V00")]
		[InlineData("VENRTBM.VEN_NAME01", "cme")]
		[InlineData("ZZLOOKUP_ANY_COLUMN", "X12")]
		public void LookupInEachModeShowsTheRecord(string cMode, string cText)
		{
			Suppliers();
			string cPage = Click(Open(), "Lookup", "Txt_Quick_Field", cMode, "Txt_Quick_Lookup", cText);
			Assert.Equal("Acme", Value(cPage, "Txt_VENRTBM_VEN_NAME01"));
			Assert.Contains(">V001</button>", cPage);
			Assert.DoesNotContain("class=\"exception\"", cPage);
		}

		[Fact]
		public void LookupNotFoundShowsMessageKeepsTheRecordAndFiltersTheList()
		{
			Suppliers();
			// V001 is picked first so that a record is on screen. The failed lookup must leave
			// that record in the fields while the list loses V001.
			string cPage = Click(Click(Open(), "V001"), "Lookup", "Txt_Quick_Field", "VENRTBM.VEN_NAME01", "Txt_Quick_Lookup", "Bolt");
			Assert.Contains("No supplier found", cPage);
			Assert.Equal("Acme", Value(cPage, "Txt_VENRTBM_VEN_NAME01"));
			Assert.DoesNotContain(">V001</button>", cPage);
		}

		[Fact]
		public void PickShowsTheRowsRecordAndMarksTheRow()
		{
			Suppliers();
			string cPage = Click(Open(), "V001");
			Assert.Equal("X123", Value(cPage, "Txt_VENRTBM_ACC_CODE05"));
			// The marked row's first cell holds an encoded ">".
			Assert.Contains("<tr class=\"pointer\"><td>&gt;<button", cPage);
			// Only the block is posted here and no master supplier, so V002 is in the list and can
			// be clicked.
			cPage = Click(Open("ZZLiveBlock=LIVE0001"), "V002");
			Assert.Equal("Y777", Value(cPage, "Txt_VENRTBM_ACC_CODE05"));
		}

		[Fact]
		public void ComingBackToTheTabRestoresLookupTextModeAndStage()
		{
			Suppliers();
			string cPage = Click(Open(), "Lookup", "Txt_Quick_Field", "VENRTBM.VEN_NAME01", "Txt_Quick_Lookup", "cme");
			// Clicking the tab button posts an emptied lookup text and mode along with stage S2.
			// The page must bring back the earlier "cme" and VEN_NAME01 mode, and show S2 as its
			// stage.
			cPage = Click(cPage, "UID02113C", "Txt_Quick_Field", "", "Txt_Quick_Lookup", "", "ZZPanel.UID02113C.stage", "S2");
			Assert.Equal("cme", Value(cPage, "Txt_Quick_Lookup"));
			Assert.Equal("VENRTBM.VEN_NAME01", Value(cPage, "Txt_Quick_Field"));
			Assert.Equal("S2", Value(cPage, "ZZVIEW_STAGEU_CODE"));
		}

		[Fact]
		public void ComingBackToTheTabAfterACodeLookupKeepsTheCodeOnlyMode()
		{
			Suppliers();
			// An empty mode means code-only lookup. After the tab click it must stay empty, and a
			// second Lookup with the restored state must still find Acme.
			string cPage = Click(Click(Open(), "Lookup", "Txt_Quick_Field", "", "Txt_Quick_Lookup", "V00"), "UID02113C");
			Assert.Equal("", Value(cPage, "Txt_Quick_Field"));
			cPage = Click(cPage, "Lookup");
			Assert.Equal("Acme", Value(cPage, "Txt_VENRTBM_VEN_NAME01"));
			Assert.DoesNotContain("class=\"exception\"", cPage);
		}

		[Fact]
		public void NewKeepsTheCodeClearsTheRestAndOpensTheFields()
		{
			Suppliers();
			string cPage = Click(Click(Open(), "V001"), "New");
			Assert.Equal("V001", Value(cPage, "Txt_VENRTBM_VEN_CODE"));
			Assert.Equal("", Value(cPage, "Txt_VENRTBM_ACC_CODE05"));
			// The input must end right after its empty value, with no further attributes, which is
			// how the test sees the field as open.
			Assert.Contains("name=\"Txt_VENRTBM_ACC_CODE05\" value=\"\">", cPage);
			Assert.Equal("ADDNEW", Value(cPage, "ZZVIEW_STATUS_CODE"));
		}

		[Fact]
		public void SaveNewWritesTheRecord()
		{
			// No suppliers are seeded, so Single on the table proves exactly one row was written.
			string cPage = Click(Click(Open(), "New"), "Save new",
				"Txt_VENRTBM_VEN_CODE", "V001", "Txt_VENRTBM_VEN_NAME01", "Acme", "Txt_VENRTBM_ACC_CODE12", "Z9");
			Dot.StreamObject.VContexts oRow = Rows("SELECT * FROM VENRTBM").Single();
			Assert.Equal("V001|Acme|Z9", oRow.getValue("VEN_CODE") + "|" + oRow.getValue("VEN_NAME01") + "|" + oRow.getValue("ACC_CODE12"));
			Assert.Contains(">V001</button>", cPage);
		}

		[Theory]
		[InlineData("", "Supplier code is required")]
		[InlineData("V002", "Supplier code already exists")]
		public void SaveNewWithAnEmptyOrTakenCodeShowsMessageAndWritesNothing(string cCode, string cMessage)
		{
			Suppliers();
			string cPage = Click(Click(Open(), "New"), "Save new", "Txt_VENRTBM_VEN_CODE", cCode, "Txt_VENRTBM_VEN_NAME01", "Other");
			Assert.Contains(cMessage, cPage);
			// Both seeded names must be unchanged, and no third row may exist.
			Assert.Equal(new[] { "Acme", "Bolt" }, Rows("SELECT VEN_NAME01 FROM VENRTBM ORDER BY VEN_CODE").Select(r => r.getValue("VEN_NAME01")));
		}

		[Fact]
		public void EditAndSaveUpdatesTheRecord()
		{
			Suppliers();
			// ACC_CODE05 is not in the changes. It survives only because Click reposts X123 from
			// the page.
			string cPage = Click(Click(Click(Open(), "V001"), "Edit"), "Save", "Txt_VENRTBM_VEN_NAME01", "Acme Ltd", "Txt_VENRTBM_ACC_CODE01", "A1");
			Dot.StreamObject.VContexts oRow = Rows("SELECT * FROM VENRTBM WHERE VEN_CODE = 'V001'").Single();
			Assert.Equal("Acme Ltd|A1|X123", oRow.getValue("VEN_NAME01") + "|" + oRow.getValue("ACC_CODE01") + "|" + oRow.getValue("ACC_CODE05"));
			Assert.Equal("VIEW", Value(cPage, "ZZVIEW_STATUS_CODE"));
		}

		[Fact]
		public void SaveOrDeleteOfAMissingRowShowsMessageAndChangesNothing()
		{
			Suppliers();
			string cPage = Click(Open(), "V001");
			// Both buttons post V404, a code with no row, from a page that shows V001.
			Assert.Contains("Supplier not found", Click(Click(cPage, "Edit"), "Save", "Txt_VENRTBM_VEN_CODE", "V404", "Txt_VENRTBM_VEN_NAME01", "X"));
			Assert.Contains("Supplier not found", Click(cPage, "Delete", "Txt_VENRTBM_VEN_CODE", "V404"));
			Assert.Equal(new[] { "Acme", "Bolt" }, Rows("SELECT VEN_NAME01 FROM VENRTBM ORDER BY VEN_CODE").Select(r => r.getValue("VEN_NAME01")));
		}

		[Fact]
		public void DeleteRemovesTheRecordAndReloadsTheScreen()
		{
			Suppliers();
			string cPage = Click(Click(Open(), "V001"), "Delete");
			Assert.Equal("V002", Rows("SELECT VEN_CODE FROM VENRTBM").Single().getValue("VEN_CODE"));
			Assert.DoesNotContain(">V001</button>", cPage);
			Assert.DoesNotContain("class=\"exception\"", cPage);
		}

		[Fact]
		public void EditRoundTripsTheStateIntoUpdateStatusWithoutWriting()
		{
			Suppliers();
			// Edit posts a changed name but must not write it: the status becomes UPDATE, the page
			// echoes "Changed", and the database still holds Acme.
			string cPage = Click(Click(Open(), "V001"), "Edit", "Txt_VENRTBM_VEN_NAME01", "Changed");
			Assert.Equal("UPDATE", Value(cPage, "ZZVIEW_STATUS_CODE"));
			Assert.Equal("Changed", Value(cPage, "Txt_VENRTBM_VEN_NAME01"));
			Assert.Contains("name=\"Txt_VENRTBM_ACC_CODE05\" value=\"X123\">", cPage);
			Assert.Equal("Acme", Rows("SELECT VEN_NAME01 FROM VENRTBM WHERE VEN_CODE = 'V001'").Single().getValue("VEN_NAME01"));
		}

		[Fact]
		public void LinkOpensOnTheGivenSupplierOnTheFirstRequestOnly()
		{
			Assert.Equal("V002", Value(Open(START + "&lnk_VENRTBM_VEN_CODE=V002"), "Txt_VENRTBM_VEN_CODE"));
			// With IsPostBack=1, the posted code V009 must win over the link's V002.
			Assert.Equal("V009", Value(Open(START + "&lnk_VENRTBM_VEN_CODE=V002&IsPostBack=1&Txt_VENRTBM_VEN_CODE=V009"), "Txt_VENRTBM_VEN_CODE"));
		}
	}
}
