/*
 * Builds and parses the serial frames exchanged with devices. ToBytes lays out the header, data
 * and checksum for sending. Parse consumes the shared receive buffer: it resynchronises on the A5
 * 5A header, skips frames with an oversized length or a bad checksum, and returns one frame per
 * call. Key, Row and Obj stay on the sending side so that a reply can be matched back to its
 * device and parameter object.
 */
using System.Collections.Generic;
using System.Data;

namespace DevOperate
{
    /// <summary>
    /// 通信帧。字节格式（多字节低位在前）：帧头 A5 5A，设备地址(2)，功能码(2)，模块(1)，通道(1)，序号(1)，
    /// 数据长度(2)，数据，校验和(1，之前所有字节相加取低8位)。应答帧的数据为错误码(4)
    /// </summary>
    public class DataFrame
    {
        /// <summary>
        /// 广播地址
        /// </summary>
        public const ushort BroadcastAddr = 0xFFFF;
        /// <summary>
        /// 帧头到数据长度的字节数
        /// </summary>
        private const int HeadLen = 11;
        /// <summary>
        /// 数据的最大长度，超过即视为错位
        /// </summary>
        private const int MaxLen = 1024;

        /// <summary>
        /// 设备地址
        /// </summary>
        public ushort Addr;
        /// <summary>
        /// 功能码
        /// </summary>
        public ushort Fun;
        /// <summary>
        /// 模块
        /// </summary>
        public byte Module;
        /// <summary>
        /// 通道
        /// </summary>
        public byte Channel;
        /// <summary>
        /// 序号（PEQ的段）
        /// </summary>
        public byte Index;
        /// <summary>
        /// 数据
        /// </summary>
        public byte[] Data = new byte[0];
        /// <summary>
        /// 设备guid（不发送）
        /// </summary>
        public string Key;
        /// <summary>
        /// 设备行（不发送）
        /// </summary>
        public DataRow Row;
        /// <summary>
        /// 生成此帧的参数对象，读回的数据写入此对象（不发送）
        /// </summary>
        public object Obj;

        /// <summary>
        /// 转为发送的字节
        /// </summary>
        public byte[] ToBytes()
        {
            // With 4 data bytes the frame is 11 + 4 + 1 = 16 bytes, and the checksum at index 15
            // covers indices 0 to 14.
            byte[] b = new byte[HeadLen + Data.Length + 1];
            b[0] = 0xA5;
            b[1] = 0x5A;
            b[2] = (byte)Addr;
            b[3] = (byte)(Addr >> 8);
            b[4] = (byte)Fun;
            b[5] = (byte)(Fun >> 8);
            b[6] = Module;
            b[7] = Channel;
            b[8] = Index;
            b[9] = (byte)Data.Length;
            b[10] = (byte)(Data.Length >> 8);
            Data.CopyTo(b, HeadLen);
            b[b.Length - 1] = Sum(b, b.Length - 1);
            return b;
        }

        /// <summary>
        /// 从接收缓存中取出第一个完整且校验正确的帧，丢弃其前的杂字节和校验错误的帧；数据不够时返回null
        /// </summary>
        public static DataFrame Parse(List<byte> buf)
        {
            while (true)
            {
                // A lone A5 at the end of the buffer is kept, because its 5A may still arrive.
                while (buf.Count > 0 && (buf[0] != 0xA5 || (buf.Count > 1 && buf[1] != 0x5A)))
                {
                    buf.RemoveAt(0);
                }
                if (buf.Count < HeadLen + 1)
                    return null;
                int len = buf[9] | buf[10] << 8;
                // Only the first byte is dropped, rather than the whole claimed frame, so a real
                // header hidden inside bad data can be found on the next pass.
                if (len > MaxLen || (buf.Count >= HeadLen + len + 1 && Sum(buf, HeadLen + len) != buf[HeadLen + len]))
                {
                    buf.RemoveAt(0);
                    continue;
                }
                // When the header looks valid but the frame is not complete, the buffer is left
                // intact for the next call.
                if (buf.Count < HeadLen + len + 1)
                    return null;
                DataFrame df = new DataFrame();
                df.Addr = (ushort)(buf[2] | buf[3] << 8);
                df.Fun = (ushort)(buf[4] | buf[5] << 8);
                df.Module = buf[6];
                df.Channel = buf[7];
                df.Index = buf[8];
                df.Data = buf.GetRange(HeadLen, len).ToArray();
                buf.RemoveRange(0, HeadLen + len + 1);
                return df;
            }
        }

        /// <summary>
        /// 前count个字节的校验和
        /// </summary>
        private static byte Sum(IList<byte> b, int count)
        {
            int s = 0;
            for (int i = 0; i < count; i++)
            {
                s += b[i];
            }
            // Only the low 8 bits are kept, so a total of 0x1F3 gives 0xF3.
            return (byte)s;
        }
    }
}
