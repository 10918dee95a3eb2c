using System.Collections.Generic;
using Xunit;

namespace Game.Tests
{
    public class ConfigTests
    {
        // Hands the pipeline the texts a test names, as the game's loader hands it files.
        public class TextLoader : ConfigBase.IConfigLoader
        {
            public readonly Dictionary<string, string> files = new Dictionary<string, string>();
            public string LoadText(string file) { string t; return files.TryGetValue(file, out t) ? t : null; }
            public byte[] LoadBytes(string file) { return null; }
            public void Clear() { }
        }

        [Fact]
        public void AppStoreCommentTableAnswersByTriggerTypeAndSkipsSwitchedOffRows()
        {
            TextLoader loader = new TextLoader();
            loader.files["AppCmt"] = "id\tswitch\ttriggerType\ttriggerValue\ttxtContent\n" +
                "1\t\t2\t3&x&5\tRate us\n" +
                "2\t#\t4\t1\tHidden\n";
            AppStoreCmtConfig config = new AppStoreCmtConfig { loader = loader };
            int parsed = 0;
            config.onFileParsed = () => parsed++;
            config.Parse();
            Assert.True(config.isReady);
            Assert.Equal(1, parsed);
            Assert.True(config.Condition(2, 5));
            Assert.False(config.Condition(2, 4));
            Assert.Equal("Rate us", config.GetTxtContent(2));
            Assert.Null(config.GetTxtContent(4));
        }
    }
}
