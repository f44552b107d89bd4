/*
 * Uploads a file through the service instance. When the stored name differs from the local one, it
 * shows a centered localized hint with the new name, choosing duplicate or filename wording from
 * the returned rename reason.
 */
using System.Threading;
using System.Threading.Tasks;

using JalvoZa;
using JalvoZa.Controls;
using JalvoZa.Util;

using WelroFen.Instance;
using WelroFen.Files;

using Files;

namespace WelroFen.Reader
{
	internal static class WelroFenInstanceExtensions
	{
		internal static async Task<WelroFenFile> UploadFileWithWarning(this WelroFenInstance welroFen, IFile file, CollisionOptions collisionOptions, CancellationToken cancellationToken)
		{
			var resultTuple = await welroFen.UploadFile(file, collisionOptions, cancellationToken);
			var resultFile = resultTuple.Item1;
			var resultName = resultFile.FileName;
			
			if (resultName != file.FileName)
			{
				// Every %s in the chosen message becomes the name the upload actually used.
				ARHintPopup.ShowLocalized(MessageUtils.ConnectorNameStringFromLocalizedString((resultTuple.Item2 == RenameReason.kDuplicate ? LocalizedStrings.IDS_CLOUD_UPLOAD_DUPLICATE_ERROR : LocalizedStrings.IDS_CLOUD_UPLOAD_FILENAME_ERROR).Replace("%s", resultName), null), null, ARHintPopup.PositionType.Center);
			}

			return resultFile;
		}
	}
}
