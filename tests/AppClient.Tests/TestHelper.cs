/*
 * Static helpers drive the WinForms client in-process for tests. StartData or UseDb fill the
 * shared CSysMess state before any form is built, and CloseForms disposes every open form when a
 * test ends. Between these, tests create units through the wizard's private AddNewDevice, open
 * audio windows, and simulate clicks, typing and right-clicks by invoking protected handlers
 * through reflection. Pump runs the message loop so that queued BeginInvoke calls and Shown
 * handlers run on the test's thread. ThreadContext sends posted callbacks through a control owned
 * by the thread that made it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AppControl;
using AppHelper;
using DevOperate;

namespace AppClient.Tests
{
    /// <summary>
    /// 各测试共用的辅助：启动数据、消息处理、按名称找控件和私有成员、由向导加入单元
    /// </summary>
    internal static class TestHelper
    {
        /// <summary>
        /// 与Program.Main相同的启动数据：机型表、默认值表、系统设置（set为null时是英文、115200）和程序旁data\data.mdb中的英文文本
        /// </summary>
        internal static void StartData(SystemSet set = null)
        {
            CSysMess.ModuleDt = AppCommon.LoadModuleDt();
            CSysMess.DefValueDt = AppCommon.LoadDefValueDt();
            CSysMess.SystemSet = set ?? new SystemSet { SysLang = "L003", BaudRate = 115200 };
            // The path is built from the program's base directory, so the test output folder must
            // contain data\data.mdb.
            UseDb(AppDomain.CurrentDomain.BaseDirectory + "\\data\\data.mdb");
        }

        /// <summary>
        /// 使用数据库file，读入它的英文文本
        /// </summary>
        internal static void UseDb(string file)
        {
            CSysMess.DB = new DbOleCtrl(DbOpt.GetDBTypeString("", file, "", "", DataBaseUseType.Ole));
            // Only rows for language L003 are loaded, sorted by cname.
            CSysMess.TextDt = CSysMess.DB.ExecSql("select * from SysLang where langid='L003' order by cname", true);
        }

        /// <summary>
        /// 测试结束：当作已保存（关闭时不提问），释放所有打开的窗口
        /// </summary>
        internal static void CloseForms()
        {
            CSysMess.Saved = true;
            // ToList copies the forms first, because disposing a form removes it from OpenForms
            // while the loop is still enumerating.
            foreach (Form f in Application.OpenForms.OfType<Form>().ToList())
                f.Dispose();
        }

        /// <summary>
        /// 把Post发回创建它的线程的同步上下文。Mono的WindowsFormsSynchronizationContext总是发往进程中第一个用到它的线程，
        /// 而各测试可能在不同的线程上运行；BackgroundWorker的进度和完成由此交给测试的线程
        /// </summary>
        internal sealed class ThreadContext : SynchronizationContext
        {
            /// <summary>
            /// The control belongs to the thread that constructs this context, and every Post is
            /// marshalled through it.
            /// </summary>
            private readonly Control _control = new Control();

            public ThreadContext()
            {
                // BeginInvoke goes to the thread that made the handle.
                IntPtr handle = _control.Handle;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                // The callback runs only when the owning thread processes messages, for example
                // inside Pump.
                _control.BeginInvoke(d, state);
            }
        }

        /// <summary>
        /// 处理消息times次，每次之间稍等
        /// </summary>
        internal static void Pump(int times = 10)
        {
            // With the default of 10 rounds, this sleeps about 50 ms in total, plus the time spent
            // handling messages.
            for (int i = 0; i < times; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// 调用控件的受保护事件方法（如OnClick、OnLeave），模拟用户操作
        /// </summary>
        internal static void Invoke(Control c, string method, EventArgs e)
        {
            // The method is looked up on Control, but the call dispatches virtually, so a subclass
            // override of OnClick or OnLeave runs. An unknown name makes GetMethod return null,
            // and the call then throws.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        /// <summary>
        /// 在parent的子控件中（逐层）找第一个T控件，name不为null时须同名
        /// </summary>
        internal static T Find<T>(Control parent, string name = null) where T : Control
        {
            // The search is depth-first: a child is tested before its own children, and a whole
            // earlier branch is searched before the next sibling.
            foreach (Control c in parent.Controls)
            {
                if (c is T && (name == null || c.Name == name))
                    return (T)c;
                T found = Find<T>(c, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// 对象的私有字段
        /// </summary>
        internal static T Field<T>(object o, string name)
        {
            // Only private fields declared on the runtime type itself are found, not fields of its
            // base classes.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// 调用对象（按它的实际类型）的私有方法
        /// </summary>
        internal static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// 向导（FrmBiultNet.AddNewDevice）在主窗口中加入一台设备，默认为手选的DA3024A；inf.ProId不为0时是扫描到的在线设备
        /// </summary>
        internal static DataRow NewUnit(FrmMain main, string model = "DA3024A", uint proid = 0x01020301u, ProDevInf inf = null, BaseMode mode = null)
        {
            // The wizard is disposed after the call, but the returned row stays in the main
            // window's data.
            using (FrmBiultNet wizard = new FrmBiultNet { DevInf = inf ?? new ProDevInf(), DevBaseMode = mode ?? new BaseMode() })
            {
                MethodInfo add = typeof(FrmBiultNet).GetMethod("AddNewDevice", BindingFlags.NonPublic | BindingFlags.Instance);
                return (DataRow)add.Invoke(wizard, new object[] { CCommon.BuiltNewKey(), proid, model, main });
            }
        }

        /// <summary>
        /// 设备的音频窗口，打开在通道chn的page页
        /// </summary>
        internal static FrmAudioCtl Audio(DataRow row, string chn, string page)
        {
            // The row's inputlist, outputlist and routelist columns must hold List<string>, or
            // these casts throw.
            FrmAudioCtl audio = new FrmAudioCtl
            {
                DevRow = row, Channel = chn, OpenName = page,
                InputList = (List<string>)row["inputlist"], OutputList = (List<string>)row["outputlist"], RouteList = (List<string>)row["routelist"]
            };
            audio.Show();
            // Pumping lets the load and shown handlers run before the caller inspects the window.
            Pump();
            return audio;
        }

        /// <summary>
        /// 设备发送队列中的帧数（没有队列时为0）
        /// </summary>
        internal static int Queued(DataRow row)
        {
            Queue<DataFrame> q;
            // Rows are keyed by their guid text; TryGetValue returns 0 when the device has never
            // queued a frame.
            return DataSend.DevFrameList.TryGetValue(row["guid"].ToString(), out q) ? q.Count : 0;
        }

        /// <summary>
        /// 用鼠标点按钮列表中名为name的按钮
        /// </summary>
        internal static void Click(MyButtonList list, string name)
        {
            // Item i starts at i*(ItemSize.Width+ItemSpace). For example, item 2 with width 60 and
            // spacing 4 is clicked at x = 2*64+5 = 133, y = 5.
            Point p = new Point(list.Items.FindIndex(i => i.Name == name) * (list.ItemSize.Width + list.ItemSpace) + 5, 5);
            Invoke(list, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Invoke(list, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Pump();
        }

        /// <summary>
        /// 在控件中的（第一个）数值框键入文本并离开
        /// </summary>
        internal static void TypeIn(Control c, string text)
        {
            TypeIn(c, null, text);
        }

        /// <summary>
        /// 在控件中名为box的数值框（box为null时是第一个）键入文本并离开
        /// </summary>
        internal static void TypeIn(Control c, string box, string text)
        {
            // The first lookup picks the MyUpDownText, and the second picks the first TextBox
            // inside it.
            TextBox txt = Find<TextBox>(Find<MyUpDownText>(c, box));
            txt.Text = text;
            // Setting Text alone does not raise Leave, so OnLeave is invoked to run the handlers
            // that a user leaving the box would trigger.
            Invoke(txt, "OnLeave", EventArgs.Empty);
        }

        /// <summary>
        /// 在控件上点右键（WM_CONTEXTMENU），弹出它的右键菜单
        /// </summary>
        internal static void RightClick(Control c)
        {
            Point p = c.PointToScreen(new Point(5, 5));
            // The lParam packs screen coordinates with Y in the high word and X in the low word;
            // for example, (300, 200) gives (200<<16)|300.
            Message m = Message.Create(c.Handle, 0x7B, c.Handle, (IntPtr)((p.Y << 16) | p.X));
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { m });
            Pump();
        }

        /// <summary>
        /// 把控件画到位图上（不画子控件）
        /// </summary>
        internal static void Paint(Control c)
        {
            // The bitmap is thrown away, because only the paint code is being run. A zero width or
            // height makes the Bitmap constructor throw.
            using (Bitmap b = new Bitmap(c.Width, c.Height))
                c.DrawToBitmap(b, new Rectangle(Point.Empty, c.Size));
        }
    }
}
