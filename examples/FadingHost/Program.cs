// The host's part, done with the Signal Studio host stand-in: load the Fading plug-in, add a
// channel, edit it through its proxies, save and recall it, and ask for hardware play.
using System;
using System.ComponentModel;
using System.Xml.Linq;
using Agilent.SignalSolution.Apps.Fading.Feature;
using Agilent.SS.Application;
using Agilent.SS.Application.FadingApp;
using Agilent.SS.Framework;
using FadingApp = Agilent.SS.Application.FadingApp.FadingApplication;

// Drives the Fading plug-in end to end through a host object. After each edit it prints the value
// the channel proxy shows next to the value the engine settings hold, so the output tells whether
// the edit reached the engine. The engine comes from the first allocated device and the channel
// from the first proxy item, so adding the channel and allocating hardware must come before either
// is read.
var host = new SignalStudioHost();
var app = (FadingApp)host.Load(typeof(FadingApp).Assembly, FadingApp.c_scpiMnemonic);
Console.WriteLine($"Loaded through MEF: {app.ApplicationInfo.DisplayName} ({app.ApplicationInfo.ScpiMnemonic}, {app.ApplicationInfo.ModelNumber})");
Console.WriteLine($"Licence check: licensed = {app.ApplicationLicenseInfo.IsLicensed} (the stand-in licence store holds no N7605B licence)");

host.AddChannel(app);
host.AllocateHardware(app);
// Index 0 exists only after AllocateHardware has given the application a device; run before that
// call, this line throws.
FadingSettings engine = ((FadingDevice)app.AllocatedDevices[0]).Hg2FadingApplication.Settings;
var channel = (FadingAppSettings)app.Proxy.Items[0];
Console.WriteLine($"Channel added: carrier {channel.CarrierFrequency / 1E6} MHz, path 1 {(channel.FadingPathsCollection[0].Enabled ? "on" : "off")}, {channel.FadingPathsCollection.Count} paths");

channel.MinDelay = -3;
Console.WriteLine($"Fader min delay set to -3 us: engine holds {engine.Fader.MinimumDelay.GetValue(0, 0)} us");
channel.FadingPathsCollection[1].Delay = 1.5;
Console.WriteLine($"Path 2 delay set to 1.5 us: engine holds {engine.Path.Delay.GetValue(0, 0, 1):E2} s");
channel.RandomSeed.Low = "0x1f";
// The low part is written as a hex string; the print shows both the engine's stored low part and
// the seed's own text form.
Console.WriteLine($"Seed low part set to 0x1f: engine holds {engine.Emulator.Seed.GetValue(0).Low}, seed {channel.RandomSeed}");
channel.RealTimeAwgn.CarrierToNoiseRatio = 12;
Console.WriteLine($"AWGN C/N set to 12 dB: Eb/No follows at {channel.RealTimeAwgn.EbNo:F2} dB");
channel.RealTimeAwgn.CarrierBandwidth = 5E8;
// Reads the bandwidth back instead of echoing 500 MHz, so any limit the proxy puts on the
// assignment shows in the output.
Console.WriteLine($"AWGN carrier bandwidth set to 500 MHz: clipped to {channel.RealTimeAwgn.CarrierBandwidth / 1E6} MHz");

var filters = ((RelocatableProperties)app.SettingProvider.GetService(typeof(RelocatableProperties))).GetFilters(app, 0);
var grid = (PropertyGridFilter)app.SettingProvider.GetService(typeof(PropertyGridFilter));
// Looks the property up by name through TypeDescriptor; an unknown name makes the indexer return
// null.
bool faderShown = grid.Matches(TypeDescriptor.GetProperties(typeof(FadingAppSettings))["FaderChannelModel"]);
Console.WriteLine($"Grid filters for channel 1: {filters.Count} relocated ({filters[0].Target.Target().GetType().Name}); fader model in the grid: {faderShown}");
host.SignalGeneratorApplication.ChangeSetting("Frequency", 1.8E9);
Console.WriteLine($"Signal generator set to 1800 MHz: fading carrier {channel.CarrierFrequency / 1E6} MHz, engine {engine.Fader.CarrierFrequency.GetValue(0, 0) / 1E6} MHz");

var saved = new XElement("Fading");
// Saving comes before path 2 is changed to 4 us, so the recall shows whether the saved 1.5 us
// returns in both proxy and engine.
app.SaveToParent(new XElementContext(saved));
channel.FadingPathsCollection[1].Delay = 4;
app.RecallFromParent(new XElementContext(saved));
Console.WriteLine($"Saved, set path 2 delay to 4 us, recalled: path 2 delay {channel.FadingPathsCollection[1].Delay} us, engine {engine.Path.Delay.GetValue(0, 0, 1):E2} s");

string message;
// The result is only printed; the program returns 0 whether or not play was refused.
bool playing = host.Play(app, out message);
Console.WriteLine(playing ? "Playing" : $"Play refused: {message}");
return 0;
