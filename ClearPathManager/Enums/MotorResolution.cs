namespace ClearPathManager.Enums
{
    /// <summary>
    /// Counts per motor revolution, found from the letter in the model name.
    /// </summary>
    public enum MotorResolution
    {
        /// <summary>
        /// Rev is 6400
        /// </summary>
        OneRev6400Counts,

        /// <summary>
        /// Rev is 800
        /// </summary>
        OneRev800Counts,
    }
}
