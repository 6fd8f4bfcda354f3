/*
 * Shows the main window with nothing loaded, pumps pending paint messages and checks that it stays
 * visible; the assembly attribute runs all tests in this assembly one at a time.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowShowsAndPaintsWithNothingLoaded()
        {
            using (FrmFlowPatternGraph window = new FrmFlowPatternGraph())
            {
                window.Show();
                window.Refresh();
                Application.DoEvents();
                Assert.True(window.Visible);
            }
        }
    }
}
