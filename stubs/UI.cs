// Stand-in for the framework's web UI (Ixlelin.Framework.UI), not the maker's code: only the members
// the screen calls, drawn as one plain HTML page that posts back to itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
	public class WebTextBox : AComponent
	{
		public string OnBlurEvents = "";
	}

	public class WebCaption : AComponent { }

	public class WebHideBox : AComponent
	{
		internal override string InputType { get { return "hidden"; } }
	}

	public class WebDateBox : AComponent
	{
		internal override string InputType { get { return "date"; } }
	}

	public class WebCheckBox : AComponent
	{
		internal override string InputType { get { return "checkbox"; } }
	}

	public class WebFloatBox : AComponent
	{
		internal override string InputType { get { return "number"; } }
	}

	public class Wxf { }

	/// <summary>The request's status fields; a missing one reads as "".</summary>
	public class XStatus
	{
		internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();

		public void OnInit(HttpContext objHttpContext)
		{
			foreach (string cName in new[] { "ZZEventArgs", "ZZEventOpts", "ZZEventStatus", "ZZEventStage",
				"ZZVIEW_STATUS_CODE", "ZZVIEW_STAGEU_CODE", "ZZLiveBlock", "LOGON_LANG", "IsPostBack" })
				Values[cName] = objHttpContext.Request.QueryString[cName] ?? "";
		}

		public string this[string cName]
		{
			get
			{
				string cValue;
				return Values.TryGetValue(cName, out cValue) ? cValue : "";
			}
			set { Values[cName] = value ?? ""; }
		}
	}

	/// <summary>Values kept per panel for the page: the window writes them as ZZPanel.panel.key fields.</summary>
	public class WebPanels
	{
		internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();

		public string this[string cPanel, string cKey]
		{
			get
			{
				string cValue;
				return Values.TryGetValue(cPanel + "." + cKey, out cValue) ? cValue : "";
			}
			set { Values[cPanel + "." + cKey] = value ?? ""; }
		}

		public VContexts getVContexts(string cPanel, string cKey)
		{
			VContexts oValues = new VContexts();
			oValues[cKey] = this[cPanel, cKey];
			return oValues;
		}
	}

	/// <summary>The screen's tab: its panel store.</summary>
	public class dbTab
	{
		public string UID_CODE = "";
		public StreamContext Trans;
		public WebPanels Panels;

		public void Create()
		{
			Panels = new WebPanels();
		}
	}

	/// <summary>Toolbar buttons: each posts an event and the view status that follows it.</summary>
	public class WebBTNS
	{
		internal readonly List<string[]> Buttons = new List<string[]>();

		/// <summary>cViewStatus: the view status the button is shown in, "" for any.</summary>
		internal void Add(string cCaption, string cEventArgs, string cEventStatus, string cViewStatus)
		{
			Buttons.Add(new[] { cCaption, cEventArgs, cEventStatus, cViewStatus });
		}
	}

	/// <summary>The record buttons for the entity's DATA_STATUS_CODE.</summary>
	public class dbToolbar
	{
		public string BTNS_CODE = "";
		public string UID_CODE = "";
		public string DATA_STATUS_CODE = "";
		public StreamContext Trans;
		public WebBTNS XWebBTNS;

		public void Process()
		{
			bool bVerified = DATA_STATUS_CODE == "Verified";
			XWebBTNS = new WebBTNS();
			XWebBTNS.Add("New", "DEFAULT,", "ADDNEW", "");
			XWebBTNS.Add("Save new", "ADDNEW,", "VIEW", "ADDNEW");
			if (bVerified) XWebBTNS.Add("Edit", "EDIT,", "UPDATE", "");
			XWebBTNS.Add("Save", "UPDATE,", "VIEW", "UPDATE");
			if (bVerified) XWebBTNS.Add("Delete", "DELETE,", "VIEW", "");
		}
	}

	/// <summary>The form's controls: AddObject places them by Index, AuthObject in the edit-authority part.</summary>
	public class XForm
	{
		internal readonly List<AComponent> Objects = new List<AComponent>();
		internal readonly List<AComponent> AuthObjects = new List<AComponent>();
		public string UID_CODE = "";
		public string DbName = "";

		public void AddObject(AComponent oObject)
		{
			Objects.Add(oObject);
		}

		public void AuthObject(AComponent oObject)
		{
			AuthObjects.Add(oObject);
		}

		public void AddXDepend(List<VContexts> lDepends) { }
	}

	/// <summary>The quick-lookup mode list (the empty option: the key only).</summary>
	public class WebOption
	{
		internal readonly List<string[]> Options = new List<string[]>();
		public string Name = "";
		public string Text = "";
		public string STATUS_CODE = "";
		public string VIEW_STATUS_CODE = "";
		public string VIEW_STAGEU_CODE = "";

		public void Add(string cValue, string cCaption)
		{
			Options.Add(new[] { cValue, cCaption });
		}
	}

	/// <summary>The quick-lookup bar: its text box (Txt_Quick_Lookup) and mode list.</summary>
	public class WebLookup
	{
		internal const string NAME = "Txt_Quick_Lookup";
		private WebOption _XWebOption;
		public string Text = "";
		public string UGET_CODE = "";
		public string DbName = "";
		public StreamContext Trans;

		/// <summary>With its option list the bar is whole: the request's window draws it.</summary>
		public WebOption XWebOption
		{
			get { return _XWebOption; }
			set
			{
				_XWebOption = value;
				if (HttpContext.Current != null) HttpContext.Current.Items[typeof(WebLookup)] = this;
			}
		}
	}

	/// <summary>
	/// The paged list: the query USQL_CODE of table ZZUSQL, filtered by the where clauses; each row
	/// picks its record with RETRIEVE,PICKUP and ZZEventOpts = Base64(first column=value).
	/// </summary>
	public class WebCellsPanel
	{
		private readonly List<string[]> _Columns = new List<string[]>();
		private readonly List<string> _Operators = new List<string>();
		private readonly List<object> _Values = new List<object>();
		private int _Page;
		internal int PageCount = 1;
		internal List<string> Columns = new List<string>();
		internal List<VContexts> Rows = new List<VContexts>();
		public string ZZMUKI_EDITION = "";
		public string Name = "";
		public string UID_CODE = "";
		public string USQL_CODE = "";
		public string STATUS_CODE = "";
		public bool IsRender;
		public bool WxfLook_Up;
		public string DbName = "";
		public int PageSize = 15;
		public StreamContext Trans;
		public string VIEW_STATUS_CODE = "";
		public string VIEW_STAGEU_CODE = "";
		public string ZZEventArgs = "";
		public string Pointer_Value = "";
		public VContexts VIEW_STATUS;

		/// <summary>Takes the page from the request (field Name_PAGE); the request's window draws the list.</summary>
		public void OnInit(HttpContext objHttpContext)
		{
			int.TryParse(objHttpContext.Request.QueryString[Name + "_PAGE"], out _Page);
			objHttpContext.Items[typeof(WebCellsPanel)] = this;
		}

		/// <summary>column = value; an empty value adds no condition.</summary>
		public void AddSimpleWhereClause(string cTable, string cColumn, string cValue)
		{
			if (cValue != "") AddClause(new[] { cColumn }, " = ", cValue);
		}

		/// <summary>
		/// Mode "": one column LIKE %text%; mode ZZLOOKUP_ANY_COLUMN: any column of the ';' list.
		/// A column (bare or table.column) not in the query is ignored.
		/// </summary>
		public void AddXWhereClause(string cMode, string cColumns, string cText)
		{
			AddClause(cMode == "ZZLOOKUP_ANY_COLUMN" ? cColumns.Split(';') : new[] { cColumns }, " LIKE ", "%" + cText + "%");
		}

		private void AddClause(string[] cColumns, string cOperator, string cValue)
		{
			_Columns.Add(cColumns.Select(c => c.Substring(c.LastIndexOf('.') + 1)).ToArray());
			_Operators.Add(cOperator);
			_Values.Add(cValue);
		}

		/// <summary>Runs the query with its clauses for the page asked for, PageSize rows a page.</summary>
		public void Process()
		{
			List<VContexts> lDefs = Trans.Query("SELECT SQL_TEXT FROM ZZUSQL WHERE USQL_CODE = @p0", USQL_CODE);
			string cFrom = "SELECT * FROM (" + lDefs[0].getValue("SQL_TEXT") + ")";
			_Page = Math.Max(_Page, 1);
			List<VContexts> lFirst = Trans.Query(cFrom + " LIMIT 1");
			if (lFirst.Count == 0) return;
			Columns = lFirst[0].Names;
			List<string> lWhere = new List<string>();
			for (int i = 0; i < _Columns.Count; i++)
			{
				string[] cKnown = _Columns[i].Where(c => Columns.Contains(c)).Select(c => c + _Operators[i] + "@p" + i).ToArray();
				if (cKnown.Length > 0) lWhere.Add("(" + string.Join(" OR ", cKnown) + ")");
			}
			string cWhere = lWhere.Count > 0 ? " WHERE " + string.Join(" AND ", lWhere) : "";
			int iCount = int.Parse(Trans.Query("SELECT COUNT(*) AS N FROM (" + cFrom + cWhere + ")", _Values.ToArray())[0].getValue("N"));
			PageCount = Math.Max(1, (iCount + PageSize - 1) / PageSize);
			_Page = Math.Min(_Page, PageCount);
			Rows = Trans.Query(cFrom + cWhere + " LIMIT " + PageSize + " OFFSET " + (_Page - 1) * PageSize, _Values.ToArray());
		}

		internal void Render(HtmlTextWriter w)
		{
			w.Write("<table class=\"list\"><tr><th></th>");
			foreach (string cColumn in Columns) w.Write("<th>" + Html.Encode(cColumn) + "</th>");
			w.Write("</tr>");
			foreach (VContexts oRow in Rows)
			{
				string cKey = ZZGeneral.Base64Encoder(Columns[0] + "=" + oRow.getValue(Columns[0]));
				w.Write(cKey == Pointer_Value ? "<tr class=\"pointer\"><td>&gt;" : "<tr><td>");
				w.Write(Html.Button(oRow.getValue(Columns[0]), "ZZEventArgs=RETRIEVE,PICKUP&ZZEventStatus=VIEW&ZZEventOpts=" + HttpUtility.UrlEncode(cKey)) + "</td>");
				foreach (string cColumn in Columns) w.Write("<td>" + Html.Encode(oRow.getValue(cColumn)) + "</td>");
				w.Write("</tr>");
			}
			w.Write("</table><div class=\"pager\">");
			if (_Page > 1) w.Write(Html.Button("<", Name + "_PAGE=" + (_Page - 1)));
			w.Write(" " + _Page + " / " + PageCount + " ");
			if (_Page < PageCount) w.Write(Html.Button(">", Name + "_PAGE=" + (_Page + 1)));
			w.Write("</div>");
		}
	}

	internal static class Html
	{
		internal static string Encode(string cText)
		{
			return HttpUtility.HtmlEncode(cText);
		}

		/// <summary>A submit button that posts the form with the given fields added.</summary>
		internal static string Button(string cCaption, string cQuery)
		{
			return "<button type=\"submit\" formaction=\"?" + HttpUtility.HtmlAttributeEncode(cQuery) + "\">" + Encode(cCaption) + "</button>";
		}

		internal static string Input(string cType, string cName, string cValue, string cMore)
		{
			return "<input type=\"" + cType + "\" name=\"" + Encode(cName) + "\" value=\"" + HttpUtility.HtmlAttributeEncode(cValue) + "\"" + cMore + ">";
		}
	}

	/// <summary>
	/// The page. OnInit loads the posted text of the form's controls, the lookup bar and the panel
	/// values; Render writes status fields, messages, toolbar, lookup bar, form and list.
	/// </summary>
	public class Window
	{
		private WebPanels _Panels = new WebPanels();
		private XForm _Form = new XForm();
		private WebBTNS _ToolBar = new WebBTNS();
		private HttpContext _Context;
		public StreamContext Trans;
		public string ZZLiveBlock = "";
		public string LOGON_LANG = "";
		public string DbName = "";
		public string UID_CODE = "";
		public string Template = "";
		public string VIEW_STATUS_CODE = "";
		public string VIEW_STAGEU_CODE = "";
		public XStatus WindowsStatus = new XStatus();
		public List<LogisticException> Exceptions = new List<LogisticException>();

		public void AddPanels(WebPanels objWebPanels) { _Panels = objWebPanels; }
		public void AddWebForm(XForm objXForm) { _Form = objXForm; }
		public void AddToolBar(WebBTNS objWebBTNS) { _ToolBar = objWebBTNS ?? new WebBTNS(); }

		public void OnInit(HttpContext objHttpContext)
		{
			_Context = objHttpContext;
			System.Collections.Specialized.NameValueCollection oFields = objHttpContext.Request.QueryString;
			foreach (AComponent oObject in _Form.Objects.Concat(_Form.AuthObjects))
				if (oFields[oObject.Name] != null) oObject.Text = oFields[oObject.Name];
			foreach (string cName in oFields.AllKeys)
				if (cName != null && cName.StartsWith("ZZPanel."))
					_Panels.Values[cName.Substring(8)] = oFields[cName];
			WebLookup oLookup = objHttpContext.Items[typeof(WebLookup)] as WebLookup;
			if (oLookup == null) return;
			oLookup.Text = oFields[WebLookup.NAME] ?? oLookup.Text;
			oLookup.XWebOption.Text = oFields[oLookup.XWebOption.Name] ?? oLookup.XWebOption.Text;
		}

		public void Render(HtmlTextWriter w)
		{
			w.Write("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + Html.Encode(UID_CODE) + "</title></head><body>");
			w.Write("<form method=\"post\" action=\"?\"><div class=\"tab\">" + Html.Button(UID_CODE, "ZZEventArgs=RETRIEVE,ACTIVETAB&ZZEventStatus=VIEW") + "</div>");
			foreach (KeyValuePair<string, string> oStatus in WindowsStatus.Values)
				if (!oStatus.Key.StartsWith("ZZEvent") && oStatus.Key != "IsPostBack")
					w.Write(Html.Input("hidden", oStatus.Key, oStatus.Value, ""));
			w.Write(Html.Input("hidden", "IsPostBack", "1", ""));
			foreach (KeyValuePair<string, string> oPanel in _Panels.Values)
				w.Write(Html.Input("hidden", "ZZPanel." + oPanel.Key, oPanel.Value, ""));
			foreach (LogisticException oException in Exceptions)
				w.Write("<p class=\"exception\">" + Html.Encode(oException.Name + ": " + oException.Logistic + " (" + oException.Refx + ")") + "</p>");
			w.Write("<div class=\"toolbar\">");
			foreach (string[] cButton in _ToolBar.Buttons)
				if (cButton[3] == "" || cButton[3] == VIEW_STATUS_CODE)
					w.Write(Html.Button(cButton[0], "ZZEventArgs=" + HttpUtility.UrlEncode(cButton[1]) + "&ZZEventStatus=" + cButton[2]));
			w.Write("</div>");
			WebLookup oLookup = _Context == null ? null : _Context.Items[typeof(WebLookup)] as WebLookup;
			if (oLookup != null)
			{
				w.Write("<div class=\"lookup\"><select name=\"" + Html.Encode(oLookup.XWebOption.Name) + "\"><option value=\"\"></option>");
				// A mode that is none of the options is kept on the page as it is.
				List<string[]> lOptions = oLookup.XWebOption.Options;
				if (oLookup.XWebOption.Text != "" && !lOptions.Any(o => o[0] == oLookup.XWebOption.Text))
					lOptions = new[] { new[] { oLookup.XWebOption.Text, oLookup.XWebOption.Text } }.Concat(lOptions).ToList();
				foreach (string[] cOption in lOptions)
					w.Write("<option value=\"" + Html.Encode(cOption[0]) + "\"" + (cOption[0] == oLookup.XWebOption.Text ? " selected" : "") + ">" + Html.Encode(cOption[1]) + "</option>");
				w.Write("</select>" + Html.Input("text", WebLookup.NAME, oLookup.Text, "") + Html.Button("Lookup", "ZZEventArgs=RETRIEVE,LOOKUP&ZZEventStatus=VIEW") + "</div>");
			}
			RenderObjects(w, _Form.Objects.OrderBy(o => o.Index), "form");
			RenderObjects(w, _Form.AuthObjects, "authority");
			WebCellsPanel oCells = _Context == null ? null : _Context.Items[typeof(WebCellsPanel)] as WebCellsPanel;
			if (oCells != null && oCells.IsRender) oCells.Render(w);
			w.Write("</form></body></html>");
		}

		/// <summary>
		/// Each control with its caption: hidden when its STATUS_CODE is HIDDEN, editable when it is
		/// empty or names the view status, read-only otherwise (still posted back); captions as text.
		/// </summary>
		private void RenderObjects(HtmlTextWriter w, IEnumerable<AComponent> lObjects, string cClass)
		{
			w.Write("<table class=\"" + cClass + "\"><tr>");
			foreach (AComponent o in lObjects)
			{
				if (o.STATUS_CODE == "HIDDEN")
				{
					w.Write(Html.Input("hidden", o.Name, o.Text, ""));
					continue;
				}
				if (o.NEW_LINE) w.Write("</tr><tr>");
				w.Write("<td>" + Html.Encode(o.Caption) + (o.Compulsory ? " *" : "") + "</td><td>");
				bool bEdit = o.STATUS_CODE == "" || o.STATUS_CODE.Split(',').Contains(VIEW_STATUS_CODE);
				if (o is WebCaption)
					w.Write("<span id=\"" + Html.Encode(o.Name) + "\">" + Html.Encode(o.Text) + "</span>");
				else
					w.Write(Html.Input(o.InputType, o.Name, o.InputType == "checkbox" ? "Y" : o.Text,
						(o.InputType == "checkbox" && VContexts.IsTrue(o.Text) ? " checked" : "") + (bEdit ? "" : " readonly")));
				w.Write("</td>");
			}
			w.Write("</tr></table>");
		}
	}
}
