/*
 * Three numbered choices for what happens when a file name already exists.
 */
namespace Files {
    public enum CollisionOptions {
        kOverwrite = 1,
        kFail = 2,
        kCreateUniqueName = 3
    }
}
