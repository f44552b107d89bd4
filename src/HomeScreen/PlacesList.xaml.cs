/*
 * Shows the home screen's list of storage places and keeps the page's OneDrive sign-in or sign-out
 * button in step with the account state. When the hosting page starts this view, RefreshUI runs
 * two things side by side: one swaps the button in the bottom app bar, and the other rebuilds the
 * list. The list is built from cached Preferences flags, then SD card and OneDrive state are
 * queried and written back, and the list is built again. Clicking an item navigates the window's
 * frame. Sign-out runs through a cancellable pattern whose pending tasks are cancelled when the
 * control unloads.
 */
using Adobe.Utils;
using Adobe.Utils.Async;
using JalvoZa;
using JalvoZa.Controls;
using JalvoZa.OneDrive.REST;
using JalvoZa.Util;
using Files.SDCard;
using HomeScreen.RalleLio;
using OneDrive.Instance.REST;
using OneDrive.Reader.REST;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace HomeScreen
{
    public sealed partial class PlacesList : IPlaceView
    {
        /// <summary>
        /// Sign-out work is started through this pattern so that OnUnloaded can ask it to cancel a
        /// refresh still running after the control leaves the screen.
        /// </summary>
        readonly CancellableAsyncPattern mCancellableAsyncPattern = new CancellableAsyncPattern();
        private readonly PlacesListItem mInternalStorageItem;
        private readonly PlacesListItem mSDCardItem;
        private readonly PlacesListItem mRalleLioItem;
        private readonly PlacesListItem mOneDriveItem;

        public PlacesList()
        {
            InitializeComponent();
            // Each item is created once and kept, so every rebuild hands the same objects to the
            // list synchronisation, whose comparison works by reference.
            mInternalStorageItem = new PlacesListItem(LocalizedStrings.IDS_PHONE_LABEL, LocalizedStrings.IDS_PHONE_DESCRIPTION, () => GoToPage(typeof(InternalStoragePage)));
            mSDCardItem = new PlacesListItem(LocalizedStrings.IDS_SDCARD_LABEL, LocalizedStrings.IDS_SDCARD_DESCRIPTION, () => GoToPage(typeof(SDCardStoragePage)));
            mRalleLioItem = new PlacesListItem(LocalizedStrings.IDS_DOCUMENT_CLOUD_SHORT_LABEL, LocalizedStrings.IDS_RALLELIO_DESCRIPTION, () => GoToPage(typeof(RalleLioIntroPage)));
            mOneDriveItem = new PlacesListItem(LocalizedStrings.IDS_ONEDRIVE_LABEL, LocalizedStrings.IDS_ONEDRIVE_DESCRIPTION, () => GoToPage(typeof(OneDrivePage)));
            Unloaded += OnUnloaded;
        }
        async Task IPlaceView.ViewStarting(PlatformPage page, CancellationToken cancellationToken)
        {
            // Precondition: the page passed in must be the one currently shown in the window's
            // frame.
            if ( Page != page )
                throw new InvalidOperationException( );
            await RefreshUI( cancellationToken );
        }

        PlatformPage Page
        {
            get
            {
                // The cast to Frame throws if the window content is not a Frame. If the frame's
                // content is not a PlatformPage, the result is null.
                return
                    (
                        (Frame) Window.Current.Content
                    ).Content as PlatformPage;
            }
        }

        void OnUnloaded( object sender, RoutedEventArgs e )
        {
            mCancellableAsyncPattern.CancelPendingTasks( );
        }

        AppBarButton mOneDriveSignInButton;
        AppBarButton mOneDriveSignOutButton;

        /// <summary>
        /// The first pass shows the list from cached flags at once. The second pass applies the
        /// freshly queried state. For example, if HasSDCard was cached as false and a card is now
        /// present, the list goes from [phone, RalleLio] to [phone, SD card, RalleLio].
        /// </summary>
        async Task RebuildList( CancellationToken cancellationToken )
        {
            await _RebuildList( cancellationToken );
            await
                Task.WhenAll
                    (
                        UpdateSDCardState( cancellationToken ),
                        UpdateOneDriveState( cancellationToken )
                    );
            await
                _RebuildList
                    (
                        cancellationToken
                    );
        }

        Task _RebuildList( CancellationToken cancellationToken )
        {
            // Items are matched by reference and placed in the list as they are, with no wrapping.
            Func <object, PlacesListItem, bool> comparison =
                ( v1, v2 ) => v1 == v2;
            Func <PlacesListItem, CancellationToken, Task <object>>
                objectFactory =
                    ( value, token ) => Task.FromResult( ( object ) value );
            // The order is fixed: internal storage, SD card if present, RalleLio, then OneDrive if
            // signed in. With both flags false, the list holds two items.
            var items = new PlacesListItem[]
                            {
                                mInternalStorageItem
                            }.Concat(
                                Preferences.HasSDCard
                                    ? new[] { mSDCardItem }
                                    : new PlacesListItem[] { }
                            ).Concat(
                                new[] { mRalleLioItem }
                            ).Concat(
                                Preferences.IsSignedInToOneDrive
                                    ? new[] { mOneDriveItem }
                                    : new PlacesListItem[] { }
                            ).ToList( );
            return
                mPlaces.Items
                    .SynchronizeWith
                    <object, PlacesListItem>
                    (
                        items,
                        comparison,
                        objectFactory,
                        cancellationToken
                    );
        }

        async Task UpdateSDCardState( CancellationToken cancellationToken )
        {
            // The flag is stored before cancellation is checked, so a cancelled refresh still
            // records the detected state for the next rebuild.
            Preferences.HasSDCard =
                await SDCardStorage.Instance.IsPresentAsync( );
            cancellationToken.ThrowIfCancellationRequested( );
        }

        async Task UpdateOneDriveState( CancellationToken cancellationToken )
        {
            OneDriveInstance instance = await ReaderOneDriveInstance.GetInstanceAsync (cancellationToken);
            // A null instance counts as signed out.
            Preferences.IsSignedInToOneDrive =
                instance != null && instance.SignedIn;
        }

        static void GoToPage( Type pageType )
        {
            // Unlike the Page property, this does nothing when the window content is not a Frame.
            var frame = Window.Current.Content as Frame;
            if ( frame != null )
                frame.Navigate( pageType );
        }


        async void OnItemClick( object sender, ItemClickEventArgs e )
        {
            await
                SafeCall.Invoke(
                    ( ) =>
                    {
                        // The cast holds because _RebuildList puts only PlacesListItem objects
                        // into the list.
                        var item = (PlacesListItem)e.ClickedItem;
                        item.Action( );
                    }
                );
        }

        Task RefreshUI( CancellationToken cancellationToken )
        {
            return
                Task.WhenAll
                    (
                        RebuildButtons( cancellationToken ),
                        RebuildList( cancellationToken )
                    );
        }

        async Task RebuildButtons( CancellationToken cancellationToken )
        {
            // This queries the instance on its own, in parallel with UpdateOneDriveState, rather
            // than reading the Preferences flag.
            OneDriveInstance instance = await ReaderOneDriveInstance.GetInstanceAsync (cancellationToken);
            bool signedIn = instance != null && instance.SignedIn;
            var commandBar = Page != null ? Page.BottomAppBar as CommandBar : null;
            // With no command bar on the current page, the buttons are left alone.
            if ( commandBar == null )
                return;
            var buttons = commandBar.SecondaryCommands;
            // Both buttons are removed before one is added, so repeated refreshes leave exactly
            // one of them in the secondary commands.
            buttons.Remove( OneDriveSignInButton );
            buttons.Remove( OneDriveSignOutButton );
            if ( !signedIn )
            {
                buttons.Add( OneDriveSignInButton );
            }
            else
            {
                buttons.Add( OneDriveSignOutButton );
            }
        }



        AppBarButton OneDriveSignInButton
        {
            get
            {
                // The button is created, and its Click handler attached, only once. Moving the
                // same instance in and out of the command bar therefore never stacks handlers.
                if ( mOneDriveSignInButton == null )
                {
                    mOneDriveSignInButton = AppBarButtonFactory.NewOneDriveSignInButton();
                    mOneDriveSignInButton.Click += OnOneDriveSignInClick;
                }
                return mOneDriveSignInButton;
            }
        }

        async void OnOneDriveSignInClick( object sender, RoutedEventArgs e )
        {
            await
                SafeCall.Invoke(
                    ( ) => GoToPage( typeof( OneDriveIntroPage ) )
                );
        }



        AppBarButton OneDriveSignOutButton
        {
            get
            {
                if ( mOneDriveSignOutButton == null )
                {
                    mOneDriveSignOutButton = AppBarButtonFactory.NewOneDriveSignOutButton( false );
                    mOneDriveSignOutButton.Click += OnOneDriveSignOutClick;
                }
                return mOneDriveSignOutButton;
            }
        }

        async void OnOneDriveSignOutClick( object sender, RoutedEventArgs e )
        {
            await
                mCancellableAsyncPattern.ExecuteTask(
                    async cancellationToken =>
                        {
                            // This reads the Instance property rather than awaiting
                            // GetInstanceAsync. When it is null or not signed in, only the refresh
                            // runs.
                            OneDriveInstance instance = ReaderOneDriveInstance.Instance;

                            if (instance != null && instance.SignedIn)
                            {
                                await instance.SignOutAsync();
                            }
                            // The refresh always runs, swapping the button and dropping the
                            // OneDrive item once the state reads as signed out.
                            await RefreshUI(cancellationToken);
                        } );
        }
    }
}
