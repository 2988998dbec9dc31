/*
 * Checks that FormatterManager saves a Config's watched folder and reads it back, and that a file
 * that is not a config reads back as null.
 */
using System.IO;
using MoreDataFast;
using Xunit;

public class FormatterManagerTests
{
    [Fact]
    public void WatchedFolderIsSavedAndReadBack()
    {
        Config config = new Config();
        config.directoryNameToWatching = "/home/user/scans/";

        // Saving and reading use separate FormatterManager instances, so the value must pass
        // through stored data, not object state.
        new FormatterManager().SerializeConfig(config);

        Assert.Equal("/home/user/scans/", new FormatterManager().DeSerializeConfig().directoryNameToWatching);
    }

    [Fact]
    public void AFileThatIsNoConfigReadsAsNull()
    {
        string file = Path.Combine(Path.GetDirectoryName(typeof(Config).Assembly.Location), "moredataConfig.soap");
        // Puts non-config text in the file beside the assembly that holds Config, where the test
        // expects DeSerializeConfig to read.
        File.WriteAllText(file, "not a config");

        Assert.Null(new FormatterManager().DeSerializeConfig());
    }
}
