/*
 * Tests the serial protocol end to end against a separate unit process that talks over a
 * pseudo-terminal pair. UnitFixture claims a free /dev/ttyUSB path with an exclusive claim file,
 * links a socat pty pair to that path and to a temporary far-end path, then starts DspUnit.exe
 * under mono on the far end as one unit at address 5 and waits for its first line of output. xUnit
 * builds one fixture for the whole collection, and each test constructor opens the port on it. The
 * tests check broadcast scans, an acknowledged write followed by a read back, and the dropping of
 * a corrupted reply injected at the far end.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using DevOperate;
using Xunit;

namespace AppClient.Tests
{
    /// <summary>
    /// A socat pty pair whose near end is a free /dev/ttyUSB&lt;n&gt; (claimed per run, so checkouts that test
    /// at the same time don't clash) and the DSP unit stand-in on the far end as one DA3024A at address 5.
    /// </summary>
    public sealed class UnitFixture : IDisposable
    {
        /// <summary>
        /// Set inside the constructor's loop to the first free path whose claim succeeded.
        /// </summary>
        public readonly string Port;
        /// <summary>
        /// The process id keeps the far-end link separate from other runs.
        /// </summary>
        public readonly string FarEnd = Path.Combine(Path.GetTempPath(), "dspunit" + Process.GetCurrentProcess().Id);
        /// <summary>
        /// Held for the fixture's lifetime; DeleteOnClose removes the claim file once it is
        /// disposed.
        /// </summary>
        private readonly FileStream _claim;
        private readonly List<Process> _procs = new List<Process>();

        public UnitFixture()
        {
            // Starting at 10, any number whose device path exists is skipped; CreateNew throws
            // IOException when another run already holds that claim file, so the next number is
            // tried, and the loop has no upper bound.
            for (int n = 10; _claim == null; n++)
            {
                Port = "/dev/ttyUSB" + n;
                if (File.Exists(Port))
                    continue;
                try
                {
                    _claim = new FileStream(Path.Combine(Path.GetTempPath(), "ttyUSB" + n + ".claim"), FileMode.CreateNew,
                        FileAccess.Write, FileShare.None, 1, FileOptions.DeleteOnClose);
                }
                catch (IOException)
                {
                }
            }
            // link= makes socat create a symlink to each pty, one at the claimed port path and one
            // at FarEnd.
            Start("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + FarEnd);
            // Waits up to 50 × 100 ms = 5 s for both links and carries on even if they never
            // appear.
            for (int i = 0; i < 50 && !(File.Exists(Port) && File.Exists(FarEnd)); i++)
            {
                Thread.Sleep(100);
            }
            // ReadLine blocks until the unit prints its first line, and that line is taken as the
            // sign that it is ready; the quotes keep a path with spaces as one argument.
            Start("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DspUnit.exe") + "\" " + FarEnd + " DA3024A@5").StandardOutput.ReadLine();
        }

        private Process Start(string file, string args)
        {
            // Redirecting standard output requires UseShellExecute to be false.
            Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
            _procs.Add(p);
            return p;
        }

        public void Dispose()
        {
            // The port is closed before the processes it talks to are killed.
            PortHelper.CloseComPort();
            // The unit first: killing socat ends the unit's reads, and it may exit before Kill.
            for (int i = _procs.Count - 1; i >= 0; i--)
            {
                Process p = _procs[i];
                p.Kill();
                p.WaitForExit();
            }
            // File.Delete does not throw when a link is already gone.
            File.Delete(Port);
            File.Delete(FarEnd);
            // The claim goes last, which frees the port number for other runs.
            _claim.Dispose();
        }
    }

    /// <summary>
    /// Every test class in the "DSP unit" collection shares one UnitFixture, and xUnit runs the
    /// tests of a collection one after another.
    /// </summary>
    [CollectionDefinition("DSP unit")]
    public class UnitCollection : ICollectionFixture<UnitFixture>
    {
    }

    [Collection("DSP unit")]
    public class ProtocolTests
    {
        private readonly UnitFixture _unit;

        public ProtocolTests(UnitFixture unit)
        {
            _unit = unit;
            // Each test instance opens the port; it is closed only when the fixture is disposed.
            Assert.True(PortHelper.OpenComPort(unit.Port, 115200, 8));
        }

        [Fact]
        public void ScanRaisesAddDeviceEventsWithTheUnitsModelOnlyWhileAddingUnits()
        {
            Assert.Contains(_unit.Port, SerialPort.GetPortNames());
            string key = Guid.NewGuid().ToString();
            BlockingCollection<ProDevInf> found = new BlockingCollection<ProDevInf>();
            // Only events for this test's key, whose frame address matches the reported address,
            // are collected.
            DataReceive.NewEvents h = (k, bm, inf) => { if (k == key && bm.DevAddr == inf.DevAddr) found.Add(inf); };
            DataReceive.AddDeviceEvents += h;
            try
            {
                // While IsAddNew is false a scan must raise no event within 1 s.
                CSysMess.IsAddNew = false;
                FrameBuild.Broadcast(key);
                Assert.False(found.TryTake(out ProDevInf inf, 1000));
                CSysMess.IsAddNew = true;
                FrameBuild.Broadcast(key);
                Assert.True(found.TryTake(out inf, 5000));
                Assert.Equal(0x01020301u, inf.ProId);
                // The address is the one the fixture gave the unit.
                Assert.Equal(5, inf.DevAddr);
            }
            finally
            {
                DataReceive.AddDeviceEvents -= h;
                // The handler and the static flag are restored even if an assertion fails, so
                // later tests start clean.
                CSysMess.IsAddNew = false;
            }
        }

        [Fact]
        public void WrittenParameterIsAcknowledgedAndTheUnitHoldsIt()
        {
            // ProjectDt can still be null when no other test has created it.
            if (CSysMess.ProjectDt == null)
                DevHelper.InlitTable();
            DataRow row = CSysMess.ProjectDt.NewRow();
            row["guid"] = Guid.NewGuid().ToString();
            row["proid"] = 0x01020301u;
            DevMess dm = DevHelper.InlitDevMess(CCommon.XmlStrToDt(ModuleTable.DA3024A), CCommon.XmlStrToDt(DevDefParmTable.DA3024A), row);
            // Online and address 5 match the fixture's unit; the row is created but never added to
            // the table.
            dm.Online = true;
            dm.BaseMode.DevAddr = 5;
            row["mess"] = dm;
            BlockingCollection<uint> acks = new BlockingCollection<uint>();
            DataReceive.AckEvents h = (k, err) => { if (k == row["guid"].ToString()) acks.Add(err); };
            DataReceive.RecAckEvents += h;
            try
            {
                ProGain gain = dm.GainList["In1"];
                gain.Gain.Value = -6.5f;
                // The write uses frame type 5; the unit's acknowledgement arrives through
                // RecAckEvents with error 0.
                FrameBuild.BuildFrame(row, gain, 5, true);
                Assert.True(acks.TryTake(out uint err, 5000));
                Assert.Equal(0u, err);
                // Clearing the value locally means that -6.5 afterwards can only have come from
                // the read.
                gain.Gain.Value = 0;
                FrameBuild.BuildFrame(row, gain, (ushort)FrameTypes.FrameRead, true);
                Assert.True(acks.TryTake(out err, 5000));
                Assert.Equal(0u, err);
                Assert.Equal(-6.5f, gain.Gain.Value);
            }
            finally
            {
                DataReceive.RecAckEvents -= h;
            }
        }

        [Fact]
        public void ReplyWithWrongChecksumIsDropped()
        {
            string key = Guid.NewGuid().ToString();
            BlockingCollection<uint> found = new BlockingCollection<uint>();
            DataReceive.NewEvents h = (k, bm, inf) => { if (k == key) found.Add(inf.ProId); };
            DataReceive.AddDeviceEvents += h;
            try
            {
                CSysMess.IsAddNew = true;
                FrameBuild.Broadcast(key);
                // The stand-in's reply shows the broadcast is now waiting for replies.
                Assert.True(found.TryTake(out uint id, 5000));
                // Incrementing the last byte makes the frame fail its checksum, while the valid
                // frame that follows must still be accepted.
                byte[] bad = ScanReply(0x01060401).ToBytes();
                bad[bad.Length - 1]++;
                byte[] good = ScanReply(0x01060301).ToBytes();
                // Bytes written to FarEnd reach the client as if the unit had sent them; the
                // buffer of 1 byte passes the writes straight on.
                using (FileStream far = new FileStream(_unit.FarEnd, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
                {
                    far.Write(bad, 0, bad.Length);
                    far.Write(good, 0, good.Length);
                }
                Assert.True(found.TryTake(out id, 5000));
                Assert.Equal(0x01060301u, id);
                // Only the valid frame's ProId arrives, and nothing else follows within 300 ms.
                Assert.False(found.TryTake(out id, 300));
            }
            finally
            {
                DataReceive.AddDeviceEvents -= h;
                CSysMess.IsAddNew = false;
            }
        }

        /// <summary>
        /// Builds a scan reply from address 7 with 17 data bytes, the first four being proId in
        /// machine byte order.
        /// </summary>
        private static DataFrame ScanReply(uint proId)
        {
            DataFrame df = new DataFrame();
            df.Addr = 7;
            df.Fun = (ushort)FrameTypes.FrameScan;
            df.Data = new byte[17];
            BitConverter.GetBytes(proId).CopyTo(df.Data, 0);
            return df;
        }
    }
}
