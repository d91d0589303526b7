// the host stand-in and the register map are shared state: the tests run one at a time
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace FadingApplication.Tests
{
    using System;
    using System.Reflection;
    using Agilent.SS.Application;
    using Agilent.SS.Application.FadingApp;
    using Agilent.SignalSolution.Apps.Fading.Feature;
    using FeatureFadingApplication = Agilent.SignalSolution.Apps.Fading.Feature.FadingApplication;
    using FadingApp = Agilent.SS.Application.FadingApp.FadingApplication;

    /// <summary>A host with the plug-in loaded as the host loads it, and one channel.</summary>
    internal sealed class Fixture
    {
        /// <summary>
        /// With no path the host uses its parameterless constructor. beforeChannel runs after the
        /// load and before the first channel is added, so it can change what the new channel takes
        /// over, as J3 does with the carrier.
        /// </summary>
        public Fixture(string applicationPath = null, Action<FadingApp> beforeChannel = null)
        {
            Host = applicationPath == null ? new SignalStudioHost() : new SignalStudioHost(applicationPath);
            // The load goes by the "FADing" mnemonic, as the host does it, so an export under any
            // other mnemonic makes every fixture fail here.
            App = (FadingApp)Host.Load(typeof(FadingApp).Assembly, "FADing");
            if (beforeChannel != null)
            {
                beforeChannel(App);
            }
            // Proxy and Settings read item 0, which exists only once this channel has been added.
            Host.AddChannel(App);
        }

        public SignalStudioHost Host { get; private set; }

        public FadingApp App { get; private set; }

        /// <summary>Channel 0's settings as the host edits them.</summary>
        public FadingAppSettings Proxy
        {
            // Tests write through this view so that the application's interceptor carries each
            // edit on to the engine. Settings is then read to check what was stored.
            get { return (FadingAppSettings)App.Proxy.Items[0]; }
        }

        /// <summary>Channel 0's settings themselves.</summary>
        public FadingAppSettings Settings
        {
            get { return (FadingAppSettings)App.ApplicationSettings.Items[0]; }
        }

        /// <summary>The fading feature the application drives.</summary>
        public FeatureFadingApplication Feature
        {
            // The private field is found by name. If it is renamed, GetField returns null and this
            // getter throws a NullReferenceException.
            get { return (FeatureFadingApplication)typeof(FadingApp).GetField("m_hg2FadingApplication", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(App); }
        }

        public FadingSettings Engine
        {
            get { return Feature.Settings; }
        }
    }
}
