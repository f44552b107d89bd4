/*
 * Why a new file's name was changed, or kNotRenamed when it was kept.
 */
namespace Files {
    public enum RenameReason {
        kNotRenamed = 1,
        kDuplicate = 2,
        kInvalidFileName = 3
    }
}
