using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	/// <summary>
	/// Link between the add-in and the macros of its template. The add-in runs the macros through
	/// the Word application (RunMacro); the template creates this class by its ProgId once its
	/// events are registered and calls the On... methods, which raise the static events here.
	/// The sender of the document events is the Word document.
	/// </summary>
	[Guid(COMClassIds.VBABridge)]
	[ProgId("ZenlaNia.Garvetro.WordAddIn.Interop.VBABridge")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class VBABridge
	{
		#region Properties

		/// <summary>
		/// While true, calls from the template raise no events.
		/// </summary>
		public static bool IsNotificationSuspended { get; private set; }

		/// <summary>
		/// Whether the template's events have been registered.
		/// </summary>
		public static bool IsInitialized { get; set; }
		#endregion

		#region Events

		public static event EventHandler<ProgressChangedEventArgs> ConvertProgressChanged;
		public static event EventHandler<ProgressChangedEventArgs> AddPlaceholderProgressChanged;
		public static event EventHandler CitationStyleChanged;
		public static event EventHandler ProjectChanged;
		public static event EventHandler<ChapterSelectionChangedEventArgs> SelectedChapterChanged;
		public static event EventHandler<KnowledgeItemSelectionChangedEventArgs> SelectedKnowledgeItemChanged;
		public static event EventHandler<ShortcutPressedEventArgs> ShortcutPressed;
		public static event EventHandler<FieldCollectionChangedEventsArgs> FieldCollectionChanged;
		#endregion

		#region Methods

		public static void SuspendEvents()
		{
			IsNotificationSuspended = true;
		}

		public static void ResumeEvents()
		{
			IsNotificationSuspended = false;
		}

		/// <summary>
		/// Runs a macro of the template; it works on the active document.
		/// </summary>
		public static object RunMacro(Application application, WordMacro macro, params object[] args)
		{
			return application.Run(macro.ToString(), args);
		}

		/// <summary>
		/// Runs a macro of the template through the document's application and returns its result;
		/// a macro that returns nothing gives default(T).
		/// </summary>
		public static T RunMacro<T>(Document document, WordMacro macro, params object[] args)
		{
			var result = RunMacro(document.Application, macro, args);
			return result == null ? default(T) : (T)result;
		}

		/// <summary>
		/// Chooses which changes the template reports for the document: the chapter or the
		/// knowledge item at the selection, and the number of fields.
		/// </summary>
		public static void Observe(Document document, bool chapters = true, bool knowledgeItems = true, bool fields = true)
		{
			RunMacro(document.Application, WordMacro.ObserveGarvetroEvents, chapters, knowledgeItems, fields);
		}
		#endregion

		#region Called by the template

		public void OnSelectedChapterChanged(Document document, string chapterId)
		{
			if (IsNotificationSuspended) return;
			SelectedChapterChanged?.Invoke(document, new ChapterSelectionChangedEventArgs(chapterId));
		}

		public void OnSelectedKnowledgeItemChanged(Document document, string knowledgeItemId)
		{
			if (IsNotificationSuspended) return;
			SelectedKnowledgeItemChanged?.Invoke(document, new KnowledgeItemSelectionChangedEventArgs(knowledgeItemId));
		}

		public void OnShortcutPressed(Document document, string shortcutType, string keyString)
		{
			if (IsNotificationSuspended) return;
			ShortcutPressed?.Invoke(document, new ShortcutPressedEventArgs(shortcutType, keyString));
		}

		public void OnFieldCollectionChanged(Document document, int fieldCount)
		{
			if (IsNotificationSuspended) return;
			FieldCollectionChanged?.Invoke(document, new FieldCollectionChangedEventsArgs(fieldCount));
		}

		public void OnConvertProgressChanged(int progress, object userState)
		{
			if (IsNotificationSuspended) return;
			ConvertProgressChanged?.Invoke(this, new ProgressChangedEventArgs(progress, userState));
		}

		public void OnAddPlaceholderProgressChanged(int progress, object userState)
		{
			if (IsNotificationSuspended) return;
			AddPlaceholderProgressChanged?.Invoke(this, new ProgressChangedEventArgs(progress, userState));
		}

		public void OnCitationStyleChanged()
		{
			if (IsNotificationSuspended) return;
			CitationStyleChanged?.Invoke(this, EventArgs.Empty);
		}

		public void OnProjectChanged()
		{
			if (IsNotificationSuspended) return;
			ProjectChanged?.Invoke(this, EventArgs.Empty);
		}

		[ComRegisterFunction]
		public static void OnRegister(Type type)
		{
			ComRegisterHelpers.RegisterTypeMscoreeFix(type);
		}
		#endregion
	}
}
