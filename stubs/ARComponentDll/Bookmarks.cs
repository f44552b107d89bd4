// Plain stand-in for the native PDF engine component ARComponentDll (a renderer, not rebuilt).
// The document outline. Reading the outline out of a file is the engine's parsing work, which
// the stand-in does not do, so a document's outline is empty.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Interop;

namespace ARComponentDll
{
    /// <summary>One entry of the outline.</summary>
    [Bindable]
    public sealed class Bookmark
    {
        private readonly ViewDestination mDestination;
        private readonly DocViewManager mDocViewManager;

        internal Bookmark(Bookmark parent, BookmarkCollection children, string text,
            ViewDestination destination, DocViewManager docViewManager)
        {
            Parent = parent;
            Children = children;
            Text = text;
            mDestination = destination;
            mDocViewManager = docViewManager;
        }

        public Bookmark Parent { get; }

        public BookmarkCollection Children { get; }

        public bool HasChildren
        {
            get { return Children != null && Children.Count > 0; }
        }

        public string Text { get; }

        /// <summary>Goes to the entry's destination through the view manager's NavigateToDestination.</summary>
        public void Execute()
        {
            if (mDestination != null && mDocViewManager != null && mDocViewManager.NavigateToDestination != null)
            {
                mDocViewManager.NavigateToDestination(mDestination);
            }
        }
    }

    /// <summary>The entries of one outline level. Parent is the level above, null at the top.</summary>
    public sealed class BookmarkCollection : ReadOnlyCollection<Bookmark>
    {
        internal BookmarkCollection(IList<Bookmark> bookmarks, BookmarkCollection parent) : base(bookmarks)
        {
            Parent = parent;
        }

        public BookmarkCollection Parent { get; }

        /// <summary>
        /// Raised when the entries change. A level is complete when it is handed out and does not
        /// change later, so the stand-in never raises it.
        /// </summary>
        public event BindableVectorChangedEventHandler VectorChanged
        {
            add { }
            remove { }
        }
    }
}
