using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using FTD2XX_NET;
using Xunit;

namespace CanLinePc.Tests
{
    // The simulated adapter is process-wide, so every adapter test lives in this one class.
    public class CanLineCtrlTests : IDisposable
    {
        private readonly CanLineCtrl cl = new CanLineCtrl();

        public void Dispose() { if (cl.IsAlive) cl.clClose(); }

        private void StartCan()
        {
            Assert.True(cl.clOpen());
            for (byte ch = 0; ch < 2; ch++)
            {
                Assert.True(cl.SetFilerEx(new CAN_FILTER_EX { ChNo = ch, Activation = true }));
                Assert.True(cl.SetCanConfig(new CAN_CONFIG { ChNo = ch, Mode = CAN_MODE.NORMAL }));
            }
        }

        private static CAN_SEND Frame(byte box, uint id, uint time = 0, byte txType = 0)
        {
            return new CAN_SEND { ChNo = 0, TxType = txType, TxBoxNo = box, Time = time, ID = id, Dlc = 3,
                Data = new byte[] { 0x11, 0x22, 0x33, 0, 0, 0, 0, 0 } };
        }

        private List<HCL_MSG> Collect(int ms)
        {
            Thread.Sleep(ms);
            var list = new List<HCL_MSG>();
            cl.clGetMessage(ref list, cl.MsgCount);
            return list;
        }

        [Fact]
        public void OpenReadsVersionAndWrongProductIdFails()
        {
            Assert.Equal(new List<string> { SimAdapter.DEFAULT_SERIAL }, cl.GetProductIdList());
            Assert.False(cl.clOpenEx("CL1A9999"));
            Assert.True(cl.clOpenEx(SimAdapter.DEFAULT_SERIAL));
            byte[] firm = new byte[3], hard = new byte[3];
            Assert.True(cl.ReadVersion(ref firm, ref hard));
            Assert.Equal(new byte[] { 1, 2, 0 }, firm);
            Assert.Equal(new byte[] { 1, 0, 0 }, hard);
            cl.clClose();
            Assert.False(cl.IsAlive);
            Assert.False(cl.ReadVersion(ref firm, ref hard));
        }

        [Fact]
        public void Can1FrameComesBackAsCan1TxAndCan2Rx()
        {
            StartCan();
            Assert.True(cl.clCanStart(0xff));
            Assert.Equal(CAN_STATUS.BUSON, cl.Can1Status);
            Assert.Equal(CAN_STATUS.BUSON, cl.Can2Status);
            Assert.True(cl.clCanSend(Frame(0, 0x123)));
            var msgs = Collect(50);
            Assert.Equal(new byte[] { 241, 243 }, msgs.Select(m => m.Type).ToArray());
            foreach (var m in msgs)
            {
                Assert.Equal(0x123u, m.CanMsg.Id);
                Assert.Equal(3, m.CanMsg.Dlc);
                Assert.Equal(new byte[] { 0x11, 0x22, 0x33, 0, 0, 0, 0, 0 }, m.CanMsg.Data);
            }
            Assert.True(cl.clCanStop(0xff));
            Assert.Equal(CAN_STATUS.BUSOFF, cl.Can1Status);
            Assert.False(cl.clCanSend(Frame(0, 0x123)));
        }

        [Fact]
        public void RangeFilterKeepsFrameOut()
        {
            StartCan();
            Assert.True(cl.SetFiler2(new CAN_FILTER2 { ChNo = 1, Enable = true, FromID = 0x100, ToID = 0x1FF }));
            Assert.True(cl.clCanStart(0xff));
            Assert.True(cl.clCanSend(Frame(0, 0x300)));
            Assert.True(cl.clCanSend(Frame(0, 0x150)));
            var rx = Collect(50).Where(m => m.Type == 243).ToList();
            Assert.Single(rx);
            Assert.Equal(0x150u, rx[0].CanMsg.Id);
        }

        [Fact]
        public void ScheduleEndsAfterItsRepeats()
        {
            StartCan();
            Assert.True(cl.clCanStart(0xff));
            Assert.True(cl.clCanSend(Frame(0, 0x10, 10, 1)));
            Assert.True(cl.clCanSend(Frame(1, 0x20, 10, 1)));
            var enable = new bool[20];
            enable[0] = enable[1] = true;
            Assert.True(cl.clCanCycStart(0, enable, 1, (ushort)3));
            var sw = Stopwatch.StartNew();
            while (!cl.Can1ScheduleEnd && sw.ElapsedMilliseconds < 2000) Thread.Sleep(5);
            Assert.True(cl.Can1ScheduleEnd);
            var tx = Collect(50).Where(m => m.Type == 241).Select(m => m.CanMsg.Id).ToArray();
            Assert.Equal(new uint[] { 0x10, 0x20, 0x10, 0x20, 0x10, 0x20 }, tx);
        }

        [Fact]
        public void LinMasterFrameComesBackWithItsStatus()
        {
            Assert.True(cl.clOpen());
            Assert.True(cl.SetLinConfig(new LIN_CONFIG { BaudRate = LIN_RATE._19200 }));
            Assert.True(cl.clLinStart());
            Assert.Equal(LIN_STATUS.BUSON, cl.LinStatus);
            foreach (byte sum in new byte[] { 0, 1 })
                Assert.True(cl.clLinSend(new LIN_SEND { ID = 0x21, Dlc = 2, SumType = sum, Data = new byte[] { 5, 6, 0, 0, 0, 0, 0, 0 } }));
            var msgs = Collect(50);
            Assert.Equal(new byte[] { 247, 247 }, msgs.Select(m => m.Type).ToArray());
            Assert.Equal((byte)CanLineCtrl.LIN_MODE.CLASSIC, msgs[0].LinMsg.Status);
            Assert.Equal((byte)CanLineCtrl.LIN_MODE.ENHANCED, msgs[1].LinMsg.Status);
            Assert.Equal(0x21, msgs[1].LinMsg.Id);
            Assert.Equal(new byte[] { 5, 6 }, msgs[1].LinMsg.Data.Take(2).ToArray());
            Assert.True(cl.clLinStop());
            Assert.Equal(LIN_STATUS.BUSOFF, cl.LinStatus);
        }

        [Fact]
        public void FirmwareImageArrivesWholeAndBlocksGoInOrder()
        {
            var image = Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray();
            Assert.True(cl.clOpen());
            Assert.False(cl.clFlashErase());
            Assert.True(cl.clFirmUpdateStart());
            Assert.True(cl.clFlashErase());
            Assert.False(cl.clFlashWrite(1, image.Take(1024).ToArray()));
            for (int b = 0; b * 1024 < image.Length; b++)
                Assert.True(cl.clFlashWrite(b, image.Skip(b * 1024).Take(1024).ToArray()));
            Assert.True(cl.clFirmUpdateEnd());
            Assert.Equal(image, SimAdapter.FirmwareImage);
        }
    }
}
