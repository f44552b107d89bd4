// Plain stand-in for the native PDF engine component ARComponentDll (a renderer, not rebuilt).
// An open PDF document and its pages. Opening uses the system's PDF reader (Windows.Data.Pdf)
// for what the app needs to lay the document out: the page count, each page's crop box, size
// and rotation, and whether a password is needed. Nothing is rendered (no thumbnails, no page
// surfaces), and nothing else is read out of the file: no outline, no comments, no forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Windows.Data.Pdf;
using Windows.Foundation;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace ARComponentDll
{
    /// <summary>Asks for the document's password; null or a cancelled operation means no password.</summary>
    public delegate IAsyncOperation<string> GetPasswordAsyncDelegate();

    public sealed class Document : IDisposable
    {
        // HRESULT_FROM_WIN32(ERROR_WRONG_PASSWORD): the file needs a password, or another one.
        private const int WrongPasswordHResult = unchecked((int)0x8007052B);

        private readonly List<PageInfo> mPageInfos = new List<PageInfo>();
        private PageList mPages;

        private struct PageInfo
        {
            public Rect CropBox;
            public int Rotation;
        }

        public Document()
        {
            Bookmarks = new BookmarkCollection(new List<Bookmark>(), null);
        }

        /// <summary>Set by the app while the document opens; asked each time a password is needed.</summary>
        public GetPasswordAsyncDelegate GetPasswordAsync { get; set; }

        /// <summary>The file the document reads from and saves to.</summary>
        public StorageFile File { get; private set; }

        /// <summary>The pages, one Page each, in order; null until the document is open.</summary>
        public PageList Pages
        {
            get { return mPages; }
        }

        public int NumPages
        {
            get { return mPageInfos.Count; }
        }

        /// <summary>The outline. The stand-in reads none, so it is empty.</summary>
        public BookmarkCollection Bookmarks { get; }

        /// <summary>True when there are changes not yet saved. The stand-in makes none.</summary>
        public bool Dirty { get; private set; }

        /// <summary>The zoom of the rendered tiles; the stand-in renders none and keeps 1.</summary>
        public double TileCacheZoom
        {
            get { return 1.0; }
        }

        /// <summary>Plain: the stand-in reads no form data, so every document counts as standard.</summary>
        public DocumentType DocumentType
        {
            get { return DocumentType.STANDARD; }
        }

        /// <summary>
        /// STANDARD when the file needed a password to open, otherwise NONE. A file encrypted
        /// without an open password is not told apart: the system reader does not say.
        /// </summary>
        public SecurityHandlerType SecurityHandlerType { get; private set; }

        public bool WasDocumentPasswordRequested { get; private set; }

        /// <summary>True when every page has the same size and rotation as the first.</summary>
        public bool HasUniquePageSizeAndGeometry
        {
            get
            {
                for (int i = 1; i < mPageInfos.Count; i++)
                {
                    if (mPageInfos[i].CropBox.Width != mPageInfos[0].CropBox.Width ||
                        mPageInfos[i].CropBox.Height != mPageInfos[0].CropBox.Height ||
                        mPageInfos[i].Rotation != mPageInfos[0].Rotation)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>True when the file lies in the app's temporary folder.</summary>
        public bool IsTemporaryFile
        {
            get
            {
                if (File == null || string.IsNullOrEmpty(File.Path))
                {
                    return false;
                }
                string temporaryFolder = ApplicationData.Current.TemporaryFolder.Path;
                string folder = Path.GetDirectoryName(File.Path);
                return string.Equals(folder, temporaryFolder, StringComparison.OrdinalIgnoreCase);
            }
        }

        public bool IsReadOnlyFile
        {
            get { return File != null && (File.Attributes & Windows.Storage.FileAttributes.ReadOnly) != 0; }
        }

        /// <summary>
        /// Opens the file. A file that needs a password asks GetPasswordAsync until the password
        /// fits or none is given (Cancel); without GetPasswordAsync the result is
        /// PasswordProtected. A file the system reader cannot read gives
        /// ErrorMessageHasBeenNoticed with no message of its own, so the app shows its
        /// can't-open text.
        /// </summary>
        public IAsyncOperation<DocOpenResult> OpenAsync(StorageFile file)
        {
            if (file == null)
            {
                throw new ArgumentNullException(nameof(file));
            }
            return OpenTaskAsync(file).AsAsyncOperation();
        }

        private async Task<DocOpenResult> OpenTaskAsync(StorageFile file)
        {
            PdfDocument pdf = null;
            bool passwordRequested = false;
            try
            {
                pdf = await PdfDocument.LoadFromFileAsync(file);
            }
            catch (Exception ex) when (ex.HResult == WrongPasswordHResult)
            {
                passwordRequested = true;
            }
            catch (Exception)
            {
                return DocOpenResult.ErrorMessageHasBeenNoticed;
            }

            while (pdf == null)
            {
                GetPasswordAsyncDelegate getPassword = GetPasswordAsync;
                if (getPassword == null)
                {
                    return DocOpenResult.PasswordProtected;
                }

                string password;
                try
                {
                    password = await getPassword();
                }
                catch (OperationCanceledException)
                {
                    return DocOpenResult.Cancel;
                }
                if (password == null)
                {
                    return DocOpenResult.Cancel;
                }

                try
                {
                    pdf = await PdfDocument.LoadFromFileAsync(file, password);
                }
                catch (Exception ex) when (ex.HResult == WrongPasswordHResult)
                {
                    // Wrong password: ask again.
                }
                catch (Exception)
                {
                    return DocOpenResult.ErrorMessageHasBeenNoticed;
                }
            }

            var infos = new List<PageInfo>();
            var sizes = new List<Size>();
            for (uint i = 0; i < pdf.PageCount; i++)
            {
                using (PdfPage pdfPage = pdf.GetPage(i))
                {
                    infos.Add(new PageInfo
                    {
                        CropBox = pdfPage.Dimensions.CropBox,
                        Rotation = RotationInDegrees(pdfPage.Rotation),
                    });
                    sizes.Add(pdfPage.Size);
                }
            }

            File = file;
            WasDocumentPasswordRequested = passwordRequested;
            SecurityHandlerType = passwordRequested ? SecurityHandlerType.STANDARD : SecurityHandlerType.NONE;
            Dirty = false;
            mPageInfos.Clear();
            mPageInfos.AddRange(infos);

            var pages = new List<object>();
            for (int i = 0; i < sizes.Count; i++)
            {
                pages.Add(new Page(this, i, sizes[i]));
            }
            mPages = new PageList(pages);

            return DocOpenResult.Ok;
        }

        private static int RotationInDegrees(PdfPageRotation rotation)
        {
            switch (rotation)
            {
                case PdfPageRotation.Rotate90: return 90;
                case PdfPageRotation.Rotate180: return 180;
                case PdfPageRotation.Rotate270: return 270;
                default: return 0;
            }
        }

        /// <summary>Forgets the file and its pages.</summary>
        public void CloseDoc()
        {
            mPageInfos.Clear();
            mPages = null;
            File = null;
            Dirty = false;
        }

        public void Dispose()
        {
            CloseDoc();
        }

        /// <summary>Writes unsaved changes to File. The stand-in makes no changes, so there is nothing to write.</summary>
        public void Save()
        {
            Dirty = false;
        }

        /// <summary>
        /// Saves a copy of the document into folder (the app's temporary folder when null) and
        /// returns it. With no unsaved changes the copy is the file as it is.
        /// </summary>
        public IAsyncOperation<StorageFile> SaveAsCopyAsync(StorageFolder folder = null)
        {
            return SaveAsCopyTaskAsync(folder).AsAsyncOperation();
        }

        private async Task<StorageFile> SaveAsCopyTaskAsync(StorageFolder folder)
        {
            if (File == null)
            {
                return null;
            }
            StorageFolder target = folder ?? ApplicationData.Current.TemporaryFolder;
            return await File.CopyAsync(target, File.Name, NameCollisionOption.GenerateUniqueName);
        }

        /// <summary>Makes file the one the document saves to; the pages stay as they are.</summary>
        public void SwitchFile(StorageFile file)
        {
            File = file;
        }

        /// <summary>The file name; the stand-in reads no title out of the document.</summary>
        public string GetTitle()
        {
            return File != null ? File.Name : string.Empty;
        }

        /// <summary>
        /// Plain: true. The stand-in reads no permissions out of the file, and none of its own
        /// work is restricted.
        /// </summary>
        public bool IsOperationPermitted(PermReqObj obj, PermReqOpr opr, bool allowUI)
        {
            return true;
        }

        /// <summary>The page's rotation in degrees, clockwise: 0, 90, 180 or 270.</summary>
        public int GetPageRotation(int pageNum)
        {
            return GetPageInfo(pageNum).Rotation;
        }

        /// <summary>The comment under the point; the stand-in reads no comments, so null.</summary>
        public Comment HitTestComment(Point point, uint pageNum)
        {
            return null;
        }

        /// <summary>The page's crop box in document coordinates.</summary>
        public Rect GetCropBox(int pageNum)
        {
            return GetPageInfo(pageNum).CropBox;
        }

        /// <summary>
        /// The transform from document coordinates to the crop box's own, whose origin is the
        /// crop box's top-left corner.
        /// </summary>
        public GeneralTransform GetCropBoxTransform(int pageNum)
        {
            Rect cropBox = GetCropBox(pageNum);
            var transform = new MatrixTransform();
            transform.Matrix = new Windows.UI.Xaml.Media.Matrix
            {
                M11 = 1,
                M12 = 0,
                M21 = 0,
                M22 = 1,
                OffsetX = -cropBox.X,
                OffsetY = -cropBox.Y,
            };
            return transform;
        }

        private PageInfo GetPageInfo(int pageNum)
        {
            if (pageNum < 0 || pageNum >= mPageInfos.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(pageNum), pageNum, "No such page.");
            }
            return mPageInfos[pageNum];
        }
    }

    /// <summary>One page of a document.</summary>
    [Bindable]
    public sealed class Page
    {
        internal Page(Document document, int pageNum, Size size)
        {
            Document = document;
            PageNum = pageNum;
            Size = size;
        }

        public Document Document { get; }

        /// <summary>The page's index, from 0.</summary>
        public int PageNum { get; }

        /// <summary>The page's size after its rotation, in document units.</summary>
        public Size Size { get; }

        /// <summary>The page drawn small; the stand-in renders nothing, so null.</summary>
        public ImageSource Thumbnail
        {
            get { return null; }
        }
    }

    /// <summary>The pages of a document, each a Page, in order: a fixed list that XAML lists can show.</summary>
    [Bindable]
    public sealed class PageList : IList
    {
        private readonly List<object> mItems;

        internal PageList(IEnumerable<object> pages)
        {
            mItems = new List<object>(pages);
        }

        /// <summary>The size thumbnails are drawn at. The stand-in draws none; the value is kept.</summary>
        public Size ThumbnailSize { get; set; }

        public object this[int index]
        {
            get { return mItems[index]; }
            set { throw new NotSupportedException("The list is fixed."); }
        }

        public int Count
        {
            get { return mItems.Count; }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        public bool IsFixedSize
        {
            get { return true; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return ((ICollection)mItems).SyncRoot; }
        }

        public bool Contains(object value)
        {
            return mItems.Contains(value);
        }

        public int IndexOf(object value)
        {
            return mItems.IndexOf(value);
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)mItems).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return mItems.GetEnumerator();
        }

        int IList.Add(object value)
        {
            throw new NotSupportedException("The list is fixed.");
        }

        void IList.Clear()
        {
            throw new NotSupportedException("The list is fixed.");
        }

        void IList.Insert(int index, object value)
        {
            throw new NotSupportedException("The list is fixed.");
        }

        void IList.Remove(object value)
        {
            throw new NotSupportedException("The list is fixed.");
        }

        void IList.RemoveAt(int index)
        {
            throw new NotSupportedException("The list is fixed.");
        }
    }
}
