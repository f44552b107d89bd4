/*
 * Name-collision choices passed to the session's UploadFile method.
 */
namespace OneDrive.Types {
    public enum OverwriteOptions {
        kTrue = 1,
        kFalse = 2,
        kChooseNewName = 3
    }
}
