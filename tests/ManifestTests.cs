/*
 * Checks how AndroidMainfestScript rewrites single values inside text config files while leaving
 * other lines as they were. Each test writes a file, calls the shared instance from getInstance,
 * and compares the lines; because the instance is shared, any field a test changes must be put
 * back.
 */
using System;
using System.IO;
using Xunit;

public class ManifestTests
{
    // The script builds its paths from the current folder with backslashes; here each is one file
    // whose name holds them, created at exactly that path string.
    static string At(string windowsPath)
    {
        // One shared temporary folder becomes current so the script's own path building lands on
        // the file written here; the path is joined by plain concatenation so the separators stay
        // as given.
        string folder = Path.Combine(Path.GetTempPath(), "manifest-tests");
        Directory.CreateDirectory(folder);
        Directory.SetCurrentDirectory(folder);
        return Environment.CurrentDirectory + windowsPath;
    }

    [Fact]
    public void ManifestGetsPackageKeyAndOrientation()
    {
        string manifest = At("\\Assets\\Plugins\\Android\\AndroidManifest.xml");
        File.WriteAllLines(manifest, new[] {
            "<manifest package=\"com.old.game\">",
            "    <activity android:name=\"com.game.common.UnityMainActivity\" android:screenOrientation=\"portrait\">",
            "    <meta-data android:name=\"Package_Name\" android:value=\"com.old.game\" />",
            "    <meta-data android:name=\"UMENG_APPKEY\" android:value=\"oldkey\" />",
            "    <meta-data android:name=\"CHANNEL\" android:value=\"store\" />" });
        AndroidMainfestScript script = AndroidMainfestScript.getInstance();
        script.init_pkg_value("com.new.game", "NEWKEY");
        // The manifest's package attribute and the CHANNEL value stay; the package and key values
        // change and the orientation becomes landscape.
        Assert.Equal(new[] {
            "<manifest package=\"com.old.game\">",
            "    <activity android:name=\"com.game.common.UnityMainActivity\" android:screenOrientation=\"landscape\">",
            "    <meta-data android:name=\"Package_Name\" android:value=\"com.new.game\" />",
            "    <meta-data android:name=\"UMENG_APPKEY\" android:value=\"NEWKEY\" />",
            "    <meta-data android:name=\"CHANNEL\" android:value=\"store\" />" }, File.ReadAllLines(manifest));

        // With landscape off the orientation returns to portrait; the flag is restored because the
        // instance outlives this test.
        script.islandscape = false;
        script.init_pkg_value(script.packageName, script.umentKey);
        script.islandscape = true;
        string[] lines = File.ReadAllLines(manifest);
        Assert.Contains("android:screenOrientation=\"portrait\"", lines[1]);
        // packageName still holds its own value rather than the earlier argument, so passing it
        // writes that value.
        Assert.Equal("    <meta-data android:name=\"Package_Name\" android:value=\"com.misatra.jcajymn\" />", lines[2]);
    }

    [Fact]
    public void ProjectSettingsGetIdentityAndOnlyTheApplicationIdentifierChanges()
    {
        string settings = At("\\ProjectSettings\\ProjectSettings.asset");
        File.WriteAllLines(settings, new[] {
            "PlayerSettings:",
            "  companyName: Old Studio",
            "  productName: Old Game",
            "  bundleVersion: 0.9",
            "  applicationIdentifier:",
            "    Android: com.old.game",
            "    Standalone: com.old.game",
            "  scriptingBackend:",
            "    Android: 1",
            "  AndroidBundleVersionCode: 7" });
        AndroidMainfestScript.getInstance().init_pkg_value1("New Game", "New Studio", "com.new.game");
        // Company, product and Android identifier change; the version becomes 1.0 and the version
        // code 1, while the Standalone identifier and the scripting backend's Android line are
        // kept.
        Assert.Equal(new[] {
            "PlayerSettings:",
            "  companyName: New Studio",
            "  productName: New Game",
            "  bundleVersion: 1.0",
            "  applicationIdentifier:",
            "    Android: com.new.game",
            "    Standalone: com.old.game",
            "  scriptingBackend:",
            "    Android: 1",
            "  AndroidBundleVersionCode: 1" }, File.ReadAllLines(settings));
    }

    [Fact]
    public void ReplaceKeepsWhatSurroundsTheValue()
    {
        // Only the value after the key is replaced, up to its closing quote; the later value in
        // the same string is kept.
        Assert.Equal("<a name=\"UMENG_APPKEY\" android:value=\"new\" /> <b android:value=\"x\"/>", AndroidMainfestScript.getInstance().replace(
            "<a name=\"UMENG_APPKEY\" android:value=\"old\" /> <b android:value=\"x\"/>", "UMENG_APPKEY", "android:value=\"", "\"", "new"));
    }

    [Fact]
    public void MissingFilesAreLeftAlone()
    {
        string missing = At("\\missing.xml");
        AndroidMainfestScript.getInstance().ReplaceValue(missing, "UMENG_APPKEY", "android:value=\"", "\"", "key");
        AndroidMainfestScript.getInstance().ReplaceValue1(missing, "companyName", ": ", "Studio");
        // Neither rewrite creates a missing file.
        Assert.False(File.Exists(missing));
    }
}
