namespace JalvoZa
{
    /// <summary>
    /// Issues IDs that tag each gesture sent to the native document view, putting the gesture kind
    /// in the high byte.
    /// </summary>
    internal class UniqueGestureID
    {
        public enum UniqueIDModifier : int
        {
            kNoModifier = 0,
            /// <summary>
            /// Modifiers take only the top 8 bits, so they never overlap a sequence number below
            /// 2^24.
            /// </summary>
            kDoubleClick = 1 << 24,
            kRightClick = 2 << 24,
            kLeftClick = 3 << 24
        }

        /// <summary>
        /// Produce a UniqueID to identify the gesture.
        /// 
        /// We observe the following geometry for uniqueID:
        /// high 8 bits: gesture type (kNoModifier if not set).
        /// low 24 bits: SequenceNo.
        /// </summary>
        public static uint Get(UniqueIDModifier modifier = UniqueIDModifier.kNoModifier)
        {
            // Keep the sequence number to 24 bits and put the modifier into the high 8 bits.
            if (++sUniqueGestureID == (1 << 24))
            {
                // The sequence wraps from 16777215 back to 0, so after 2^24 gestures an ID
                // repeats; 0 is never returned with no modifier until the first wrap.
                sUniqueGestureID = 0;
            }

            // Example: sequence 5 with kRightClick gives 5 | 0x02000000 = 0x02000005.
            return sUniqueGestureID | (uint)modifier;
        }

        /// <summary>
        /// Shared static counter with no locking; it assumes every caller is on the UI thread.
        /// </summary>
        private static uint sUniqueGestureID = 0u;
    }
}
