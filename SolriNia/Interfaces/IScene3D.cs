/*
 * Declares the drawing interface that the project browser and dialogs use to select, navigate,
 * snapshot and synchronise entities, along with its error codes, selection filters, view types and
 * a progress bar contract. Several enum members are aliases that share a value with an e-prefixed
 * member, so either name compares equal.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using DalreLor;

namespace SolriNia.Interfaces
{
	public enum Scene3DErrorCode
	{
		/// <summary>
		/// NoError and eNoError are both 0, and Unknown and eUnknown are both 3.
		/// </summary>
		eNoError = 0, NoError = eNoError,
		eUserCancel = 1,
		eInvalidName = 2,
		eUnknown = 3, Unknown = eUnknown
	}

	public enum SelectionFilterType
	{
		eFilterNone = 0,
		eFilterDefault = 1, PBDefault = eFilterDefault,
		eFilterBar = 2,
		eFilterPanel = 3
	}

	public enum ViewType
	{
		/// <summary>
		/// vtPerspective equals eIso and vtCrossSection equals eSide; vtStandard, with value 2, has
		/// no e-prefixed twin.
		/// </summary>
		eIso = 0, vtPerspective = eIso,
		eSide = 1, vtCrossSection = eSide,
		vtStandard = 2
	}

	//!< Aenderungsart eines Objekts seit dem letzten Abgleich (vom Kern geschrieben)
	public enum DWGItemChangeType { ctChanged = 1, ctDeleted = 2, ctRestored = 3 }

	public interface IProgressBar
	{
		void Start(string displayMessage, int steps);
		void Stop();
		void Progress(uint steps);
		void Progress();
	}

	/// <summary>
	/// Die Zeichnung (3D-Szene), in der Projektbrowser und Dialoge waehlen, lesen und anzeigen.
	/// </summary>
	public interface IScene3D
	{
		bool IsBusy();
		bool LockedView { get; }
		void NavigateTo(ICollection<Ename> enames, bool WithSelection);
		bool StartTransaction(bool withLock = false);
		void EndLastTransaction();
		bool LockDocument();
		void UnlockDocument();
		double SelectDistance(string PromptText, out Scene3DErrorCode e);
		double SelectDistance(string PromptText, double DefaultValue, string HelpID, out Scene3DErrorCode e);
		Ename SelectEntity(string PromptText, System.Action HelpAction, out Scene3DErrorCode errCode);
		/// <summary>
		/// Called without the optional arguments, the filter is eFilterNone and no entities are
		/// excluded; the outcome of the prompt comes back in e.
		/// </summary>
		ICollection<Ename> SelectEntities(string PromptText, System.Action HelpAction, out Scene3DErrorCode e,
			SelectionFilterType selectionFilterType = SelectionFilterType.eFilterNone, ICollection<Ename> excludedEntities = null);
		/// <summary>
		/// Takes the entities to select directly, with no prompt and no error code.
		/// </summary>
		void SelectEntities(ICollection<Ename> enames);
		ReadOnlyCollection<Ename> GetEntities();
		void DisplayMessage(string message);
		IProgressBar GetProgressBar();
		System.Drawing.Bitmap GetSnapshot(ICollection<Ename> e, System.Drawing.Size size, ViewType vType, System.Drawing.Color backgroundColor, bool keepTransaction = false);
		ICollection<Ename> ReadDictList(string Path, ICollection<Ename> Res);
		IDictionary<Ename, DWGItemChangeType> GetSynchronizationData();
		void ClearSynchronizationData();
		void Focus();
		void ExecuteString(string StringToExecute);
		Task ExecuteAsync(System.Action action);
	}
}
