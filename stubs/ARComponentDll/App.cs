// Plain stand-in for the native PDF engine component ARComponentDll (a renderer, not rebuilt).
// The engine's hold on the app: the app sets one callback per service the engine asks of it
// (strings, dialogs, menus, settings, analytics). The stand-in keeps them for its own classes.
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Core;

namespace ARComponentDll
{
    public delegate string GetLocalizedStringDelegate(string stringID);

    /// <summary>Runs a piece of engine work on the app's UI thread.</summary>
    public delegate void CustomDispatchedHandlerDelegate(DispatchedHandler handler);

    public delegate float GetLogicalDPIDelegate();

    public delegate IAsyncOperation<AuthorNameResult> GetAuthorNameAsyncDelegate(string defaultAuthorName);

    public delegate IAsyncOperation<PopupResponse> CreateNoteAsyncDelegate(
        string author, object boxedDate, Color innerColor, Color outerColor);

    public delegate IAsyncOperation<PopupResponse> EditNoteAsyncDelegate(
        string author, object boxedDate, string content, Color innerColor, Color outerColor,
        IList<AnnotReply> replies, bool allowEditing, bool allowDelete, bool allowCopy);

    /// <summary>
    /// Shows a menu at a point. properties holds one bit per item to offer (the values of
    /// DocContextMenuProperties, CommentEditProperties or TextSelectionProperties); the result is
    /// the bit of the chosen item.
    /// </summary>
    public delegate IAsyncOperation<uint> ShowContextMenuPointAsyncDelegate(uint properties, Point location);

    /// <summary>Shows a menu beside a rectangle (a text selection); otherwise as the point form.</summary>
    public delegate IAsyncOperation<uint> ShowContextMenuRectAsyncDelegate(uint properties, Rect selection);

    public delegate void CancelContextMenuDelegate();

    public delegate void DisplayMessageDelegate(string localizedMessage, ErrorLevel errorLevel, string errorStr);

    public delegate IAsyncOperation<bool> ShowAlertAsyncDelegate(string title, string content, string labelOK, string labelCancel);

    public delegate AppSettings GetAppSettingsDelegate();

    public delegate IAnalytics GetAnalyticsDelegate();

    /// <summary>hintColor is a boxed Color or null; the result is a boxed Color, or null when none was chosen.</summary>
    public delegate IAsyncOperation<object> SelectColorAsyncDelegate(object hintColor, Color[] includeColors, Point windowLocation);

    public delegate IAsyncOperation<float> SelectOpacityAsyncDelegate(float hintOpacity, object hintColor, Point screenPoint);

    public sealed class App
    {
        /// <summary>The most recently created App, whose callbacks the other classes use.</summary>
        internal static App Instance { get; private set; }

        public App()
        {
            Instance = this;
        }

        public GetLocalizedStringDelegate GetLocalizedString { get; set; }
        public CustomDispatchedHandlerDelegate CustomDispatchedHandler { get; set; }
        public GetLogicalDPIDelegate GetLogicalDPI { get; set; }
        public GetAuthorNameAsyncDelegate GetAuthorNameAsync { get; set; }
        public CreateNoteAsyncDelegate CreateNoteAsync { get; set; }
        public EditNoteAsyncDelegate EditNoteAsync { get; set; }
        public ShowContextMenuPointAsyncDelegate ShowDocumentContextMenuAsync { get; set; }
        public CancelContextMenuDelegate CancelDocumentContextMenu { get; set; }
        public ShowContextMenuPointAsyncDelegate ShowCommentContextMenuAsync { get; set; }
        public CancelContextMenuDelegate CancelCommentContextMenu { get; set; }
        public ShowContextMenuRectAsyncDelegate ShowTextSelectionContextMenuRectAsync { get; set; }
        public ShowContextMenuPointAsyncDelegate ShowTextSelectionContextMenuPointAsync { get; set; }
        public DisplayMessageDelegate DisplayMessage { get; set; }
        public ShowAlertAsyncDelegate ShowAlertAsync { get; set; }
        public GetAppSettingsDelegate GetAppSettings { get; set; }
        public GetAnalyticsDelegate GetAnalytics { get; set; }
        public SelectColorAsyncDelegate SelectColorAsync { get; set; }
        public SelectOpacityAsyncDelegate SelectOpacityAsync { get; set; }
    }
}
