// Plain stand-in for the native PDF engine component ARComponentDll (a renderer, not rebuilt).
// The enumerations the app reads and writes. Where the app spells one value in several ways,
// every spelling carries the same number, so a value written under one spelling reads back
// equal under another; the values that one switch lists stay pairwise distinct.
using System;

namespace ARComponentDll
{
    public enum PDFViewMode
    {
        kContinuous = 0,
        PDFViewModeContinuous = kContinuous,
        Continuous = kContinuous,
        Continues = kContinuous,

        kSinglePage = 1,
        PDFViewModeDocAtZoom = kSinglePage,
        SinglePage = kSinglePage,
    }

    public enum CommentType
    {
        // Pairwise distinct: the k-names share one switch, and StickyNote, Highlight, Strikeout
        // and Underline share another.
        kStickyNote = 0,
        StickyNote = kStickyNote,
        Note = kStickyNote,

        kHighlight = 1,
        Highlight = kHighlight,

        kStrikethrough = 2,
        Strikeout = kStrikethrough,
        StrikeOut = kStrikethrough,

        kUnderline = 3,
        Underline = kUnderline,

        // The typed-text comment.
        kText = 4,
        FREE_TEXT = kText,
    }

    public enum ErrorLevel
    {
        // A fatal error: the app shows it in a dialog, and keeps it during an open.
        kRBErrorMajor = 0,
        Fatal = kRBErrorMajor,

        // An error the work goes on after: the app shows it as a toast.
        kRBErrorMinor = 1,
        Error = kRBErrorMinor,
    }

    public enum UserChoice
    {
        // SAVE and DELETE share one switch.
        SAVE = 0,
        ANNOTATION = SAVE,
        DELETE = 1,
        CLOSE = 2,
    }

    public enum AuthorNameChoice
    {
        Save = 0,
        Skip = 1,
        CancelOne = 2,
    }

    public enum GesturePhase
    {
        kGesturePhase_BeginTracking = 0,
        kGesturePhase_ContinueTracking = 1,
        kGesturePhase_EndTracking = 2,
        kGesturePhase_Cancel = 3,
    }

    public enum GesturePriority
    {
        GesturePriorityHigh = 0,
    }

    public enum GestureResponse
    {
        GestureResponseNotHandled = 0,
    }

    public enum DestinationSubtype
    {
        ViewDestinationFit = 0,
        Fit = ViewDestinationFit,
    }

    public enum DestinationType
    {
        XYZ = 0,
    }

    public enum DestinationXYType
    {
        ProtectedView = 0,
    }

    public enum PermReqObj
    {
        documentOpen = 0,
        documentComment = 1,
        mdPermObjAnnots = 2,
    }

    public enum PermReqOpr
    {
        printingOpenHigh = 0,
        printingOpenEditing = 1,
        commentCreate = 2,
        mdPermOprModify = 3,
    }

    public enum HighlightType
    {
        Rect = 0,
    }

    public enum FindStatus
    {
        CompleteMatchFound = 0,
        CompleteNoMatch = 1,
    }

    public enum DocOpenResult
    {
        // Pairwise distinct: one switch lists them all.
        Ok = 0,
        Cancel = 1,
        Unknown = 2,
        PasswordProtected = 3,
        ErrorMessageHasBeenNoticed = 4,
    }

    public enum DocumentType
    {
        STANDARD = 0,
        XFA_DYNAMIC = 1,
        XFA_STATIC = 2,
        ACROFORM = 3,
        PORTFOLIO = 4,
    }

    public enum SecurityHandlerType
    {
        NONE = 0,
        STANDARD = 1,
        LCRM = 2,
        UNKNOWN1 = 3,
    }

    /// <summary>
    /// The items of the comment menu, one bit each, so a set of them fits in the uint that the
    /// menu calls take and return. None is the empty set.
    /// </summary>
    [Flags]
    public enum CommentEditProperties : uint
    {
        None = 0,
        Open = 1u << 0,
        Delete = 1u << 1,
        DeleteAll = 1u << 2,
        Help = 1u << 3,
        Send = 1u << 4,
        EditText = 1u << 5,
        Undo = 1u << 6,
        Paste = 1u << 7,
        ClearAll = 1u << 8,
        // The menu closed without a choice.
        Cancel = 1u << 9,
    }

    /// <summary>The items of the page menu, one bit each.</summary>
    [Flags]
    public enum DocContextMenuProperties : uint
    {
        DOC_CONTEXT_MENU_NEW_STICKY_NOTE = 1u << 0,
        DOC_CONTEXT_MENU_NEW_TEXT_BOX = 1u << 1,
        DOC_CONTEXT_MENU_NEW_FREEHAND = 1u << 2,
        DOC_CONTEXT_MENU_NEW_SIGNATURE = 1u << 3,
    }

    /// <summary>The items of the text selection menu, one bit each.</summary>
    [Flags]
    public enum TextSelectionProperties : uint
    {
        Copy = 1u << 0,
        Highlight = 1u << 1,
        Strikeout = 1u << 2,
        Underline = 1u << 3,
    }
}
