/*
 * Turns serial-port bytes into handled replies. The send thread calls ReadPort, which feeds
 * Receive. Receive appends to a locked buffer and pulls out every complete frame through
 * DataFrame.Parse, and Parse matches each frame against DataSend.Pending. Ack frames end the wait
 * through DataSend.Acked and raise RecAckEvents. Data replies fill the pending frame's device row
 * or parameter object but leave Pending set until the ack arrives or the timeout passes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace DevOperate
{
    /// <summary>
    /// 接收：读取串口，校验并解析设备的回复
    /// </summary>
    public static class DataReceive
    {
        /// <summary>
        /// 搜索到设备
        /// </summary>
        public delegate void NewEvents(string key, BaseMode bm, ProDevInf inf);
        /// <summary>
        /// 设备应答，err为错误码（0成功，文本见CSysMess.Err）
        /// </summary>
        public delegate void AckEvents(string key, uint err);

        /// <summary>
        /// 接收缓存
        /// </summary>
        private static List<byte> _buffer = new List<byte>();

        /// <summary>
        /// 添加设备（CSysMess.IsAddNew）时收到搜索应答，key为广播的guid
        /// </summary>
        public static event NewEvents AddDeviceEvents;
        /// <summary>
        /// 收到设备应答，key为设备guid
        /// </summary>
        public static event AckEvents RecAckEvents;

        /// <summary>
        /// 读取串口中已到达的数据（由发送线程调用）
        /// </summary>
        internal static void ReadPort()
        {
            int n = PortHelper.ComPort.BytesToRead;
            if (n == 0)
            {
                // The short sleep keeps the send loop from spinning while the port is idle.
                Thread.Sleep(5);
                return;
            }
            byte[] b = new byte[n];
            Receive(b, PortHelper.ComPort.Read(b, 0, n));
        }

        /// <summary>
        /// 收到的字节加入缓存，取出并处理其中校验正确的帧
        /// </summary>
        internal static void Receive(byte[] b, int count)
        {
            lock (_buffer)
            {
                for (int i = 0; i < count; i++)
                {
                    _buffer.Add(b[i]);
                }
                DataFrame df;
                while ((df = DataFrame.Parse(_buffer)) != null)
                {
                    try
                    {
                        // Exceptions from one frame are swallowed so that the remaining frames in
                        // the buffer are still handled.
                        Parse(df);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 处理一帧回复：搜索应答、应答，以及等待应答的帧所读取的数据（参数、存档信息、存档名称）
        /// </summary>
        private static void Parse(DataFrame df)
        {
            BinaryReader br = new BinaryReader(new MemoryStream(df.Data));
            DataFrame sent = DataSend.Pending;
            if (df.Fun == (ushort)FrameTypes.FrameAck)
            {
                uint err = br.ReadUInt32();
                sent = DataSend.Acked(df, err);
                if (sent != null && RecAckEvents != null)
                    RecAckEvents(sent.Key, err);
                return;
            }
            // A reply counts only if it has the pending frame's function code and comes from the
            // addressed device, or from any device when the request was broadcast.
            if (sent == null || sent.Fun != df.Fun || (sent.Addr != df.Addr && sent.Addr != DataFrame.BroadcastAddr))
                return;
            if (df.Fun == (ushort)FrameTypes.FrameScan)
            {
                ProDevInf inf = new ProDevInf();
                FrameBuild.Fields(inf, null, br);
                BaseMode bm = new BaseMode();
                bm.DevAddr = inf.DevAddr;
                if (CSysMess.IsAddNew && AddDeviceEvents != null)
                    AddDeviceEvents(sent.Key, bm, inf);
                return;
            }
            // The remaining reply types need a device row whose mess column holds a DevMess.
            DevMess dm = sent.Row["mess"] as DevMess;
            if (df.Fun == (ushort)FrameTypes.FrameInfo)
            {
                // Bit i of the mask sets PresetFlag[i]; for example, 0b101 gives flags 1, 0 and 1
                // for presets 0 to 2.
                uint presetBits = br.ReadUInt32();
                for (int i = 0; i < dm.PresetFlag.Length; i++)
                {
                    dm.PresetFlag[i] = (byte)(presetBits >> i & 1);
                }
                dm.BootPreset = br.ReadUInt32();
                dm.CurrentPreset = br.ReadUInt32();
                return;
            }
            FrameBuild.Fields(sent.Obj, null, br);
            // Only preset-save replies carry a name, and it is stored trimmed under its preset
            // number in the device's ArchiveNames.
            ProPresetSave ps = sent.Obj as ProPresetSave;
            if (ps != null)
                dm.ArchiveNames[ps.PresetNo] = new string(ps.PresetName).Trim();
        }
    }
}
