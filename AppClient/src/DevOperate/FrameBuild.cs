/*
 * Turns parameter packets into protocol frames and queues them per device. The public BuildFrame
 * overloads chain down to the three-argument one. That overload takes the key and address from the
 * device row and its DevMess, copies the packet's module, channel and index into the header, and
 * serializes the body through Fields. Fields and Value handle both directions: given a writer they
 * emit the field layout, and given a reader they fill the same fields back in, so sending and
 * parsing share one byte order.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;

namespace DevOperate
{
    /// <summary>
    /// 生成通信帧
    /// </summary>
    public static class FrameBuild
    {
        /// <summary>
        /// 生成写参数帧并放入设备的发送队列
        /// </summary>
        /// <param name="dr">设备行</param>
        /// <param name="obj">参数包</param>
        public static void BuildFrame(DataRow dr, object obj)
        {
            BuildFrame(dr, obj, (ushort)FrameTypes.FrameProg, true);
        }

        /// <summary>
        /// 生成帧并放入设备的发送队列
        /// </summary>
        /// <param name="dr">设备行</param>
        /// <param name="obj">参数包</param>
        /// <param name="funIndex">功能码</param>
        /// <param name="isFinal">最终修改（松开鼠标等）为true，拖动中的修改为false；两者同样发送</param>
        public static void BuildFrame(DataRow dr, object obj, ushort funIndex, bool isFinal)
        {
            DataFrame df = BuildFrame(dr, obj, funIndex);
            // The indexer lookup relies on a queue already existing for this guid, which the
            // three-argument overload ensures through DataSend.GetQueue before it returns.
            DataSend.DevFrameList[df.Key].Enqueue(df);
        }

        /// <summary>
        /// 生成帧（不发送），并在需要时建立设备的发送队列
        /// </summary>
        /// <param name="dr">设备行</param>
        /// <param name="obj">参数包</param>
        /// <param name="funIndex">功能码；写入存档时数据前加存档号DevMess.PresetIndex</param>
        public static DataFrame BuildFrame(DataRow dr, object obj, ushort funIndex)
        {
            DevMess dm = dr["mess"] as DevMess;
            DataFrame df = new DataFrame();
            // The row's guid is the key that selects the device's send queue.
            df.Key = dr["guid"].ToString();
            df.Row = dr;
            df.Obj = obj;
            // The destination is the address held in the device's DevMess, so "mess" must be set
            // on the row.
            df.Addr = dm.BaseMode.DevAddr;
            df.Fun = funIndex;
            ProBase pb = obj as ProBase;
            // For objects that do not derive from ProBase, the module, channel and index in the
            // header stay at their defaults.
            if (pb != null)
            {
                df.Module = (byte)pb.Module;
                df.Channel = pb.Channel;
                df.Index = pb.Index;
            }
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            // Only preset writes carry a leading byte, the target preset number, ahead of the
            // body.
            if (funIndex == (ushort)FrameTypes.FramePresetProg)
                bw.Write(dm.PresetIndex);
            // Passing no reader puts Fields in write mode.
            Fields(obj, bw, null);
            df.Data = ms.ToArray();
            // The returned queue is not used here; the call ensures the queue exists for the
            // enqueue in the four-argument overload.
            DataSend.GetQueue(df.Key);
            return df;
        }

        /// <summary>
        /// 广播搜索设备
        /// </summary>
        /// <param name="key">本次搜索的guid，应答随之返回</param>
        public static void Broadcast(string key)
        {
            // A search frame has no row and no data; its queue is keyed by the search guid so that
            // replies can be matched to it.
            DataFrame df = new DataFrame();
            df.Key = key;
            df.Addr = DataFrame.BroadcastAddr;
            df.Fun = (ushort)FrameTypes.FrameScan;
            DataSend.GetQueue(key).Enqueue(df);
        }

        /// <summary>
        /// 修改设备地址：发往设备当前地址，设备确认后引发DataSend.ModAddr
        /// </summary>
        /// <param name="dr">设备行</param>
        /// <param name="da">新地址</param>
        public static void EditDevAddr(DataRow dr, ProDevAddr da)
        {
            // The frame goes to the device's current address, taken from BaseMode; the new address
            // travels in the body.
            BuildFrame(dr, da, (ushort)FrameTypes.FrameAddr, true);
        }

        /// <summary>
        /// 按声明顺序写入(bw)或读出(br)对象的公共字段，低位在前，char占1字节；参数体递归处理，跳过ProBase的位置字段
        /// </summary>
        internal static void Fields(object obj, BinaryWriter bw, BinaryReader br)
        {
            foreach (FieldInfo fi in obj.GetType().GetFields())
            {
                object v = fi.GetValue(obj);
                // ProBase's position fields are already in the frame header, so they are skipped.
                // A null field writes and reads nothing, so both sides must agree on which fields
                // are null.
                if (fi.DeclaringType == typeof(ProBase) || v == null)
                    continue;
                Array a = v as Array;
                if (a != null)
                {
                    for (int i = 0; i < a.Length; i++)
                    {
                        // Array elements go through Value only; in read mode each element is
                        // replaced in place, and elements of a type Value does not handle are
                        // neither written nor read.
                        a.SetValue(Value(a.GetValue(i), bw, br), i);
                    }
                }
                else if (fi.FieldType.IsPrimitive)
                    fi.SetValue(obj, Value(v, bw, br));
                else
                    Fields(v, bw, br);
            }
        }

        /// <summary>
        /// 写入或读出一个值
        /// </summary>
        private static object Value(object v, BinaryWriter bw, BinaryReader br)
        {
            // In read mode v supplies only the type, and the value read is returned. In write mode
            // v is written and returned unchanged. BinaryWriter writes multi-byte values low byte
            // first.
            switch (Type.GetTypeCode(v.GetType()))
            {
                case TypeCode.Byte:
                    if (br != null) return br.ReadByte();
                    bw.Write((byte)v);
                    break;
                case TypeCode.SByte:
                    if (br != null) return br.ReadSByte();
                    bw.Write((sbyte)v);
                    break;
                case TypeCode.Char:
                    if (br != null) return (char)br.ReadByte();
                    // A char takes one byte, so its high byte is dropped: 'A' is written as 0x41.
                    bw.Write((byte)(char)v);
                    break;
                case TypeCode.UInt16:
                    if (br != null) return br.ReadUInt16();
                    bw.Write((ushort)v);
                    break;
                case TypeCode.Int16:
                    if (br != null) return br.ReadInt16();
                    bw.Write((short)v);
                    break;
                case TypeCode.UInt32:
                    if (br != null) return br.ReadUInt32();
                    bw.Write((uint)v);
                    break;
                case TypeCode.Int32:
                    if (br != null) return br.ReadInt32();
                    bw.Write((int)v);
                    break;
                case TypeCode.Single:
                    if (br != null) return br.ReadSingle();
                    bw.Write((float)v);
                    break;
            }
            // Types not listed above, such as bool, long or string, pass through with no bytes
            // written or read.
            return v;
        }
    }
}
