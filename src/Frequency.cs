using System.Windows.Forms;

namespace mirolio.net
{
    /// <summary>
    /// Sitemaps change frequency
    /// </summary>
    internal enum Frequency
    {
        /// <summary>
        /// Change frequency: Always
        /// </summary>
        always,

        /// <summary>
        /// Change frequency: Hourly
        /// </summary>
        hourly,

        /// <summary>
        /// Change frequency: Daily
        /// </summary>
        daily,

        /// <summary>
        /// Change frequency: Weekly
        /// </summary>
        weekly,

        /// <summary>
        /// Change frequency: Monthly
        /// </summary>
        monthly,

        /// <summary>
        /// Change frequency: Yearly
        /// </summary>
        yearly,

        /// <summary>
        /// Change frequency: Never
        /// </summary>
        never
    }
}
