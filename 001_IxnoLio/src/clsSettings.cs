namespace IxnoLio {
    /// <summary>
    /// A process-wide switch that stays false until code sets it.
    /// </summary>
    public static class clsSettings
    {
        // Properties to hold settings values
        public static bool AccountIntegration { get; set; }
    }
}
