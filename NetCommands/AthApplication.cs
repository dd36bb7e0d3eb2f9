/*
 * Keeps a palette set's visibility and a project browser command in step with AutoCAD document and
 * system-variable events. The reactor fields subscribe their handlers to the document manager, the
 * application or a document's editor as they are constructed, during type initialization, and
 * nothing here unsubscribes the five reactors held in readonly fields. Visibility is saved before
 * a document is deactivated or destroyed and before WSCURRENT changes, and restored after
 * activation or after WSCURRENT has changed. Only one document's editor carries the
 * quiescent-state handler at a time, because each activation moves it to the newly active
 * document. The first quiescent state that finds the palette set runs the browser startup logic
 * once.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using DalreLor;
using SolriNia.BRAVATEC.VMs;
using CYSATOR;
using CYSATOR.GUI;
using BRAVATEC;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace NetCommands
{
  public static class AthApplication
  {
    // Define system variables
    private const string _SysVarWSCURRENT = "WSCURRENT";

    // Define string constants
    private const string _StringAPPL = "*APPL*";
    /// <summary>
    /// Assigned only in the static constructor: a configured value "ABC" for *APPL* gives the key
    /// "ABC_PB_INIT".
    /// </summary>
    private readonly static string _String_PB_INIT = null;

    // Global variables
    private static bool _AppLoadComplete = false;

    // Palette set
    private readonly static PaletteSet _PaletteSet = new PaletteSet();
    public static PaletteSet PaletteSet { get { return _PaletteSet; } }

    // Project Browser command implementation
    private readonly static IPaletteCommand _PBrowserCmd = new ProjectBrowserCmd(_PaletteSet);
    public static IPaletteCommand ProjectBrowserCmd { get { return _PBrowserCmd; } }

    // Event reactor objects
    private readonly static DocumentActivatedReactor _DocumentActivatedReactor = new DocumentActivatedReactor(DocumentActivated);
    private readonly static DocumentToBeDeactivatedReactor _DocumentToBeDeactivated = new DocumentToBeDeactivatedReactor(DocumentToBeDeactivated);
    private readonly static DocumentToBeDestroyedReactor _DocumentToBeDestroyed = new DocumentToBeDestroyedReactor(DocumentToBeDestroyed);
    private readonly static SystemVariableChangedReactor _SystemVariableChangedReactor = new SystemVariableChangedReactor(SystemVariableChanged);
    private readonly static SystemVariableChangingReactor _SystemVariableChangingReactor = new SystemVariableChangingReactor(SystemVariableChanging);
    /// <summary>
    /// Not readonly because RegisterQuiescentStateEventHandler replaces it; if no document is
    /// active at type initialization, it holds a null document and subscribes nothing.
    /// </summary>
    private static EnteringQuiescentStateReactor _EnteringQuiescentStateReactor = new EnteringQuiescentStateReactor(Application.DocumentManager.MdiActiveDocument, DocumentEnteringQuiescentState);

    /// <summary>
    /// Field initializers run before this body, so handlers are already subscribed while
    /// _String_PB_INIT is still null.
    /// </summary>
    static AthApplication()
    {
      // Initialize _String_PB_INIT 
      string appl = "";
      Main.cfgGet(_StringAPPL, ref appl);
      _String_PB_INIT = appl + "_PB_INIT";
    }

    #region Event handlers

    // DocumentActivated
    private static void DocumentActivated(object sender, DocumentCollectionEventArgs e)
    {
      if (e != null)
      {
        if (_PaletteSet != null)
        {
          // A null document means none is active any more, so every palette is hidden instead of
          // restored.
          if (e.Document == null)
            // Document has been closed, hide all
            _PaletteSet.HideAll();
          else
            _PaletteSet.RestoreVisible();
        }

        if (_PBrowserCmd != null && _PBrowserCmd.Active())
          _PBrowserCmd.Update(e.Document);

        // Register a new EnteringQuiescentState event handler when document has been activated
        RegisterQuiescentStateEventHandler(e.Document);
      }
    }

    private static void DocumentToBeDeactivated(object sender, DocumentCollectionEventArgs e)
    {
      _PaletteSet.SaveVisibilityStatus();
    }

    private static void DocumentToBeDestroyed(object sender, DocumentCollectionEventArgs e)
    {
      _PaletteSet.SaveVisibilityStatus();
    }

    // SystemVariableChanged
    private static void SystemVariableChanged(object sender, SystemVariableChangedEventArgs e)
    {
      // Paired with SystemVariableChanging: visibility saved before a workspace switch is restored
      // after it, and both are skipped when no document is open.
      if (e != null && e.Name == _SysVarWSCURRENT && Application.DocumentManager.MdiActiveDocument != null)
        _PaletteSet.RestoreVisible();
    }

    // SystemVariableChanging
    private static void SystemVariableChanging(object sender, SystemVariableChangingEventArgs e)
    {
      if (e != null && e.Name == _SysVarWSCURRENT && Application.DocumentManager.MdiActiveDocument != null)
        _PaletteSet.SaveVisibilityStatus();
    }

    // DocumentEnteringQuiescentState
    private static void RegisterQuiescentStateEventHandler(Document doc)
    {
      // Disposing removes the handler from the previous document's editor before a new one is
      // attached, so the handler is not left on several editors.
      if (_EnteringQuiescentStateReactor != null)
      {
        _EnteringQuiescentStateReactor.Dispose();
        _EnteringQuiescentStateReactor = null;
      }

      if (doc != null)
        _EnteringQuiescentStateReactor = new EnteringQuiescentStateReactor(doc, DocumentEnteringQuiescentState);
    }

    private static void DocumentEnteringQuiescentState(object sender, EventArgs e)
    {
      DocumentSettingsVM.Instance.Update();
      ApplicationSettingsVM.Instance.Update();

      if (!_AppLoadComplete && _PaletteSet != null)
      {
        string appl = "";
        // Starts as true before the lookup, so the flag counts as set unless configuration reads
        // back false.
        bool PB_INIT = true;
        Main.cfgGet(_StringAPPL, ref appl);
        Main.cfgGet(_String_PB_INIT, ref PB_INIT);

        // The browser opens automatically only when the application key is not "SCC" and the flag
        // is true; storing false afterwards makes later reads of the flag take the restore branch
        // instead.
        if (appl != "SCC" && PB_INIT)
        {
          _PBrowserCmd.Run();
          Main.cfgSet(new string[] { _String_PB_INIT }, false);
        }
        else
          _PaletteSet.RestoreVisible();

        // Set after either branch, so neither the automatic run nor the restore happens again.
        _AppLoadComplete = true;
      }

      // Runs on every quiescent state, not just the first, refreshing the browser against the
      // current active document.
      if (_PBrowserCmd != null && _PBrowserCmd.Active())
        _PBrowserCmd.RefreshData(Application.DocumentManager.MdiActiveDocument);
    }

    #endregion Event handlers

    #region Reactor classes

    private class DocumentActivatedReactor
    {
      public DocumentActivatedReactor(DocumentCollectionEventHandler handler)
      {
        Application.DocumentManager.DocumentActivated += handler;
      }
    }

    private class DocumentToBeDestroyedReactor
    {
      public DocumentToBeDestroyedReactor(DocumentCollectionEventHandler handler)
      {
        Application.DocumentManager.DocumentToBeDestroyed += handler;
      }
    }

    private class DocumentToBeDeactivatedReactor
    {
      public DocumentToBeDeactivatedReactor(DocumentCollectionEventHandler handler)
      {
        Application.DocumentManager.DocumentToBeDeactivated += handler;
      }
    }


    private class SystemVariableChangedReactor
    {
      public SystemVariableChangedReactor(SystemVariableChangedEventHandler handler)
      {
        Application.SystemVariableChanged += handler;
      }
    }

    private class SystemVariableChangingReactor
    {
      public SystemVariableChangingReactor(SystemVariableChangingEventHandler handler)
      {
        Application.SystemVariableChanging += handler;
      }
    }

    /// <summary>
    /// Keeps both the document and the handler so Dispose can remove exactly the handler it added
    /// from that document's editor.
    /// </summary>
    private class EnteringQuiescentStateReactor
    {
      private Document _doc = null;
      private EventHandler _handler = null;
      public EnteringQuiescentStateReactor(Document doc, EventHandler handler)
      {
        _doc = doc;
        _handler = handler;

        if (_doc != null)
          _doc.Editor.EnteringQuiescentState += handler;
      }

      public void Dispose()
      {
        if (_doc != null)
          _doc.Editor.EnteringQuiescentState -= _handler;
      }
    }

    #endregion Reactor classes
  }
}
