/*
 * Defines two width thresholds as compile-time constants.
 */
namespace JalvoZa
{
    public class Constants
    {
        /// <summary>
        /// The compact threshold (600) is below the narrow one (768).
        /// </summary>
        public const double kCompactStateThresholdWidth = 600;
        public const double kNarrowStateThresholdWidth = 768;
    }
}
