/*
 * Wraps one recent-file record as a folder item, reading its modified date, size, MIME type,
 * source ID and path from the record's File on every access. RecentFolderModel creates these
 * instances as their parent. Opening a file goes through GetFileProc, which hands the request to
 * the record's own GetFileAsync. One context-menu command, shared by every instance, asks for
 * confirmation and then removes the chosen items from App.Instance.RecentFiles by token. Equality
 * and hashing use path plus file source ID, the same pair the parent folder uses when it matches
 * records.
 */
namespace HomeScreen.Recent
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    using JalvoZa;
    using JalvoZa.Recent;

    using HomeScreen.ViewModel;

    using Windows.UI.Xaml.Media;

    public sealed class RecentFilesViewModel : FileViewModel
    {
        /// <summary>
        /// The record and its File are dereferenced before the constructor body runs, so both must
        /// be non-null.
        /// </summary>
        internal RecentFilesViewModel(IRecentFileData recentFileData, RecentFolderModel parent)
            : base(recentFileData.File.FileName, parent)
        {
            this.mRecentFileData = recentFileData;
        }

        public override Type ItemContentType
        {
            get
            {
                return typeof(RecentFilesView);
            }
        }

        public override IEnumerable<ContextMenuItem> GetContextMenuCommands()
        {
            // A new list is built on each call, but it always holds the same cached menu item.
            return new List<ContextMenuItem>()
                       {
                           RecentFilesViewModel.RemoveItemsMenu
                       };
        }

        /// <summary>
        /// The item is built on first access and kept in a static field, so all instances and all
        /// selections share one command.
        /// </summary>
        static ContextMenuItem RemoveItemsMenu
        {
            get
            {
                if (RecentFilesViewModel.sRemoveItemsMenu == null)
                {
                    RecentFilesViewModel.sRemoveItemsMenu = new ContextMenuItem(
                        "IDS_COMMAND_REMOVE_FROM_RECENT",
                        LocalizedStrings.IDS_COMMAND_REMOVE_FROM_RECENT,
                        async files =>
                        {
                            // Exactly one selected file gets the singular message. Any other
                            // count, including zero, gets the plural one.
                            var message = (files.Count() == 1) ?
                                LocalizedStrings.IDS_REMOVE_ONE_RECENT_FILE_MESSAGE_STR :
                                LocalizedStrings.IDS_REMOVE_MULTIPLE_RECENT_FILES_MESSAGE_STR;
                            var result = await Utils.ShowOkCancelAsync(LocalizedStrings.IDS_REMOVE_RECENT_TITLE_STR, message);

                            if (result)
                            {
                                // Items are removed only after the user confirms. OfType skips any
                                // selected items that are not recent files, and each recent file
                                // is removed by its record token.
                                foreach (var i in files.OfType<RecentFilesViewModel>())
                                {
                                    App.Instance.RecentFiles.Remove(i.Token);
                                }
                            }
                        });
                }

                return RecentFilesViewModel.sRemoveItemsMenu;
            }
        }

        public DateTime? Modified
        {
            get
            {
                return this.mRecentFileData.File.Modified;
            }
        }

        public ulong Size
        {
            get
            {
                return this.mRecentFileData.File.Size;
            }
        }

        public ImageSource Overlay
        {
            get
            {
                // A separate flag marks the overlay as computed, so a null icon is also cached and
                // GetStorageType is called at most once per instance.
                if (this.mOverlayIconIsSet == false)
                {
                    this.mOverlayIconIsSet = true;
                    this.mOverlayIcon = this.GetStorageType().Icon;
                }

                return this.mOverlayIcon;
            }
        }

        public override string MimeType
        {
            get
            {
                return this.mRecentFileData.File.MimeType;
            }
        }

        public override string FileSourceID
        {
            get
            {
                return this.mRecentFileData.File.FileSourceID;
            }
        }

        public string Path
        {
            get
            {
                return this.mRecentFileData.File.Path;
            }
        }

        public override Files.GetFileDelegate GetFileProc
        {
            get
            {
                return this.GetFileAsync;
            }
        }

        Task<Files.IFile> GetFileAsync(CancellationToken cancellationToken)
        {
            return this.mRecentFileData.GetFileAsync(cancellationToken);
        }

        /// <summary>
        /// Awaits the record's fetch, so a cancellation or failure from it reaches the caller.
        /// </summary>
        public async Task RefreshFileAsync(CancellationToken cancellationToken)
        {
            var file = await this.GetFileAsync(cancellationToken);
        }

        internal string Token
        {
            get
            {
                return this.mRecentFileData.Token;
            }
        }

        // Overrides Object.Equals().
        public override bool Equals(object other)
        {
            // A reference match returns true at once without reading either record.
            if (this == other)
            {
                return true;
            }

            var otherFileModel = other as RecentFilesViewModel;
            if (otherFileModel == null)
            {
                return false;
            }

            // Two wrappers are equal when they have the same Path and FileSourceID, even if they
            // wrap different record objects.
            return this.mRecentFileData.File.Path == otherFileModel.mRecentFileData.File.Path &&
                this.mRecentFileData.File.FileSourceID == otherFileModel.mRecentFileData.File.FileSourceID;
        }

        // Overrides Object.GetHashCode().
        public override int GetHashCode()
        {
            // Combines the same two fields used by Equals, so equal items hash alike. Both values
            // must be non-null.
            return this.mRecentFileData.File.Path.GetHashCode() ^ this.mRecentFileData.File.FileSourceID.GetHashCode();
        }

        IRecentFileData mRecentFileData;

        static ContextMenuItem sRemoveItemsMenu;

        /// <summary>
        /// A separate flag is needed because mOverlayIcon may legitimately stay null after it is
        /// computed.
        /// </summary>
        bool mOverlayIconIsSet;

        ImageSource mOverlayIcon;
    }
}
