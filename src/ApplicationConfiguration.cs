namespace GaltaTra
{
    internal static class ApplicationConfiguration
    {
        /// <summary>
        ///  Initializes the application's default appearance.
        /// </summary>
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            // These settings must be applied before any window is created.
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
