/*
 * Sends queued frames to devices one at a time over the serial port. The static constructor starts
 * a background thread the first time the class is used. That thread takes the next frame from the
 * per-device queues, writes it, and keeps reading the port until DataReceive clears Pending
 * through Acked or the 500 ms deadline passes. It then moves on to the next frame without
 * resending the old one.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace DevOperate
{
    /// <summary>
    /// 发送：每台设备一个发送队列，发送线程逐帧发送并等待应答
    /// </summary>
    public static class DataSend
    {
        /// <summary>
        /// 等待应答的毫秒数
        /// </summary>
        private const int AckTimeout = 500;
        /// <summary>
        /// 各设备（guid）的发送队列
        /// </summary>
        public static Dictionary<string, Queue<DataFrame>> DevFrameList = new Dictionary<string, Queue<DataFrame>>();
        /// <summary>
        /// 发送线程
        /// </summary>
        public static Thread SendThd;
        /// <summary>
        /// 已发出、等待应答的帧
        /// </summary>
        internal static DataFrame Pending;
        /// <summary>
        /// 等待应答的截止时间
        /// </summary>
        private static DateTime _deadline;

        /// <summary>
        /// 设备确认新地址时发生，参数为设备guid
        /// </summary>
        public static event Action<string> ModAddr;

        static DataSend()
        {
            SendThd = new Thread(Send);
            SendThd.IsBackground = true;
            SendThd.Start();
        }

        /// <summary>
        /// 取设备的发送队列，没有时建立
        /// </summary>
        internal static Queue<DataFrame> GetQueue(string key)
        {
            if (!DevFrameList.ContainsKey(key))
                DevFrameList.Add(key, new Queue<DataFrame>());
            return DevFrameList[key];
        }

        /// <summary>
        /// 收到应答：与等待的帧为同一设备时结束等待并返回该帧，地址修改成功时引发ModAddr；否则返回null
        /// </summary>
        internal static DataFrame Acked(DataFrame ack, uint err)
        {
            // Only the address is compared, so an ack from a device ends the wait for whatever
            // frame is pending to that address.
            DataFrame df = Pending;
            if (df == null || df.Addr != ack.Addr)
                return null;
            Pending = null;
            if (df.Fun == (ushort)FrameTypes.FrameAddr && err == 0 && ModAddr != null)
                ModAddr(df.Key);
            return df;
        }

        /// <summary>
        /// 发送线程：串口打开时，上一帧已应答或超时即发出下一帧，其间读取串口
        /// </summary>
        private static void Send()
        {
            while (true)
            {
                try
                {
                    if (!PortHelper.ComPort.IsOpen)
                    {
                        // Because Pending is cleared while the port is closed, nothing is still
                        // being waited on when the port reopens.
                        Pending = null;
                        Thread.Sleep(50);
                        continue;
                    }
                    if (Pending == null || DateTime.Now > _deadline)
                    {
                        // 修改地址时FrmBiultNet持有此锁，清空设备的发送队列并放入改地址帧
                        lock (DevFrameList)
                            Pending = Next();
                        if (Pending != null)
                        {
                            byte[] b = Pending.ToBytes();
                            PortHelper.ComPort.Write(b, 0, b.Length);
                            _deadline = DateTime.Now.AddMilliseconds(AckTimeout);
                        }
                    }
                    // The port is read on every pass, both while waiting for an ack and right
                    // after sending.
                    DataReceive.ReadPort();
                }
                catch (Exception)
                {
                    // Any exception is absorbed here so the thread keeps running, for example a
                    // write to a port that has just closed.
                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// 取下一帧；发往离线设备的帧丢弃
        /// </summary>
        private static DataFrame Next()
        {
            // Each call starts again from the first queue in the dictionary's order, so earlier
            // queues are emptied before later ones are served. Frames for devices whose DevMess is
            // offline are dequeued and dropped, while frames without a Row are always returned.
            foreach (Queue<DataFrame> q in DevFrameList.Values)
            {
                while (q.Count > 0)
                {
                    DataFrame df = q.Dequeue();
                    if (df.Row == null || (df.Row["mess"] as DevMess).Online)
                        return df;
                }
            }
            return null;
        }
    }
}
