/*
 * Maps a file view model's MIME type and file name to a file type, then to a document icon, and
 * loads that icon's bitmap.
 */
using Windows.UI.Xaml.Media;
using Adobe.Files;
using Adobe.Utils;
using JalvoZa;
using JalvoZa.Util;

namespace HomeScreen.ViewModel
{
	internal static class FileViewModelBaseExtensions
	{
		public static ImageSource GetIcon(this FileViewModelBase file)
		{
            return ResourceUtils.GetAssetBitmap(DocumentIcon.GetForType(FileTypeUtils.GetFileType(file.MimeType, file.FileName)));
		}
	}
}
