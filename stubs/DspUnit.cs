// Stands in for the DSP units on the serial bus. It holds the far end of a socat pty pair and
// answers the program's frames as the units named on its command line would, speaking the layout
// of DevOperate/DataFrame.cs with the function codes of DevOperate/FrameTypes.cs:
// a scan reply (product id, cpu id, address, firmware version and date), an ACK with an error
// code (CSysMess.Err) for every other frame, parameters, presets with names and the boot preset
// kept and read back, and a new address taken.
// Build: mcs -out:DspUnit.exe stubs/DspUnit.cs AppClient/src/DevOperate/DataFrame.cs
//            AppClient/src/DevOperate/FrameTypes.cs -r:System.Data
// Run:   mono DspUnit.exe <far end of the pty> MODEL[@ADDR] ...   (e.g. DA3024A@5 DAS122B)
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DevOperate;

class DspUnit
{
    static readonly string Models = "DA3013A=01020A02 DA3013B=01020A01 DA3022A=01020201 DA3022B=01020202 " +
        "DA3024A=01020301 DA3024B=01020302 DA3044=01020401 DA3046=01020501 DA3048=01020B01 DA3088=01020601 " +
        "DAS122A=01060101 DAS122B=01060201 DAS124A=01060301 DAS124B=01060401";
    static Stream port;

    uint proId;
    uint cpuId;
    ushort addr;
    Dictionary<int, byte[]> live = new Dictionary<int, byte[]>();
    Dictionary<int, byte[]> stash;
    Dictionary<int, byte[]>[] presets = new Dictionary<int, byte[]>[32];
    string[] names = new string[32];
    uint boot;
    uint current = 1;

    DspUnit(string arg, int n)
    {
        string[] s = arg.Split('@');
        int i = Models.IndexOf(s[0] + "=");
        if (i < 0)
            throw new ArgumentException("unknown model " + s[0]);
        proId = Convert.ToUInt32(Models.Substring(i + s[0].Length + 1, 8), 16);
        cpuId = (uint)n << 24 | proId & 0xFFFFFF;
        addr = s.Length > 1 ? ushort.Parse(s[1]) : (ushort)n;
        presets[1] = new Dictionary<int, byte[]>();
        names[1] = "Default";
    }

    static void Main(string[] args)
    {
        List<DspUnit> units = new List<DspUnit>();
        for (int i = 1; i < args.Length; i++)
        {
            units.Add(new DspUnit(args[i], i));
        }
        port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        Console.WriteLine("DSP unit stand-in on " + args[0] + ": " + string.Join(" ", args, 1, args.Length - 1));
        List<byte> buf = new List<byte>();
        byte[] b = new byte[256];
        int n;
        while ((n = port.Read(b, 0, b.Length)) > 0)
        {
            for (int i = 0; i < n; i++)
            {
                buf.Add(b[i]);
            }
            DataFrame df;
            while ((df = DataFrame.Parse(buf)) != null)
            {
                foreach (DspUnit u in units)
                {
                    if (df.Addr == u.addr || df.Addr == DataFrame.BroadcastAddr)
                        u.Answer(df);
                }
            }
        }
    }

    void Answer(DataFrame df)
    {
        int key = df.Module << 16 | df.Channel << 8 | df.Index;
        uint err = 0;
        try
        {
            uint no = df.Data.Length >= 4 ? BitConverter.ToUInt32(df.Data, 0) : 0;
            switch ((FrameTypes)df.Fun)
            {
                case FrameTypes.FrameScan:
                    MemoryStream ms = new MemoryStream();
                    BinaryWriter w = new BinaryWriter(ms);
                    w.Write(proId);
                    w.Write(cpuId);
                    w.Write(addr);
                    w.Write(new byte[] { 1, 0, 3 });
                    w.Write(20150820u);
                    Reply(df, ms.ToArray());
                    return;
                case FrameTypes.FrameAddr:
                    Reply(df, FrameTypes.FrameAck, BitConverter.GetBytes(0u));
                    addr = BitConverter.ToUInt16(df.Data, 0);
                    return;
                case FrameTypes.FrameRead:
                    if (live.ContainsKey(key))
                        Reply(df, live[key]);
                    else
                        err = 3;
                    break;
                case FrameTypes.FramePresetProg:
                    if (presets[df.Data[0]] == null)
                        err = 4;
                    else
                        presets[df.Data[0]][key] = new List<byte>(df.Data).GetRange(1, df.Data.Length - 1).ToArray();
                    break;
                case FrameTypes.FrameBoot:
                    boot = no;
                    break;
                case FrameTypes.FrameInfo:
                    uint mask = 0;
                    for (int i = 0; i < 32; i++)
                    {
                        if (presets[i] != null)
                            mask |= 1u << i;
                    }
                    byte[] info = new byte[12];
                    BitConverter.GetBytes(mask).CopyTo(info, 0);
                    BitConverter.GetBytes(boot).CopyTo(info, 4);
                    BitConverter.GetBytes(current).CopyTo(info, 8);
                    Reply(df, info);
                    break;
                case FrameTypes.FrameReq:
                    presets[no] = new Dictionary<int, byte[]>(live);
                    names[no] = Encoding.ASCII.GetString(df.Data, 4, df.Data.Length - 4).TrimEnd(' ', '\0');
                    break;
                case FrameTypes.FrameLoad:
                    if (presets[no] == null)
                        err = 4;
                    else
                    {
                        live = new Dictionary<int, byte[]>(presets[no]);
                        current = no;
                    }
                    break;
                case FrameTypes.FrameCopy:
                    if (df.Data[4] == 1)
                        stash = new Dictionary<int, byte[]>(live);
                    else if (stash != null)
                        live = stash;
                    break;
                case FrameTypes.FrameName:
                    if (presets[no] == null)
                        err = 4;
                    else
                    {
                        byte[] name = Encoding.ASCII.GetBytes(names[no].PadRight(20).Substring(0, 20));
                        byte[] data = new byte[24];
                        BitConverter.GetBytes(no).CopyTo(data, 0);
                        name.CopyTo(data, 4);
                        Reply(df, data);
                    }
                    break;
                case FrameTypes.FrameDel:
                    for (int i = 0; i < 32; i++)
                    {
                        if ((no >> i & 1) == 1)
                            presets[i] = null;
                    }
                    break;
                default:
                    if (df.Fun == (ushort)FrameTypes.FrameProg || df.Fun >= 0x20)
                        live[key] = df.Data;
                    else
                        err = 2;
                    break;
            }
        }
        catch (Exception)
        {
            err = 3;
        }
        Reply(df, FrameTypes.FrameAck, BitConverter.GetBytes(err));
    }

    void Reply(DataFrame df, byte[] data)
    {
        Reply(df, (FrameTypes)df.Fun, data);
    }

    void Reply(DataFrame df, FrameTypes fun, byte[] data)
    {
        DataFrame r = new DataFrame();
        r.Addr = addr;
        r.Fun = (ushort)fun;
        r.Module = df.Module;
        r.Channel = df.Channel;
        r.Index = df.Index;
        r.Data = data;
        byte[] b = r.ToBytes();
        port.Write(b, 0, b.Length);
        port.Flush();
    }
}
