/*
 * Checks that a graph samples its signal only while communication is started. With logging off and
 * one signal on graph 0, frames sent after start must yield a last sample of 2320, and after stop
 * further pumping must add no samples.
 */
using System.Collections.Generic;
using Xunit;

namespace CanLinePc.Tests
{
    public class GraphTests
    {
        [Fact]
        public void GraphSamplesSignalWhileStarted()
        {
            CanLineProj prj = MainUi.Project("");
            prj.LogInfo[0].Log = false;
            prj.GraphInfo[0, 0].Display = true;
            prj.GraphInfo[0, 0].X_Rate = 20;
            prj.GraphInfo[0, 0].Signal.Add(new CanLineProj.GRAPH_SIGNAL { CH = 0, Name = "Speed", Color = -65536 });
            frmMain f = MainUi.Open(prj);
            try
            {
                frmGraph g = MainUi.Get<frmGraph[]>(f, "FfrmGraph")[0];
                MainUi.Click(f, "tsbStart");
                MainUi.Send(f, 0x34, 0x12);
                List<double> data = MainUi.Get<List<List<double>>>(g, "FData")[0];
                Assert.True(MainUi.Pump(() => data.Count > 0 && data[data.Count - 1] == 2320));
                MainUi.Click(f, "tsbStop");
                int n = data.Count;
                // The condition never holds, so this only lets messages run for the given time;
                // any sample taken after stop would raise the count.
                MainUi.Pump(() => false, 200);
                Assert.Equal(n, data.Count);
            }
            finally
            {
                MainUi.Close(f);
            }
        }
    }
}
