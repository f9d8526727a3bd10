/*
 * Keeps the program's user settings and recent-item lists in a SQLite file in the application data
 * folder and exposes them as static properties. Initialize must run first: it resolves the data
 * folder, builds the shared connection and command, creates the tables and indexes if they are
 * missing, and fills the SQL keyword collections. Each setting getter reads one row from
 * settings_tb through GetValue or a typed wrapper around it, and falls back to a hard-coded
 * default when the key is missing, blank or unparsable. Setters and the recent-item methods queue
 * SQL text in _sqlStatements. ExecuteSettingSQL runs that queue in one transaction, either at once
 * or, while IsImmediateExecute is false, when it is switched back on. The connection is opened and
 * closed around each operation rather than held open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.SQLite;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace DaldaTra.Common
{
  /// <summary>
  /// Apart from the empty constructor, every member is static, so all state lives in static fields
  /// shared across the process.
  /// </summary>
  public class clsAppSettings
  {
    /// <summary>
    /// Creating an instance sets nothing up; Initialize has to be called separately before any
    /// setting is read or written.
    /// </summary>
    public clsAppSettings()
    {
    }

    /// <summary>
    /// One connection shared by every reader and writer in the class. It is null until Initialize
    /// creates it and is left closed between operations.
    /// </summary>
    private static SQLiteConnection _settingsCon;
    /// <summary>
    /// Command created from the same connection and reused by Initialize, GetValue, GetValueColor
    /// and ExecuteSettingSQL, each of which overwrites CommandText before executing it.
    /// </summary>
    private static SQLiteCommand _settingsCmd;

    public static DateTime dbToolsRefreshDate
    {
      get
      {
        return new DateTime(2022, 6, 1);
      }
    }

    #region General
    /// <summary>
    /// Sets up storage and must run before any stored setting is touched, since those members all
    /// use _settingsCon. Each create statement carries if not exists, so running against an
    /// existing file leaves the schema as it is apart from the column check below.
    /// </summary>
    public static void Initialize()
    {
      // Reading Application_DataFolder resolves the folder and creates it if needed, so SQLite can
      // create the database file there on first open. The path is quoted inside the connection
      // string so that spaces in it are kept.
      string connStr = string.Format("Data Source=\"{0}dbTools_Settings.db\"", Application_DataFolder);
      _settingsCon = new SQLiteConnection(connStr);
      _settingsCmd = _settingsCon.CreateCommand();

      try
      {
        _settingsCon.Open();
        // settings_tb is a plain key/value store. The unique index on key_tx below is what lets
        // SetValue's insert or replace overwrite the existing row for a key instead of adding a
        // second one.
        _settingsCmd.CommandText = "create table if not exists settings_tb (key_tx text, value_tx text)";
        _settingsCmd.ExecuteNonQuery();
        _settingsCmd.CommandText = "create unique index if not exists settings_ix01 on settings_tb (key_tx)";
        _settingsCmd.ExecuteNonQuery();

        // Recent-file rows are keyed by hash_tx, the hash of the lower-cased path. The unique
        // index makes insert or replace refresh a path's date rather than duplicate it, and paths
        // that differ only in case share one row. last_access_dt holds yyyy-MM-dd HH:mm:ss text,
        // which sorts in time order.
        _settingsCmd.CommandText = "create table if not exists dbcompare_recent_files_tb (hash_tx text, last_access_dt text, file_tx text)";
        _settingsCmd.ExecuteNonQuery();
        _settingsCmd.CommandText = "create unique index if not exists dbcompare_recent_files_ix01 on dbcompare_recent_files_tb (hash_tx)";
        _settingsCmd.ExecuteNonQuery();

        _settingsCmd.CommandText = "create table if not exists dbview_recent_files_tb (hash_tx text, last_access_dt text, file_tx text)";
        _settingsCmd.ExecuteNonQuery();
        _settingsCmd.CommandText = "create unique index if not exists dbview_recent_files_ix01 on dbview_recent_files_tb (hash_tx)";
        _settingsCmd.ExecuteNonQuery();

        // Same layout as the recent-file tables, with the connection text in place of a path and
        // an extra column for an external constraint file.
        _settingsCmd.CommandText = "create table if not exists recent_connections_tb (hash_tx text, last_access_dt text, connection_tx text, external_constraint_file_tx text)";
        _settingsCmd.ExecuteNonQuery();
        _settingsCmd.CommandText = "create unique index if not exists recent_connections_ix01 on recent_connections_tb (hash_tx)";
        _settingsCmd.ExecuteNonQuery();

        // check for new column and add it if needed
        bool needsColumn = true;
        // create table if not exists does nothing when recent_connections_tb already exists, so an
        // existing table without external_constraint_file_tx would stay without it; this block
        // looks for the column by name and adds it.
        DataTable schemaTable = null;
        _settingsCmd.CommandText = "select * from recent_connections_tb";
        // SchemaOnly returns column metadata without reading rows, and GetSchemaTable yields one
        // row per result column with the column's name in ColumnName.
        using (SQLiteDataReader rdr = _settingsCmd.ExecuteReader(CommandBehavior.SchemaOnly))
        {
          schemaTable = rdr.GetSchemaTable();
        }
        foreach (DataRow row in schemaTable.Rows)
        {
          if (row["ColumnName"].ToString() == "external_constraint_file_tx")
          {
            needsColumn = false;
            break;
          }
        }
        // Reached only when no schema row matched the name, so the alter runs at most once per
        // database file.
        if (needsColumn)
        {
          _settingsCmd.CommandText = "alter table recent_connections_tb add column external_constraint_file_tx text";
          _settingsCmd.ExecuteNonQuery();
        }

        // dbView query filters
        _settingsCmd.CommandText = "create table if not exists database_filters_02_tb (database_filter_id integer primary key autoincrement, name_tx text, object_filter_tx text)";
        // database_filter_id is an autoincrement primary key, so DatabaseFilterInsertUpdate can
        // pass null to get a new id or pass an existing id to replace that row.
        _settingsCmd.ExecuteNonQuery();
      }
      catch
      {
        // Rethrows unchanged. The finally block still closes the connection, and the keyword
        // collections below are then left unfilled.
        throw;
      }
      finally
      {
        // The state check keeps Close from running when Open itself failed.
        if (_settingsCon.State == ConnectionState.Open)
        {
          _settingsCon.Close();
        }
      }

      // load sql keywords
      string[] keyWordArr;
      // Each dot-separated list becomes a StringCollection; for example, the action list splits
      // into ten words, from alter through execute. The collections are appended to without being
      // cleared, so a second call to Initialize adds every keyword again.
      keyWordArr = SQL_ActionQueryKeyWordList.Split('.');
      for (int i = 0; i < keyWordArr.Length; i++)
      {
        _scolActionKeyWords.Add(keyWordArr[i]);
      }
      keyWordArr = SQL_DatasetQueryKeyWordList.Split('.');
      for (int i = 0; i < keyWordArr.Length; i++)
      {
        _scolDatasetKeyWords.Add(keyWordArr[i]);
      }
      keyWordArr = SQL_ExportQueryKeyWordList.Split('.');
      for (int i = 0; i < keyWordArr.Length; i++)
      {
        _scolExportQueryKeyWords.Add(keyWordArr[i]);
      }
      keyWordArr = SQL_ImportQueryKeyWordList.Split('.');
      for (int i = 0; i < keyWordArr.Length; i++)
      {
        _scolImportQueryKeyWords.Add(keyWordArr[i]);
      }
    }
    #endregion

    #region dbCompare Application
    /// <summary>
    /// String settings that use string.Empty as their default return an empty string, not null,
    /// when nothing was saved. GetValue also turns a stored blank or whitespace-only value into
    /// that default.
    /// </summary>
    public static string dbCompare_Application_LastRunDate
    {
      get
      {
        return GetValue("dbCompare_Application_LastRunDate", string.Empty);
      }
      set
      {
        SetValue("dbCompare_Application_LastRunDate", value);
      }
    }
    public static string dbCompare_Application_LastSaveFolder
    {
      get
      {
        return GetValue("dbCompare_Application_LastSaveFolder", string.Empty);
      }
      set
      {
        SetValue("dbCompare_Application_LastSaveFolder", value);
      }
    }
    public static string dbCompare_Application_LastSessionFolder
    {
      get
      {
        return GetValue("dbCompare_Application_LastSessionFolder", string.Empty);
      }
      set
      {
        SetValue("dbCompare_Application_LastSessionFolder", value);
      }
    }
    public static string dbCompare_Application_LastSessionFile
    {
      get
      {
        return GetValue("dbCompare_Application_LastSessionFile", string.Empty);
      }
      set
      {
        SetValue("dbCompare_Application_LastSessionFile", value);
      }
    }
    public static string dbCompare_Application_OpenFolderHistory
    {
      get
      {
        return GetValue("dbCompare_Application_OpenFolderHistory", string.Empty);
      }
      set
      {
        SetValue("dbCompare_Application_OpenFolderHistory", value);
      }
    }
    public static string dbCompare_Application_OpenFolderLastSelectionPath
    {
      get
      {
        return GetValue("dbCompare_Application_OpenFolderLastSelectionPath", string.Empty);
      }
      set
      {
        SetValue("dbCompare_Application_OpenFolderLastSelectionPath", value);
      }
    }
    #endregion

    #region dbCompare frmEditCompareSet
    /// <summary>
    /// Integer settings go through GetValueInteger, so a missing or non-numeric stored value yields
    /// the literal default, here 900 wide by 750 high.
    /// </summary>
    public static int dbCompare_frmEditCompareSet_Width
    {
      get
      {
        return GetValueInteger("dbCompare_frmEditCompareSet_Width", 900);
      }
      set
      {
        SetValueInteger("dbCompare_frmEditCompareSet_Width", value);
      }
    }
    public static int dbCompare_frmEditCompareSet_Height
    {
      get
      {
        return GetValueInteger("dbCompare_frmEditCompareSet_Height", 750);
      }
      set
      {
        SetValueInteger("dbCompare_frmEditCompareSet_Height", value);
      }
    }
    #endregion

    #region dbProfile
    public static string dbProfile_Application_LastRunDate
    {
      get
      {
        return GetValue("dbProfile_Application_LastRunDate", string.Empty);
      }
      set
      {
        SetValue("dbProfile_Application_LastRunDate", value);
      }
    }
    public static string dbProfile_Application_LastFolder
    {
      get
      {
        return GetValue("dbProfile_Application_LastFolder", string.Empty);
      }
      set
      {
        SetValue("dbProfile_Application_LastFolder", value);
      }
    }
    public static string dbProfile_Application_LastFile
    {
      get
      {
        return GetValue("dbProfile_Application_LastFile", string.Empty);
      }
      set
      {
        SetValue("dbProfile_Application_LastFile", value);
      }
    }
    public static string dbProfile_Application_LastTextFileFolder
    {
      get
      {
        return GetValue("dbProfile_Application_LastTextFileFolder", string.Empty);
      }
      set
      {
        SetValue("dbProfile_Application_LastTextFileFolder", value);
      }
    }
    public static string dbProfile_Application_LastTextFile
    {
      get
      {
        return GetValue("dbProfile_Application_LastTextFile", string.Empty);
      }
      set
      {
        SetValue("dbProfile_Application_LastTextFile", value);
      }
    }
    #endregion

    #region dbView
    /// <summary>
    /// Boolean settings are stored as the text of bool.ToString, True or False, and read back with
    /// bool.TryParse; any other stored text falls back to the default given here.
    /// </summary>
    public static bool dbView_DatabaseIsLoadSnowflakeConstraints
    {
      get
      {
        return GetValueBoolean("dbView_DatabaseIsLoadSnowflakeConstraints", false);
      }
      set
      {
        SetValueBoolean("dbView_DatabaseIsLoadSnowflakeConstraints", value);
      }
    }
    public static bool dbView_DatabaseIsLoadAncillaryObjects
    {
      get
      {
        return GetValueBoolean("dbView_DatabaseIsLoadAncillaryObjects", true);
      }
      set
      {
        SetValueBoolean("dbView_DatabaseIsLoadAncillaryObjects", value);
      }
    }
    public static bool dbView_DatabaseIsLoadInaccessibleObjects
    {
      get
      {
        return GetValueBoolean("dbView_DatabaseIsLoadInaccessibleObjects", false);
      }
      set
      {
        SetValueBoolean("dbView_DatabaseIsLoadInaccessibleObjects", value);
      }
    }

    public static string dbView_Application_AboutFormDate
    {
      get
      {
        return GetValue("dbView_Application_AboutFormDate", string.Empty);
      }
      set
      {
        SetValue("dbView_Application_AboutFormDate", value);
      }
    }
    public static int dbView_MaxPivotColumns
    {
      get
      {
        return GetValueInteger("dbView_MaxPivotColumns", 100);
      }
      set
      {
        SetValueInteger("dbView_MaxPivotColumns", value);
      }
    }

    public static bool dbView_DatabaseDockRight
    {
      get
      {
        return GetValueBoolean("dbView_DatabaseDockRight", true);
      }
      set
      {
        SetValueBoolean("dbView_DatabaseDockRight", value);
      }
    }
    public static string dbView_Application_LastSaveFolder
    {
      get
      {
        return GetValue("dbView_Application_LastSaveFolder", string.Empty);
      }
      set
      {
        SetValue("dbView_Application_LastSaveFolder", value);
      }
    }

    public static string dbView_Application_DataModelDiagram_OutputFolder
    {
      get
      {
        return GetValue("dbView_Application_DataModelDiagram_OutputFolder", string.Empty);
      }
      set
      {
        SetValue("dbView_Application_DataModelDiagram_OutputFolder", value);
      }
    }
    public static string dbView_Application_DataModelDiagram_OutputFile
    {
      get
      {
        return GetValue("dbView_Application_DataModelDiagram_OutputFile", string.Empty);
      }
      set
      {
        SetValue("dbView_Application_DataModelDiagram_OutputFile", value);
      }
    }
    /// <summary>
    /// Non-empty defaults such as dot here are returned both when the key is missing and when the
    /// stored text is blank.
    /// </summary>
    public static string dbView_Application_DataModelDiagram_LayoutEngine
    {
      get
      {
        return GetValue("dbView_Application_DataModelDiagram_LayoutEngine", "dot");
      }
      set
      {
        SetValue("dbView_Application_DataModelDiagram_LayoutEngine", value);
      }
    }
    public static string dbView_Application_DataModelDiagram_LayoutDirection
    {
      get
      {
        return GetValue("dbView_Application_DataModelDiagram_LayoutDirection", "LR");
      }
      set
      {
        SetValue("dbView_Application_DataModelDiagram_LayoutDirection", value);
      }
    }
    public static string dbView_Application_DataModelDiagram_OutputType
    {
      get
      {
        return GetValue("dbView_Application_DataModelDiagram_OutputType", "pdf");
      }
      set
      {
        SetValue("dbView_Application_DataModelDiagram_OutputType", value);
      }
    }
    public static bool dbView_Application_DataModelDiagram_IsIncludeKeyIndicators
    {
      get
      {
        return GetValueBoolean("dbView_Application_DataModelDiagram_IsIncludeKeyIndicators", true);
      }
      set
      {
        SetValueBoolean("dbView_Application_DataModelDiagram_IsIncludeKeyIndicators", value);
      }
    }
    public static bool dbView_Application_DataModelDiagram_IsIncludeColumnDataTypes
    {
      get
      {
        return GetValueBoolean("dbView_Application_DataModelDiagram_IsIncludeColumnDataTypes", true);
      }
      set
      {
        SetValueBoolean("dbView_Application_DataModelDiagram_IsIncludeColumnDataTypes", value);
      }
    }
    public static bool dbView_Application_DataModelDiagram_IsIncludeColumnNullability
    {
      get
      {
        return GetValueBoolean("dbView_Application_DataModelDiagram_IsIncludeColumnNullability", true);
      }
      set
      {
        SetValueBoolean("dbView_Application_DataModelDiagram_IsIncludeColumnNullability", value);
      }
    }

    public static bool dbView_Application_VisioShape_IsIncludeKeys
    {
      get
      {
        return GetValueBoolean("dbView_Application_VisioShape_IsIncludeKeys", true);
      }
      set
      {
        SetValueBoolean("dbView_Application_VisioShape_IsIncludeKeys", value);
      }
    }
    public static bool dbView_Application_VisioShape_IsIncludeNulls
    {
      get
      {
        return GetValueBoolean("dbView_Application_VisioShape_IsIncludeNulls", true);
      }
      set
      {
        SetValueBoolean("dbView_Application_VisioShape_IsIncludeNulls", value);
      }
    }
    public static bool dbView_Application_VisioShape_IsIncludeDatatypes
    {
      get
      {
        return GetValueBoolean("dbView_Application_VisioShape_IsIncludeDatatypes", true);
      }
      set
      {
        SetValueBoolean("dbView_Application_VisioShape_IsIncludeDatatypes", value);
      }
    }

    public static string dbView_Application_LastSqliteSavedQueryDatabase
    {
      get
      {
        return GetValue("dbView_Application_LastSqliteSavedQueryDatabase", string.Empty);
      }
      set
      {
        SetValue("dbView_Application_LastSqliteSavedQueryDatabase", value);
      }
    }

    /// <summary>
    /// Remembers the last size used; the defaults of 100 apply until a value is saved.
    /// </summary>
    public static int dbView_ArrangeColumns_LastWidth
    {
      get
      {
        return GetValueInteger("dbView_ArrangeColumns_LastWidth", 100);
      }
      set
      {
        SetValueInteger("dbView_ArrangeColumns_LastWidth", value);
      }
    }
    public static int dbView_ArrangeColumns_LastHeight
    {
      get
      {
        return GetValueInteger("dbView_ArrangeColumns_LastHeight", 100);
      }
      set
      {
        SetValueInteger("dbView_ArrangeColumns_LastHeight", value);
      }
    }

    public static string dbView_Application_SqlQuery
    {
      get
      {
        return GetValue("dbView_Application_SqlQuery", string.Empty);
      }
      set
      {
        SetValue("dbView_Application_SqlQuery", value);
      }
    }
    public static string dbView_Application_SqlLogQuery
    {
      get
      {
        return GetValue("dbView_Application_SqlLogQuery", string.Empty);
      }
      set
      {
        SetValue("dbView_Application_SqlLogQuery", value);
      }
    }

    public static bool dbView_CollapseOutliningOnDocumentLoad
    {
      get
      {
        return GetValueBoolean("dbView_CollapseOutliningOnDocumentLoad", true);
      }
      set
      {
        SetValueBoolean("dbView_CollapseOutliningOnDocumentLoad", value);
      }
    }
    public static bool dbView_ConfirmActionQueries
    {
      get
      {
        return GetValueBoolean("dbView_ConfirmActionQueries", true);
      }
      set
      {
        SetValueBoolean("dbView_ConfirmActionQueries", value);
      }
    }
    public static bool dbView_WrapActionQueriesInTransaction
    {
      get
      {
        return GetValueBoolean("dbView_WrapActionQueriesInTransaction", true);
      }
      set
      {
        SetValueBoolean("dbView_WrapActionQueriesInTransaction", value);
      }
    }

    /// <summary>
    /// Font sizes are plain integers with defaults of 9 and 10 until the user saves another size.
    /// </summary>
    public static int dbView_DatabaseExplorerFontSize
    {
      get
      {
        return GetValueInteger("dbView_DatabaseExplorerFontSize", 9);
      }
      set
      {
        SetValueInteger("dbView_DatabaseExplorerFontSize", value);
      }
    }
    public static bool dbView_DatabaseExplorerCopyFullObjectName
    {
      get
      {
        return GetValueBoolean("dbView_DatabaseExplorerCopyFullObjectName", false);
      }
      set
      {
        SetValueBoolean("dbView_DatabaseExplorerCopyFullObjectName", value);
      }
    }
    public static int dbView_QueryResultFontSize
    {
      get
      {
        return GetValueInteger("dbView_QueryResultFontSize", 10);
      }
      set
      {
        SetValueInteger("dbView_QueryResultFontSize", value);
      }
    }

    public static bool dbView_ResultFormat_IsMatchFullText
    {
      get
      {
        return GetValueBoolean("dbView_ResultFormat_IsMatchFullText", true);
      }
      set
      {
        SetValueBoolean("dbView_ResultFormat_IsMatchFullText", value);
      }
    }
    public static bool dbView_ResultFormat_IsMatchCaseSensitive
    {
      get
      {
        return GetValueBoolean("dbView_ResultFormat_IsMatchCaseSensitive", false);
      }
      set
      {
        SetValueBoolean("dbView_ResultFormat_IsMatchCaseSensitive", value);
      }
    }
    public static bool dbView_ResultFormat_IsMatchTypeRegularExpression
    {
      get
      {
        return GetValueBoolean("dbView_ResultFormat_IsMatchTypeRegularExpression", false);
      }
      set
      {
        SetValueBoolean("dbView_ResultFormat_IsMatchTypeRegularExpression", value);
      }
    }
    public static bool dbView_ResultFormat_IsResetMatchedValues
    {
      get
      {
        return GetValueBoolean("dbView_ResultFormat_IsResetMatchedValues", false);
      }
      set
      {
        SetValueBoolean("dbView_ResultFormat_IsResetMatchedValues", value);
      }
    }
    public static bool dbView_ResultFormat_IsColorEntireRow
    {
      get
      {
        return GetValueBoolean("dbView_ResultFormat_IsColorEntireRow", false);
      }
      set
      {
        SetValueBoolean("dbView_ResultFormat_IsColorEntireRow", value);
      }
    }

    /// <summary>
    /// Stored as three separate integer keys rather than through SetValueColor's single R;G;B key.
    /// With nothing saved, the three defaults give pure blue, 0, 0, 255.
    /// </summary>
    public static System.Drawing.Color dbView_ResultFormat_MatchColor
    {
      get
      {
        int R = GetValueInteger("dbView_ResultFormat_MatchColor_Red", 0);
        int G = GetValueInteger("dbView_ResultFormat_MatchColor_Green", 0);
        int B = GetValueInteger("dbView_ResultFormat_MatchColor_Blue", 255);
        // Color.FromArgb with three arguments sets alpha to 255 and throws ArgumentException if a
        // stored component lies outside 0 to 255.
        return System.Drawing.Color.FromArgb(R, G, B);
      }
      set
      {
        // Only the R, G and B bytes are saved, so any alpha on the assigned color is dropped and
        // comes back fully opaque.
        SetValueInteger("dbView_ResultFormat_MatchColor_Red", value.R);
        SetValueInteger("dbView_ResultFormat_MatchColor_Green", value.G);
        SetValueInteger("dbView_ResultFormat_MatchColor_Blue", value.B);
      }
    }

    /// <summary>
    /// Keeps a whole list of match strings in one setting, as text with a tab between entries.
    /// </summary>
    public static List<string> dbView_ResultFormat_MatchStrings
    {
      get
      {
        List<string> list = new List<string>();
        // RemoveEmptyEntries drops the empty pieces that adjacent or edge tabs would produce; with
        // nothing stored, GetValue returns an empty string and the list comes back empty.
        string[] tmpArr = GetValue("dbView_ResultFormat_MatchStrings", string.Empty).Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < tmpArr.Length; i++)
        {
          // Keeps the first copy of each string in stored order. The comparison is ordinal and
          // case-sensitive, so Abc and abc both stay.
          if (!list.Contains(tmpArr[i]))
          {
            list.Add(tmpArr[i]);
          }
        }
        return list;
      }
      set
      {
        // Example: for the list "a", " b ", "   ", "a" the loop builds \ta\tb\ta, and the final
        // trim stores a\tb\ta. Blank entries are skipped and inner text is kept; the duplicate is
        // stored and dropped only by the getter.
        System.Text.StringBuilder sb = new System.Text.StringBuilder();

        foreach (string strValue in value)
        {
          // Entries that are empty or whitespace-only after trimming are skipped. An entry with a
          // tab inside it will be read back as two entries.
          if (strValue.Trim().Length > 0)
          {
            sb.Append('\t');
            sb.Append(strValue.Trim());
          }
        }

        // Trimming tabs off both ends removes the leading tab that was added before the first
        // entry; an all-blank list saves an empty string.
        SetValue("dbView_ResultFormat_MatchStrings", sb.ToString().Trim(new char[] { '\t' }));
      }
    }

    public static bool dbView_ResultIsAutoPivot
    {
      get
      {
        return GetValueBoolean("dbView_ResultIsAutoPivot", false);
      }
      set
      {
        SetValueBoolean("dbView_ResultIsAutoPivot", value);
      }
    }
    /// <summary>
    /// Defaults to 1 until the user saves another limit.
    /// </summary>
    public static int dbView_ResultAutoPivot_MaxRowCount
    {
      get
      {
        return GetValueInteger("dbView_ResultAutoPivot_MaxRowCount", 1);
      }
      set
      {
        SetValueInteger("dbView_ResultAutoPivot_MaxRowCount", value);
      }
    }

    public static bool dbView_SearchLog_Option_IsIgnoreCase
    {
      get
      {
        return GetValueBoolean("dbView_SearchLog_Option_IsIgnoreCase", true);
      }
      set
      {
        SetValueBoolean("dbView_SearchLog_Option_IsIgnoreCase", value);
      }
    }
    public static bool dbView_SearchLog_Option_IsMultiLine
    {
      get
      {
        return GetValueBoolean("dbView_SearchLog_Option_IsMultiLine", false);
      }
      set
      {
        SetValueBoolean("dbView_SearchLog_Option_IsMultiLine", value);
      }
    }
    public static bool dbView_SearchLog_Option_IsSingleLine
    {
      get
      {
        return GetValueBoolean("dbView_SearchLog_Option_IsSingleLine", true);
      }
      set
      {
        SetValueBoolean("dbView_SearchLog_Option_IsSingleLine", value);
      }
    }
    public static bool dbView_SearchLog_Option_IsIgnorePatternWhitespace
    {
      get
      {
        return GetValueBoolean("dbView_SearchLog_Option_IsIgnorePatternWhitespace", false);
      }
      set
      {
        SetValueBoolean("dbView_SearchLog_Option_IsIgnorePatternWhitespace", value);
      }
    }
    public static string dbView_SearchLog_Regex_SQL
    {
      get
      {
        return GetValue("dbView_SearchLog_Regex_SQL", string.Empty);
      }
      set
      {
        SetValue("dbView_SearchLog_Regex_SQL", value);
      }
    }
    public static string dbView_SearchLog_Regex_Connection
    {
      get
      {
        return GetValue("dbView_SearchLog_Regex_Connection", string.Empty);
      }
      set
      {
        SetValue("dbView_SearchLog_Regex_Connection", value);
      }
    }

    /// <summary>
    /// Decimal settings such as this limit are written with decimal.ToString and parsed with
    /// decimal.TryParse, both in the current culture.
    /// </summary>
    public static decimal dbView_SearchLog_RowLimit
    {
      get
      {
        return GetValueDecimal("dbView_SearchLog_RowLimit", 100);
      }
      set
      {
        SetValueDecimal("dbView_SearchLog_RowLimit", value);
      }
    }

    public static bool dbView_SearchLog_IsSearchFrom
    {
      get
      {
        return GetValueBoolean("dbView_SearchLog_IsSearchFrom", false);
      }
      set
      {
        SetValueBoolean("dbView_SearchLog_IsSearchFrom", value);
      }
    }
    public static bool dbView_SearchLog_IsSearchTo
    {
      get
      {
        return GetValueBoolean("dbView_SearchLog_IsSearchTo", false);
      }
      set
      {
        SetValueBoolean("dbView_SearchLog_IsSearchTo", value);
      }
    }
    public static DateTime dbView_SearchLog_SearchToDate
    {
      get
      {
        // The default is evaluated on each read, so with nothing saved this is today at midnight.
        return GetValueDateTime("dbView_SearchLog_SearchToDate", DateTime.Now.Date);
      }
      set
      {
        SetValueDateTime("dbView_SearchLog_SearchToDate", value);
      }
    }
    public static DateTime dbView_SearchLog_SearchFromDate
    {
      get
      {
        // With nothing saved, this is the date one year before today, at midnight.
        return GetValueDateTime("dbView_SearchLog_SearchFromDate", DateTime.Now.AddYears(-1).Date);
      }
      set
      {
        SetValueDateTime("dbView_SearchLog_SearchFromDate", value);
      }
    }

    public static string dbView_Application_HistogramDialog_MinimumIncludedValue
    {
      get
      {
        return GetValue("dbView_Application_HistogramDialog_MinimumIncludedValue", string.Empty);
      }
      set
      {
        SetValue("dbView_Application_HistogramDialog_MinimumIncludedValue", value);
      }
    }
    public static string dbView_Application_HistogramDialog_MaximumIncludedValue
    {
      get
      {
        return GetValue("dbView_Application_HistogramDialog_MaximumIncludedValue", string.Empty);
      }
      set
      {
        SetValue("dbView_Application_HistogramDialog_MaximumIncludedValue", value);
      }
    }
    /// <summary>
    /// Defaults to 10 bins until a value is saved.
    /// </summary>
    public static decimal dbView_Application_HistogramDialog_NumberOfBins
    {
      get
      {
        return GetValueDecimal("dbView_Application_HistogramDialog_NumberOfBins", 10);
      }
      set
      {
        SetValueDecimal("dbView_Application_HistogramDialog_NumberOfBins", value);
      }
    }

    public static int dbView_frmDatabaseFilter_Width
    {
      get
      {
        return GetValueInteger("dbView_frmDatabaseFilter_Width", 650);
      }
      set
      {
        SetValueInteger("dbView_frmDatabaseFilter_Width", value);
      }
    }
    public static int dbView_frmDatabaseFilter_Height
    {
      get
      {
        return GetValueInteger("dbView_frmDatabaseFilter_Height", 500);
      }
      set
      {
        SetValueInteger("dbView_frmDatabaseFilter_Height", value);
      }
    }
    #endregion

    #region Application
    /// <summary>
    /// An empty string marks the folder as not yet resolved. The getter fills it on first use and
    /// keeps it for the rest of the process.
    /// </summary>
    private static string _applicationDataFolder = string.Empty;
    /// <summary>
    /// Default location: a dbTools subfolder of the user's roaming application data folder, ending
    /// with a backslash.
    /// </summary>
    private static string _applicationDataFolderDefault = string.Format("{0}\\dbTools\\", System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
    /// <summary>
    /// Resolves the folder where the settings database and the temp folders live. Initialize reads
    /// it before the connection exists, so it cannot itself use stored settings and relies on a
    /// text file instead.
    /// </summary>
    public static string Application_DataFolder
    {
      get
      {
        try
        {
          // Only the first call does the work below; later calls return the cached path.
          if (_applicationDataFolder == string.Empty)
          {
            // A datafolder.txt next to the executable overrides the default; its whole content,
            // trimmed, is taken as the folder path.
            string filePath = System.Windows.Forms.Application.StartupPath + "\\datafolder.txt";
            if (System.IO.File.Exists(filePath))
            {
              using (System.IO.StreamReader sr = new System.IO.StreamReader(filePath))
              {
                _applicationDataFolder = sr.ReadToEnd().Trim();
              }
            }
            // A missing or empty override file falls through to the default.
            if (_applicationDataFolder.Length == 0)
            {
              _applicationDataFolder = _applicationDataFolderDefault;
            }
            // The trailing backslash matters because callers append names directly, as with
            // dbTools_Settings.db or temp\\.
            if (!_applicationDataFolder.EndsWith("\\"))
            {
              _applicationDataFolder += "\\";
            }
            // Creating the folder here means a new path named in datafolder.txt works without
            // manual setup.
            if (!System.IO.Directory.Exists(_applicationDataFolder))
            {
              System.IO.Directory.CreateDirectory(_applicationDataFolder);
            }
          }
        }
        catch (Exception ee)
        {
          // Any failure above, such as an unreadable override file or a path that cannot be
          // created, shows a warning naming the attempted path and the default, then falls back.
          System.Windows.Forms.MessageBox.Show(
            "Error setting Application data folder:\n\n\t" + _applicationDataFolder + "\n\n\t" + ee.Message + "\n\nSetting Application data path to default value of:\n\n" + _applicationDataFolderDefault,
            "Application Data Folder", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
          // Replaces whatever partial value was set, so the cached path is the default from here
          // on. If creating the default folder also fails, that exception leaves the getter.
          _applicationDataFolder = _applicationDataFolderDefault;
          if (!System.IO.Directory.Exists(_applicationDataFolder))
          {
            System.IO.Directory.CreateDirectory(_applicationDataFolder);
          }
        }
        return _applicationDataFolder;
      }
    }
    #endregion

    #region DateTimePicker
    public static bool DateTimePicker_IsIncludeTime
    {
      get
      {
        return GetValueBoolean("DateTimePicker_IsIncludeTime", false);
      }
      set
      {
        SetValueBoolean("DateTimePicker_IsIncludeTime", value);
      }
    }
    /// <summary>
    /// With nothing saved, this returns the current date and time.
    /// </summary>
    public static DateTime DateTimePicker_LastValue
    {
      get
      {
        // When the key is missing, the default goes to GetValue as DateTime.ToString text and is
        // parsed back, so the fallback loses its fractional seconds.
        return GetValueDateTime("DateTimePicker_LastValue", DateTime.Now);
      }
      set
      {
        SetValueDateTime("DateTimePicker_LastValue", value);
      }
    }
    #endregion

    #region CopySpecial
    public static string CopySpecial_Format
    {
      get
      {
        return GetValue("CopySpecial_Format", string.Empty);
      }
      set
      {
        SetValue("CopySpecial_Format", value);
      }
    }
    public static bool CopySpecial_WrapColumnText
    {
      get
      {
        return GetValueBoolean("CopySpecial_WrapColumnText", false);
      }
      set
      {
        SetValueBoolean("CopySpecial_WrapColumnText", value);
      }
    }
    public static bool CopySpecial_RowDividers
    {
      get
      {
        return GetValueBoolean("CopySpecial_RowDividers", false);
      }
      set
      {
        SetValueBoolean("CopySpecial_RowDividers", value);
      }
    }
    public static bool CopySpecial_ColumnDividers
    {
      get
      {
        return GetValueBoolean("CopySpecial_ColumnDividers", false);
      }
      set
      {
        SetValueBoolean("CopySpecial_ColumnDividers", value);
      }
    }
    public static bool CopySpecial_IncludeRowNumbers
    {
      get
      {
        return GetValueBoolean("CopySpecial_IncludeRowNumbers", false);
      }
      set
      {
        SetValueBoolean("CopySpecial_IncludeRowNumbers", value);
      }
    }

    /// <summary>
    /// 40M and 9M are decimal literals. CopySpecial_FixedWithColumnLength below passes the int 1,
    /// which converts to decimal implicitly.
    /// </summary>
    public static decimal CopySpecial_FixedWidthWrapLength
    {
      get
      {
        return GetValueDecimal("CopySpecial_FixedWidthWrapLength", 40M);
      }
      set
      {
        SetValueDecimal("CopySpecial_FixedWidthWrapLength", value);
      }
    }
    public static decimal CopySpecial_FixedWithColumnLength
    {
      get
      {
        return GetValueDecimal("CopySpecial_FixedWithColumnLength", 1);
      }
      set
      {
        SetValueDecimal("CopySpecial_FixedWithColumnLength", value);
      }
    }
    public static decimal CopySpecial_HtmlFontSize
    {
      get
      {
        return GetValueDecimal("CopySpecial_HtmlFontSize", 9M);
      }
      set
      {
        SetValueDecimal("CopySpecial_HtmlFontSize", value);
      }
    }
    #endregion

    #region Compare Files
    /// <summary>
    /// Both compare files have fixed names in the dbView temp folder, so each comparison overwrites
    /// the previous pair. Reading the folder property also creates the folder if it is missing.
    /// </summary>
    public static string Application_CompareLeftFileName
    {
      get
      {
        return Application_TempDataFolder_DbView + "left.txt";
      }
    }
    public static string Application_CompareRightFileName
    {
      get
      {
        return Application_TempDataFolder_DbView + "right.txt";
      }
    }
    #endregion

    #region Application Temporary Folders
    /// <summary>
    /// Path of the dbView temp folder: the stored override if one is saved, otherwise temp\\ under
    /// the data folder.
    /// </summary>
    public static string Application_TempDataFolder_DbView
    {
      get
      {
        string folderPath = Application_DataFolder + "temp\\";
        // The computed path is passed as GetValue's default, so a missing or blank setting yields
        // the data folder plus temp\\.
        folderPath = GetValue("Application_TempDataFolder_DbView", folderPath);
        if (!folderPath.EndsWith("\\"))
        {
          folderPath += "\\";
        }
        // Each read checks for the folder and creates it, so the path exists when it is returned.
        if (!System.IO.Directory.Exists(folderPath))
        {
          System.IO.Directory.CreateDirectory(folderPath);
        }
        return folderPath;
      }
      set
      {
        // The setter adds the trailing backslash before saving but does not create the folder; the
        // getter does that on the next read.
        if (!value.EndsWith("\\"))
        {
          value += "\\";
        }
        SetValue("Application_TempDataFolder_DbView", value);
      }
    }
    /// <summary>
    /// Deletes the files directly inside the temp folder; subfolders and their contents are left in
    /// place.
    /// </summary>
    public static void Clear_Application_TempDataFolder_DbView()
    {
      if (System.IO.Directory.Exists(Application_TempDataFolder_DbView))
      {
        System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(Application_TempDataFolder_DbView);
        foreach (System.IO.FileInfo fileInfo in dirInfo.GetFiles())
        {
          // Resetting attributes to Normal clears a read-only flag, without which FileInfo.Delete
          // would throw for that file.
          fileInfo.Attributes = System.IO.FileAttributes.Normal;
          fileInfo.Delete();
        }
      }
    }
    /// <summary>
    /// Same pattern as the temp folder above, with files\\ under the data folder as the default and
    /// its own override key.
    /// </summary>
    public static string Application_TempFileFolder_DbView
    {
      get
      {
        string folderPath = Application_DataFolder + "files\\";
        folderPath = GetValue("Application_TempFileFolder_DbView", folderPath);
        if (!folderPath.EndsWith("\\"))
        {
          folderPath += "\\";
        }
        if (!System.IO.Directory.Exists(folderPath))
        {
          System.IO.Directory.CreateDirectory(folderPath);
        }
        return folderPath;
      }
      set
      {
        if (!value.EndsWith("\\"))
        {
          value += "\\";
        }
        SetValue("Application_TempFileFolder_DbView", value);
      }
    }
    /// <summary>
    /// Clears the files folder the same way: top-level files only, with read-only flags cleared
    /// first.
    /// </summary>
    public static void Clear_Application_TempFileFolder_DbView()
    {
      if (System.IO.Directory.Exists(Application_TempFileFolder_DbView))
      {
        System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(Application_TempFileFolder_DbView);
        foreach (System.IO.FileInfo fileInfo in dirInfo.GetFiles())
        {
          fileInfo.Attributes = System.IO.FileAttributes.Normal;
          fileInfo.Delete();
        }
      }
    }
    #endregion

    #region colors
    /// <summary>
    /// A fixed value with no setter; it is not read from settings_tb.
    /// </summary>
    public static System.Drawing.Color Application_AlternatingRowBackColor
    {
      get
      {
        return System.Drawing.Color.WhiteSmoke;
      }
    }
    #endregion

    #region frmConnectionDialog
    /// <summary>
    /// Dialog sizes default to 700 by 500 until the dialog saves its own size.
    /// </summary>
    public static int ConnectionDialog_Width
    {
      get
      {
        return GetValueInteger("ConnectionDialog_Width", 700);
      }
      set
      {
        SetValueInteger("ConnectionDialog_Width", value);
      }
    }
    public static int ConnectionDialog_Height
    {
      get
      {
        return GetValueInteger("ConnectionDialog_Height", 500);
      }
      set
      {
        SetValueInteger("ConnectionDialog_Height", value);
      }
    }
    public static string ConnectionDialog_DatabaseNameFilter
    {
      get
      {
        return GetValue("ConnectionDialog_DatabaseNameFilter", string.Empty);
      }
      set
      {
        SetValue("ConnectionDialog_DatabaseNameFilter", value);
      }
    }
    public static string ConnectionDialog_DatabaseNameFilterList
    {
      get
      {
        return GetValue("ConnectionDialog_DatabaseNameFilterList", string.Empty);
      }
      set
      {
        SetValue("ConnectionDialog_DatabaseNameFilterList", value);
      }
    }
    public static string SQLiteDatabase_LastFolder
    {
      get
      {
        return GetValue("SQLiteDatabase_LastFolder", string.Empty);
      }
      set
      {
        SetValue("SQLiteDatabase_LastFolder", value);
      }
    }
    public static string MSAccessDatabase_LastFolder
    {
      get
      {
        return GetValue("MSAccessDatabase_LastFolder", string.Empty);
      }
      set
      {
        SetValue("MSAccessDatabase_LastFolder", value);
      }
    }
    public static string MSExcelDatabase_LastFolder
    {
      get
      {
        return GetValue("MSExcelDatabase_LastFolder", string.Empty);
      }
      set
      {
        SetValue("MSExcelDatabase_LastFolder", value);
      }
    }
    public static string TextDatabase_LastFolder
    {
      get
      {
        return GetValue("TextDatabase_LastFolder", string.Empty);
      }
      set
      {
        SetValue("TextDatabase_LastFolder", value);
      }
    }
    public static string ExternalConstraints_LastFolder
    {
      get
      {
        return GetValue("ExternalConstraints_LastFolder", string.Empty);
      }
      set
      {
        SetValue("ExternalConstraints_LastFolder", value);
      }
    }
    public static string SQLServerTextDatabase_LastFolder
    {
      get
      {
        return GetValue("SQLServerTextDatabase_LastFolder", string.Empty);
      }
      set
      {
        SetValue("SQLServerTextDatabase_LastFolder", value);
      }
    }
    public static string SnowflakeTextDatabase_LastFolder
    {
      get
      {
        return GetValue("SnowflakeTextDatabase_LastFolder", string.Empty);
      }
      set
      {
        SetValue("SnowflakeTextDatabase_LastFolder", value);
      }
    }
    #endregion

    #region Recent Connections
    /// <summary>
    /// Returns recent connections newest first. The order works because last_access_dt holds
    /// yyyy-MM-dd HH:mm:ss text, whose string order matches time order.
    /// </summary>
    public static DataTable RecentConnections()
    {
      string sql = "select last_access_dt, connection_tx, external_constraint_file_tx from recent_connections_tb order by last_access_dt desc";
      return GetDataTable(sql);
    }
    public static void RecentConnectionDelete(string connection)
    {
      // Finds the row by the hash of the lower-cased connection text, the same key that
      // RecentConnectionInsertUpdate writes, so differences in case still hit the same row.
      _sqlStatements.Add(string.Format("delete from recent_connections_tb where hash_tx = '{0}'", clsAppUtility.HashStringSHA1(connection.ToLower())));
      // In deferred mode the delete waits in _sqlStatements, and RecentConnections keeps returning
      // the row until the queue is flushed.
      if (IsImmediateExecute)
      {
        ExecuteSettingSQL();
      }
    }
    /// <summary>
    /// Records the connection with no external constraint file.
    /// </summary>
    public static void RecentConnectionInsertUpdate(System.DateTime date, string connection)
    {
      RecentConnectionInsertUpdate(date, connection, null);
    }
    public static void RecentConnectionInsertUpdate(System.DateTime date, string connection, string externalConstraintFile)
    {
      // A null, empty or whitespace-only file name takes the branch that leaves
      // external_constraint_file_tx out of the insert.
      if (externalConstraintFile == null || externalConstraintFile.Trim() == string.Empty)
      {
        // insert or replace deletes the row with the same hash_tx before inserting, so the omitted
        // external_constraint_file_tx ends up NULL even if an earlier call had set it. Single
        // quotes in the connection text are doubled so that they stay inside the SQL string
        // literal.
        _sqlStatements.Add(string.Format("insert or replace into recent_connections_tb (hash_tx, last_access_dt, connection_tx) values ('{0}','{1}','{2}')",
                                         clsAppUtility.HashStringSHA1(connection.ToLower()), date.ToString("yyyy-MM-dd HH:mm:ss"), connection.Replace("'", "''")));
      }
      else
      {
        // Same key, date format and quote doubling as above, with the constraint file path added
        // as a fourth value; quotes in it are doubled too.
        _sqlStatements.Add(string.Format("insert or replace into recent_connections_tb (hash_tx, last_access_dt, connection_tx, external_constraint_file_tx)  values ('{0}','{1}','{2}','{3}')",
                                         clsAppUtility.HashStringSHA1(connection.ToLower()), date.ToString("yyyy-MM-dd HH:mm:ss"), connection.Replace("'", "''"), externalConstraintFile.Replace("'", "''")));
      }

      // Both branches queue exactly one statement before this flush check.
      if (IsImmediateExecute)
      {
        ExecuteSettingSQL();
      }
    }
    #endregion

    #region dbCompare_RecentFiles
    /// <summary>
    /// The aliases Date and File become the column names of the returned DataTable.
    /// </summary>
    public static DataTable dbCompare_RecentFiles()
    {
      string sql = "select last_access_dt as Date, file_tx as File from dbcompare_recent_files_tb order by last_access_dt desc";
      return GetDataTable(sql);
    }
    public static void dbCompare_RecentFileDelete(string file)
    {
      // Same hashing of the lower-cased path as the insert below, so the delete finds the row
      // whatever the path's case.
      _sqlStatements.Add(string.Format("delete from dbcompare_recent_files_tb where hash_tx = '{0}'", clsAppUtility.HashStringSHA1(file.ToLower())));
      if (IsImmediateExecute)
      {
        ExecuteSettingSQL();
      }
    }
    public static void dbCompare_RecentFileInsertUpdate(System.DateTime date, string file)
    {
      // Has no column list, so the values fill hash_tx, last_access_dt and file_tx in table order.
      // The unique hash index turns a repeat of the same path into a refresh of its date and
      // stored text.
      _sqlStatements.Add(string.Format("insert or replace into dbcompare_recent_files_tb values ('{0}','{1}','{2}')", clsAppUtility.HashStringSHA1(file.ToLower()), date.ToString("yyyy-MM-dd HH:mm:ss"), file.Replace("'", "''")));
      if (IsImmediateExecute)
      {
        ExecuteSettingSQL();
      }
    }
    #endregion

    #region dbView_RecentFiles
    public static DataTable dbView_RecentFiles()
    {
      string sql = "select last_access_dt as Date, file_tx as File from dbview_recent_files_tb order by last_access_dt desc";
      // Same query shape as dbCompare_RecentFiles, against the dbView table.
      return GetDataTable(sql);
    }
    public static void dbView_RecentFileDelete(string file)
    {
      _sqlStatements.Add(string.Format("delete from dbview_recent_files_tb where hash_tx = '{0}'", clsAppUtility.HashStringSHA1(file.ToLower())));
      if (IsImmediateExecute)
      {
        ExecuteSettingSQL();
      }
    }
    public static void dbView_RecentFileInsertUpdate(System.DateTime date, string file)
    {
      // A null file is ignored; nothing is queued or flushed.
      if (file != null)
      {
        _sqlStatements.Add(string.Format("insert or replace into dbview_recent_files_tb values ('{0}','{1}','{2}')", clsAppUtility.HashStringSHA1(file.ToLower()), date.ToString("yyyy-MM-dd HH:mm:ss"), file.Replace("'", "''")));
        if (IsImmediateExecute)
        {
          ExecuteSettingSQL();
        }
      }
    }
    #endregion

    #region frmQueryLogDialog
    public static int dbView_QueryLogDialog_Width
    {
      get
      {
        return GetValueInteger("dbView_QueryLogDialog_Width", 600);
      }
      set
      {
        SetValueInteger("dbView_QueryLogDialog_Width", value);
      }
    }
    public static int dbView_QueryLogDialog_Height
    {
      get
      {
        return GetValueInteger("dbView_QueryLogDialog_Height", 400);
      }
      set
      {
        SetValueInteger("dbView_QueryLogDialog_Height", value);
      }
    }
    #endregion

    #region frmOptionDialog
    public static int OptionsDialog_Width
    {
      get
      {
        return GetValueInteger("OptionsDialog_Width", 700);
      }
      set
      {
        SetValueInteger("OptionsDialog_Width", value);
      }
    }
    public static int OptionsDialog_Height
    {
      get
      {
        return GetValueInteger("OptionsDialog_Height", 500);
      }
      set
      {
        SetValueInteger("OptionsDialog_Height", value);
      }
    }
    #endregion

    #region External Programs
    public static string Application_ExeFilterString
    {
      get
      {
        return "Executable files (*.exe)|*.exe|All files (*.*)|*.*";
      }
    }
    public static string Application_ExternalTextEditor
    {
      get
      {
        return GetValue("Application_ExternalTextEditor", string.Empty);
      }
      set
      {
        SetValue("Application_ExternalTextEditor", value);
      }
    }
    public static string Application_ExternalCompareUtility
    {
      get
      {
        return GetValue("Application_ExternalCompareUtility", string.Empty);
      }
      set
      {
        SetValue("Application_ExternalCompareUtility", value);
      }
    }
    #endregion

    #region Editor
    public static bool Editor_IsAutoConvertTabsToSpaces
    {
      get
      {
        return GetValueBoolean("Editor_IsAutoConvertTabsToSpaces", true);
      }
      set
      {
        SetValueBoolean("Editor_IsAutoConvertTabsToSpaces", value);
      }
    }
    public static int Editor_TabSize
    {
      get
      {
        return GetValueInteger("Editor_TabSize", 4);
      }
      set
      {
        SetValueInteger("Editor_TabSize", value);
      }
    }
    /// <summary>
    /// Derived rather than stored: built from the two editor settings on each read.
    /// </summary>
    public static string Editor_IndentString
    {
      get
      {
        if (Editor_IsAutoConvertTabsToSpaces)
        {
          // Example: with conversion on and a tab size of 4 this is four spaces. A tab size of 0
          // gives an empty string, and a negative size makes the string constructor throw.
          return new string(' ', Editor_TabSize);
        }
        else
        {
          return "\t";
        }
      }
    }
    public static bool Editor_IsShowLineNumbers
    {
      get
      {
        return GetValueBoolean("Editor_IsShowLineNumbers", true);
      }
      set
      {
        SetValueBoolean("Editor_IsShowLineNumbers", value);
      }
    }
    public static bool Editor_IsVirtualSpaceAtLineEndEnabled
    {
      get
      {
        return GetValueBoolean("Editor_IsVirtualSpaceAtLineEndEnabled", false);
      }
      set
      {
        SetValueBoolean("Editor_IsVirtualSpaceAtLineEndEnabled", value);
      }
    }
    #endregion

    #region colors_fields
    /// <summary>
    /// Fixed colors for each kind of field, with no stored setting behind them.
    /// </summary>
    public static System.Drawing.Color Application_FieldColorNumber
    {
      get
      {
        return System.Drawing.Color.Blue;
      }
    }
    public static System.Drawing.Color Application_FieldColorNumberInteger
    {
      get
      {
        return System.Drawing.Color.Blue;
      }
    }
    public static System.Drawing.Color Application_FieldColorNumberNonInteger
    {
      get
      {
        return System.Drawing.Color.Teal;
      }
    }
    public static System.Drawing.Color Application_FieldColorNumberSKey
    {
      get
      {
        return System.Drawing.Color.Purple;
      }
    }
    public static System.Drawing.Color Application_FieldColorDateTime
    {
      get
      {
        return System.Drawing.Color.Green;
      }
    }
    public static System.Drawing.Color Application_FieldColorString
    {
      get
      {
        return System.Drawing.Color.Black;
      }
    }
    public static System.Drawing.Color Application_FieldColorOther
    {
      get
      {
        return System.Drawing.Color.DarkRed;
      }
    }

    /// <summary>
    /// Paler counterparts of the colors above, used for the _Inaccessible variants.
    /// </summary>
    public static System.Drawing.Color Application_FieldColorNumber_Inaccessible
    {
      get
      {
        return System.Drawing.Color.LightSteelBlue;
      }
    }
    public static System.Drawing.Color Application_FieldColorNumberInteger_Inaccessible
    {
      get
      {
        return System.Drawing.Color.LightSteelBlue;
      }
    }
    public static System.Drawing.Color Application_FieldColorNumberNonInteger_Inaccessible
    {
      get
      {
        return System.Drawing.Color.PowderBlue;
      }
    }
    public static System.Drawing.Color Application_FieldColorNumberSKey_Inaccessible
    {
      get
      {
        return System.Drawing.Color.Thistle;
      }
    }
    public static System.Drawing.Color Application_FieldColorDateTime_Inaccessible
    {
      get
      {
        return System.Drawing.Color.DarkSeaGreen;
      }
    }
    public static System.Drawing.Color Application_FieldColorString_Inaccessible
    {
      get
      {
        return System.Drawing.Color.DarkGray;
      }
    }
    public static System.Drawing.Color Application_FieldColorOther_Inaccessible
    {
      get
      {
        return System.Drawing.Color.RosyBrown;
      }
    }
    #endregion

    #region Query
    public static int Query_Timeout
    {
      get
      {
        return GetValueInteger("Query_Timeout", 0);
      }
      set
      {
        SetValueInteger("Query_Timeout", value);
      }
    }
    public static bool Query_IsUseNullValueString
    {
      get
      {
        return GetValueBoolean("Query_IsUseNullValueString", true);
      }
      set
      {
        SetValueBoolean("Query_IsUseNullValueString", value);
      }
    }
    /// <summary>
    /// Because GetValue treats blank text as missing, saving an empty or all-space string reads
    /// back as the default text NULL.
    /// </summary>
    public static string Query_NullValueString
    {
      get
      {
        return GetValue("Query_NullValueString", "NULL");
      }
      set
      {
        SetValue("Query_NullValueString", value);
      }
    }
    public static bool Query_IsHighlightNullValues
    {
      get
      {
        return GetValueBoolean("Query_IsHighlightNullValues", true);
      }
      set
      {
        SetValueBoolean("Query_IsHighlightNullValues", value);
      }
    }
    /// <summary>
    /// Stored through SetValueColor as one R;G;B key; the default LightYellow would be saved as
    /// 255;255;224.
    /// </summary>
    public static Color Query_NullValueBackGroundColor
    {
      get
      {
        return GetValueColor("Query_NullValueBackGroundColor", Color.LightYellow);
      }
      set
      {
        SetValueColor("Query_NullValueBackGroundColor", value);
      }
    }
    public static bool Query_IsHighlightWhitespace
    {
      get
      {
        return GetValueBoolean("Query_IsHighlightWhitespace", true);
      }
      set
      {
        SetValueBoolean("Query_IsHighlightWhitespace", value);
      }
    }
    public static Color Query_WhitespaceBackGroundColor
    {
      get
      {
        return GetValueColor("Query_WhitespaceBackGroundColor", Color.Azure);
      }
      set
      {
        SetValueColor("Query_WhitespaceBackGroundColor", value);
      }
    }
    public static bool Query_IsHighlightEmptyStrings
    {
      get
      {
        return GetValueBoolean("Query_IsHighlightEmptyStrings", true);
      }
      set
      {
        SetValueBoolean("Query_IsHighlightEmptyStrings", value);
      }
    }
    public static Color Query_EmptyStringBackGroundColor
    {
      get
      {
        return GetValueColor("Query_EmptyStringBackGroundColor", Color.LavenderBlush);
      }
      set
      {
        SetValueColor("Query_EmptyStringBackGroundColor", value);
      }
    }
    public static bool Query_IsFormatResultsNumberWhole
    {
      get
      {
        return GetValueBoolean("Query_IsFormatResultsNumberWhole", false);
      }
      set
      {
        SetValueBoolean("Query_IsFormatResultsNumberWhole", value);
      }
    }
    public static bool Query_IsFormatResultsNumberReal
    {
      get
      {
        return GetValueBoolean("Query_IsFormatResultsNumberReal", false);
      }
      set
      {
        SetValueBoolean("Query_IsFormatResultsNumberReal", value);
      }
    }
    public static bool Query_IsFormatResultsDateTime
    {
      get
      {
        return GetValueBoolean("Query_IsFormatResultsDateTime", true);
      }
      set
      {
        SetValueBoolean("Query_IsFormatResultsDateTime", value);
      }
    }
    /// <summary>
    /// Falls back to Query_FormatStringDateTime_Default, so that default string is defined once and
    /// shared with QueryToFile_DateTimeFormatString.
    /// </summary>
    public static string Query_FormatStringDateTime
    {
      get
      {
        return GetValue("Query_FormatStringDateTime", Query_FormatStringDateTime_Default);
      }
      set
      {
        SetValue("Query_FormatStringDateTime", value);
      }
    }
    public static string Query_FormatStringDateTime_Default
    {
      get
      {
        return "yyyy-MM-dd HH:mm:ss.fff";
      }
    }
    public static string Query_FormatStringNumberWhole
    {
      get
      {
        return GetValue("Query_FormatStringNumberWhole", Query_FormatStringNumberWhole_Default);
      }
      set
      {
        SetValue("Query_FormatStringNumberWhole", value);
      }
    }
    /// <summary>
    /// A custom numeric format with group separators: 1234567 formats as 1,234,567, and because #
    /// prints no digit for zero, 0 formats as an empty string.
    /// </summary>
    public static string Query_FormatStringNumberWhole_Default
    {
      get
      {
        return "#,###";
      }
    }
    public static string Query_FormatStringNumberReal
    {
      get
      {
        return GetValue("Query_FormatStringNumberReal", Query_FormatStringNumberReal_Default);
      }
      set
      {
        SetValue("Query_FormatStringNumberReal", value);
      }
    }
    /// <summary>
    /// Allows up to sixteen optional decimals with grouping: 1234.5 formats as 1,234.5, and
    /// trailing zeros are not shown.
    /// </summary>
    public static string Query_FormatStringNumberReal_Default
    {
      get
      {
        return "#,###.################";
      }
    }
    #endregion

    #region TableToScript
    public static string TableToScript_LastFolder
    {
      get
      {
        return GetValue("TableToScript_LastFolder", string.Empty);
      }
      set
      {
        SetValue("TableToScript_LastFolder", value);
      }
    }
    #endregion

    #region QueryToFile
    public static bool QueryToFile_FieldNamesOnFirstLine
    {
      get
      {
        return GetValueBoolean("QueryToFile_FieldNamesOnFirstLine", true);
      }
      set
      {
        SetValueBoolean("QueryToFile_FieldNamesOnFirstLine", value);
      }
    }
    public static string QueryToFile_LastFolder
    {
      get
      {
        return GetValue("QueryToFile_LastFolder", string.Empty);
      }
      set
      {
        SetValue("QueryToFile_LastFolder", value);
      }
    }
    public static string QueryToFile_LastFile
    {
      get
      {
        return GetValue("QueryToFile_LastFile", string.Empty);
      }
      set
      {
        SetValue("QueryToFile_LastFile", value);
      }
    }
    /// <summary>
    /// Returns the stored token, {CR}{LF} or {LF}, rather than the newline characters themselves.
    /// </summary>
    public static string QueryToFile_LineDelimiter
    {
      get
      {
        return GetValue("QueryToFile_LineDelimiter", "{CR}{LF}");
      }
      set
      {
        // Only an exact \n is saved as {LF}; any other value is saved as {CR}{LF}.
        if (value == "\n")
        {
          value = "{LF}";
        }
        else
        {
          value = "{CR}{LF}";
        }
        SetValue("QueryToFile_LineDelimiter", value);
      }
    }
    /// <summary>
    /// Defaults to a comma; the getter returns {TAB} rather than a tab character when tab was
    /// chosen.
    /// </summary>
    public static string QueryToFile_FieldDelimiter
    {
      get
      {
        return GetValue("QueryToFile_FieldDelimiter", ",");
      }
      set
      {
        // A literal tab is saved as the {TAB} token; other delimiters, including multi-character
        // ones, are saved as given.
        if (value == "\t")
        {
          value = "{TAB}";
        }
        SetValue("QueryToFile_FieldDelimiter", value);
      }
    }
    public static string QueryToFile_TextQualifer
    {
      get
      {
        return GetValue("QueryToFile_TextQualifer", "\"");
      }
      set
      {
        SetValue("QueryToFile_TextQualifer", value);
      }
    }
    /// <summary>
    /// The date-time and boolean qualifiers default to the word SameAsText rather than to a
    /// character.
    /// </summary>
    public static string QueryToFile_DateTimeQualifer
    {
      get
      {
        return GetValue("QueryToFile_DateTimeQualifer", "SameAsText");
      }
      set
      {
        SetValue("QueryToFile_DateTimeQualifer", value);
      }
    }
    public static string QueryToFile_BooleanQualifer
    {
      get
      {
        return GetValue("QueryToFile_BooleanQualifer", "SameAsText");
      }
      set
      {
        SetValue("QueryToFile_BooleanQualifer", value);
      }
    }
    /// <summary>
    /// Defaults to Query_FormatStringDateTime_Default, not to the user's current
    /// Query_FormatStringDateTime setting, so changing one leaves the other as it was.
    /// </summary>
    public static string QueryToFile_DateTimeFormatString
    {
      get
      {
        return GetValue("QueryToFile_DateTimeFormatString", Query_FormatStringDateTime_Default);
      }
      set
      {
        SetValue("QueryToFile_DateTimeFormatString", value);
      }
    }
    public static string QueryToFile_BooleanTrueString
    {
      get
      {
        return GetValue("QueryToFile_BooleanTrueString", "True");
      }
      set
      {
        SetValue("QueryToFile_BooleanTrueString", value);
      }
    }
    public static string QueryToSQLite_LastFolder
    {
      get
      {
        return GetValue("QueryToSQLite_LastFolder", string.Empty);
      }
      set
      {
        SetValue("QueryToSQLite_LastFolder", value);
      }
    }
    public static string QueryToSQLite_LastFile
    {
      get
      {
        return GetValue("QueryToSQLite_LastFile", string.Empty);
      }
      set
      {
        SetValue("QueryToSQLite_LastFile", value);
      }
    }
    public static string QueryToSQLite_LastTable
    {
      get
      {
        return GetValue("QueryToSQLite_LastTable", string.Empty);
      }
      set
      {
        SetValue("QueryToSQLite_LastTable", value);
      }
    }
    public static string QueryToExcel_LastFolder
    {
      get
      {
        return GetValue("QueryToExcel_LastFolder", string.Empty);
      }
      set
      {
        SetValue("QueryToExcel_LastFolder", value);
      }
    }
    public static string QueryToExcel_LastFile
    {
      get
      {
        return GetValue("QueryToExcel_LastFile", string.Empty);
      }
      set
      {
        SetValue("QueryToExcel_LastFile", value);
      }
    }
    public static string QueryToExcel_LastTable
    {
      get
      {
        return GetValue("QueryToExcel_LastTable", string.Empty);
      }
      set
      {
        SetValue("QueryToExcel_LastTable", value);
      }
    }
    public static string ProfileToExcel_LastFolder
    {
      get
      {
        return GetValue("ProfileToExcel_LastFolder", string.Empty);
      }
      set
      {
        SetValue("ProfileToExcel_LastFolder", value);
      }
    }
    #endregion

    #region sql_queries
    /// <summary>
    /// Keyword lists are dot-separated strings; Initialize splits four of them into the
    /// StringCollections below.
    /// </summary>
    public static string SQL_ActionQueryKeyWordList
    {
      get
      {
        return "alter.create.delete.drop.insert.update.vacuum.truncate.exec.execute";
      }
    }
    public static string SQL_NeutralQueryKeyWordList
    {
      get
      {
        return "attach.detach";
      }
    }
    public static string SQL_DatasetQueryKeyWordList
    {
      get
      {
        return "describe.explain.pragma.select.transform.with.data_exec.data_execute";
      }
    }
    public static string SQL_ExportQueryKeyWordList
    {
      get
      {
        return "export";
      }
    }
    public static string SQL_ImportQueryKeyWordList
    {
      get
      {
        return "import";
      }
    }
    /// <summary>
    /// Joins all five lists, in the order action, dataset, neutral, export, import, with a dot
    /// between each, giving one dot-separated list of every statement keyword.
    /// </summary>
    public static string SQL_StatementKeyWordList
    {
      get
      {
        return SQL_ActionQueryKeyWordList + "." + SQL_DatasetQueryKeyWordList + "." + SQL_NeutralQueryKeyWordList + "." + SQL_ExportQueryKeyWordList + "." + SQL_ImportQueryKeyWordList;
      }
    }
    /// <summary>
    /// Empty until Initialize fills them. The properties below return these same collection
    /// objects, so a change made through one property is seen by every other caller.
    /// </summary>
    private static StringCollection _scolActionKeyWords = new StringCollection();
    private static StringCollection _scolDatasetKeyWords = new StringCollection();
    private static StringCollection _scolExportQueryKeyWords = new StringCollection();
    private static StringCollection _scolImportQueryKeyWords = new StringCollection();
    public static StringCollection SQL_ActionQueryKeyWords
    {
      get
      {
        return _scolActionKeyWords;
      }
    }
    public static StringCollection SQL_DatasetQueryKeyWords
    {
      get
      {
        return _scolDatasetKeyWords;
      }
    }
    public static StringCollection SQL_ExportQueryKeyWords
    {
      get
      {
        return _scolExportQueryKeyWords;
      }
    }
    public static StringCollection SQL_ImportQueryKeyWords
    {
      get
      {
        return _scolImportQueryKeyWords;
      }
    }
    #endregion

    #region DatabaseFilters
    /// <summary>
    /// Reads the saved filters, ordered by name, into clsDatabaseFilter objects. The data adapter
    /// opens the closed connection for Fill and closes it again, so no Open call is needed here.
    /// </summary>
    public static List<clsDatabaseFilter> DatabaseFilters()
    {
      List<clsDatabaseFilter> filterList = new List<clsDatabaseFilter>();

      System.Data.DataSet ds = new System.Data.DataSet();
      using (SQLiteDataAdapter adapter = new SQLiteDataAdapter("select database_filter_id, name_tx, object_filter_tx from database_filters_02_tb order by name_tx", _settingsCon))
      {
        adapter.Fill(ds);
      }

      foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
      {
        // The id is read back through its text form and int.Parse. Name and filter text become
        // strings, and a NULL value is read as an empty string.
        filterList.Add(new clsDatabaseFilter(
          int.Parse(dr["database_filter_id"].ToString()),
          dr["name_tx"].ToString(),
          dr["object_filter_tx"].ToString()));
      }

      return filterList;
    }
    public static void DatabaseFilterDelete(int id)
    {
      // Setting writes still pending from a deferred batch are saved with this change. This call
      // runs immediately, whatever IsImmediateExecute is set to.
      _sqlStatements.Add(string.Format("delete from database_filters_02_tb where database_filter_id = {0}", id));
      ExecuteSettingSQL();
    }
    /// <summary>
    /// Saves one filter and flushes at once, like DatabaseFilterDelete, together with any deferred
    /// setting writes still queued.
    /// </summary>
    public static void DatabaseFilterInsertUpdate(clsDatabaseFilter filter)
    {
      // A FilterID of -1 is written as null, which makes the autoincrement key assign a new id;
      // any other id replaces the row with that id. Values go in table order: id, name, filter
      // text. The name and filter text are trimmed and passed through clsAppUtility.DelimitString
      // before being placed in the SQL.
      _sqlStatements.Add(string.Format("insert or replace into database_filters_02_tb values ({0},{1},{2})", filter.FilterID.Equals(-1) ? "null" : filter.FilterID.ToString(), clsAppUtility.DelimitString(filter.FilterName.Trim()), clsAppUtility.DelimitString(filter.ObjectFilter.Filter.Trim())));
      ExecuteSettingSQL();
    }
    #endregion DatabaseFilters

    #region Database Access
    /// <summary>
    /// True by default, so each setter writes its change as soon as it is made.
    /// </summary>
    private static bool _isImmediateExecute = true;
    /// <summary>
    /// Setting it to false batches later writes in _sqlStatements; setting it back to true flushes
    /// them in one transaction. Example: set it false, change a dialog's width and height, then set
    /// it true, and both rows are written by a single ExecuteSettingSQL call.
    /// </summary>
    public static bool IsImmediateExecute
    {
      get
      {
        return _isImmediateExecute;
      }
      set
      {
        _isImmediateExecute = value;
        // Setting true flushes even when it was already true; with an empty queue,
        // ExecuteSettingSQL returns at once.
        if (_isImmediateExecute)
        {
          ExecuteSettingSQL();
        }
      }
    }
    /// <summary>
    /// Runs every queued statement on the shared command inside one transaction, then empties the
    /// queue and closes the connection.
    /// </summary>
    private static void ExecuteSettingSQL()
    {
      // An empty queue means no open, no transaction and no work.
      if (_sqlStatements.Count == 0)
      {
        return;
      }

      IDbTransaction transaction = null;
      try
      {
        _settingsCon.Open();
        // BeginTransaction follows Open, so transaction stays null if Open throws, and the finally
        // block checks for that before committing.
        transaction = _settingsCon.BeginTransaction();
        foreach (string strSql in _sqlStatements)
        {
          _settingsCmd.CommandText = strSql;
          _settingsCmd.ExecuteNonQuery();
        }
      }
      finally
      {
        // The queue is emptied in finally, so it is cleared whether the loop finished or a
        // statement threw; statements from a failed flush are not kept for a later attempt.
        _sqlStatements.Clear();

        if (transaction != null)
        {
          // Commit also runs in finally, so when a statement throws, the ones executed before it
          // are committed and the exception then propagates.
          transaction.Commit();
        }

        if (_settingsCon.State == ConnectionState.Open)
        {
          _settingsCon.Close();
        }
      }
    }
    /// <summary>
    /// Runs one select against the settings database and returns its first result table; the
    /// recent-item lists use it.
    /// </summary>
    private static DataTable GetDataTable(string sql)
    {
      // Records whether this method opened the connection, so the finally block closes it only in
      // that case.
      bool opened = false;
      DataSet ds = new DataSet();
      try
      {
        using (SQLiteDataAdapter da = new SQLiteDataAdapter(sql, _settingsCon))
        {
          _settingsCon.Open();
          opened = true;
          da.Fill(ds);
          // Returning inside the using block still disposes the adapter and then runs the finally
          // block, so the connection is closed before the caller gets the table.
          return ds.Tables[0];
        }
      }
      catch
      {
        throw;
      }
      finally
      {
        if (opened)
        {
          _settingsCon.Close();
        }
      }
    }
    #endregion

    #region setting storage
    /// <summary>
    /// Queue of SQL text waiting for ExecuteSettingSQL. Setters and recent-item changes fill it,
    /// and each flush empties it.
    /// </summary>
    private static StringCollection _sqlStatements = new StringCollection();
    /// <summary>
    /// Queues one insert or replace for the key; the unique index on key_tx turns it into an
    /// overwrite when the key already exists. Quotes in key and value are doubled, so it's becomes
    /// it''s in the SQL and is stored as typed.
    /// </summary>
    private static void SetValue(string key, string value)
    {
      _sqlStatements.Add(string.Format("insert or replace into settings_tb values ('{0}','{1}')", key.Replace("'", "''"), value.Replace("'", "''")));
      // In deferred mode the row is only queued, and reads through GetValue still see the old
      // value until the queue is flushed.
      if (IsImmediateExecute)
      {
        ExecuteSettingSQL();
      }
    }
    /// <summary>
    /// Saves True or False, text that bool.TryParse reads back.
    /// </summary>
    private static void SetValueBoolean(string key, bool value)
    {
      SetValue(key, value.ToString());
    }
    private static void SetValueDateTime(string key, DateTime value)
    {
      // Uses DateTime.ToString in the current culture, which GetValueDateTime parses with
      // DateTime.TryParse in that culture; the saved text keeps whole seconds but not fractions.
      SetValue(key, value.ToString());
    }
    private static void SetValueDecimal(string key, decimal value)
    {
      SetValue(key, value.ToString());
    }
    private static void SetValueFloat(string key, float value)
    {
      // Written with float.ToString in the current culture; GetValueFloat parses it back with
      // float.TryParse.
      SetValue(key, value.ToString());
    }
    private static void SetValueInteger(string key, int value)
    {
      SetValue(key, value.ToString());
    }
    private static void SetValueColor(string key, System.Drawing.Color value)
    {
      // Packs the color as decimal R;G;B components, for example 255;255;224. Alpha is not saved,
      // and GetValueColor splits the three parts back out.
      SetValue(key, string.Format("{0};{1};{2}", value.R, value.G, value.B));
    }

    /// <summary>
    /// Central reader for stored settings: every typed getter goes through here except
    /// GetValueColor, which repeats the lookup. It opens the connection, looks the key up with a
    /// bound parameter and closes the connection again.
    /// </summary>
    private static string GetValue(string key, string defaultValue)
    {
      string strReturn;
      try
      {
        _settingsCon.Open();
        _settingsCmd.CommandText = "select value_tx from settings_tb where key_tx = @key";
        // Clears the parameters first, since the shared command may still carry parameters from an
        // earlier call.
        _settingsCmd.Parameters.Clear();
        _settingsCmd.Parameters.AddWithValue("@key", key);
        object objValue = _settingsCmd.ExecuteScalar();
        // ExecuteScalar returns null when no row matches, which maps to the default.
        if (objValue == null)
        {
          strReturn = defaultValue;
        }
        else
        {
          // The stored text is trimmed. If nothing remains, including a NULL value_tx whose DBNull
          // text is empty, the default is returned; a stored "  " for Editor_TabSize, for example,
          // yields its default of 4.
          string strValueTemp = objValue.ToString().Trim();
          strReturn = strValueTemp.Length > 0 ? strValueTemp : defaultValue;
        }
      }
      finally
      {
        // Runs in finally so that even a failed lookup leaves no parameter on the shared command,
        // and the connection is closed on every exit.
        _settingsCmd.Parameters.Clear();
        if (_settingsCon.State == ConnectionState.Open)
        {
          _settingsCon.Close();
        }
      }
      return strReturn;
    }
    /// <summary>
    /// The typed getters share one pattern: the default is turned into text and passed to GetValue,
    /// so a missing key parses straight back, and stored text that fails to parse also yields the
    /// default.
    /// </summary>
    private static double GetValueDouble(string key, double defaultValue)
    {
      double returnValue;
      if (Double.TryParse(GetValue(key, defaultValue.ToString()), out returnValue))
      {
        return returnValue;
      }
      else
      {
        return defaultValue;
      }
    }
    private static int GetValueInteger(string key, int defaultValue)
    {
      int returnValue;
      // Example: a stored 820 returns 820, while a stored wide fails int.TryParse and returns the
      // caller's default, such as 900.
      if (int.TryParse(GetValue(key, defaultValue.ToString()), out returnValue))
      {
        return returnValue;
      }
      else
      {
        return defaultValue;
      }
    }
    private static DateTime GetValueDateTime(string key, DateTime defaultValue)
    {
      DateTime returnValue;
      // The fallback text and the stored text are both parsed with DateTime.TryParse in the
      // current culture.
      if (DateTime.TryParse(GetValue(key, defaultValue.ToString()), out returnValue))
      {
        return returnValue;
      }
      else
      {
        return defaultValue;
      }
    }

    private static bool GetValueBoolean(string key, bool defaultValue)
    {
      bool returnValue;
      // bool.TryParse accepts True or False in any letter case, so text saved as true or TRUE
      // still reads correctly.
      if (bool.TryParse(GetValue(key, defaultValue.ToString()), out returnValue))
      {
        return returnValue;
      }
      else
      {
        return defaultValue;
      }
    }
    private static decimal GetValueDecimal(string key, decimal defaultValue)
    {
      decimal returnValue;
      // Example: a stored 12.5 parses to 12.5; text that is not a number, in the current culture's
      // format, returns the caller's default, such as 100 for the search log row limit.
      if (decimal.TryParse(GetValue(key, defaultValue.ToString()), out returnValue))
      {
        return returnValue;
      }
      else
      {
        return defaultValue;
      }
    }
    private static float GetValueFloat(string key, float defaultValue)
    {
      float returnValue;
      if (float.TryParse(GetValue(key, defaultValue.ToString()), out returnValue))
      {
        return returnValue;
      }
      else
      {
        return defaultValue;
      }
    }
    /// <summary>
    /// Reads a color saved by SetValueColor. Unlike the other typed getters, a stored value that
    /// fails to parse raises an exception instead of giving the default.
    /// </summary>
    private static System.Drawing.Color GetValueColor(string key, System.Drawing.Color defaultValue)
    {
      // Starts at the default, which the early returns below also give back when the key is
      // missing or blank.
      System.Drawing.Color returnValue = defaultValue;
      try
      {
        _settingsCon.Open();
        _settingsCmd.CommandText = "select value_tx from settings_tb where key_tx = @key";
        _settingsCmd.Parameters.Clear();
        _settingsCmd.Parameters.AddWithValue("@key", key);
        object objValue = _settingsCmd.ExecuteScalar();
        if (objValue == null)
        {
          // Early returns still run the finally block, so the parameter is cleared and the
          // connection closed on every exit.
          return defaultValue;
        }
        else
        {
          string strValueTemp = objValue.ToString().Trim();
          if (strValueTemp.Length > 0)
          {
            // Expects at least three integers separated by semicolons: 255;255;224 gives
            // Color.FromArgb(255, 255, 224). Fewer parts throw IndexOutOfRangeException,
            // non-numeric parts throw FormatException, and values outside 0 to 255 throw
            // ArgumentException; each exception leaves the method after the finally block closes
            // the connection.
            string[] arr = strValueTemp.Split(new char[] { ';' });
            returnValue = System.Drawing.Color.FromArgb(int.Parse(arr[0]), int.Parse(arr[1]), int.Parse(arr[2]));
          }
          else
          {
            return defaultValue;
          }
        }
      }
      finally
      {
        _settingsCmd.Parameters.Clear();
        if (_settingsCon.State == ConnectionState.Open)
        {
          _settingsCon.Close();
        }
      }
      // Reached only when a stored value was parsed, so returnValue here holds that stored color.
      return returnValue;
    }
    #endregion
  }
}
