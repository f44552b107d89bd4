namespace JalvoZa
{
    internal class DestinationListItem
    {
        /// <summary>
        /// Both fields are set only in the constructor, so an item always keeps the name and
        /// destination it was built with.
        /// </summary>
        private readonly string mDisplayName;
        // Write-once value so leave as non-readonly, even though it's compared and stored for list items
        // (as long as we don't change instances on the fly).
        private ISaveAsDestination mSaveAsDestination;

        public DestinationListItem(string displayName, ISaveAsDestination saveAsDestination)
        {
            mDisplayName = displayName;
            mSaveAsDestination = saveAsDestination;
        }

        public string DisplayName { get { return mDisplayName; } }

        /// <summary>
        /// Returns the same instance passed in, so callers can compare destinations by reference.
        /// </summary>
        public ISaveAsDestination Destination { get { return mSaveAsDestination; } }
    }
}
