namespace GarroRio.ProgressBar
{
    /// <summary>
    /// Process-wide settings of the progress window.
    /// </summary>
    public static class Progress
    {
        /// <summary>
        /// When set, the progress window shows no cancel button.
        /// </summary>
        public static bool CancelButtonHidden { get; private set; }

        public static void HideCancelButton()
        {
            CancelButtonHidden = true;
        }
    }
}
