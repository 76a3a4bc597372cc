namespace PrivoVan
{
    /// <summary>
    /// Settings of the program that uses the library, set by its start: the diagnostic version
    /// that selects the host entry of version.xml, and factory mode, which shows the factory-only
    /// controls of the board windows.
    /// </summary>
    public static class PSILib
    {
        public static string DiagnosticVersion;
        public static bool FactoryMode;
        /// <summary>Shows the TC profile page of the A500 window.</summary>
        public static bool TCMode;
        public static event Active PSILibActivated;
    }
}
