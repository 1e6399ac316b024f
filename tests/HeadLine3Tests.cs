/*
 * Exercises the board form, the settings file reader and writer, and the disk serial lookup
 * through xUnit. Settings files sit under Application.StartupPath and are shared by the tests, so
 * a test that changes one restores or deletes it in a finally block, and parallel runs are turned
 * off. Serial lookups go through the System.Management searcher, whose block root a test can point
 * at a temporary tree.
 */
using System;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using Xunit;

// Some tests change the settings files that others read.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HeadLine3
{
    public class TopBoardTests
    {
        [Fact]
        public void ShownAndUpdatedBoardTakesStoredSize()
        {
            using (TopBoard board = new TopBoard())
            {
                board.Show();
                board.Update_Board();
                // 900 by 100 are the shipped width and height settings listed in
                // ShippedSettingsDecrypt.
                Assert.Equal(900, board.Width);
                Assert.Equal(100, board.Height);
            }
        }

        [Fact]
        public void UpdateBoardThrowsOnNonNumericSetting()
        {
            GhiDocFile ghi_doc = new GhiDocFile();
            // Saves the speed text so the finally block can put it back even when the assertion
            // fails.
            string speed = ghi_doc.ReadFile2("speed");
            // Copies the font setting's text into speed, so Update_Board has a non-numeric speed
            // to parse.
            ghi_doc.WriteFile(ghi_doc.ReadFile2("font"), "speed");
            try
            {
                using (TopBoard board = new TopBoard())
                    Assert.Throws<FormatException>(() => board.Update_Board());
            }
            finally
            {
                ghi_doc.WriteFile(speed, "speed");
            }
        }
    }

    public class GhiDocFileTests
    {
        private readonly GhiDocFile ghi_doc = new GhiDocFile();

        [Theory]
        [InlineData("data", "Chào mừng quý khách")]
        [InlineData("speed", "5")]
        [InlineData("background", "navy")]
        [InlineData("font", "Arial")]
        [InlineData("height", "100")]
        [InlineData("width", "900")]
        [InlineData("size", "40")]
        public void ShippedSettingsDecrypt(string file, string plain)
        {
            // Both the string reader and the TextBox reader must decrypt the shipped file to the
            // same plain text.
            Assert.Equal(plain, ghi_doc.ReadFile2mh(file));
            TextBox tb = new TextBox();
            ghi_doc.ReadFileMH(file, tb);
            Assert.Equal(plain, tb.Text);
        }

        [Fact]
        public void WrittenSettingReadsBackAsLastLine()
        {
            TextBox tb = new TextBox { Text = "before" };
            ComboBox cb = new ComboBox();
            try
            {
                ghi_doc.WriteFile("old\nstale", "test_setting");
                ghi_doc.WriteFile("first\nlast", "test_setting");
                // All three readers take the last line of the written text, so "first\nlast" reads
                // back as "last".
                Assert.Equal("last", ghi_doc.ReadFile2("test_setting"));
                ghi_doc.ReadFile("test_setting", tb);
                Assert.Equal("last", tb.Text);
                ghi_doc.ReadFileCB("test_setting", cb);
                Assert.Equal("last", cb.Text);

                ghi_doc.WriteFile("", "test_setting");
                Assert.Equal("", ghi_doc.ReadFile2("test_setting"));
                ghi_doc.ReadFile("test_setting", tb);
                // An empty file gives ReadFile2 an empty string but leaves the TextBox at its
                // earlier "last".
                Assert.Equal("last", tb.Text);
            }
            finally
            {
                File.Delete(Path.Combine(Application.StartupPath, "test_setting"));
            }
        }
    }

    public class TienIchTests
    {
        [Fact]
        public void SerialNumberIsTheLastDisks()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
            // The expected value comes from the same searcher, taking the last disk in sorted
            // block-root order.
            Assert.Equal(Convert.ToString(searcher.Get().Cast<ManagementObject>().Last()["SerialNumber"]), new TienIch().GetHDDSerialNumber());
        }

        [Fact]
        public void DiskWithNoSerialDoesNotStopTheLookup()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(root, "sda", "device"));
            Directory.CreateDirectory(Path.Combine(root, "sdb", "device"));
            // sda has a device folder but no serial file, so the searcher yields null for it
            // before sdb's "S2".
            File.WriteAllText(Path.Combine(root, "sdb", "serial"), "S2");
            ManagementObjectSearcher.BlockRoot = root;
            try
            {
                Assert.Equal("S2", new TienIch().GetHDDSerialNumber());
            }
            finally
            {
                // Puts the static root back so later tests read the real block devices.
                ManagementObjectSearcher.BlockRoot = "/sys/block";
                Directory.Delete(root, true);
            }
        }
    }
}
