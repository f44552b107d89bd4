/*
 * Starts a pointer sequence only when the pointer lands on a free-text comment. It hit-tests the
 * page-relative point on that page. On a match it deactivates the current handler, marks the event
 * handled and returns a new TextAnnotHandler. Otherwise it returns null.
 */
using ARComponentDll;
using System;
using Windows.Foundation;
using Windows.Storage.Pickers;
using Windows.UI.Input;
using Windows.UI.Xaml.Input;

namespace JalvoZa.Comments
{
    internal sealed class TextAnnotListener : PageViewPointerEventListenerImpl
    {
        public TextAnnotListener(DocViewManager docViewManager) : base(docViewManager) 
        { 
        }

        public override PointerEventHandler StartSequence(PageView pageView, PointerRoutedEventArgs pointerEvent)
        {
            Point p = pointerEvent.GetCurrentPoint(pageView).Position;
            Comment comment = DocViewManager.Document.HitTestComment(p, (uint)pageView.PageNum);
            if (comment == null || comment.Type != CommentType.FREE_TEXT)
            {
                return null;
            }

            DocViewManager.DeactivateActiveHandler();

            pointerEvent.Handled = true;
            return new TextAnnotHandler(comment, DocViewManager, pointerEvent);
        }
    }
}
