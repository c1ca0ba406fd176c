// Stand-in for the framework's services (Ixlelin.Framework, .Business, .Util), not the maker's code:
// only the members the screen calls, each kept in a small table of Framework.sql.
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.UI;

namespace Ixlelin.Framework.Business
{
	/// <summary>
	/// The action's base: Process dispatches ZZEventArgs, written "ACTION,CODE", to its handler.
	/// </summary>
	public abstract class BaseAction
	{
		public StreamContext Trans;
		public string DbName = "";
		public string ZZEventArgs = "";
		public string ZZVIEW_STATUS_CODE = "";

		public virtual void OnRetrieve(string cDefined_Code) { }
		public virtual void OnDefault() { }
		public virtual void OnUpdate() { }
		public virtual void OnAddNew() { }
		public virtual void OnDelete() { }
		public virtual void OnUserDef(string cAction_Code, string cDefined_Code) { }
		public abstract void OnInit(HttpContext objHttpContext);
		public abstract void Render(HtmlTextWriter objTextWriter);

		public virtual void Process()
		{
			string[] cArgs = (ZZEventArgs ?? "").Split(new[] { ',' }, 2);
			string cCode = cArgs.Length > 1 ? cArgs[1] : "";
			switch (cArgs[0])
			{
				case "": break;
				case "RETRIEVE": OnRetrieve(cCode); break;
				case "DEFAULT": OnDefault(); break;
				case "UPDATE": OnUpdate(); break;
				case "ADDNEW": OnAddNew(); break;
				case "DELETE": OnDelete(); break;
				default: OnUserDef(cArgs[0], cCode); break;
			}
		}
	}

	/// <summary>What an event hands to the model.</summary>
	public class XEventArgs
	{
		public string UDEF_CODE = "";
		public string Events = "";
		public string STATUS_CODE = "";
		public string Sender = "";
		public Dictionary<string, string> Data = new Dictionary<string, string>();
	}

	/// <summary>A form control: the properties the view sets; the Web* controls differ in how they draw.</summary>
	public abstract class AComponent
	{
		public string Name = "";
		public string Caption = "";
		public string Text = "";
		public string STATUS_CODE = "";
		public int Length;
		public int Height;
		public int Decimal_Point;
		public bool Compulsory;
		public int COLSPAN;
		public int ROWSPAN;
		public int Index;
		public bool NEW_LINE;
		public bool NEW_CELL;
		public bool LINE_REVEAL;

		internal virtual string InputType { get { return "text"; } }
	}
}

namespace Ixlelin.Framework.Util
{
	public static class ZZGeneral
	{
		/// <summary>The SQLite file: the ZZDBNAME setting (environment), else UID02113C.db.</summary>
		public static string DbName()
		{
			return Environment.GetEnvironmentVariable("ZZDBNAME") ?? "UID02113C.db";
		}

		/// <summary>A field of the current request, "" when absent.</summary>
		public static string XRequest(string cName)
		{
			HttpContext oContext = HttpContext.Current;
			return oContext == null ? "" : oContext.Request.QueryString[cName] ?? "";
		}

		public static string Base64Encoder(string cText)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(cText));
		}
	}

	public class XConvert
	{
		public string ZZLiveBlock = "";
		public StreamContext Trans;

		public string ToString(string cValue)
		{
			return cValue ?? "";
		}
	}

	/// <summary>
	/// Name/value pairs: Separator between pairs, Separatorb between name and value; with
	/// DecodeBase64 each pair is decoded before it is split. A missing name reads as "".
	/// </summary>
	public class Spliter
	{
		private readonly string _Text;
		private readonly Dictionary<string, string> _Values = new Dictionary<string, string>();
		public char Separator = '|';
		public char Separatorb = '=';
		public bool DecodeBase64 = false;

		public Spliter(string cText)
		{
			_Text = cText ?? "";
		}

		public void Split()
		{
			foreach (string cPart in _Text.Split(Separator))
			{
				string cPair = DecodeBase64 ? Encoding.UTF8.GetString(Convert.FromBase64String(cPart)) : cPart;
				int i = cPair.IndexOf(Separatorb);
				if (i > 0) _Values[cPair.Substring(0, i)] = cPair.Substring(i + 1);
			}
		}

		public string this[string cName]
		{
			get
			{
				string cValue;
				return _Values.TryGetValue(cName, out cValue) ? cValue : "";
			}
		}
	}
}

namespace Ixlelin.Framework
{
	/// <summary>Stand-in for the sign-in service: the signed-in blocks of table ZZLIVE.</summary>
	public class XLiveManagement
	{
		private static readonly XLiveManagement _Instance = new XLiveManagement();
		public string DbName = "";

		public static XLiveManagement getInstance()
		{
			return _Instance;
		}

		public VContexts this[string cLiveBlock]
		{
			get
			{
				List<VContexts> lRows = new StreamContext(DbName).Query(
					"SELECT LOGON_ID, LOGON_LANG FROM ZZLIVE WHERE LIVE_BLOCK = @p0", cLiveBlock);
				return lRows.Count > 0 ? lRows[0] : new VContexts();
			}
		}
	}

	/// <summary>Screen captions from ZZCAPTION; a label with none shows as itself.</summary>
	public class ZZCaptions
	{
		private readonly Dictionary<string, string> _Captions = new Dictionary<string, string>();
		public string DbName = "";

		public void LoadCaption()
		{
			foreach (VContexts oRow in new StreamContext(DbName).Query("SELECT UID_CODE, LABEL_ID, CAPTION FROM ZZCAPTION"))
				_Captions[oRow.getValue("UID_CODE") + "." + oRow.getValue("LABEL_ID")] = oRow.getValue("CAPTION");
		}

		public string Caption(string cUID_CODE, string cLabel)
		{
			string cCaption;
			return _Captions.TryGetValue(cUID_CODE + "." + cLabel, out cCaption) ? cCaption : cLabel;
		}
	}

	/// <summary>Settings from ZZSETTING; the default when the table has no row.</summary>
	public class ZZSetting
	{
		public StreamContext Trans;

		public bool getBoolean(string cSetting_Code, string cDefault)
		{
			List<VContexts> lRows = Trans.Query("SELECT SETTING_VALUE FROM ZZSETTING WHERE SETTING_CODE = @p0", cSetting_Code);
			return VContexts.IsTrue(lRows.Count > 0 ? lRows[0].getValue("SETTING_VALUE") : cDefault);
		}
	}

	/// <summary>Rights of a user on a screen, from ZZRIGHT.</summary>
	public class ZZDocsPermission
	{
		public StreamContext Trans;

		public bool AccessRight(string cUID_CODE, string cLOGON_ID, string cRight_Code)
		{
			return Trans.Query("SELECT 1 FROM ZZRIGHT WHERE UID_CODE = @p0 AND LOGON_ID = @p1 AND RIGHT_CODE = @p2",
				cUID_CODE, cLOGON_ID, cRight_Code).Count > 0;
		}
	}

	/// <summary>The custom field definitions of a screen, from ZZCDF.</summary>
	public class ZZCDF
	{
		public string UID_CODE = "";
		public StreamContext Trans;
		public List<VContexts> ZZCDFS = new List<VContexts>();

		public void Process()
		{
			ZZCDFS = Trans.Query("SELECT * FROM ZZCDF WHERE UID_CODE = @p0 ORDER BY ORDINAL", UID_CODE);
		}
	}

	public class XOption
	{
		public string UID_CODE = "";
		public StreamContext Trans;
	}

	/// <summary>Field dependencies: this stand-in has none.</summary>
	public class XDepend
	{
		public string UID_CODE = "";
		public StreamContext Trans;
		public List<VContexts> Depends = new List<VContexts>();

		public void Process() { }
	}

	/// <summary>Extra button sets: this stand-in has none, so BTNS stays null.</summary>
	public class ZZBTNS
	{
		public string BTNS_CODE = "";
		public string UID_CODE = "";
		public string BTN_CLASS_CODE = "";
		public string DATA_STATUS_CODE = "";
		public string VIEW_STAGEU_CODE = "";
		public StreamContext Trans;
		public WebBTNS BTNS;

		public void Process() { }
	}
}
