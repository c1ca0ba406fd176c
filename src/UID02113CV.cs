/*
 * Builds a web form over the VENRTBM columns VEN_CODE, VEN_NAME01 and ACC_CODE01 to ACC_CODE12,
 * together with a paged lookup grid, and writes it out as HTML. OnInit has to run first: it reads
 * request state from an XStatus, opens the shared StreamContext Trans, lays out every control on
 * an XForm and sets up the grid. setValue and getValue then copy values in either direction
 * between the text boxes and a UID02113CE entity. Render uses that entity's status and key, the
 * typed search text and the panel values to build toolbars, filter the grid and draw the window.
 * Trans, _STATUS_DATA, objWebPanels and the entity are the state these steps share.
 */
using System;
using System.Web.UI;
using System.Collections.Generic;

namespace Ixlelin.UserPanel
{
	#region " UID02113CV "
	///<summary>
	/// รายละเอียดข้อมูล
	///</summary>
	public class UID02113CV
	{
	#region " Display Block Local Consts. "

		/// <summary>
		/// Tag passed to every ZZTrace call in this class, so log lines from this form can be told
		/// apart.
		/// </summary>
		private const string ZFILE_NAME = "UID02113CV";
		/// <summary>
		/// Handed to _WebCellsPanel.ZZMUKI_EDITION in OnInit.
		/// </summary>
		private const string IXLELIN_EDITION = "MIN";

		#region " User-Interface "

		/// <summary>
		/// Created in OnInit and null until then; every form control is added to it, and it is then
		/// placed in oWindow.
		/// </summary>
		private Ixlelin.Framework.UI.XForm oXForm;
		/// <summary>
		/// Opened in OnInit from DbName and then given to every framework helper. Render passes it
		/// on again, so Render depends on OnInit having run first.
		/// </summary>
		private Dot.StreamObject.StreamContext Trans;
		/// <summary>
		/// This initial instance is replaced in OnInit by the panels from dbTab, and it can also be
		/// replaced through ZZPanels. Render reads the UID02113A/XVEN_CODE value from it to filter
		/// the grid.
		/// </summary>
		private Ixlelin.Framework.UI.WebPanels objWebPanels = new Ixlelin.Framework.UI.WebPanels();
		private Ixlelin.Framework.Business.XEventArgs objXEventArgs = new Ixlelin.Framework.Business.XEventArgs();
		private Ixlelin.Framework.ZZDocsPermission _DocsPermission = new Ixlelin.Framework.ZZDocsPermission();
		/// <summary>
		/// Request state looked up by key. OnInit reads the event, view and language values from
		/// it, setValue checks "IsPostBack", and Render writes the view codes back before passing
		/// it to the window.
		/// </summary>
		private Ixlelin.Framework.UI.XStatus _STATUS_DATA = new Ixlelin.Framework.UI.XStatus();
		/// <summary>
		/// The search text typed into the lookup. Render filters the grid only when both this and
		/// _WebOption have non-empty Text.
		/// </summary>
		private Ixlelin.Framework.UI.WebLookup _WebLookup = new Ixlelin.Framework.UI.WebLookup();
		/// <summary>
		/// The list of columns a search can target. Its Text is the column the user picked, or
		/// ZZLOOKUP_ANY_COLUMN.
		/// </summary>
		private Ixlelin.Framework.UI.WebOption _WebOption = new Ixlelin.Framework.UI.WebOption();
		private Ixlelin.Framework.UI.Window oWindow = new Ixlelin.Framework.UI.Window();
		private Ixlelin.Framework.UI.WebBTNS objWebBTNS = new Ixlelin.Framework.UI.WebBTNS();
		/// <summary>
		/// Paged grid over the QID02113C query, set in OnInit to show 15 rows per page and filtered
		/// in Render.
		/// </summary>
		private Ixlelin.Framework.UI.WebCellsPanel _WebCellsPanel = new Ixlelin.Framework.UI.WebCellsPanel();
		
		/// <summary>
		/// Read-only caption controls. They are placed on the form only when the SECURITY_CODE
		/// access check in OnInit passes, but getValue fills their Text in every case.
		/// </summary>
		private Ixlelin.Framework.UI.WebCaption objVENRTBM_USECURITY_CODE1 = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objVENRTBM_USECURITY_CODE2 = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objVENRTBM_USECURITY_CODE3 = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objVENRTBM_USECURITY_CODE4 = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objVENRTBM_USECURITY_CODE5 = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objVENRTBM_USECURITY_CODE6 = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objVENRTBM_UZADD_DATE = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objVENRTBM_UZADD_USER = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objVENRTBM_UZCHG_DATE = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objVENRTBM_UZCHG_USER = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objVENRTBM_USECURITY_RIGHT = new Ixlelin.Framework.UI.WebCaption();
		private Ixlelin.Framework.UI.WebCaption objVENRTBM_USTAGE_CODE = new Ixlelin.Framework.UI.WebCaption();
		/// <summary>
		/// Hidden box placed in OnInit with Index 102002.
		/// </summary>
		private Ixlelin.Framework.UI.WebHideBox objDATA_VFS_UXDIR_CODE = new Ixlelin.Framework.UI.WebHideBox();
		/// <summary>
		/// Always shows the fixed text UID02113C. It is registered through AuthObject whatever the
		/// outcome of the permission check.
		/// </summary>
		private Ixlelin.Framework.UI.WebCaption objVENRTBM_XUID_CODE = new Ixlelin.Framework.UI.WebCaption();
		
		#endregion

		/// <summary>
		/// One control for each CDF row, built in OnInit in the order objZZCDF.ZZCDFS returns them.
		/// setValue and getValue do not copy these controls.
		/// </summary>
		private List<Ixlelin.Framework.Business.AComponent> _ZZCDFElect = new List<Ixlelin.Framework.Business.AComponent>();
		/// <summary>
		/// Given to oWindow in Render, so any exceptions callers add here reach the rendered
		/// window.
		/// </summary>
		public  List<Dot.StreamObject.LogisticException> Exceptions = new List<Dot.StreamObject.LogisticException>();

		private string _ATVT_CODE = "";
		/// <summary>
		/// Key for captions, permissions, panels, toolbars and the grid. OnInit sets it again to
		/// the same value.
		/// </summary>
		private string UID_CODE = "UID02113C";
		private string _DbName = "";
		/// <summary>
		/// Starts as "NONE". Render's toolbars read the entity's DATA_STATUS_CODE, not this field.
		/// </summary>
		private string _DATA_STATUS_CODE = "NONE";		
		private string _LOGON_LANG = "";
		private string _ZZLiveBlock = "";
		private string _ZZEventOpts = "";
		private string _ZZVIEW_STATUS_CODE = "";
		private string _ZZVIEW_STAGEU_CODE = "";
		private string _ZZEventStatus = "";
		private string _ZZEventStage = "";
		private string _ZZEventArgs = "";
		private string _ZZLOGON_ID = "";

		private Ixlelin.Framework.Util.XConvert _Convert = new Ixlelin.Framework.Util.XConvert();
		private Ixlelin.Framework.ZZCaptions _Captions = new Ixlelin.Framework.ZZCaptions();
		
		/// <summary>
		/// Holds the record being edited. setValue fills it from the controls, getValue shows it,
		/// and Render reads its DATA_STATUS_CODE and PK_DATA.
		/// </summary>
		private UID02113CE _UID02113CEntity = new UID02113CE();

		/// <summary>
		/// Editable boxes whose names, lengths, captions and layout are set in OnInit.
		/// </summary>
		private Ixlelin.Framework.UI.WebTextBox objVENRTBM_VEN_CODE = new Ixlelin.Framework.UI.WebTextBox();
		private Ixlelin.Framework.UI.WebTextBox objVENRTBM_VEN_NAME01 = new Ixlelin.Framework.UI.WebTextBox();
		private Ixlelin.Framework.UI.WebTextBox objVENRTBM_ACC_CODE01 = new Ixlelin.Framework.UI.WebTextBox();
		private Ixlelin.Framework.UI.WebTextBox objVENRTBM_ACC_CODE02 = new Ixlelin.Framework.UI.WebTextBox();
		private Ixlelin.Framework.UI.WebTextBox objVENRTBM_ACC_CODE03 = new Ixlelin.Framework.UI.WebTextBox();
		private Ixlelin.Framework.UI.WebTextBox objVENRTBM_ACC_CODE04 = new Ixlelin.Framework.UI.WebTextBox();
		private Ixlelin.Framework.UI.WebTextBox objVENRTBM_ACC_CODE05 = new Ixlelin.Framework.UI.WebTextBox();
		private Ixlelin.Framework.UI.WebTextBox objVENRTBM_ACC_CODE06 = new Ixlelin.Framework.UI.WebTextBox();
		private Ixlelin.Framework.UI.WebTextBox objVENRTBM_ACC_CODE07 = new Ixlelin.Framework.UI.WebTextBox();
		private Ixlelin.Framework.UI.WebTextBox objVENRTBM_ACC_CODE08 = new Ixlelin.Framework.UI.WebTextBox();
		private Ixlelin.Framework.UI.WebTextBox objVENRTBM_ACC_CODE09 = new Ixlelin.Framework.UI.WebTextBox();
		private Ixlelin.Framework.UI.WebTextBox objVENRTBM_ACC_CODE10 = new Ixlelin.Framework.UI.WebTextBox();
		private Ixlelin.Framework.UI.WebTextBox objVENRTBM_ACC_CODE11 = new Ixlelin.Framework.UI.WebTextBox();
		private Ixlelin.Framework.UI.WebTextBox objVENRTBM_ACC_CODE12 = new Ixlelin.Framework.UI.WebTextBox();
		#endregion

		/// <summary>
		/// Does nothing; all setup happens in OnInit, which must be called before the other
		/// methods.
		/// </summary>
		public UID02113CV()
		{
		}
		
		/// <summary>
		/// Copies the text of each editable box into the entity through _Convert.ToString. The
		/// account boxes always win, while VEN_CODE can be taken from the request instead.
		/// </summary>
		public void setValue()
		{
			_UID02113CEntity.VEN_CODE = _Convert.ToString(objVENRTBM_VEN_CODE.Text);
			// On a first load, where IsPostBack is empty, a non-empty request value
			// lnk_VENRTBM_VEN_CODE replaces the box value. For example, a first request carrying
			// lnk_VENRTBM_VEN_CODE=A001 sets VEN_CODE to A001 even if the box is empty; on a
			// postback the box value stays.
			if (_STATUS_DATA["IsPostBack"] == "")
			{
				if (Ixlelin.Framework.Util.ZZGeneral.XRequest("lnk_VENRTBM_VEN_CODE") != "")
					_UID02113CEntity.VEN_CODE =
						Ixlelin.Framework.Util.ZZGeneral.XRequest("lnk_VENRTBM_VEN_CODE");
			}
			// These fields come from their boxes only; no request value overrides them.
			_UID02113CEntity.VEN_NAME01 = _Convert.ToString(objVENRTBM_VEN_NAME01.Text);
			_UID02113CEntity.ACC_CODE01 = _Convert.ToString(objVENRTBM_ACC_CODE01.Text);
			_UID02113CEntity.ACC_CODE02 = _Convert.ToString(objVENRTBM_ACC_CODE02.Text);
			_UID02113CEntity.ACC_CODE03 = _Convert.ToString(objVENRTBM_ACC_CODE03.Text);
			_UID02113CEntity.ACC_CODE04 = _Convert.ToString(objVENRTBM_ACC_CODE04.Text);
			_UID02113CEntity.ACC_CODE05 = _Convert.ToString(objVENRTBM_ACC_CODE05.Text);
			_UID02113CEntity.ACC_CODE06 = _Convert.ToString(objVENRTBM_ACC_CODE06.Text);
			_UID02113CEntity.ACC_CODE07 = _Convert.ToString(objVENRTBM_ACC_CODE07.Text);
			_UID02113CEntity.ACC_CODE08 = _Convert.ToString(objVENRTBM_ACC_CODE08.Text);
			_UID02113CEntity.ACC_CODE09 = _Convert.ToString(objVENRTBM_ACC_CODE09.Text);
			_UID02113CEntity.ACC_CODE10 = _Convert.ToString(objVENRTBM_ACC_CODE10.Text);
			_UID02113CEntity.ACC_CODE11 = _Convert.ToString(objVENRTBM_ACC_CODE11.Text);
			_UID02113CEntity.ACC_CODE12 = _Convert.ToString(objVENRTBM_ACC_CODE12.Text);
		}
		/// <summary>
		/// The reverse of setValue: it writes the entity's fields into the boxes, then fills the
		/// audit and security captions. Call it after the entity is loaded and before Render, so
		/// the page shows the record.
		/// </summary>
		public void getValue()
		{
			objVENRTBM_VEN_CODE.Text = _Convert.ToString(_UID02113CEntity.VEN_CODE);
			objVENRTBM_VEN_NAME01.Text = _Convert.ToString(_UID02113CEntity.VEN_NAME01);
			objVENRTBM_ACC_CODE01.Text = _Convert.ToString(_UID02113CEntity.ACC_CODE01);
			objVENRTBM_ACC_CODE02.Text = _Convert.ToString(_UID02113CEntity.ACC_CODE02);
			objVENRTBM_ACC_CODE03.Text = _Convert.ToString(_UID02113CEntity.ACC_CODE03);
			objVENRTBM_ACC_CODE04.Text = _Convert.ToString(_UID02113CEntity.ACC_CODE04);
			objVENRTBM_ACC_CODE05.Text = _Convert.ToString(_UID02113CEntity.ACC_CODE05);
			objVENRTBM_ACC_CODE06.Text = _Convert.ToString(_UID02113CEntity.ACC_CODE06);
			objVENRTBM_ACC_CODE07.Text = _Convert.ToString(_UID02113CEntity.ACC_CODE07);
			objVENRTBM_ACC_CODE08.Text = _Convert.ToString(_UID02113CEntity.ACC_CODE08);
			objVENRTBM_ACC_CODE09.Text = _Convert.ToString(_UID02113CEntity.ACC_CODE09);
			objVENRTBM_ACC_CODE10.Text = _Convert.ToString(_UID02113CEntity.ACC_CODE10);
			objVENRTBM_ACC_CODE11.Text = _Convert.ToString(_UID02113CEntity.ACC_CODE11);
			objVENRTBM_ACC_CODE12.Text = _Convert.ToString(_UID02113CEntity.ACC_CODE12);
			
			// Caption fields are copied straight across, without _Convert, unlike the editable
			// boxes above.
			objVENRTBM_USECURITY_CODE1.Text = _UID02113CEntity.USECURITY_CODE1;
			objVENRTBM_USECURITY_CODE2.Text = _UID02113CEntity.USECURITY_CODE2;
			objVENRTBM_USECURITY_CODE3.Text = _UID02113CEntity.USECURITY_CODE3;
			objVENRTBM_USECURITY_CODE4.Text = _UID02113CEntity.USECURITY_CODE4;
			objVENRTBM_USECURITY_CODE5.Text = _UID02113CEntity.USECURITY_CODE5;
			objVENRTBM_USECURITY_CODE6.Text = _UID02113CEntity.USECURITY_CODE6;
			// USECURITY_RIGHT is turned into text with ToString before it is displayed.
			objVENRTBM_USECURITY_RIGHT.Text = _UID02113CEntity.USECURITY_RIGHT.ToString();
			objVENRTBM_UZADD_DATE.Text = _UID02113CEntity.UZADD_DATE;
			objVENRTBM_UZADD_USER.Text = _UID02113CEntity.UZADD_USER;
			objVENRTBM_UZCHG_DATE.Text = _UID02113CEntity.UZCHG_DATE;
			objVENRTBM_UZCHG_USER.Text = _UID02113CEntity.UZCHG_USER;
		}

		/// <summary>
		/// Sets up the whole form for one request. The order matters: status first, then DbName and
		/// Trans, then captions, then the controls, the CDF elements, the dependencies, and the
		/// window last.
		/// </summary>
		public void OnInit(System.Web.HttpContext objHttpContext)
		{
			this.UID_CODE = "UID02113C";
			// DbName must be set before Trans is created and before the live-management instance
			// is pointed at it.
			this.DbName = Ixlelin.Framework.Util.ZZGeneral.DbName();
			// The status has to be initialised from the HttpContext before any of the key reads
			// below.
			this._STATUS_DATA.OnInit(objHttpContext);
			// Stores the UID and query codes in the status, so later consumers of _STATUS_DATA can
			// find them.
			this._STATUS_DATA["ZZXUID_CODE"] = this.UID_CODE;
			this._STATUS_DATA["ZZUSQL_CODE"] = "QID02113C";
			// These values come from the status for this request and overwrite whatever callers
			// set through the matching properties.
			this.ZZEventOpts = this._STATUS_DATA["ZZEventOpts"];
			this.ZZLiveBlock = this._STATUS_DATA["ZZLiveBlock"];
			this.LOGON_LANG = this._STATUS_DATA["LOGON_LANG"];
			this.ZZEventStatus = this._STATUS_DATA["ZZEventStatus"];
			this.ZZEventStage = this._STATUS_DATA["ZZEventStage"];
			this.ZZEventArgs = this._STATUS_DATA["ZZEventArgs"];
			this.ZZVIEW_STATUS_CODE = this._STATUS_DATA["ZZVIEW_STATUS_CODE"];
			this.ZZVIEW_STAGEU_CODE =  this._STATUS_DATA["ZZVIEW_STAGEU_CODE"];
			// Created only after DbName is known; every helper below shares this instance.
			this.Trans = new Dot.StreamObject.StreamContext(this.DbName);
			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...---" + this.ZZLiveBlock);
			// The shared live-management instance is indexed by ZZLiveBlock and supplies LOGON_ID,
			// which the SECURITY_CODE permission check uses later.
			Ixlelin.Framework.XLiveManagement lm = Ixlelin.Framework.XLiveManagement.getInstance();
			lm.DbName = this.DbName;
			this.ZZLOGON_ID = lm[this.ZZLiveBlock].getValue("LOGON_ID");
			// A language from the status takes precedence; the live block's LOGON_LANG is used
			// only when the status gave an empty value.
			if (this.LOGON_LANG == "") this.LOGON_LANG = lm[this.ZZLiveBlock].getValue("LOGON_LANG");
			// _Convert gets the live block and Trans before any conversion runs.
			this._Convert.ZZLiveBlock = this.ZZLiveBlock;
			this._Convert.Trans = Trans;		
			this._Captions = new Ixlelin.Framework.ZZCaptions();
			this._Captions.DbName = this.DbName;
			this._DocsPermission.Trans = Trans;
			// dbTab builds the panels for this UID; they replace the field's initial WebPanels and
			// are added to the window.
			Ixlelin.Framework.UI.dbTab objdbTab = new Ixlelin.Framework.UI.dbTab();
			objdbTab.UID_CODE = this.UID_CODE;
			objdbTab.Trans = this.Trans;
			objdbTab.Create();
			this.objWebPanels = objdbTab.Panels;
			oWindow.AddPanels(objWebPanels);
			oWindow.Trans = Trans;
			oWindow.ZZLiveBlock = this.ZZLiveBlock;
			oWindow.LOGON_LANG = this.LOGON_LANG;						
			//--- Setting Blocks ---
			Ixlelin.Framework.ZZSetting objZZSetting = new Ixlelin.Framework.ZZSetting();
			// Used only to read the ZZLOOKUP_ANY_COLUMN setting, with "YES" as the second
			// argument.
			objZZSetting.Trans = this.Trans;
			
			// Captions must be loaded before any Caption call below.
			this._Captions.LoadCaption();
			
			//--- Look-up Still In Form ---
			this._WebOption.Name = "Txt_Quick_Field";
			// Both start as VIEW and change to HIDDEN only when the any-column setting is on.
			this._WebOption.STATUS_CODE = "VIEW";
			this._WebOption.VIEW_STATUS_CODE = "VIEW";
			bool bool_ZZLOOKUP_ANY_COLUMN = objZZSetting.getBoolean("ZZLOOKUP_ANY_COLUMN", "YES");
			// When the setting is true, ZZLOOKUP_ANY_COLUMN becomes the first option. Render
			// expands that choice into a search over all fourteen columns.
			if (bool_ZZLOOKUP_ANY_COLUMN)
			{
				this._WebOption.Add("ZZLOOKUP_ANY_COLUMN",
					this._Captions.Caption(UID_CODE, "lbl_ZZLOOKUP_ANY_COLUMN"));
				this._WebOption.STATUS_CODE = "HIDDEN";
				this._WebOption.VIEW_STAGEU_CODE = "HIDDEN";
			}
			// Each option value is a "table.column" string; Render passes the chosen one to
			// AddXWhereClause as the column to search.
			this._WebOption.Add("VENRTBM.VEN_CODE",
				this._Captions.Caption(UID_CODE, "lbl_VEN_CODE"));
			this._WebOption.Add("VENRTBM.VEN_NAME01",
				this._Captions.Caption(UID_CODE, "lbl_VEN_NAME01"));
			this._WebOption.Add("VENRTBM.ACC_CODE01",
				this._Captions.Caption(UID_CODE, "lbl_ACC_CODE01"));
			this._WebOption.Add("VENRTBM.ACC_CODE02",
				this._Captions.Caption(UID_CODE, "lbl_ACC_CODE02"));
			this._WebOption.Add("VENRTBM.ACC_CODE03",
				this._Captions.Caption(UID_CODE, "lbl_ACC_CODE03"));
			this._WebOption.Add("VENRTBM.ACC_CODE04",
				this._Captions.Caption(UID_CODE, "lbl_ACC_CODE04"));
			this._WebOption.Add("VENRTBM.ACC_CODE05",
				this._Captions.Caption(UID_CODE, "lbl_ACC_CODE05"));
			this._WebOption.Add("VENRTBM.ACC_CODE06",
				this._Captions.Caption(UID_CODE, "lbl_ACC_CODE06"));
			this._WebOption.Add("VENRTBM.ACC_CODE07",
				this._Captions.Caption(UID_CODE, "lbl_ACC_CODE07"));
			this._WebOption.Add("VENRTBM.ACC_CODE08",
				this._Captions.Caption(UID_CODE, "lbl_ACC_CODE08"));
			this._WebOption.Add("VENRTBM.ACC_CODE09",
				this._Captions.Caption(UID_CODE, "lbl_ACC_CODE09"));
			this._WebOption.Add("VENRTBM.ACC_CODE10",
				this._Captions.Caption(UID_CODE, "lbl_ACC_CODE10"));
			this._WebOption.Add("VENRTBM.ACC_CODE11",
				this._Captions.Caption(UID_CODE, "lbl_ACC_CODE11"));
			this._WebOption.Add("VENRTBM.ACC_CODE12",
				this._Captions.Caption(UID_CODE, "lbl_ACC_CODE12"));
			// The lookup works through QDD02113C and uses the option list above to decide which
			// column the typed text searches.
			this._WebLookup.UGET_CODE = "QDD02113C";
			this._WebLookup.Trans = this.Trans;
			this._WebLookup.DbName = DbName;
			this._WebLookup.XWebOption = this._WebOption;
			//--- Option Depend Service ---
			Ixlelin.Framework.XOption objXOption = new Ixlelin.Framework.XOption();
			objXOption.UID_CODE = this.UID_CODE;
			objXOption.Trans = this.Trans;
			//--- End Option Depend Service ---
			//--- Field Depend Service ---
			Ixlelin.Framework.XDepend objXDepend = new Ixlelin.Framework.XDepend();
			objXDepend.UID_CODE = this.UID_CODE;
			objXDepend.Trans = this.Trans;
			//--- End Field Depend Service ---
			//--- CDF Elements on Form ---
			Ixlelin.Framework.ZZCDF objZZCDF = new Ixlelin.Framework.ZZCDF();
			// Processed after the fixed boxes are added, so the CDF controls are added after them.
			objZZCDF.UID_CODE = this.UID_CODE;
			objZZCDF.Trans = this.Trans;
			
			this.oXForm = new Ixlelin.Framework.UI.XForm();
			this.oXForm.UID_CODE = this.UID_CODE;
			this.oXForm.DbName = this.DbName;
		
			// VEN_CODE is the only compulsory fixed box. It is 8 characters long and spans 4
			// columns, and its STATUS_CODE is empty, while the account boxes use ADDNEW,UPDATE.
			this.objVENRTBM_VEN_CODE.Name = "Txt_VENRTBM_VEN_CODE";
			this.objVENRTBM_VEN_CODE.OnBlurEvents = "";
			this.objVENRTBM_VEN_CODE.Length = 8;
			this.objVENRTBM_VEN_CODE.Height = 0;
			this.objVENRTBM_VEN_CODE.Decimal_Point = 0;
			this.objVENRTBM_VEN_CODE.STATUS_CODE = "";
			this.objVENRTBM_VEN_CODE.Compulsory = true;
			this.objVENRTBM_VEN_CODE.Caption = this._Captions.Caption(UID_CODE, "lbl_VEN_CODE");
			this.objVENRTBM_VEN_CODE.COLSPAN = 4;
			this.objVENRTBM_VEN_CODE.ROWSPAN = 1;
			// Fixed boxes use Index values 102000 and 103000, then 107000 up to 118000 in steps of
			// 1000, one step per account code.
			this.objVENRTBM_VEN_CODE.Index = 102000;
			this.objVENRTBM_VEN_CODE.NEW_LINE = true;
			this.objVENRTBM_VEN_CODE.NEW_CELL = true;
			this.objVENRTBM_VEN_CODE.LINE_REVEAL = false;
			this.oXForm.AddObject(this.objVENRTBM_VEN_CODE);
		
			this.objVENRTBM_VEN_NAME01.Name = "Txt_VENRTBM_VEN_NAME01";
			this.objVENRTBM_VEN_NAME01.OnBlurEvents = "";
			this.objVENRTBM_VEN_NAME01.Length = 40;
			this.objVENRTBM_VEN_NAME01.Height = 0;
			this.objVENRTBM_VEN_NAME01.Decimal_Point = 0;
			this.objVENRTBM_VEN_NAME01.STATUS_CODE = "";
			this.objVENRTBM_VEN_NAME01.Compulsory = false;
			this.objVENRTBM_VEN_NAME01.Caption = this._Captions.Caption(UID_CODE, "lbl_VEN_NAME01");
			this.objVENRTBM_VEN_NAME01.COLSPAN = 4;
			this.objVENRTBM_VEN_NAME01.ROWSPAN = 1;
			this.objVENRTBM_VEN_NAME01.Index = 103000;
			this.objVENRTBM_VEN_NAME01.NEW_LINE = true;
			this.objVENRTBM_VEN_NAME01.NEW_CELL = true;
			this.objVENRTBM_VEN_NAME01.LINE_REVEAL = false;
			this.oXForm.AddObject(this.objVENRTBM_VEN_NAME01);
			
			// Account code boxes are 15 characters long and span one column. NEW_LINE alternates
			// true and false, so they sit two to a line: ACC_CODE01 starts a line, ACC_CODE02
			// stays beside it, and ACC_CODE03 starts the next line.
			this.objVENRTBM_ACC_CODE01.Name = "Txt_VENRTBM_ACC_CODE01";
			this.objVENRTBM_ACC_CODE01.OnBlurEvents = "";
			this.objVENRTBM_ACC_CODE01.Length = 15;
			this.objVENRTBM_ACC_CODE01.Height = 0;
			this.objVENRTBM_ACC_CODE01.Decimal_Point = 0;
			this.objVENRTBM_ACC_CODE01.STATUS_CODE = "ADDNEW,UPDATE";
			this.objVENRTBM_ACC_CODE01.Compulsory = false;
			this.objVENRTBM_ACC_CODE01.Caption = this._Captions.Caption(UID_CODE, "lbl_ACC_CODE01");
			this.objVENRTBM_ACC_CODE01.COLSPAN = 1;
			this.objVENRTBM_ACC_CODE01.ROWSPAN = 1;
			this.objVENRTBM_ACC_CODE01.Index = 107000;
			this.objVENRTBM_ACC_CODE01.NEW_LINE = true;
			this.objVENRTBM_ACC_CODE01.NEW_CELL = true;
			this.objVENRTBM_ACC_CODE01.LINE_REVEAL = false;
			this.oXForm.AddObject(this.objVENRTBM_ACC_CODE01);
		
			this.objVENRTBM_ACC_CODE02.Name = "Txt_VENRTBM_ACC_CODE02";
			this.objVENRTBM_ACC_CODE02.OnBlurEvents = "";
			this.objVENRTBM_ACC_CODE02.Length = 15;
			this.objVENRTBM_ACC_CODE02.Height = 0;
			this.objVENRTBM_ACC_CODE02.Decimal_Point = 0;
			this.objVENRTBM_ACC_CODE02.STATUS_CODE = "ADDNEW,UPDATE";
			this.objVENRTBM_ACC_CODE02.Compulsory = false;
			this.objVENRTBM_ACC_CODE02.Caption = this._Captions.Caption(UID_CODE, "lbl_ACC_CODE02");
			this.objVENRTBM_ACC_CODE02.COLSPAN = 1;
			this.objVENRTBM_ACC_CODE02.ROWSPAN = 1;
			this.objVENRTBM_ACC_CODE02.Index = 108000;
			this.objVENRTBM_ACC_CODE02.NEW_LINE = false;
			this.objVENRTBM_ACC_CODE02.NEW_CELL = true;
			this.objVENRTBM_ACC_CODE02.LINE_REVEAL = false;
			this.oXForm.AddObject(this.objVENRTBM_ACC_CODE02);
		
			this.objVENRTBM_ACC_CODE03.Name = "Txt_VENRTBM_ACC_CODE03";
			this.objVENRTBM_ACC_CODE03.OnBlurEvents = "";
			this.objVENRTBM_ACC_CODE03.Length = 15;
			this.objVENRTBM_ACC_CODE03.Height = 0;
			this.objVENRTBM_ACC_CODE03.Decimal_Point = 0;
			this.objVENRTBM_ACC_CODE03.STATUS_CODE = "ADDNEW,UPDATE";
			this.objVENRTBM_ACC_CODE03.Compulsory = false;
			this.objVENRTBM_ACC_CODE03.Caption = this._Captions.Caption(UID_CODE, "lbl_ACC_CODE03");
			this.objVENRTBM_ACC_CODE03.COLSPAN = 1;
			this.objVENRTBM_ACC_CODE03.ROWSPAN = 1;
			this.objVENRTBM_ACC_CODE03.Index = 109000;
			this.objVENRTBM_ACC_CODE03.NEW_LINE = true;
			this.objVENRTBM_ACC_CODE03.NEW_CELL = true;
			this.objVENRTBM_ACC_CODE03.LINE_REVEAL = false;
			this.oXForm.AddObject(this.objVENRTBM_ACC_CODE03);
		
			this.objVENRTBM_ACC_CODE04.Name = "Txt_VENRTBM_ACC_CODE04";
			this.objVENRTBM_ACC_CODE04.OnBlurEvents = "";
			this.objVENRTBM_ACC_CODE04.Length = 15;
			this.objVENRTBM_ACC_CODE04.Height = 0;
			this.objVENRTBM_ACC_CODE04.Decimal_Point = 0;
			this.objVENRTBM_ACC_CODE04.STATUS_CODE = "ADDNEW,UPDATE";
			this.objVENRTBM_ACC_CODE04.Compulsory = false;
			this.objVENRTBM_ACC_CODE04.Caption = this._Captions.Caption(UID_CODE, "lbl_ACC_CODE04");
			this.objVENRTBM_ACC_CODE04.COLSPAN = 1;
			this.objVENRTBM_ACC_CODE04.ROWSPAN = 1;
			this.objVENRTBM_ACC_CODE04.Index = 110000;
			this.objVENRTBM_ACC_CODE04.NEW_LINE = false;
			this.objVENRTBM_ACC_CODE04.NEW_CELL = true;
			this.objVENRTBM_ACC_CODE04.LINE_REVEAL = false;
			this.oXForm.AddObject(this.objVENRTBM_ACC_CODE04);
		
			this.objVENRTBM_ACC_CODE05.Name = "Txt_VENRTBM_ACC_CODE05";
			this.objVENRTBM_ACC_CODE05.OnBlurEvents = "";
			this.objVENRTBM_ACC_CODE05.Length = 15;
			this.objVENRTBM_ACC_CODE05.Height = 0;
			this.objVENRTBM_ACC_CODE05.Decimal_Point = 0;
			this.objVENRTBM_ACC_CODE05.STATUS_CODE = "ADDNEW,UPDATE";
			this.objVENRTBM_ACC_CODE05.Compulsory = false;
			this.objVENRTBM_ACC_CODE05.Caption = this._Captions.Caption(UID_CODE, "lbl_ACC_CODE05");
			this.objVENRTBM_ACC_CODE05.COLSPAN = 1;
			this.objVENRTBM_ACC_CODE05.ROWSPAN = 1;
			this.objVENRTBM_ACC_CODE05.Index = 111000;
			this.objVENRTBM_ACC_CODE05.NEW_LINE = true;
			this.objVENRTBM_ACC_CODE05.NEW_CELL = true;
			this.objVENRTBM_ACC_CODE05.LINE_REVEAL = false;
			this.oXForm.AddObject(this.objVENRTBM_ACC_CODE05);
		
			this.objVENRTBM_ACC_CODE06.Name = "Txt_VENRTBM_ACC_CODE06";
			this.objVENRTBM_ACC_CODE06.OnBlurEvents = "";
			this.objVENRTBM_ACC_CODE06.Length = 15;
			this.objVENRTBM_ACC_CODE06.Height = 0;
			this.objVENRTBM_ACC_CODE06.Decimal_Point = 0;
			this.objVENRTBM_ACC_CODE06.STATUS_CODE = "ADDNEW,UPDATE";
			this.objVENRTBM_ACC_CODE06.Compulsory = false;
			this.objVENRTBM_ACC_CODE06.Caption = this._Captions.Caption(UID_CODE, "lbl_ACC_CODE06");
			this.objVENRTBM_ACC_CODE06.COLSPAN = 1;
			this.objVENRTBM_ACC_CODE06.ROWSPAN = 1;
			this.objVENRTBM_ACC_CODE06.Index = 112000;
			this.objVENRTBM_ACC_CODE06.NEW_LINE = false;
			this.objVENRTBM_ACC_CODE06.NEW_CELL = true;
			this.objVENRTBM_ACC_CODE06.LINE_REVEAL = false;
			this.oXForm.AddObject(this.objVENRTBM_ACC_CODE06);
		
			this.objVENRTBM_ACC_CODE07.Name = "Txt_VENRTBM_ACC_CODE07";
			this.objVENRTBM_ACC_CODE07.OnBlurEvents = "";
			this.objVENRTBM_ACC_CODE07.Length = 15;
			this.objVENRTBM_ACC_CODE07.Height = 0;
			this.objVENRTBM_ACC_CODE07.Decimal_Point = 0;
			this.objVENRTBM_ACC_CODE07.STATUS_CODE = "ADDNEW,UPDATE";
			this.objVENRTBM_ACC_CODE07.Compulsory = false;
			this.objVENRTBM_ACC_CODE07.Caption = this._Captions.Caption(UID_CODE, "lbl_ACC_CODE07");
			this.objVENRTBM_ACC_CODE07.COLSPAN = 1;
			this.objVENRTBM_ACC_CODE07.ROWSPAN = 1;
			this.objVENRTBM_ACC_CODE07.Index = 113000;
			this.objVENRTBM_ACC_CODE07.NEW_LINE = true;
			this.objVENRTBM_ACC_CODE07.NEW_CELL = true;
			this.objVENRTBM_ACC_CODE07.LINE_REVEAL = false;
			this.oXForm.AddObject(this.objVENRTBM_ACC_CODE07);
		
			this.objVENRTBM_ACC_CODE08.Name = "Txt_VENRTBM_ACC_CODE08";
			this.objVENRTBM_ACC_CODE08.OnBlurEvents = "";
			this.objVENRTBM_ACC_CODE08.Length = 15;
			this.objVENRTBM_ACC_CODE08.Height = 0;
			this.objVENRTBM_ACC_CODE08.Decimal_Point = 0;
			this.objVENRTBM_ACC_CODE08.STATUS_CODE = "ADDNEW,UPDATE";
			this.objVENRTBM_ACC_CODE08.Compulsory = false;
			this.objVENRTBM_ACC_CODE08.Caption = this._Captions.Caption(UID_CODE, "lbl_ACC_CODE08");
			this.objVENRTBM_ACC_CODE08.COLSPAN = 1;
			this.objVENRTBM_ACC_CODE08.ROWSPAN = 1;
			this.objVENRTBM_ACC_CODE08.Index = 114000;
			this.objVENRTBM_ACC_CODE08.NEW_LINE = false;
			this.objVENRTBM_ACC_CODE08.NEW_CELL = true;
			this.objVENRTBM_ACC_CODE08.LINE_REVEAL = false;
			this.oXForm.AddObject(this.objVENRTBM_ACC_CODE08);
		
			this.objVENRTBM_ACC_CODE09.Name = "Txt_VENRTBM_ACC_CODE09";
			this.objVENRTBM_ACC_CODE09.OnBlurEvents = "";
			this.objVENRTBM_ACC_CODE09.Length = 15;
			this.objVENRTBM_ACC_CODE09.Height = 0;
			this.objVENRTBM_ACC_CODE09.Decimal_Point = 0;
			this.objVENRTBM_ACC_CODE09.STATUS_CODE = "ADDNEW,UPDATE";
			this.objVENRTBM_ACC_CODE09.Compulsory = false;
			this.objVENRTBM_ACC_CODE09.Caption = this._Captions.Caption(UID_CODE, "lbl_ACC_CODE09");
			this.objVENRTBM_ACC_CODE09.COLSPAN = 1;
			this.objVENRTBM_ACC_CODE09.ROWSPAN = 1;
			this.objVENRTBM_ACC_CODE09.Index = 115000;
			this.objVENRTBM_ACC_CODE09.NEW_LINE = true;
			this.objVENRTBM_ACC_CODE09.NEW_CELL = true;
			this.objVENRTBM_ACC_CODE09.LINE_REVEAL = false;
			this.oXForm.AddObject(this.objVENRTBM_ACC_CODE09);
		
			this.objVENRTBM_ACC_CODE10.Name = "Txt_VENRTBM_ACC_CODE10";
			this.objVENRTBM_ACC_CODE10.OnBlurEvents = "";
			this.objVENRTBM_ACC_CODE10.Length = 15;
			this.objVENRTBM_ACC_CODE10.Height = 0;
			this.objVENRTBM_ACC_CODE10.Decimal_Point = 0;
			this.objVENRTBM_ACC_CODE10.STATUS_CODE = "ADDNEW,UPDATE";
			this.objVENRTBM_ACC_CODE10.Compulsory = false;
			this.objVENRTBM_ACC_CODE10.Caption = this._Captions.Caption(UID_CODE, "lbl_ACC_CODE10");
			this.objVENRTBM_ACC_CODE10.COLSPAN = 1;
			this.objVENRTBM_ACC_CODE10.ROWSPAN = 1;
			this.objVENRTBM_ACC_CODE10.Index = 116000;
			this.objVENRTBM_ACC_CODE10.NEW_LINE = false;
			this.objVENRTBM_ACC_CODE10.NEW_CELL = true;
			this.objVENRTBM_ACC_CODE10.LINE_REVEAL = false;
			this.oXForm.AddObject(this.objVENRTBM_ACC_CODE10);
		
			this.objVENRTBM_ACC_CODE11.Name = "Txt_VENRTBM_ACC_CODE11";
			this.objVENRTBM_ACC_CODE11.OnBlurEvents = "";
			this.objVENRTBM_ACC_CODE11.Length = 15;
			this.objVENRTBM_ACC_CODE11.Height = 0;
			this.objVENRTBM_ACC_CODE11.Decimal_Point = 0;
			this.objVENRTBM_ACC_CODE11.STATUS_CODE = "ADDNEW,UPDATE";
			this.objVENRTBM_ACC_CODE11.Compulsory = false;
			this.objVENRTBM_ACC_CODE11.Caption = this._Captions.Caption(UID_CODE, "lbl_ACC_CODE11");
			this.objVENRTBM_ACC_CODE11.COLSPAN = 1;
			this.objVENRTBM_ACC_CODE11.ROWSPAN = 1;
			this.objVENRTBM_ACC_CODE11.Index = 117000;
			this.objVENRTBM_ACC_CODE11.NEW_LINE = true;
			this.objVENRTBM_ACC_CODE11.NEW_CELL = true;
			this.objVENRTBM_ACC_CODE11.LINE_REVEAL = false;
			this.oXForm.AddObject(this.objVENRTBM_ACC_CODE11);
		
			this.objVENRTBM_ACC_CODE12.Name = "Txt_VENRTBM_ACC_CODE12";
			this.objVENRTBM_ACC_CODE12.OnBlurEvents = "";
			this.objVENRTBM_ACC_CODE12.Length = 15;
			this.objVENRTBM_ACC_CODE12.Height = 0;
			this.objVENRTBM_ACC_CODE12.Decimal_Point = 0;
			this.objVENRTBM_ACC_CODE12.STATUS_CODE = "ADDNEW,UPDATE";
			this.objVENRTBM_ACC_CODE12.Compulsory = false;
			this.objVENRTBM_ACC_CODE12.Caption = this._Captions.Caption(UID_CODE, "lbl_ACC_CODE12");
			this.objVENRTBM_ACC_CODE12.COLSPAN = 1;
			this.objVENRTBM_ACC_CODE12.ROWSPAN = 1;
			this.objVENRTBM_ACC_CODE12.Index = 118000;
			this.objVENRTBM_ACC_CODE12.NEW_LINE = false;
			this.objVENRTBM_ACC_CODE12.NEW_CELL = true;
			this.objVENRTBM_ACC_CODE12.LINE_REVEAL = false;
			this.oXForm.AddObject(this.objVENRTBM_ACC_CODE12);
		
			//--- Process CDF Elements ---	
			objZZCDF.Process();
			// Picks a control type from CDF_TP_CODE: D gives a date box, L a check box, N a float
			// box, and any other code a text box. For example, a row with type N and DECIMAL_POINT
			// 2 becomes a WebFloatBox with Decimal_Point 2.
			foreach (Dot.StreamObject.VContexts VCDF in objZZCDF.ZZCDFS)
			{
				if (VCDF.getValue("CDF_TP_CODE") == "D")
					this._ZZCDFElect.Add(new Ixlelin.Framework.UI.WebDateBox());
				else if (VCDF.getValue("CDF_TP_CODE") == "L")
					this._ZZCDFElect.Add(new Ixlelin.Framework.UI.WebCheckBox());
				else if (VCDF.getValue("CDF_TP_CODE") == "N")
					this._ZZCDFElect.Add(new Ixlelin.Framework.UI.WebFloatBox());
				else
					this._ZZCDFElect.Add(new Ixlelin.Framework.UI.WebTextBox());
				//--- Load Properties ---
				this._ZZCDFElect[this._ZZCDFElect.Count - 1].Name = 
					"Txt_CDF_" + VCDF.getValue("CDF_CODE");
				// The length comes from the CDF row, and the control is named Txt_CDF_ plus
				// CDF_CODE.
				this._ZZCDFElect[this._ZZCDFElect.Count - 1].Length = 
					VCDF.getInteger("CDF_LENGTH");
				// CDF controls use Height 1, while the fixed boxes use 0.
				this._ZZCDFElect[this._ZZCDFElect.Count - 1].Height = 1;
				this._ZZCDFElect[this._ZZCDFElect.Count - 1].Decimal_Point = 
					VCDF.getInteger("DECIMAL_POINT");
				this._ZZCDFElect[this._ZZCDFElect.Count - 1].STATUS_CODE = 
					VCDF.getValue("STATUS_CODE");
				// A CDF column is compulsory exactly when COLUMN_NULLABLE is false.
				this._ZZCDFElect[this._ZZCDFElect.Count - 1].Compulsory = 
					!VCDF.getBoolean("COLUMN_NULLABLE");
				// A non-empty LABEL_ID is resolved through the caption table; otherwise CDF_NAME01
				// is used as the caption as it stands.
				if (VCDF.getValue("LABEL_ID") != "")
					this._ZZCDFElect[this._ZZCDFElect.Count - 1].Caption = 
						this._Captions.Caption(UID_CODE, VCDF.getValue("LABEL_ID"));
				else
					this._ZZCDFElect[this._ZZCDFElect.Count - 1].Caption = 
						VCDF.getValue("CDF_NAME01");
				this._ZZCDFElect[this._ZZCDFElect.Count - 1].COLSPAN = 1;
				this._ZZCDFElect[this._ZZCDFElect.Count - 1].ROWSPAN = 1;
				// The index comes from the CDF row's ORDINAL, so it is compared against the fixed
				// boxes' Index values from 102000 to 118000.
				this._ZZCDFElect[this._ZZCDFElect.Count - 1].Index = 
					VCDF.getInteger("ORDINAL");
				this._ZZCDFElect[this._ZZCDFElect.Count - 1].NEW_LINE = true;
				this._ZZCDFElect[this._ZZCDFElect.Count - 1].NEW_CELL = true;
				this._ZZCDFElect[this._ZZCDFElect.Count - 1].LINE_REVEAL = false;
				// Each CDF control starts its own line and goes on the form right after it is
				// configured.
				this.oXForm.AddObject(this._ZZCDFElect[this._ZZCDFElect.Count - 1]);
			}
			//--- End. Process CDF Elements ---	
			
			//--- Edit Authority ---
			if (this._DocsPermission.AccessRight(UID_CODE, ZZLOGON_ID, "SECURITY_CODE"))
			{
				// Reached only when AccessRight grants SECURITY_CODE to the logged-on user. These
				// captions use AuthObject instead of AddObject and are laid out two per line:
				// every odd-numbered one sets NEW_LINE true.
				this.objVENRTBM_USECURITY_CODE1.NEW_LINE = true;
				this.objVENRTBM_USECURITY_CODE1.Name = "Txt_VENRTBM_USECURITY_CODE1";
				this.objVENRTBM_USECURITY_CODE1.Caption = this._Captions.Caption(UID_CODE, "lbl_USECURITY_CODE1");
				this.oXForm.AuthObject(this.objVENRTBM_USECURITY_CODE1);
				this.objVENRTBM_USECURITY_CODE2.Name = "Txt_VENRTBM_USECURITY_CODE2";
				this.objVENRTBM_USECURITY_CODE2.Caption = this._Captions.Caption(UID_CODE, "lbl_USECURITY_CODE2");
				this.oXForm.AuthObject(this.objVENRTBM_USECURITY_CODE2);
				
				this.objVENRTBM_USECURITY_CODE3.NEW_LINE = true;
				this.objVENRTBM_USECURITY_CODE3.Name = "Txt_VENRTBM_USECURITY_CODE3";
				this.objVENRTBM_USECURITY_CODE3.Caption = this._Captions.Caption(UID_CODE, "lbl_USECURITY_CODE3");
				this.oXForm.AuthObject(this.objVENRTBM_USECURITY_CODE3);
				this.objVENRTBM_USECURITY_CODE4.Name = "Txt_VENRTBM_USECURITY_CODE4";
				this.objVENRTBM_USECURITY_CODE4.Caption = this._Captions.Caption(UID_CODE, "lbl_USECURITY_CODE4");
				this.oXForm.AuthObject(this.objVENRTBM_USECURITY_CODE4);
				
				this.objVENRTBM_USECURITY_CODE5.NEW_LINE = true;
				this.objVENRTBM_USECURITY_CODE5.Name = "Txt_VENRTBM_USECURITY_CODE5";
				this.objVENRTBM_USECURITY_CODE5.Caption = this._Captions.Caption(UID_CODE, "lbl_USECURITY_CODE5");
				this.oXForm.AuthObject(this.objVENRTBM_USECURITY_CODE5);
				this.objVENRTBM_USECURITY_CODE6.Name = "Txt_VENRTBM_USECURITY_CODE6";
				this.objVENRTBM_USECURITY_CODE6.Caption = this._Captions.Caption(UID_CODE, "lbl_USECURITY_CODE6");
				this.oXForm.AuthObject(this.objVENRTBM_USECURITY_CODE6);
				
				this.objVENRTBM_USECURITY_RIGHT.NEW_LINE = true;
				this.objVENRTBM_USECURITY_RIGHT.Name = "Txt_VENRTBM_USECURITY_RIGHT";
				this.objVENRTBM_USECURITY_RIGHT.Caption = this._Captions.Caption(UID_CODE, "lbl_USECURITY_RIGHT");
				this.oXForm.AuthObject(this.objVENRTBM_USECURITY_RIGHT);
				// NEW_LINE false keeps USTAGE_CODE on the same line as USECURITY_RIGHT. Its text
				// is filled in Render from ZZVIEW_STAGEU_CODE.
				this.objVENRTBM_USTAGE_CODE.NEW_LINE = false;
				this.objVENRTBM_USTAGE_CODE.Name = "Txt_VENRTBM_USTAGE_CODE";
				this.objVENRTBM_USTAGE_CODE.Caption = this._Captions.Caption(UID_CODE, "lbl_USTAGE_CODE");
				this.oXForm.AuthObject(this.objVENRTBM_USTAGE_CODE);
				
				this.objVENRTBM_UZADD_DATE.NEW_LINE = true;
				this.objVENRTBM_UZADD_DATE.Name = "Txt_VENRTBM_UZADD_DATE";
				this.objVENRTBM_UZADD_DATE.Caption = this._Captions.Caption(UID_CODE, "lbl_UZADD_DATE");
				this.oXForm.AuthObject(this.objVENRTBM_UZADD_DATE);
				this.objVENRTBM_UZADD_USER.Name = "Txt_VENRTBM_UZADD_USER";
				this.objVENRTBM_UZADD_USER.Caption = this._Captions.Caption(UID_CODE, "lbl_UZADD_USER");
				this.oXForm.AuthObject(this.objVENRTBM_UZADD_USER);
				
				this.objVENRTBM_UZCHG_DATE.NEW_LINE = true;
				this.objVENRTBM_UZCHG_DATE.Name = "Txt_VENRTBM_UZCHG_DATE";
				this.objVENRTBM_UZCHG_DATE.Caption = this._Captions.Caption(UID_CODE, "lbl_UZCHG_DATE");
				this.oXForm.AuthObject(this.objVENRTBM_UZCHG_DATE);
				this.objVENRTBM_UZCHG_USER.Name = "Txt_VENRTBM_UZCHG_USER";
				this.objVENRTBM_UZCHG_USER.Caption = this._Captions.Caption(UID_CODE, "lbl_UZCHG_USER");
				this.oXForm.AuthObject(this.objVENRTBM_UZCHG_USER);
			}
			//--- End. Edit Authority ---
			
			//--- Passing Value ---
			this.objDATA_VFS_UXDIR_CODE.Name = "Txt_DATA_VFS_UXDIR_CODE";
			// A hidden box with Index 102002, which falls between VEN_CODE (102000) and VEN_NAME01
			// (103000).
			this.objDATA_VFS_UXDIR_CODE.Caption = this._Captions.Caption(UID_CODE, "lbl_UXDIR_CODE");
			this.objDATA_VFS_UXDIR_CODE.NEW_CELL = true;
			this.objDATA_VFS_UXDIR_CODE.NEW_LINE = true;
			this.objDATA_VFS_UXDIR_CODE.Index = 102002;
			this.objDATA_VFS_UXDIR_CODE.STATUS_CODE = "HIDDEN";
			this.oXForm.AddObject(this.objDATA_VFS_UXDIR_CODE);
			
			// Registered outside the permission block, so every user's form carries the fixed UID
			// text.
			this.objVENRTBM_XUID_CODE.NEW_LINE = true;
			this.objVENRTBM_XUID_CODE.Name = "Txt_VENRTBM_XUID_CODE";
			this.objVENRTBM_XUID_CODE.Caption = this._Captions.Caption(UID_CODE, "lbl_XUID_CODE");
			this.objVENRTBM_XUID_CODE.Text = "UID02113C";
			this.oXForm.AuthObject(this.objVENRTBM_XUID_CODE);			
			this._Captions.Caption(UID_CODE, "lbl_XUID_CODE");
			//--- End. Passing Value ---

			//--- Process to Field Depends Promise ---
			objXDepend.Process();
			// Dependencies are attached only after every control, including the CDF ones, is on
			// the form.
			this.oXForm.AddXDepend(objXDepend.Depends);
			
			//--- Add Form into Window ---
			this.oWindow.AddWebForm(this.oXForm);
			
			//--- Output Cell Lookup ---
			this._WebCellsPanel.ZZMUKI_EDITION = IXLELIN_EDITION;
			// The grid's properties are set before its OnInit, and WxfLook_Up is set after it.
			this._WebCellsPanel.Name = "Wxf";
			this._WebCellsPanel.UID_CODE = UID_CODE;
			this._WebCellsPanel.USQL_CODE = "QID02113C";
			this._WebCellsPanel.STATUS_CODE = "VIEW";
			this._WebCellsPanel.IsRender = true;
			this._WebCellsPanel.DbName = DbName;
			this._WebCellsPanel.PageSize = 15;
			this._WebCellsPanel.OnInit(objHttpContext);
			this._WebCellsPanel.WxfLook_Up = true;
			
			// The window gets DbName and its OnInit last, after the panels and the form have been
			// added to it.
			oWindow.DbName = this.DbName;
			oWindow.OnInit(objHttpContext);
		}
		/// <summary>
		/// Draws the form for this request. Run OnInit first, and load the entity before this,
		/// because the toolbars read the entity's DATA_STATUS_CODE and the grid reads its PK_DATA.
		/// </summary>
		public void Render(System.Web.UI.HtmlTextWriter objTextWriter)
		{
			// Stores this request's stage code under the UID02113C panel.
			this.objWebPanels[ "UID02113C", "stage" ] = ZZVIEW_STAGEU_CODE;
			
			// The UPDATE toolbar is built from the entity's data status, and its buttons replace
			// objWebBTNS before being added to the window.
			Ixlelin.Framework.UI.dbToolbar objdbToolbar = new Ixlelin.Framework.UI.dbToolbar();
			objdbToolbar.BTNS_CODE = "UPDATE;";
			objdbToolbar.UID_CODE = UID_CODE;
			objdbToolbar.Trans = Trans;
			objdbToolbar.DATA_STATUS_CODE = this._UID02113CEntity.DATA_STATUS_CODE;
			objdbToolbar.Process();
			this.objWebBTNS = objdbToolbar.XWebBTNS;
			
			// Processes the FUNS button class for the UID02113C_FUNS;Basic_VFS codes, using the
			// same entity status.
			Ixlelin.Framework.ZZBTNS objZZBTNS1 = new Ixlelin.Framework.ZZBTNS();
			objZZBTNS1.BTNS_CODE = "UID02113C_FUNS;Basic_VFS";
			objZZBTNS1.UID_CODE =  UID_CODE;
			objZZBTNS1.BTN_CLASS_CODE =  "FUNS";
			objZZBTNS1.Trans = Trans;
			objZZBTNS1.DATA_STATUS_CODE = this._UID02113CEntity.DATA_STATUS_CODE;
			objZZBTNS1.Process();
			if (objZZBTNS1.BTNS != null)
			{
			}

			// Processes the PRINT button class and also passes the view stage code.
			Ixlelin.Framework.ZZBTNS objZZBTNS2 = new Ixlelin.Framework.ZZBTNS();
			objZZBTNS2.BTNS_CODE = "ADVANCE;UID02113C";
			objZZBTNS2.UID_CODE =  UID_CODE;
			objZZBTNS2.BTN_CLASS_CODE =  "PRINT";
			objZZBTNS2.VIEW_STAGEU_CODE = this.ZZVIEW_STAGEU_CODE;
			objZZBTNS2.Trans = Trans;
			objZZBTNS2.DATA_STATUS_CODE = this._UID02113CEntity.DATA_STATUS_CODE;

			objZZBTNS2.Process();
			if (objZZBTNS2.BTNS != null)
			{
			}

			//--- Add DIV Button ---			
			this.oWindow.AddToolBar(this.objWebBTNS);
			
			//--- Passing Value into User-Interface ---
			this.objVENRTBM_USTAGE_CODE.Text = this.ZZVIEW_STAGEU_CODE;
			// Writes the view codes back into the status, so the next request's OnInit reads the
			// same values.
			this._STATUS_DATA["ZZVIEW_STATUS_CODE"] = this.ZZVIEW_STATUS_CODE;
			this._STATUS_DATA["ZZVIEW_STAGEU_CODE"] = this.ZZVIEW_STAGEU_CODE;
			this.oWindow.VIEW_STATUS_CODE = this.ZZVIEW_STATUS_CODE;
			this.oWindow.VIEW_STAGEU_CODE = this.ZZVIEW_STAGEU_CODE;
			
			// The grid gets the same view codes and event arguments as the window.
			this._WebCellsPanel.Trans = Trans;
			this._WebCellsPanel.VIEW_STATUS_CODE = this.ZZVIEW_STATUS_CODE;
			this._WebCellsPanel.VIEW_STAGEU_CODE = this.ZZVIEW_STAGEU_CODE;
			//--- Add Event-Args Status ---
			this._WebCellsPanel.ZZEventArgs = this.ZZEventArgs;
			// The grid's pointer is set from the entity's PK_DATA.
			this._WebCellsPanel.Pointer_Value = this._UID02113CEntity.PK_DATA;
			// OnInit sets USQL_CODE to QID02113C, so after OnInit this branch is taken.
			if (this._WebCellsPanel.USQL_CODE != "")
			{
				// Restricts the rows to those whose VEN_CODE equals the XVEN_CODE value held in
				// the UID02113A panel.
				this._WebCellsPanel.AddSimpleWhereClause("VENRTBM","VEN_CODE",
					this.objWebPanels[ "UID02113A", "XVEN_CODE" ]);
				// A search clause is added only when both a column choice and search text are
				// present.
				if (this._WebOption.Text != "" && this._WebLookup.Text != "")
				{
					// Builds
					// ";VENRTBM.VEN_CODE;VENRTBM.VEN_NAME01;VENRTBM.ACC_CODE01;...;VENRTBM.ACC_CODE12",
					// fourteen columns, each preceded by a semicolon.
					string strAnyTxt = "";
					strAnyTxt += ";" + "VENRTBM.VEN_CODE";
					strAnyTxt += ";" + "VENRTBM.VEN_NAME01";
					strAnyTxt += ";" + "VENRTBM.ACC_CODE01";
					strAnyTxt += ";" + "VENRTBM.ACC_CODE02";
					strAnyTxt += ";" + "VENRTBM.ACC_CODE03";
					strAnyTxt += ";" + "VENRTBM.ACC_CODE04";
					strAnyTxt += ";" + "VENRTBM.ACC_CODE05";
					strAnyTxt += ";" + "VENRTBM.ACC_CODE06";
					strAnyTxt += ";" + "VENRTBM.ACC_CODE07";
					strAnyTxt += ";" + "VENRTBM.ACC_CODE08";
					strAnyTxt += ";" + "VENRTBM.ACC_CODE09";
					strAnyTxt += ";" + "VENRTBM.ACC_CODE10";
					strAnyTxt += ";" + "VENRTBM.ACC_CODE11";
					strAnyTxt += ";" + "VENRTBM.ACC_CODE12";
					
					Dot.StreamObject.ZZTrace.Error(ZFILE_NAME, "lookup_xxxxxx" + this._WebOption.Text);
					// Three cases. An option text containing ";" is passed as a column list in
					// any-column mode. Exactly ZZLOOKUP_ANY_COLUMN is replaced by the
					// fourteen-column list. Anything else is one column with an empty mode: for
					// example, option VENRTBM.ACC_CODE03 with text 4100 gives AddXWhereClause("",
					// "VENRTBM.ACC_CODE03", "4100").
					if (this._WebOption.Text.IndexOf(";") >= 0)
						this._WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN",
							this._WebOption.Text, this._WebLookup.Text);
					else if (this._WebOption.Text == "ZZLOOKUP_ANY_COLUMN")
						this._WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN",
							strAnyTxt, this._WebLookup.Text);
					else
						this._WebCellsPanel.AddXWhereClause("",
							this._WebOption.Text, this._WebLookup.Text);
				}
			}
			// Runs only after every where clause has been added.
			this._WebCellsPanel.Process();
			// The window receives the status that now carries the written-back view codes.
			oWindow.WindowsStatus = this._STATUS_DATA;
			oWindow.UID_CODE = "UID02113C";
			oWindow.Template = "";
			oWindow.Trans = this.Trans;
			oWindow.Exceptions = Exceptions;
			// Writes the complete window, with its form, toolbar and grid, to the writer.
			oWindow.Render(objTextWriter);

		}
	
		#region " Data Me-Control Block "
		/// <summary>
		/// Replacing the entity changes what setValue, getValue and Render read from and write to.
		/// </summary>
		public UID02113CE Entity 
		{
			get {return _UID02113CEntity;}
			set {_UID02113CEntity = value;}
		}

		/// <summary>
		/// Callers set this and ZZWebOption before Render to drive the grid search.
		/// </summary>
		public string ZZLookup 
		{
			get {return _WebLookup.Text;}
			set {_WebLookup.Text = value;}
		}
		public string ZZWebOption 
		{
			get {return _WebOption.Text;}
			set {_WebOption.Text = value;}
		}
		/// <summary>
		/// Can replace the panels, but OnInit assigns the panels built by dbTab, so a value set
		/// before OnInit does not last.
		/// </summary>
		public Ixlelin.Framework.UI.WebPanels ZZPanels 
		{
			get {return this.objWebPanels;}
			set {this.objWebPanels = value;}
		}
		/// <summary>
		/// Overwritten in OnInit by ZZGeneral.DbName().
		/// </summary>
		public string DbName 
		{
			get {return _DbName;}
			set {_DbName = value;}
		}
		/// <summary>
		/// Overwritten in OnInit from the status; it selects the live-management entry used for
		/// LOGON_ID and the fallback language.
		/// </summary>
		public string ZZLiveBlock 
		{
			get {return _ZZLiveBlock;}
			set {_ZZLiveBlock = value;}
		}
		/// <summary>
		/// Set in OnInit from the live block and used by the SECURITY_CODE permission check.
		/// </summary>
		public string ZZLOGON_ID 
		{
			get {return _ZZLOGON_ID;}
			set {_ZZLOGON_ID = value;}
		}
		public string ZZEventOpts 
		{
			get {return _ZZEventOpts;}
			set {_ZZEventOpts = value;}
		}
		/// <summary>
		/// Loaded from the status in OnInit and written back to it in Render.
		/// </summary>
		public string ZZVIEW_STATUS_CODE 
		{
			get {return _ZZVIEW_STATUS_CODE;}
			set {_ZZVIEW_STATUS_CODE = value;}
		}
		public string ZZVIEW_STAGEU_CODE 
		{
			get {return _ZZVIEW_STAGEU_CODE;}
			set {_ZZVIEW_STAGEU_CODE = value;}
		}
		public string ZZEventStatus 
		{
			get {return _ZZEventStatus;}
			set {_ZZEventStatus = value;}
		}
		public string ZZEventStage 
		{
			get {return _ZZEventStage;}
			set {_ZZEventStage = value;}
		}
		public string ZZEventArgs 
		{
			get {return _ZZEventArgs;}
			set {_ZZEventArgs = value;}
		}
		public string LOGON_LANG 
		{
			get {return _LOGON_LANG;}
			set {_LOGON_LANG = value;}
		}
		public string ATVT_CODE 
		{
			get {return _ATVT_CODE;}
			set {_ATVT_CODE = value;}
		}
		/// <summary>
		/// Render's toolbars use the entity's DATA_STATUS_CODE, not this property.
		/// </summary>
		public string DATA_STATUS_CODE 
		{
			get {return _DATA_STATUS_CODE;}
			set {_DATA_STATUS_CODE = value;}
		}
	#endregion

	}
	#endregion
}
