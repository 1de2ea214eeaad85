/*
 * Checks that starting the ISDB-T application shows one tab per measurement in a fixed order, with
 * the SEM view in monitor-spectrum mode, that choosing a tab switches the current measurement, and
 * that export and import panels are registered for save/recall.
 */
using System.Linq;
using System.Windows.Forms;
using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;
using Agilent.SA.ISDBT;
using Agilent.SA.ISDBT.Sem;
using Agilent.SA.Types;
using Xunit;

namespace ISDBT.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsOnePagePerMeasurementAndRegistersTheSaveRecallPanels()
        {
            using (Keys keys = new Keys())
            {
                ISDBTAppDisplay view = keys.View;
                TabControl pages = view.Controls.OfType<TabControl>().Single();
                Assert.Equal("ISDB-T", view.Application.Name);
                Assert.Equal(new[] { "ACP", "PST", "CHP", "OBW", "WAV", "SEM", "EVM", "SPEC" }, pages.TabPages.Cast<TabPage>().Select(p => p.Text));
                // Index 5 is the sixth tab, which the order asserted above makes "SEM".
                ISDBTSemViewContainer sem = pages.TabPages[5].Controls.OfType<ISDBTSemViewContainer>().Single();
                Assert.Same(view, sem.Display);
                Assert.Equal(MeasMode.MonitorSpectrum, sem.Mode);
                Assert.Same(view.Application.CurrentMeasurement, view.ActiveMeasurementView.Measurement);

                // Index 2 is "CHP", so the next assertion expects that selecting this tab changes
                // the application's current measurement.
                pages.SelectedIndex = 2;
                Assert.Equal("CHP", view.Application.CurrentMeasurement.Name);

                // The cast throws InvalidCastException unless the registered service also
                // implements ISaveRecallUI.
                ISaveRecallUI saveRecall = (ISaveRecallUI)InstrumentServiceProvider.GetService<ISaveRecallService>();
                Assert.IsType<ISDBExportPanel>(saveRecall.GetPanel(SaveRecallPanelType.Export, "ISDB-T"));
                Assert.IsType<ISDBImportPanel>(saveRecall.GetPanel(SaveRecallPanelType.Import, "ISDB-T"));
            }
        }
    }
}
