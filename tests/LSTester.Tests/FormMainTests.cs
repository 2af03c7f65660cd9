/*
 * Drives FormMain end to end against the feeder folder that LS100_FEEDER names. Each test clicks a
 * radio button, then Ejecutar, then reads the label, which the assertions expect to hold OK or a
 * reply code's name. xUnit builds a new instance for each test, so each test gets a fresh form
 * with LS100_FEEDER pointed at the sample feeder. Tests that need another feeder overwrite the
 * variable before their first Open. CodeLineRead reads the form's private buffer to check what
 * ReadCodeLine copied.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace LSTester.Tests
{
    /// <summary>
    /// Drives FormMain as a user does: a radio button, then Ejecutar, then the label. One class,
    /// because every test sets the process's LS100_FEEDER.
    /// </summary>
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// Climbs five folders from the test binaries' folder to reach stubs/feeder.
        /// </summary>
        private static readonly string SampleFeeder = Path.GetFullPath(Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "feeder"));

        private readonly FormMain form = new FormMain();

        public FormMainTests()
        {
            // Open reads this variable on each call, so it must be set before the first Execute.
            Environment.SetEnvironmentVariable("LS100_FEEDER", SampleFeeder);
            // PerformClick does nothing on a control that can't be selected, and the controls of
            // an unshown form aren't visible.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// With no radio button it runs whatever job is already selected. Find searches nested
        /// containers, and [0] throws if the name is absent.
        /// </summary>
        private string Execute(string radioButton = null)
        {
            if (radioButton != null)
            {
                ((RadioButton)form.Controls.Find(radioButton, true)[0]).PerformClick();
            }
            ((Button)form.Controls.Find("buttonExecute", true)[0]).PerformClick();
            return form.Controls.Find("labelMessage", true)[0].Text;
        }

        /// <summary>The bytes that the last ReadCodeLine left in FormMain's buffer.</summary>
        private string CodeLineRead()
        {
            const BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;
            // Reflection on private fields: a rename makes GetField return null and the test fail
            // with a NullReferenceException.
            var buffer = (byte[])typeof(FormMain).GetField("strCode", field).GetValue(form);
            var length = (int)typeof(FormMain).GetField("intLength", field).GetValue(form);
            return Encoding.ASCII.GetString(buffer, 0, length);
        }

        [Fact]
        public void ExecuteRightAfterStartOpens()
        {
            Assert.Equal("OK", Execute());
        }

        [Fact]
        public void CloseEndsTheConnectionThatOpenMade()
        {
            Assert.Equal("OK", Execute("radioButtonOpen"));
            Assert.Equal("OK", Execute("radioButtonClose"));
            // Close zeroed the connection, so the same handle no longer matches.
            Assert.Equal("ReplyInvalidHandle", Execute("radioButtonClose"));
            Assert.Equal("OK", Execute("radioButtonOpen"));
        }

        [Fact]
        public void OpenWithoutFeederFolderIsNotFound()
        {
            Environment.SetEnvironmentVariable("LS100_FEEDER", Path.Combine(SampleFeeder, "missing"));
            Assert.Equal("ReplyNotFound", Execute("radioButtonOpen"));
        }

        [Fact]
        public void DocHandleFeedsEachDocumentThenFeederIsEmpty()
        {
            Assert.Equal("OK", Execute("radioButtonOpen"));
            foreach (string name in new[] { "doc1", "doc2" })
            {
                Assert.Equal("OK", Execute("radioButtonDocHandle"));
                Assert.Equal("OK", Execute("radioButtonCodeLine"));
                // Ordinal order feeds doc1 before doc2. CopyLine trims only trailing line ends, so
                // each file must hold one line.
                Assert.Equal(File.ReadAllLines(Path.Combine(SampleFeeder, name + ".txt"))[0], CodeLineRead());
            }
            Assert.Equal("ReplyFeederEmpty", Execute("radioButtonDocHandle"));
        }

        [Fact]
        public void ReadBadgeReadsTheBadgeHeldAtTheReader()
        {
            Assert.Equal("OK", Execute("radioButtonOpen"));
            Assert.Equal("OK", Execute("radioButtonReadBadge"));
        }

        [Fact]
        public void ReadsWithoutDocumentOrBadgeAnswerTheirReplies()
        {
            string empty = Path.Combine(Path.GetTempPath(), "ls100-empty-feeder");
            Directory.CreateDirectory(empty);
            // Holds no .txt files and no badge.txt, so nothing can be fed or badge-read.
            Environment.SetEnvironmentVariable("LS100_FEEDER", empty);
            Assert.Equal("OK", Execute("radioButtonOpen"));
            Assert.Equal("ReplyNoDocument", Execute("radioButtonCodeLine"));
            Assert.Equal("ReplyTimeout", Execute("radioButtonReadBadge"));
        }

        [Fact]
        public void ImageJobsReadConvertSaveAndFreeTheFrontImage()
        {
            // Ensures the header check below reads a file written by this run.
            File.Delete("prueba.tif");
            Assert.Equal("OK", Execute("radioButtonOpen"));
            Assert.Equal("OK", Execute("radioButtonDocHandle"));
            foreach (string job in new[] { "radioButtonReadImage", "radioButtonConvertImage", "radioButtonSaveTiff", "radioButtonFreeImage" })
            {
                Assert.Equal("OK", Execute(job));
            }
            string header = Encoding.ASCII.GetString(File.ReadAllBytes("prueba.tif"), 0, 4);
            // A TIFF file begins with the little-endian or big-endian byte-order mark.
            Assert.Contains(header, new[] { "II*\0", "MM\0*" });
            // The first FreeImage removed the handle, so a second free finds nothing.
            Assert.Equal("ReplyInvalidImage", Execute("radioButtonFreeImage"));
        }
    }
}
