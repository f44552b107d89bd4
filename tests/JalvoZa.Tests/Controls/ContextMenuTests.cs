using System.Linq;
using ARComponentDll;
using JalvoZa.Comments;
using Xunit;

namespace JalvoZa.Tests.Controls
{
    public class ContextMenuTests
    {
        [Fact]
        public void CommentMenuOffersOnlyTheSetBitsInFixedOrder()
        {
            var offered = (uint)(CommentEditProperties.Delete | CommentEditProperties.Open);

            var items = CommentEditContextMenu.Instance.GetMenuItems(offered);

            Assert.Equal(new[] { (uint)CommentEditProperties.Open, (uint)CommentEditProperties.Delete }, items.Select(i => i.Value));
            Assert.Equal(new[] { "IDS_OPEN_NOTE_COMMAND_LABEL", "IDS_DELETE_COMMAND_LABEL" }, items.Select(i => i.Key));
        }

        [Fact]
        public void DocumentAndTextSelectionMenusAlwaysOfferTheirFourItems()
        {
            var document = DocumentEditContextMenu.Instance.GetMenuItems(0).Select(i => i.Value);
            var text = TextSelectionContextMenu.Instance.GetMenuItems(0).Select(i => i.Value);

            Assert.Equal(new uint[] { 1, 2, 4, 8 }, document);
            Assert.Equal(new[] { (uint)TextSelectionProperties.Copy, (uint)TextSelectionProperties.Highlight,
                (uint)TextSelectionProperties.Strikeout, (uint)TextSelectionProperties.Underline }, text);
        }
    }
}
