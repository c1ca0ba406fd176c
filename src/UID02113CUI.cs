/*
 * A web page action that reads, defaults, adds, updates, deletes and runs custom actions on one
 * VENRTBM vendor row keyed by VEN_CODE. Data goes through the model object _UID02113CM, and the
 * view object _UID02113CV holds the entity, the panel state and the exceptions shown to the user.
 * OnInit loads the view and copies the database name, event args and logon ID. Process then opens
 * a writable StreamContext, gives it to the model and runs base.Process inside a try that rolls
 * back on error and always closes the context. Each On* handler calls one model method and
 * replaces the view's entity and stage codes only when the result is clean. The write handlers
 * also commit at that point.
 */
using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.Business;
using System.Web;
using System.Web.UI;
using Ixlelin.Framework.Util;
using Ixlelin.Framework.UI;
namespace Ixlelin.UserPanel
{
  public class UID02113CUI:BaseAction
  {
		#region ATTRIBUTE
		/// <summary>
		/// Used as the trace tag on every ZZTrace call here and as the name of the
		/// LogisticException built in Process.
		/// </summary>
		private const string ZFILE_NAME="UID02113CC";
    private const string IXLELIN_EDITION = "MIN"; //MIN/STANDARD
    /// <summary>
    /// Shared by OnRetrieve and OnUserDef. Both set UDEF_CODE before passing it to the model, and
    /// LOOKUP also fills its Data entries.
    /// </summary>
    private XEventArgs _XEventArgs = new XEventArgs();
   	private UID02113CM _UID02113CM = new UID02113CM();
    #region WEBDESIGNER動態產生變數 - CONTROLS
		private Ixlelin.Framework.UI.WebLookup objWebLookup = new Ixlelin.Framework.UI.WebLookup();
    private Ixlelin.Framework.UI.WebOption objWebOption = new Ixlelin.Framework.UI.WebOption();
    /// <summary>
    /// Only its VIEW_STATUS is touched here, restored from the panel context on ACTIVETAB.
    /// </summary>
    private Ixlelin.Framework.UI.WebCellsPanel oWebWxfPanel = new Ixlelin.Framework.UI.WebCellsPanel();
    private ZZCaptions _Captions = new ZZCaptions();
  	#endregion
		/// <summary>
		/// Holds the entity being edited, the ZZ lookup, option and stage values, the ZZPanels
		/// store shared with other panels such as UID02113A, and the Exceptions list that reaches
		/// the user.
		/// </summary>
		private UID02113CV _UID02113CV = new UID02113CV();
 		#endregion 
 		#region 事件
  	/// <summary>
  	/// cDefined_Code picks how the query entity is prepared before _UID02113CM.Retrieves runs.
  	/// LOOKUP sets search arguments, PICKUP takes the key from the event options and ACTIVETAB
  	/// restores saved panel state. Any other code, such as the "NEXT" passed by OnDelete, goes
  	/// straight to the query.
  	/// </summary>
  	public override void OnRetrieve(string cDefined_Code)
    {
        _XEventArgs.UDEF_CODE = cDefined_Code;
        UID02113CE oUID02113CE = _UID02113CV.Entity;
				#region LOOKUP
        if (cDefined_Code == "LOOKUP")
        {
            // There are three lookup modes: a named column searches only that column, the
            // ZZLOOKUP_ANY_COLUMN sentinel searches every listed column, and an empty option falls
            // back to VEN_CODE. Each mode saves its lookup text and mode in ZZPanels so ACTIVETAB
            // can restore them.
            if (_UID02113CV.ZZWebOption != "")
            {
                if (_UID02113CV.ZZWebOption != "ZZLOOKUP_ANY_COLUMN")
                {
                    // For example, ZZWebOption "VEN_NAME01" with lookup text "ABC" sends column
                    // "VEN_NAME01" to the model and stores the same pair in the panel.
                    _XEventArgs.Data["LOOKUP_DATA"] = _UID02113CV.ZZLookup;
                    _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = _UID02113CV.ZZWebOption;

                    _UID02113CV.ZZPanels["UID02113C", "lookup"] = _UID02113CV.ZZLookup;
                    _UID02113CV.ZZPanels["UID02113C", "column"] = _UID02113CV.ZZWebOption;
                }
                else
                {
                    // Each name is appended with a leading ';', so the result begins
                    // ";VENRTBM.VEN_CODE;VENRTBM.VEN_NAME01;" and holds 14 table-qualified names,
                    // the same columns UID02113CE maps.
                    string cColumns = "";
                    cColumns += ";VENRTBM.VEN_CODE";
                    cColumns += ";VENRTBM.VEN_NAME01";
                    cColumns += ";VENRTBM.ACC_CODE01";
                    cColumns += ";VENRTBM.ACC_CODE02";
                    cColumns += ";VENRTBM.ACC_CODE03";
                    cColumns += ";VENRTBM.ACC_CODE04";
                    cColumns += ";VENRTBM.ACC_CODE05";
                    cColumns += ";VENRTBM.ACC_CODE06";
                    cColumns += ";VENRTBM.ACC_CODE07";
                    cColumns += ";VENRTBM.ACC_CODE08";
                    cColumns += ";VENRTBM.ACC_CODE09";
                    cColumns += ";VENRTBM.ACC_CODE10";
                    cColumns += ";VENRTBM.ACC_CODE11";
                    cColumns += ";VENRTBM.ACC_CODE12";

                    _XEventArgs.Data["LOOKUP_DATA"] = _UID02113CV.ZZLookup;
                    _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = cColumns;

                    _UID02113CV.ZZPanels["UID02113C", "lookup"] = _UID02113CV.ZZLookup;
                    // The panel keeps the sentinel, not the expanded list, so after ACTIVETAB the
                    // next LOOKUP takes this branch again and rebuilds the list.
                    _UID02113CV.ZZPanels["UID02113C", "column"] = "ZZLOOKUP_ANY_COLUMN";
                }
            }
            else
            {
                _XEventArgs.Data["LOOKUP_DATA"] = _UID02113CV.ZZLookup;
                _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = "VEN_CODE";

                _UID02113CV.ZZPanels["UID02113C", "lookup"] = _UID02113CV.ZZLookup;
                // The panel keeps this branch's mode, the empty option, so ACTIVETAB restores the
                // VEN_CODE-only lookup.
                _UID02113CV.ZZPanels["UID02113C", "column"] = "";
            }
        }
				#endregion
				#region PICKUP
				else if (cDefined_Code == "PICKUP") 
				{   
          // ZZEventOpts is split into items at '|' and each item into name and value at '=', with
          // DecodeBase64 on. Only the VEN_CODE item is used, the same name=value shape that
          // PK_DATA encodes.
          Spliter oSpliter = new Spliter(_UID02113CV.ZZEventOpts);
          oSpliter.Separator = '|';
          oSpliter.Separatorb = '=';
          oSpliter.DecodeBase64 = true;
          oSpliter.Split();

	   		 oUID02113CE.VEN_CODE = oSpliter["VEN_CODE"];
			  }
	  		#endregion
				#region ACTIVETAB
				else if (cDefined_Code == "ACTIVETAB")
        {
          // Restores what LOOKUP saved, along with the stage and view status, so returning to this
          // tab shows the previous search state.
          _UID02113CV.ZZLookup = _UID02113CV.ZZPanels["UID02113C", "lookup"];
          _UID02113CV.ZZWebOption = _UID02113CV.ZZPanels["UID02113C", "column"];
          _UID02113CV.ZZEventStage = _UID02113CV.ZZPanels["UID02113C", "stage"];
          oWebWxfPanel.VIEW_STATUS = _UID02113CV.ZZPanels.getVContexts("UID02113C", "view_status");

          // On this tab the vendor key comes from panel UID02113A's XVEN_CODE, not from this
          // panel.
          oUID02113CE.VEN_CODE = _UID02113CV.ZZPanels["UID02113A", "XVEN_CODE"];
        }
				#endregion
		    //給QUERY條件; PICKUP keeps the picked code
        if (cDefined_Code != "PICKUP")
          oUID02113CE.VEN_CODE = _UID02113CV.ZZPanels["UID02113A", "XVEN_CODE"];  //某些QUERY條件一定要給
        ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE1 ");
	    	// For LOOKUP the model receives the search text and column names through
	    	// _XEventArgs.Data, while the entity carries only the key.
	    	UID02113CE oOutUID02113CE = _UID02113CM.Retrieves(_XEventArgs, oUID02113CE);
        ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 "+oOutUID02113CE.DATA_STATUS_CODE);
        foreach (LogisticException para in oOutUID02113CE.Exceptions) //EXCEPTION STACK 方式
        {
            ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + para.Name + " - " + para.Logistic + " - " + para.Refx);
        }
        ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + oOutUID02113CE.Exceptions.Count);
        ZZTrace.Debug(ZFILE_NAME, oOutUID02113CE.VEN_CODE);
        // Both branches accept the result only when the model marks it "Verified". A new entity
        // starts as "Unproven", so a failed or empty search leaves the previous entity and stage
        // codes on screen.
        if (cDefined_Code == "LOOKUP")
        {
            if (oOutUID02113CE.DATA_STATUS_CODE == "Verified")  //模糊查詢時查過資料，且結果正確時，才save進去
            {
                _UID02113CV.Entity = oOutUID02113CE;
                _UID02113CV.ZZVIEW_STATUS_CODE = _UID02113CV.ZZEventStatus;
                _UID02113CV.ZZVIEW_STAGEU_CODE = _UID02113CV.ZZEventStage;
            }
          

        }
        else
        {
            if (oOutUID02113CE.DATA_STATUS_CODE == "Verified")
            {
                _UID02113CV.Entity = oOutUID02113CE;
                _UID02113CV.ZZVIEW_STATUS_CODE = _UID02113CV.ZZEventStatus;
                _UID02113CV.ZZVIEW_STAGEU_CODE = _UID02113CV.ZZEventStage;
            }
        }

        // Set even when the result was rejected, so the user sees why the retrieval failed.
        _UID02113CV.Exceptions = oOutUID02113CE.Exceptions;
    }
		#endregion
		#region DEFAULT
    /// <summary>
    /// Asks the model for default values for the current entity and shows the result only when it
    /// carries no exceptions.
    /// </summary>
    public override void OnDefault()
    {
        UID02113CE oOutUID02113CE = _UID02113CM.Default(_UID02113CV.Entity);
        if (oOutUID02113CE.Exceptions.Count == 0)
        {
            // The commit happens before the view is updated. A result with exceptions is not
            // committed here, and Process still closes the context in its finally block.
            Trans.Commit();
            _UID02113CV.Entity = oOutUID02113CE;
            _UID02113CV.ZZVIEW_STATUS_CODE = _UID02113CV.ZZEventStatus;
            _UID02113CV.ZZVIEW_STAGEU_CODE = _UID02113CV.ZZEventStage;
        }

        _UID02113CV.Exceptions = oOutUID02113CE.Exceptions;
    }
		#endregion
		#region UPDATE
    /// <summary>
    /// Logs the update's status and every exception it returns. The commit and view update happen
    /// only when the exception list is empty.
    /// </summary>
    public override void OnUpdate()
    {
	    UID02113CE oOutUID02113CE = _UID02113CM.Update(_UID02113CV.Entity);
        ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + oOutUID02113CE.DATA_STATUS_CODE);
        foreach (LogisticException para in oOutUID02113CE.Exceptions) //EXCEPTION STACK 方式
        {
            ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + para.Name + " - " + para.Logistic + " - " + para.Refx);
        }
        ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + oOutUID02113CE.Exceptions.Count);
        if (oOutUID02113CE.Exceptions.Count == 0)
        {
            Trans.Commit();
            _UID02113CV.Entity = oOutUID02113CE;
            _UID02113CV.ZZVIEW_STATUS_CODE = _UID02113CV.ZZEventStatus;
            _UID02113CV.ZZVIEW_STAGEU_CODE = _UID02113CV.ZZEventStage;
		}
             

	   _UID02113CV.Exceptions = oOutUID02113CE.Exceptions;        
    }
		#endregion
		#region ADDNEW
    /// <summary>
    /// Follows the same flow as OnUpdate, using the model's AddNew.
    /// </summary>
    public override void OnAddNew()
    {
        UID02113CE oOutUID02113CE = _UID02113CM.AddNew(_UID02113CV.Entity);
        ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + oOutUID02113CE.DATA_STATUS_CODE);
        foreach (LogisticException para in oOutUID02113CE.Exceptions) //EXCEPTION STACK 方式
        {
            ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + para.Name + " - " + para.Logistic + " - " + para.Refx);
        }
        ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + oOutUID02113CE.Exceptions.Count);
        if (oOutUID02113CE.Exceptions.Count == 0)
        {
            Trans.Commit();
            _UID02113CV.Entity = oOutUID02113CE;
            _UID02113CV.ZZVIEW_STATUS_CODE = _UID02113CV.ZZEventStatus;
            _UID02113CV.ZZVIEW_STAGEU_CODE = _UID02113CV.ZZEventStage;
        }

        _UID02113CV.Exceptions = oOutUID02113CE.Exceptions;  
    }
		#endregion
		#region DELETE
    /// <summary>
    /// After a successful delete, commits and reloads through OnRetrieve("NEXT"). That reload
    /// queries by UID02113A's XVEN_CODE and replaces the entity only if the result is Verified.
    /// </summary>
    public override void OnDelete()
    {
       UID02113CE oOutUID02113CE = _UID02113CM.Delete(_UID02113CV.Entity);
        if (oOutUID02113CE.Exceptions.Count == 0)
        {
            Trans.Commit();
            OnRetrieve("NEXT");
            // These run after the reload whatever its outcome, so the stage codes advance even if
            // the reload found nothing.
            _UID02113CV.ZZVIEW_STATUS_CODE = _UID02113CV.ZZEventStatus;
            _UID02113CV.ZZVIEW_STAGEU_CODE = _UID02113CV.ZZEventStage;
        }

        // Overwrites the list OnRetrieve just set, so the view ends up with the delete's
        // exceptions rather than the reload's.
        _UID02113CV.Exceptions = oOutUID02113CE.Exceptions;
    }
		#endregion
		#region USERDEF
    /// <summary>
    /// Puts the action, the defined code, the current view status and sender "UID02113C" into
    /// _XEventArgs for the model's UserDefine. Unlike the write handlers, it never commits.
    /// </summary>
    public override void OnUserDef(string cAction_Code, string cDefined_Code)
    {
       _XEventArgs.UDEF_CODE = cDefined_Code;
       _XEventArgs.Events = cAction_Code;
       _XEventArgs.STATUS_CODE = _UID02113CV.ZZVIEW_STATUS_CODE;
       _XEventArgs.Sender = "UID02113C";
       UID02113CE oOutUID02113CE = _UID02113CM.UserDefine(_XEventArgs, _UID02113CV.Entity); 
        if (oOutUID02113CE.Exceptions.Count == 0)
        {
            _UID02113CV.Entity = oOutUID02113CE;
            _UID02113CV.ZZVIEW_STATUS_CODE = _UID02113CV.ZZEventStatus;
            _UID02113CV.ZZVIEW_STAGEU_CODE = _UID02113CV.ZZEventStage;
            ZZTrace.Debug(ZFILE_NAME, cAction_Code + "," + cDefined_Code); //for 來回傳狀態 勿移除
        }

        _UID02113CV.Exceptions = oOutUID02113CE.Exceptions;
    }
		#endregion
		#region PROCESS
    /// <summary>
    /// Runs one request against the database. OnInit must have run first, because DbName and
    /// ZZLiveBlock come from the view it loads.
    /// </summary>
    public override void Process()
    {
      try
      {
        // A new writable context is made for each request. The model gets it and is initialised
        // before base.Process, so any handler that calls the model finds it ready.
        Trans = new StreamContext(DbName);
          Trans.Writeable = true;
        _UID02113CM.Trans = Trans;
				_UID02113CM.ZZLiveBlock = _UID02113CV.ZZLiveBlock;
      	_UID02113CM.Initialize();

        base.Process();
        ZZTrace.Debug(ZFILE_NAME, "Process");
      }
      catch (LogisticException le)
      {
        // A LogisticException is added to the view's Exceptions so the user sees it; any other
        // exception is logged and added as a LogisticException below.
        _UID02113CV.Exceptions.Add(le);
        ZZTrace.Error(ZFILE_NAME, le);
        // The rollback sits in its own try so a failing rollback is logged instead of escaping and
        // replacing the original error.
        try
        {
            Trans.RollBack();
        }
        catch (Exception ex)
        {
          ZZTrace.Error(ZFILE_NAME, ex);
        }
      }
      catch(Exception ex)
      {
         // Wraps the message in a LogisticException named ZFILE_NAME with an empty Refx, so it
         // reaches the view like a business error.
         _UID02113CV.Exceptions.Add(new LogisticException(ZFILE_NAME, ex.Message, ""));
         ZZTrace.Error(ZFILE_NAME, ex);
         try
         {Trans.RollBack();}
         catch (Exception rex){ZZTrace.Error(ZFILE_NAME, rex);}
      }
      finally
      {
        // Runs on both success and failure.
        Trans.Close();
        ZZTrace.Debug(ZFILE_NAME,"Finally");
      }
    }
		#endregion
	  /// <summary>
	  /// Initialises the view from the request, copies DbName, the event args and the view status
	  /// into this action, gives the model the logon ID, and then calls setValue.
	  /// </summary>
	  public override void OnInit(HttpContext objHttpContext) 
		{
			_UID02113CV.OnInit(objHttpContext);
      DbName = _UID02113CV.DbName;
      ZZEventArgs = _UID02113CV.ZZEventArgs;
      ZZVIEW_STATUS_CODE = _UID02113CV.ZZVIEW_STATUS_CODE;
    	_UID02113CM.ZZLOGON_ID = _UID02113CV.ZZLOGON_ID;
      _UID02113CV.setValue();
		}
		public override void Render(HtmlTextWriter objTextWriter) 
		{
      // Calls getValue on the view before rendering, mirroring the setValue call in OnInit.
      _UID02113CV.getValue();
			_UID02113CV.Render(objTextWriter);
		}
  }
}

#region UID02113CE
namespace Ixlelin.UserPanel
{
  /// <summary>
  /// One VENRTBM row as it passes between view and model. It holds the mapped vendor columns plus
  /// unmapped status, Wxf, security and audit fields, and every string field starts empty rather
  /// than null.
  /// </summary>
  public class UID02113CE:EntityObject
  {
    #region ATTRIBUTE
    /// <summary>
    /// Backing fields for the properties whose mapping attributes name table VENRTBM and the column
    /// of the same name.
    /// </summary>
    private string _VEN_CODE="";
    private string _VEN_NAME01="";
    private string _ACC_CODE01="";
    private string _ACC_CODE02="";
    private string _ACC_CODE03="";
    private string _ACC_CODE04="";
    private string _ACC_CODE05="";
    private string _ACC_CODE06="";
    private string _ACC_CODE07="";
    private string _ACC_CODE08="";
    private string _ACC_CODE09="";
    private string _ACC_CODE10="";
    private string _ACC_CODE11="";
    private string _ACC_CODE12="";
    /// <summary>
    /// Starts empty, and the handlers treat a Count of zero as success, so the model has to add an
    /// entry for any failure it reports.
    /// </summary>
    public List<LogisticException> Exceptions = 
        new List<LogisticException>();

    #endregion

    #region PROPERTIES
    //欄位 
    [AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_CODE")] 
    public string VEN_CODE
    {
        get { return _VEN_CODE; }
        set { _VEN_CODE = value; }
    }
    [AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_NAME01")] 
    public string VEN_NAME01
    {
        get { return _VEN_NAME01; }
        set { _VEN_NAME01 = value; }
    }
    [AttributeMapping(TableName = "VENRTBM", ColumnName = "ACC_CODE01")] 
    public string ACC_CODE01
    {
        get { return _ACC_CODE01; }
        set { _ACC_CODE01 = value; }
    }
    [AttributeMapping(TableName = "VENRTBM", ColumnName = "ACC_CODE02")] 
    public string ACC_CODE02
    {
        get { return _ACC_CODE02; }
        set { _ACC_CODE02 = value; }
    }
    [AttributeMapping(TableName = "VENRTBM", ColumnName = "ACC_CODE03")] 
    public string ACC_CODE03
    {
        get { return _ACC_CODE03; }
        set { _ACC_CODE03 = value; }
    }
    [AttributeMapping(TableName = "VENRTBM", ColumnName = "ACC_CODE04")] 
    public string ACC_CODE04
    {
        get { return _ACC_CODE04; }
        set { _ACC_CODE04 = value; }
    }
    [AttributeMapping(TableName = "VENRTBM", ColumnName = "ACC_CODE05")] 
    public string ACC_CODE05
    {
        get { return _ACC_CODE05; }
        set { _ACC_CODE05 = value; }
    }
    [AttributeMapping(TableName = "VENRTBM", ColumnName = "ACC_CODE06")] 
    public string ACC_CODE06
    {
        get { return _ACC_CODE06; }
        set { _ACC_CODE06 = value; }
    }
    [AttributeMapping(TableName = "VENRTBM", ColumnName = "ACC_CODE07")] 
    public string ACC_CODE07
    {
        get { return _ACC_CODE07; }
        set { _ACC_CODE07 = value; }
    }
    [AttributeMapping(TableName = "VENRTBM", ColumnName = "ACC_CODE08")] 
    public string ACC_CODE08
    {
        get { return _ACC_CODE08; }
        set { _ACC_CODE08 = value; }
    }
    [AttributeMapping(TableName = "VENRTBM", ColumnName = "ACC_CODE09")] 
    public string ACC_CODE09
    {
        get { return _ACC_CODE09; }
        set { _ACC_CODE09 = value; }
    }
    [AttributeMapping(TableName = "VENRTBM", ColumnName = "ACC_CODE10")] 
    public string ACC_CODE10
    {
        get { return _ACC_CODE10; }
        set { _ACC_CODE10 = value; }
    }
    [AttributeMapping(TableName = "VENRTBM", ColumnName = "ACC_CODE11")] 
    public string ACC_CODE11
    {
        get { return _ACC_CODE11; }
        set { _ACC_CODE11 = value; }
    }
    [AttributeMapping(TableName = "VENRTBM", ColumnName = "ACC_CODE12")] 
    public string ACC_CODE12
    {
        get { return _ACC_CODE12; }
        set { _ACC_CODE12 = value; }
    }

    

        private string _DATA_ATVT_CODE = ""; //存activate view在DB的情形 - member
        public string DATA_ATVT_CODE
        {
            get { return _DATA_ATVT_CODE; }
            set { _DATA_ATVT_CODE = value; }
        }

        /// <summary>
        /// OnRetrieve accepts an entity only when this value is exactly "Verified", so this
        /// starting value is never accepted.
        /// </summary>
        private string _DATA_STATUS_CODE = "Unproven";
        public string DATA_STATUS_CODE
        {
            get { return _DATA_STATUS_CODE; }
            set { _DATA_STATUS_CODE = value; }
        }
    
    private string _ATVT_CODE = ""; //存activate view - temp (出後不DB)
    public string ATVT_CODE
    {
        get { return _ATVT_CODE; }
        set { _ATVT_CODE = value; }
    }

    private string _P_DATA = ""; //存activate的傳回值 - temp (出後不DB)
    public string P_DATA
    {
        get { return _P_DATA; }
        set { _P_DATA = value; }
    }

    //存Wxf資料區 - temp (出後不DB)
    private Wxf _Wxf = new Wxf();
        public Wxf Wxf
        {
            get { return _Wxf; }
            set { _Wxf = value; }
        }

        /// <summary>
        /// Read-only. For example, VEN_CODE "V001" gives the Base64 encoding of "VEN_CODE=V001",
        /// the name=value form that PICKUP splits apart.
        /// </summary>
        public string PK_DATA
        {
            get { return ZZGeneral.Base64Encoder("VEN_CODE=" + VEN_CODE); }
        }
    //使用權限

    #region 使用權限Code 
    //2-8碼存在不同的變數, 1碼存ST_USER的pAuth
    private string _USECURITY_CODE1 = "";
    public string USECURITY_CODE1
    {
        get { return _USECURITY_CODE1; }
        set { _USECURITY_CODE1 = value; }
    }

    private string _USECURITY_CODE2 = "";
    public string USECURITY_CODE2
    {
        get { return _USECURITY_CODE2; }
        set { _USECURITY_CODE2 = value; }
    }

    private string _USECURITY_CODE3 = "";
    public string USECURITY_CODE3
    {
        get { return _USECURITY_CODE3; }
        set { _USECURITY_CODE3 = value; }
    }

    private string _USECURITY_CODE4 = "";
    public string USECURITY_CODE4
    {
        get { return _USECURITY_CODE4; }
        set { _USECURITY_CODE4 = value; }
    }

    private string _USECURITY_CODE5 = "";
    public string USECURITY_CODE5
    {
        get { return _USECURITY_CODE5; }
        set { _USECURITY_CODE5 = value; }
    }

    private string _USECURITY_CODE6 = "";
    public string USECURITY_CODE6
    {
        get { return _USECURITY_CODE6; }
        set { _USECURITY_CODE6 = value; }
    }
    private int _USECURITY_RIGHT = 50; //FULL CONTROL
    public int USECURITY_RIGHT
    {
        get { return _USECURITY_RIGHT; }
        set { _USECURITY_RIGHT = value; }
    }
    #endregion
    //增修作業員/時戳
    #region 增修作業員/時戳
    private string _UZADD_DATE = "";
    public string UZADD_DATE
    {
        get { return _UZADD_DATE; }
        set { _UZADD_DATE = value; }
    }
    private string _UZADD_USER = "";
    public string UZADD_USER
    {
        get { return _UZADD_USER; }
        set { _UZADD_USER = value; }
    }
    private string _UZCHG_DATE = "";
    public string UZCHG_DATE
    {
        get { return _UZCHG_DATE; }
        set { _UZCHG_DATE = value; }
    }
    private string _UZCHG_USER = "";
    public string UZCHG_USER
    {
        get { return _UZCHG_USER; }
        set { _UZCHG_USER = value; }
    }
    #endregion

		#endregion
  }
 }
 	#endregion
