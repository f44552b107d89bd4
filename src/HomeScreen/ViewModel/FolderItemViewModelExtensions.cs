/*
 * Classifies a folder item by the interface it implements. A null item, or one that implements
 * neither interface, is neither a file nor a folder.
 */
namespace HomeScreen.ViewModel
{
    public static class FolderItemViewModelExtensions
    {
        public static bool IsFile(this IFolderItemViewModel folderItem)
        {
            return (folderItem as IFileViewModel) != null;
        }

        public static bool IsFolder(this IFolderItemViewModel folderItem)
        {
            return (folderItem as IFolderViewModel) != null;
        }
    }
}
