using System;

// Version definition for the Google Play Game Services Plugin for Unity.
namespace GooglePlayGames {
public class PluginVersion {
    // Version number interpreted as XXXYY for major version XXX and
    // minor version YY.
    public const int VersionInt = 2306;
    /// <summary>
    /// Kept alongside VersionInt; the two values are set by hand and are not derived from each
    /// other.
    /// </summary>
    public const string VersionString = "0.9.02";

    // Minimum GmsCore version code required by plugin.
    public const long MinGmsCoreVersionCode = 4452000L;
}
}
