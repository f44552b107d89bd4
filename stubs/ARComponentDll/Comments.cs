// Plain stand-in for the native PDF engine component ARComponentDll (a renderer, not rebuilt).
// Comments (annotations) and the answers of the note dialogs. The stand-in reads no annotations
// from a file, so it never creates a Comment itself; a Comment hands its dialogs on to the
// callbacks the app set on App.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI;

namespace ARComponentDll
{
    /// <summary>A reply under a note: who wrote it, when, and what.</summary>
    public sealed class AnnotReply
    {
        internal AnnotReply(string author, DateTimeOffset? date, string content)
        {
            Author = author;
            Date = date;
            Content = content;
        }

        public string Author { get; }
        public DateTimeOffset? Date { get; }
        public string Content { get; }
    }

    /// <summary>The choice a note dialog was left with, and the text and author it ended with.</summary>
    public sealed class PopupResponse
    {
        public PopupResponse(UserChoice action, string content, string author)
        {
            Action = action;
            Content = content;
            Author = author;
        }

        public UserChoice Action { get; }
        public string Content { get; }
        public string Author { get; }
    }

    /// <summary>The author name the author-name dialog ended with, and the button it was left with.</summary>
    public sealed class AuthorNameResult
    {
        public AuthorNameResult(string name, AuthorNameChoice choice)
        {
            Name = name;
            Choice = choice;
        }

        public string Name { get; }
        public AuthorNameChoice Choice { get; }
    }

    /// <summary>A comment on a page, in document coordinates.</summary>
    public sealed class Comment
    {
        private readonly string mAuthor;
        private readonly DateTimeOffset? mDate;
        private readonly Color mColor;
        private readonly List<AnnotReply> mReplies;

        internal Comment(CommentType type, Rect rect, string author, DateTimeOffset? date, string content,
            Color color, IEnumerable<AnnotReply> replies)
        {
            Type = type;
            Rect = rect;
            mAuthor = author;
            mDate = date;
            Content = content;
            mColor = color;
            mReplies = replies == null ? new List<AnnotReply>() : new List<AnnotReply>(replies);
            Visible = true;
        }

        public CommentType Type { get; }

        public Rect Rect { get; private set; }

        public bool Visible { get; set; }

        public string Content { get; set; }

        /// <summary>Shows the note dialog for this comment through App.EditNoteAsync.</summary>
        public IAsyncOperation<PopupResponse> ShowPopupNote()
        {
            App app = App.Instance;
            if (app == null || app.EditNoteAsync == null)
            {
                throw new InvalidOperationException("No note dialog has been set on ARComponentDll.App.");
            }

            return app.EditNoteAsync(mAuthor, mDate, Content, mColor, mColor, mReplies.AsReadOnly(), true, true, true);
        }

        /// <summary>
        /// Shows the comment menu (open, delete) through App.ShowCommentContextMenuAsync. Null when
        /// the app has set no menu.
        /// </summary>
        public IAsyncOperation<CommentEditProperties> ShowContextMenu(Point windowPoint)
        {
            App app = App.Instance;
            if (app == null || app.ShowCommentContextMenuAsync == null)
            {
                return null;
            }

            uint offered = (uint)(CommentEditProperties.Open | CommentEditProperties.Delete);
            IAsyncOperation<uint> menu = app.ShowCommentContextMenuAsync(offered, windowPoint);
            return ToCommentEditProperties(menu).AsAsyncOperation();
        }

        private static async Task<CommentEditProperties> ToCommentEditProperties(IAsyncOperation<uint> menu)
        {
            uint chosen = await menu;
            return (CommentEditProperties)chosen;
        }

        public void Delete()
        {
            Visible = false;
        }

        /// <summary>Moves the comment's top-left corner to the given document point; its size stays.</summary>
        public void MoveTo(Point location)
        {
            Rect = new Rect(location.X, location.Y, Rect.Width, Rect.Height);
        }
    }
}
