namespace UMLCATeditor
{
    /// <summary>
    /// On .NET 6 and later the SDK generates this class; for net48 it is written here with the
    /// same defaults: visual styles on, compatible text rendering off.
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
