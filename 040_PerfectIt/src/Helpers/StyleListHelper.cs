namespace PerfectIt.Helpers {

    /// <summary>
    /// Holds the name of the tool's own style list.
    /// </summary>
    public static class StyleListHelper {

        // My version of a Style List. The 'PI' denotes a list of 'PerfectIt' styles.
        public static string MyStyleName => "PIStyles-1";
    }
}
