using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dot.StreamObject;
using Ixlelin.Framework.Business;

namespace Ixlelin.UserPanel
{
  /// <summary>
  /// Model of UID02113C: reads and writes VENRTBM rows through Trans. The table and its columns
  /// come from UID02113CE's AttributeMapping; values always go in as parameters.
  /// </summary>
  public class UID02113CM
  {
    #region ATTRIBUTE
    private const string UID_CODE = "UID02113C";
    public StreamContext Trans;
    public string ZZLiveBlock = "";
    public string ZZLOGON_ID = "";
    private string _TableName = "";
    private Dictionary<string, PropertyInfo> _Columns = new Dictionary<string, PropertyInfo>();
    #endregion

    /// <summary>Reads the entity's mapping: the table and each column with its property.</summary>
    public void Initialize()
    {
      foreach (PropertyInfo oProperty in typeof(UID02113CE).GetProperties())
        foreach (AttributeMapping oMapping in oProperty.GetCustomAttributes(typeof(AttributeMapping), true))
        {
          _TableName = oMapping.TableName;
          _Columns[oMapping.ColumnName] = oProperty;
        }
    }

    /// <summary>
    /// The first row by VEN_CODE where VEN_CODE is the entity's (when given) and, for LOOKUP, the
    /// LOOKUP_DATA text is in LOOKUP_COLUMN_NAME: a column, a table.column or a ';' list of them,
    /// any one matching; only mapped columns count. Found: "Verified"; none: an exception.
    /// </summary>
    public UID02113CE Retrieves(XEventArgs oXEventArgs, UID02113CE oUID02113CE)
    {
      List<string> lWhere = new List<string>();
      List<object> lValues = new List<object>();
      if (oUID02113CE.VEN_CODE != "")
      {
        lWhere.Add("VEN_CODE = @p0");
        lValues.Add(oUID02113CE.VEN_CODE);
      }
      if (oXEventArgs.UDEF_CODE == "LOOKUP")
      {
        string[] cColumns = oXEventArgs.Data["LOOKUP_COLUMN_NAME"].Split(';')
          .Where(c => c.IndexOf('.') < 0 || c.StartsWith(_TableName + "."))
          .Select(c => c.Substring(c.IndexOf('.') + 1)).Where(c => _Columns.ContainsKey(c))
          .Select(c => c + " LIKE @p" + lValues.Count).ToArray();
        lWhere.Add(cColumns.Length > 0 ? "(" + string.Join(" OR ", cColumns) + ")" : "0 = 1");
        lValues.Add("%" + oXEventArgs.Data["LOOKUP_DATA"] + "%");
      }
      List<VContexts> lRows = Trans.Query("SELECT " + string.Join(", ", _Columns.Keys) + " FROM " + _TableName
        + (lWhere.Count > 0 ? " WHERE " + string.Join(" AND ", lWhere) : "") + " ORDER BY VEN_CODE LIMIT 1", lValues.ToArray());
      UID02113CE oOutUID02113CE = new UID02113CE();
      if (lRows.Count == 0)
      {
        oOutUID02113CE.Exceptions.Add(new LogisticException(UID_CODE, "No supplier found", oUID02113CE.VEN_CODE));
        return oOutUID02113CE;
      }
      foreach (KeyValuePair<string, PropertyInfo> oColumn in _Columns)
        oColumn.Value.SetValue(oOutUID02113CE, lRows[0].getValue(oColumn.Key));
      oOutUID02113CE.DATA_STATUS_CODE = "Verified";
      return oOutUID02113CE;
    }

    /// <summary>The entity for a new record: VEN_CODE kept, the rest as a new entity has it.</summary>
    public UID02113CE Default(UID02113CE oUID02113CE)
    {
      UID02113CE oOutUID02113CE = new UID02113CE();
      oOutUID02113CE.VEN_CODE = oUID02113CE.VEN_CODE;
      return oOutUID02113CE;
    }

    /// <summary>Inserts the row; an empty or existing VEN_CODE writes nothing.</summary>
    public UID02113CE AddNew(UID02113CE oUID02113CE)
    {
      if (oUID02113CE.VEN_CODE == "")
        oUID02113CE.Exceptions.Add(new LogisticException(UID_CODE, "Supplier code is required", ""));
      else if (Trans.Query("SELECT 1 FROM " + _TableName + " WHERE VEN_CODE = @p0", oUID02113CE.VEN_CODE).Count > 0)
        oUID02113CE.Exceptions.Add(new LogisticException(UID_CODE, "Supplier code already exists", oUID02113CE.VEN_CODE));
      else
      {
        Trans.Execute("INSERT INTO " + _TableName + " (" + string.Join(", ", _Columns.Keys) + ") VALUES ("
          + string.Join(", ", _Columns.Keys.Select((c, i) => "@p" + i)) + ")", Values(oUID02113CE, _Columns.Keys));
        oUID02113CE.DATA_STATUS_CODE = "Verified";
      }
      return oUID02113CE;
    }

    /// <summary>Writes every column but VEN_CODE to the row of that code; no such row: an exception.</summary>
    public UID02113CE Update(UID02113CE oUID02113CE)
    {
      List<string> lColumns = _Columns.Keys.Where(c => c != "VEN_CODE").ToList();
      lColumns.Add("VEN_CODE");
      if (Trans.Execute("UPDATE " + _TableName + " SET "
        + string.Join(", ", lColumns.Take(lColumns.Count - 1).Select((c, i) => c + " = @p" + i))
        + " WHERE VEN_CODE = @p" + (lColumns.Count - 1), Values(oUID02113CE, lColumns)) == 0)
        oUID02113CE.Exceptions.Add(new LogisticException(UID_CODE, "Supplier not found", oUID02113CE.VEN_CODE));
      else
        oUID02113CE.DATA_STATUS_CODE = "Verified";
      return oUID02113CE;
    }

    /// <summary>Deletes the row of VEN_CODE; no such row: an exception.</summary>
    public UID02113CE Delete(UID02113CE oUID02113CE)
    {
      if (Trans.Execute("DELETE FROM " + _TableName + " WHERE VEN_CODE = @p0", oUID02113CE.VEN_CODE) == 0)
        oUID02113CE.Exceptions.Add(new LogisticException(UID_CODE, "Supplier not found", oUID02113CE.VEN_CODE));
      return oUID02113CE;
    }

    /// <summary>A user-defined event carries the screen's state: the entity comes back as it was handed.</summary>
    public UID02113CE UserDefine(XEventArgs oXEventArgs, UID02113CE oUID02113CE)
    {
      return oUID02113CE;
    }

    private object[] Values(UID02113CE oUID02113CE, IEnumerable<string> lColumns)
    {
      return lColumns.Select(c => _Columns[c].GetValue(oUID02113CE)).ToArray();
    }
  }
}
