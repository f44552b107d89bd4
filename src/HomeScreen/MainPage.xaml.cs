/*
 * Holds three pieces of the home screen: a label/description/action item, a phone-storage folder
 * page and an account model for bindings. The page serves one static file source shared by every
 * instance. When it loads, it waits for any running file conversion, then shows a notification
 * panel if conversion left files unmoved or renamed. Leaving the page or pressing back cancels
 * that pending load work. The account's properties are recomputed from the shared reader instance
 * on each read, and Update raises change notifications both before and after the instance and
 * server data arrive, so bindings re-read them.
 */
namespace HomeScreen
{
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using System.Threading.Tasks;

	using Windows.Phone.UI.Input;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Media;

	using JalvoZa;
	using JalvoZa.Controls;
	using JalvoZa.Wp8Conversion;

	using Adobe.Utils.Async;

	using Files.Internal;

	using HomeScreen.Controls;
	using HomeScreen.ViewModel;

	/// <summary>
	/// Holds a label, a description and an action, each set once in the constructor and exposed
	/// read-only.
	/// </summary>
	internal class PlacesListItem
	{
		private readonly string mLabel;
		private readonly string mDescription;
		private readonly Action mAction;

		public PlacesListItem(string label, string description, Action action)
		{
			mLabel = label;
			mDescription = description;
			mAction = action;
		}

		public string Label
		{
			get { return mLabel; }
		}

		public string Description
		{
			get { return mDescription; }
		}

		public Action Action
		{
			get { return mAction; }
		}
	}

	public sealed partial class InternalStoragePage : FolderViewPage
	{
		/// <summary>
		/// Supplies the cancellation token passed to OnLoadedAsync; CancelFilesConversion cancels
		/// whatever load work this pattern still has pending.
		/// </summary>
		private CancellableAsyncPattern mCancellableAsyncPattern = new CancellableAsyncPattern();

		public InternalStoragePage() : base()
		{
			Title = LocalizedStrings.IDS_PHONE_LABEL.ToLower();
			Icon = ThemedIcons.InternalStorageIcon;
			PlatformInit();
		}

		protected override Task<IFileSource> NewFileSource(CancellationToken cancellationToken)
		{
			// Returns an already completed task because no asynchronous work is needed, so the
			// token is not used.
			return Task.FromResult<IFileSource>(sInternalStorageModel);
		}

		/// <summary>
		/// Static, so all page instances share one file source over the internal storage instance.
		/// </summary>
		private static IFileSource sInternalStorageModel = new RealFileSource(InternalStorage.Instance);

		private async void OnLoaded(object sender, RoutedEventArgs e)
		{
			await mCancellableAsyncPattern.ExecuteTask(OnLoadedAsync);
		}

		private async Task OnLoadedAsync(CancellationToken cancellationToken)
		{
			// While a conversion runs, a progress popup is shown and the hardware back button is
			// hooked so the user can cancel the wait; the finally block unhooks it and hides the
			// popup even when Join or the refresh is cancelled or throws.
			if(FilesConverter.IsConverting)
			{
				ProgressPopup.Instance.Show(LocalizedStrings.IDS_MIGRATING_USER_DATA_MESSAGE);
				HardwareButtons.BackPressed += this.BackButtonPressed;
				try
				{
					await FilesConverter.Join(cancellationToken);
					// Refreshes after the conversion finishes, so the listing reflects files the
					// conversion has moved.
					await this.ViewModel.RefreshAsync(cancellationToken);
				}
				finally
				{
					HardwareButtons.BackPressed -= this.BackButtonPressed;
					ProgressPopup.Instance.Hide();
				}
			}
			// Runs whether or not this load waited for a conversion, so leftover unmoved or
			// renamed files are reported on each load.
			IList<string> unmovedFiles = FilesConverter.GetUnmovedFiles();
			IList<RenamedFile> renamedFiles = FilesConverter.GetRenamedFiles();
			if (unmovedFiles.Count > 0 || renamedFiles.Count > 0)
			{
				// Clearing first keeps repeated loads from stacking more than one notification
				// panel.
				StatusPanel.Children.Clear();
				NotificationPanel notification = new NotificationPanel();
				// The handler unsubscribes itself in OnErrorPanelCleared once the user dismisses
				// the panel.
				notification.Cleared += OnErrorPanelCleared;
				StatusPanel.Children.Add(notification);
				StatusPanel.Visibility = Visibility.Visible;
			}
		}

		private void PlatformInit()
		{
			// Wired in the constructor, so load and unload handling is attached before the page is
			// first shown.
			Loaded += OnLoaded;
			Unloaded += OnUnloaded;
		}

		private void BackButtonPressed(object sender, BackPressedEventArgs args)
		{
			// Cancelling before navigating makes the awaited Join observe the token, so the
			// finally block in OnLoadedAsync removes this handler and hides the popup.
			this.CancelFilesConversion();
			this.GoBack();
		}

		private void OnErrorPanelCleared(NotificationPanel errorPanel)
		{
			errorPanel.Cleared -= new NotificationPanel.ClearedDelegate(OnErrorPanelCleared);
			StatusPanel.Children.Clear();
			StatusPanel.Visibility = Visibility.Collapsed;
		}

		private void OnUnloaded(object sender, RoutedEventArgs e)
		{
			// Unloading cancels any load work still pending, including a wait on the conversion.
			this.CancelFilesConversion();
		}

		private void CancelFilesConversion()
		{
			mCancellableAsyncPattern.CancelPendingTasks();
		}
	}

	public class Account : JalvoZa.Common.BindableBase
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public Account()
		{
		}

		#region Signed In Property

		public bool IsSignedIn
		{
			get
			{
				return WelroFen.Reader.
					ReaderWelroFenInstance.
					SignedIn;
			}
		}

		/// <summary>
		/// Only raises the notification; the new value comes from the getter when a binding reads
		/// it again.
		/// </summary>
		private void IsSignedInChange()
		{
			OnPropertyChanged("IsSignedIn");
		}

		#endregion // IsSignedIn

		#region Adobe ID Property

		public string AdobeID
		{
			get
			{
				WelroFen.Instance.WelroFenInstance welroFenInstance =
					WelroFen.Reader.ReaderWelroFenInstance.Instance;

				// Returns null both when no instance exists yet and when the user is signed out.
				if (welroFenInstance == null || !welroFenInstance.SignedIn)
				{
					return null;
				}

				return welroFenInstance.AdobeID;
			}
		}

		private void AdobeIDChange()
		{
			OnPropertyChanged("AdobeID");
		}

		#endregion // AdobeID

		#region StorageSubscriptionState Property

		/// <summary>
		/// Follows sign-in alone: signed in means subscribed, with no check of packages.
		/// </summary>
		public SubscriptionState StorageSubscriptionState
		{
			get
			{
				if(IsSignedIn)
				{
					return SubscriptionState.kIsSubscribed;
				}
				else
				{
					return SubscriptionState.kNotSubscribed;
				}
			}
		}

		private void StorageSubscriptionStateChange()
		{
			OnPropertyChanged("StorageSubscriptionState");
		}

		#endregion // StorageSubscriptionState

		#region EPDFSubscriptionState Property

		/// <summary>
		/// Either entitlement flag set to true decides the result first; otherwise the user info's
		/// subscriptions are scanned. Null user info or an empty list gives not subscribed.
		/// Example: a Free-level PDFPack package followed by a paid ExportPDF package leaves the
		/// flag false for the first and sets it for the second, so the state is subscribed.
		/// </summary>
		public SubscriptionState EPDFSubscriptionState
		{
			get
			{
				// Check for entitlements first
				CPDF.UserEntitlement userEntitlement = this.GetUserEntitlement();
				if (userEntitlement != null)
				{
					if (true == userEntitlement.AcrobatPro || true == userEntitlement.AcrobatStd)
					{
						return SubscriptionState.kIsSubscribed;
					}
				}

				CPDF.UserInfo userInfo = this.GetUserInfo();
				if(userInfo == null)
				{
					return SubscriptionState.kNotSubscribed;
				}

				bool haveSubscription = false;

				// Check for user subscriptions
				foreach (
					CPDF.SubscriptionPackage package
				in
					userInfo.Subscriptions
				)
				{
					// Subscribed of any of the packages that grants the EPDF norms
					switch (package.SubscriptionName)
					{
					case CPDF.SubscriptionName.AcrobatPlus:
					case CPDF.SubscriptionName.AcrobatStd:
					case CPDF.SubscriptionName.PDFPack:
					case CPDF.SubscriptionName.ExportPDF:
						if (package.SubscriptionLevel
							!=
							CPDF.SubscriptionLevel.Free
						)
						{
							haveSubscription = true;
						}
						break;
					}
					// Stops scanning at the first qualifying package, since one is enough.
					if (haveSubscription)
					{
						break;
					}
				}
				if (!haveSubscription)
				{
					return SubscriptionState.kNotSubscribed;
				}
				return SubscriptionState.kIsSubscribed;
			}
		}

		private void EPDFSubscriptionStateChange()
		{
			OnPropertyChanged("EPDFSubscriptionState");
		}

		#endregion // EPDFSubscriptionState

		#region AcrobatBasicSubscriptionState Property

		/// <summary>
		/// Uses the same entitlement check and scan as EPDFSubscriptionState, except that ExportPDF
		/// is not accepted, so a user whose only paid package is ExportPDF counts as subscribed
		/// there but not here.
		/// </summary>
		public SubscriptionState AcrobatBasicSubscriptionState
		{
			get
			{
				// Check for entitlements first
				CPDF.UserEntitlement userEntitlement = this.GetUserEntitlement();
				if (userEntitlement != null)
				{
					if (true == userEntitlement.AcrobatPro || true == userEntitlement.AcrobatStd)
					{
						return SubscriptionState.kIsSubscribed;
					}
				}

				CPDF.UserInfo userInfo = GetUserInfo();

				if(null == userInfo)
				{
					return SubscriptionState.kNotSubscribed;
				}

				bool haveSubscription = false;

				// Check for user subscriptions
				foreach (
					CPDF.SubscriptionPackage package
				in
					userInfo.Subscriptions
				)
				{
					// Subscribed of any of the packages that grants the basic norms
					switch (package.SubscriptionName)
					{
					case CPDF.SubscriptionName.AcrobatPlus:
					case CPDF.SubscriptionName.AcrobatStd:
					case CPDF.SubscriptionName.PDFPack:
						if (package.SubscriptionLevel
							!=
							CPDF.SubscriptionLevel.Free
						)
						{
							haveSubscription = true;
						}
						break;
					}
					if (haveSubscription)
					{
						break;
					}
				}
				if (!haveSubscription)
				{
					return SubscriptionState.kNotSubscribed;
				}
				return SubscriptionState.kIsSubscribed;
			}
		}

		private void AcrobatBasicSubscriptionStateChange()
		{
			OnPropertyChanged("AcrobatBasicSubscriptionState");
		}

		#endregion // AcrobatBasicSubscriptionState Property

		/// <summary>
		/// Notifies everything at once with the current cached values, then awaits the instance and
		/// notifies the sign-in values again. When signed in, it also fetches the session, user
		/// info and entitlements. The two subscription notifications at the end fire in every case,
		/// so bindings see the loaded server data.
		/// </summary>
		public async Task Update(CancellationToken token)
		{
			IsSignedInChange();

			AdobeIDChange();

			StorageSubscriptionStateChange();

			EPDFSubscriptionStateChange();

			AcrobatBasicSubscriptionStateChange();

			{
				WelroFen.Instance.WelroFenInstance welroFenInstance = await
					WelroFen.Reader.ReaderWelroFenInstance.
					GetInstanceAsync(token);

				IsSignedInChange();
				
				AdobeIDChange();

				StorageSubscriptionStateChange();

				if (welroFenInstance.SignedIn)
				{
					EPDFSubscriptionStateChange();

					AcrobatBasicSubscriptionStateChange();

					CPDF.CPDFSession session =
						await welroFenInstance.GetCPDFSessionAsync(token);

					// These fetches fill the session's cached user info and entitlements, which
					// GetUserInfo and GetUserEntitlement read without fetching anything.
					await session.GetUserInfoFromServerOnceAsync(token);

					await session.GetUserEntitlementFromServerOnceAsync(token);
				}
			}
			EPDFSubscriptionStateChange();

			AcrobatBasicSubscriptionStateChange();
		}

		/// <returns>null if not signed in</returns>
		private CPDF.UserInfo GetUserInfo()
		{
			WelroFen.Instance.WelroFenInstance welroFenInstance =
				WelroFen.Reader.ReaderWelroFenInstance.Instance;

			if(welroFenInstance == null)
			{
				return null;
			}

			if (!welroFenInstance.SignedIn)
			{
				return null;
			}
			CPDF.CPDFSession session = welroFenInstance.CPDFSession;

			if(session == null)
			{
				return null;
			}

			return session.UserInfo;
		}

		/// <returns>null if not signed in</returns>
		private CPDF.UserEntitlement GetUserEntitlement()
		{
			WelroFen.Instance.WelroFenInstance welroFenInstance =
				WelroFen.Reader.ReaderWelroFenInstance.Instance;

			if(welroFenInstance == null)
			{
				return null;
			}

			if (!welroFenInstance.SignedIn)
			{
				return null;
			}
			CPDF.CPDFSession session = welroFenInstance.CPDFSession;

			if(session == null)
			{
				return null;
			}

			return session.UserEntitlement;
		}
	}
}
