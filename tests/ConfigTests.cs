/*
 * Checks that constructing clsConfig creates an instance config file from the config.xml template
 * in the current directory, starting from fixed values rather than the template's. It also checks
 * that values set on one instance are read back by a second instance, and that the template file
 * is left unchanged.
 */
using System.IO;
using PhotorateEX;
using Xunit;

namespace Slideshow.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void InstanceFile_IsCopiedWithValuesReset_ThenWrittenBackAndReadAgain()
        {
            using (Sandbox box = new Sandbox())
            {
                string sTemplate = Sandbox.Xml("1234", "0", "menu", "旅行", "");
                File.WriteAllText("config.xml", sTemplate);

                clsConfig cfg = new clsConfig();
                Assert.True(File.Exists(Sandbox.InstanceConfig));
                // The instance starts with these values, not the ones given to the template.
                Assert.Equal(7777, cfg.iTime);
                Assert.Equal("1", cfg.sRandom);
                Assert.Equal(0, cfg.iType);
                Assert.Equal("", cfg.sItem);

                cfg.iTime = 2000;
                cfg.sRandom = "0";
                cfg.iType = 1;
                cfg.sItem = "家族";
                cfg.sDisplay = "DISPLAY2";
                cfg.sPosition = "Right";
                cfg.is_Close_at_sleep = true;

                // A new instance rereads the file, so these checks pass only if each setter has
                // already written its value.
                clsConfig again = new clsConfig();
                Assert.Equal(2000, again.iTime);
                Assert.Equal("0", again.sRandom);
                Assert.Equal(1, again.iType);
                Assert.Equal("家族", again.sItem);
                Assert.Equal("DISPLAY2", again.sDisplay);
                Assert.Equal("Right", again.sPosition);
                Assert.True(again.is_Close_at_sleep);
                // Writes go only to the instance file; the template is byte-for-byte what the test
                // wrote.
                Assert.Equal(sTemplate, box.Read("config.xml"));
            }
        }
    }
}
