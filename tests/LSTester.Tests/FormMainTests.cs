using System;
using System.IO;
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
        private static readonly string SampleFeeder = Path.GetFullPath(Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "feeder"));

        private readonly FormMain form = new FormMain();

        public FormMainTests()
        {
            Environment.SetEnvironmentVariable("LS100_FEEDER", SampleFeeder);
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private string Execute(string radioButton = null)
        {
            if (radioButton != null)
            {
                ((RadioButton)form.Controls.Find(radioButton, true)[0]).PerformClick();
            }
            ((Button)form.Controls.Find("buttonExecute", true)[0]).PerformClick();
            return form.Controls.Find("labelMessage", true)[0].Text;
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
            Assert.Equal("ReplyInvalidHandle", Execute("radioButtonClose"));
            Assert.Equal("OK", Execute("radioButtonOpen"));
        }

        [Fact]
        public void OpenWithoutFeederFolderIsNotFound()
        {
            Environment.SetEnvironmentVariable("LS100_FEEDER", Path.Combine(SampleFeeder, "missing"));
            Assert.Equal("ReplyNotFound", Execute("radioButtonOpen"));
        }
    }
}
