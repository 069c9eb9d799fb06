/*
 * Builds device rows directly from the XML table properties, without any window, and checks the
 * channels, parameter blocks and defaults that InlitDevMess produces, the default-parameter rows
 * each model's pages select, the route lists InitlRoute derives from mixer mutes, and the rounding
 * done by GetValidValue. Models comes from reflection, so each test that loops over it covers
 * every model property at once. NewDevice follows the same order of steps for every model: table,
 * row, defaults, modules, then routes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevOperate;
using Xunit;

namespace AppClient.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Each public property of ModuleTable counts as a model name; DevDefParmTable needs a
        /// property with the same name, or GetProperty returns null and GetValue throws.
        /// </summary>
        static readonly string[] Models = typeof(ModuleTable).GetProperties().Select(p => p.Name).ToArray();

        /// <summary>
        /// Adds a device row the way FrmBiultNet.AddNewDevice does and returns it.
        /// </summary>
        static DataRow NewDevice(string model)
        {
            // NewRow needs CSysMess.ProjectDt, which InlitTable sets up before each device.
            DevHelper.InlitTable();
            DataRow row = CSysMess.ProjectDt.NewRow();
            // Every model gets the same proid here.
            row["proid"] = 0x01020301u;
            // The properties are static, so GetValue is given no instance; the XML string becomes
            // the row's default-parameter table.
            row["defdt"] = CCommon.XmlStrToDt((string)typeof(DevDefParmTable).GetProperty(model).GetValue(null));
            DataTable dt = CCommon.XmlStrToDt((string)typeof(ModuleTable).GetProperty(model).GetValue(null));
            // InlitDevMess reads the module table, the defaults and the row itself, and also fills
            // row columns such as inputnum.
            row["mess"] = DevHelper.InlitDevMess(dt, (DataTable)row["defdt"], row);
            // Routes come last because InitlRoute reads the mixer mutes that InlitDevMess set.
            DevHelper.InitlRoute(row);
            return row;
        }

        [Fact]
        public void InlitDevMessGivesChannelsBlocksAndDefaults()
        {
            DataRow row = NewDevice("DA3024A");
            DevMess dm = (DevMess)row["mess"];
            Assert.Equal(2, row["inputnum"]);
            Assert.Equal(new[] { "In0", "In1" }, dm.InputNames.Keys);
            Assert.Equal(new[] { "Out0", "Out1", "Out2", "Out3" }, dm.OutputNames.Keys);
            Assert.Equal(31, dm.PeqList["In1"].Length);
            Assert.Equal(10, dm.OutPeqCount);
            ProPeq band = dm.PeqList["Out2"][3];
            // The channel byte 0x12 for Out2 matches the 0x11 checked for Out1 in the paste test.
            Assert.Equal(new object[] { AudioModule.PEQ, (byte)0x12, (byte)3, 250u, 1.41f },
                new object[] { band.Module, band.Channel, band.Index, band.Peq.Fc, band.Peq.Q });
            Assert.Equal(20000u, dm.LpfList["Out3"].Hlpf.Fc);
            Assert.Equal(4, dm.CompList.Count);
            Assert.Equal(100u, dm.ClipList["Out0"].PeakDrc.Release);
            Assert.Equal(-90f, dm.NoiseGateList["In1"].RmsDrc.Thrd);
            Assert.Equal(new[] { "In0-In1" }, dm.InputModeList.Keys);
            Assert.Equal(1000u, dm.DevSineWave.SineWave.Freq);
            // This model has no input delay; the last check shows another model that does have one
            // on In7.
            Assert.False(dm.DelayList.ContainsKey("In0"));
            ProMixer mix = dm.MixerList["In1-Out3"];
            Assert.Equal(new object[] { (byte)1, (byte)3, (byte)0 }, new object[] { mix.Channel, mix.Index, mix.Mixer.Mute });
            // The default routes are exactly the mixer pairs left unmuted, listed in input then
            // output order.
            Assert.Equal(new[] { "In0-Out0", "In0-Out2", "In1-Out1", "In1-Out3" }, (List<string>)row["routelist"]);

            // The second model has no compressors or input mode and only 8 input PEQ bands.
            dm = (DevMess)NewDevice("DA3024B")["mess"];
            Assert.Empty(dm.CompList);
            Assert.Empty(dm.InputModeList);
            Assert.Equal(8, dm.PeqList["In0"].Length);
            Assert.True(((DevMess)NewDevice("DA3088")["mess"]).DelayList.ContainsKey("In7"));
        }

        [Fact]
        public void EveryModelHasItsChannelsAndTheRowsItsPagesSelect()
        {
            // Adding or removing a model property changes this count, so it has to be updated with
            // it.
            Assert.Equal(14, Models.Length);
            foreach (string model in Models)
            {
                DataRow row = NewDevice(model);
                DevMess dm = (DevMess)row["mess"];
                DataTable def = (DataTable)row["defdt"];
                // DA30XY and DAS1XY: X inputs and Y outputs.
                Assert.Equal(model[4] - '0', dm.InputNum);
                Assert.Equal(model[5] - '0', dm.OutputNum);
                // Runs a DataTable.Select filter, fails with the model and the filter in the
                // message when no row matches, and returns the first match.
                Func<string, DataRow> one = where =>
                {
                    DataRow[] r = def.Select(where);
                    Assert.True(r.Length > 0, model + ": " + where);
                    return r[0];
                };
                foreach (string ct in new[] { "In", "Out" })
                {
                    foreach (string p in new[] { "Gain", "Q", "Type", "Bypass" })
                        one("module='PEQ' and chntype='" + ct + "' and parmname='" + p + "'");
                    int bands = dm.PeqList[ct + "0"].Length;
                    // The default Fc value is a comma list with at least one entry for each PEQ
                    // band of channel 0.
                    Assert.True(one("module='PEQ' and chntype='" + ct + "' and parmname='Fc'")["defvalue"].ToString().Split(',').Length >= bands);
                }
                foreach (string m in new[] { "HPF", "LPF" })
                {
                    one("module='" + m + "' and chntype='Out' and parmname='Fc'");
                    // The filter type's fixed values must be a '|'-separated list.
                    Assert.Contains("|", one("module='" + m + "' and chntype='Out' and parmname='Type'")["fixedval"].ToString());
                }
                one("module='Delay' and chntype='Out' and parmname='Time'");
                // An input delay row is required only on models that have input delays.
                if (dm.DelayList.ContainsKey("In0")) one("module='Delay' and chntype='In' and parmname='Time'");
                // Each entry is module, channel type and parameters; Thrd comes first and needs an
                // integer step, and Skip(1) leaves the rest, which need an unsigned maxvalue.
                var drc = new List<string> { "NG|In|Thrd,Attack,Release,Ratio,Hold,Knee", "CLIP|Out|Thrd,Release,Ratio,Hold,Knee" };
                if (dm.CompList.Count > 0) drc.Add("COMP|Out|Thrd,Attack,Release,Ratio,Hold,Knee");
                foreach (string[] d in drc.Select(s => s.Split('|')))
                {
                    // int.Parse and uint.Parse throw on text that isn't a number, which fails the
                    // test.
                    int.Parse(one("module='" + d[0] + "' and chntype='" + d[1] + "' and parmname='Thrd'")["step"].ToString());
                    foreach (string p in d[2].Split(',').Skip(1))
                        uint.Parse(one("module='" + d[0] + "' and chntype='" + d[1] + "' and parmname='" + p + "'")["maxvalue"].ToString());
                }
                // The noise gate's release times must be a comma list that ToUInt32Array accepts.
                CCommon.ToUInt32Array(one("module='NG' and chntype='In' and parmname='Release'")["fixedval"].ToString().Split(','));
                if (dm.InputModeList.Count > 0)
                {
                    one("module='IN_MODE'");
                    // Each string closes the module quote itself and adds a second condition, so
                    // the first becomes module='SINE_WAVE' and parmname='Freq'.
                    foreach (string w in new[] { "SINE_WAVE' and parmname='Freq", "SINE_WAVE' and parmname='Gain", "PINK_NOISE' and parmname='Gain", "WHITE_NOISE' and parmname='Gain" })
                        one("module='" + w + "'");
                }
            }
        }

        [Fact]
        public void InitlRouteFollowsTheMixerMutes()
        {
            DataRow row = NewDevice("DA3022A");
            DevMess dm = (DevMess)row["mess"];
            // Muting In0-Out0 and unmuting In0-Out1 changes the default routes before InitlRoute
            // runs again.
            dm.MixerList["In0-Out0"].Mixer.Mute = 1;
            dm.MixerList["In0-Out1"].Mixer.Mute = 0;
            DevHelper.InitlRoute(row);
            // Only unmuted pairs remain, so In1-Out0 is muted by default and In1-Out1 is not.
            Assert.Equal(new[] { "In0-Out1", "In1-Out1" }, (List<string>)row["routelist"]);
            Assert.Equal(new[] { "In0", "In1" }, (List<string>)row["inputlist"]);
            // The input and output lists keep every channel, including Out0, which no longer has a
            // route.
            Assert.Equal(new[] { "Out0", "Out1" }, (List<string>)row["outputlist"]);
        }

        /// <summary>
        /// With "=", 120 goes to 100 and 130 to 150, each 20 away against 30, so the table has 100
        /// and 150 next to each other; the "-" and "+" cases expect 9 and 8686 as the values at the
        /// low and high ends of the table.
        /// </summary>
        [Theory]
        [InlineData(120u, "=", 100u)]
        [InlineData(130u, "=", 150u)]
        [InlineData(5u, "-", 9u)]
        [InlineData(9000u, "+", 8686u)]
        public void GetValidValueTakesTheNearestTimeAndStaysWithinTheTable(uint value, string dir, uint expected)
        {
            Assert.Equal(expected, (uint)DevHelper.GetValidValue(value, dir));
        }
    }
}
