/*
 * Tests AudioItem: a list written as JSON to a temporary file and read back must keep every
 * compared field, and md5sum must be the digest of the current content.
 */
using GalileoTTSConfig.Models;
using GalileoTTSConfig.Resources;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace GalileoTTSConfig.Tests
{
    public class AudioItemTests
    {
        [Fact]
        public void UserConfigKeepsPromptsThroughTheFile()
        {
            List<AudioItem> written = new List<AudioItem>
            {
                new AudioItem("送餐提示", "请取餐"),
                new AudioItem("欢迎提示", "欢迎光临", false)
            };
            // GetTempFileName creates an empty file that the write then overwrites. The file is
            // deleted before the asserts, so a failing assert leaves no file behind.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, JsonConvert.SerializeObject(written));

            List<AudioItem> read = JsonConvert.DeserializeObject<List<AudioItem>>(File.ReadAllText(path));
            File.Delete(path);

            Assert.Equal(written.Count, read.Count);
            for (int i = 0; i < written.Count; i++)
            {
                Assert.Equal(written[i].id, read[i].id);
                Assert.Equal(written[i].defaultContent, read[i].defaultContent);
                Assert.Equal(written[i].index, read[i].index);
                Assert.Equal(written[i].editable, read[i].editable);
                Assert.Equal(written[i].md5sum, read[i].md5sum);
            }
        }

        [Fact]
        public void Md5sumIsTheLowercaseHexMd5OfTheContent()
        {
            AudioItem welcome = DefaultAudios.GetDefaultAudio()[0];
            Assert.Equal("d5bd516c5a6827d585b1a4b08e352241", welcome.md5sum);

            AudioItem edited = new AudioItem("提示", "开始充电");
            // The item is built with other text and then given new content, so the equality holds
            // only if md5sum follows the content that was set last.
            edited.defaultContent = "欢迎光临";
            Assert.Equal(welcome.md5sum, edited.md5sum);
        }
    }
}
