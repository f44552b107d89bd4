/*
 * Defines a fixed set of storage kinds, each pairing a file source ID string with a small icon and
 * an optional connector label, and maps source ID strings back to these shared instances.
 */
using Windows.UI.Xaml.Media;

namespace HomeScreen.ViewModel
{
  public class FileBrowserStorageType
  {
    private readonly string mFileSourceID;
    private readonly ImageSource mIcon;
    private readonly string mConnectorName;
    /// <summary>
    /// Icons and labels are read when the type's statics are initialized; the two local storage
    /// kinds have no connector label, and the external kind has neither an icon nor a label.
    /// </summary>
    public static FileBrowserStorageType PHONE = new FileBrowserStorageType("InternalStorage", JalvoZa.ThemedIcons.PhoneTinyIcon, null);
    public static FileBrowserStorageType SDCARD = new FileBrowserStorageType("SDCardStorage", JalvoZa.ThemedIcons.SDCardTinyIcon, null);
    public static FileBrowserStorageType ACROBAT = new FileBrowserStorageType("WelroFenFileSystem", JalvoZa.ThemedIcons.CloudTinyIcon, JalvoZa.LocalizedStrings.IDS_DOCUMENT_CLOUD_SHORT_LABEL);
    public static FileBrowserStorageType ONEDRIVE = new FileBrowserStorageType("OneDriveFilesSource", JalvoZa.ThemedIcons.OneDriveTinyIcon, JalvoZa.LocalizedStrings.IDS_ONEDRIVE_LABEL);
    public static FileBrowserStorageType EXTERNAL = new FileBrowserStorageType("ExternalLocalFileSource", null, null);

    /// <summary>
    /// Fallback kind with every value null.
    /// </summary>
    public static FileBrowserStorageType UNKNOWN = new FileBrowserStorageType(null, null, null);

    public static FileBrowserStorageType GetForFileSourceID(string fileSourceID)
    {
      // Returns the shared instances, so callers can compare kinds by reference; any unmatched ID,
      // including null, which a C# string switch sends to default, gives UNKNOWN.
      switch (fileSourceID)
      {
        case "InternalStorage":
          {
            return PHONE;
          }
        case "SDCardStorage":
          {
            return SDCARD;
          }
        case "WelroFenFileSystem":
          {
            return ACROBAT;
          }
        case "OneDriveFilesSource":
          {
            return ONEDRIVE;
          }
        case "ExternalLocalFileSource":
          {
            return EXTERNAL;
          }
        default:
          {
            return UNKNOWN;
          }

      }
    }

    /// <summary>
    /// Private, so the static fields above are the only instances created.
    /// </summary>
    private FileBrowserStorageType(string fileSourceID, ImageSource icon, string connectorName)
    {

      mFileSourceID = fileSourceID;
      mIcon = icon;
      mConnectorName = connectorName;
    }

    public string FileSourceID
    {
      get { return mFileSourceID; }
    }
    public ImageSource Icon
    {
      get { return mIcon; }
    }

    public string ConnectorName
    {
      get { return mConnectorName; }
    }
  }
}
