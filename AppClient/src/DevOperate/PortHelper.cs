/*
 * Opens and closes the one serial port shared by all callers through the public static ComPort.
 * OpenComPort closes any open port, applies the name, baud rate and data bits, then opens it, and
 * it reports every failure as false rather than throwing.
 */
using System;
using AppControl;

namespace DevOperate
{
    /// <summary>
    /// 串口操作
    /// </summary>
    public static class PortHelper
    {
        /// <summary>
        /// 与设备通信的串口
        /// </summary>
        public static MySerialPort ComPort = new MySerialPort();

        /// <summary>
        /// 打开串口（先关闭已打开的），成功返回true
        /// </summary>
        /// <param name="port">串口名</param>
        /// <param name="baud">波特率</param>
        /// <param name="dataBits">数据位</param>
        public static bool OpenComPort(string port, int baud, int dataBits)
        {
            try
            {
                // Closing first lets the new settings go onto a closed port. If the close throws,
                // the method also returns false.
                CloseComPort();
                ComPort.PortName = port;
                ComPort.BaudRate = baud;
                ComPort.DataBits = dataBits;
                ComPort.Open();
                return true;
            }
            catch (Exception)
            {
                // Any exception from closing, setting or opening ends up here.
                return false;
            }
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        public static void CloseComPort()
        {
            // The IsOpen check makes this a no-op when nothing is open, so OpenComPort can call it
            // unconditionally.
            if (ComPort.IsOpen)
                ComPort.Close();
        }
    }
}
