namespace FadingApplication.Tests
{
    using Agilent.SS.Application.FadingApp;
    using Xunit;

    public class RegisterMapTests
    {
        [Fact]
        public void J14_BitfieldWritesOnlyItsBitsOfItsRegister()
        {
            FadingAppRegisterMapper map = FadingAppRegisterMapper.GetInstance();
            map["FADER_CTRL1"].Value = 0;
            map["FeldMuxCtrl"].Value = 0;

            map["FADER_CTRL1.BURST_SELECT"].Value = 5;
            map["FeldMuxCtrl.YMarker2"].Value = 1;

            Assert.Equal(5UL << 26, map["FADER_CTRL1"].Value);
            Assert.Equal(0UL, map["FADER_CTRL1.RUN_FADER"].Value);
            Assert.Equal(5UL, map["FADER_CTRL1.BURST_SELECT"].Value);
            Assert.Equal(1UL << 5, map["FeldMuxCtrl"].Value);
        }

        [Fact]
        public void ValueWiderThanItsBitfieldIsCutToTheFieldAndNeighboursKeepTheirs()
        {
            FadingAppRegisterMapper map = FadingAppRegisterMapper.GetInstance();
            map["FeldMuxCtrl"].Value = 0;
            map["FeldMuxCtrl.YMarker0"].Value = 1;

            map["FeldMuxCtrl.XMRK0"].Value = 0xF;

            Assert.Equal(7UL, map["FeldMuxCtrl.XMRK0"].Value);
            Assert.Equal(1UL, map["FeldMuxCtrl.YMarker0"].Value);
            Assert.Equal(0xFUL, map["FeldMuxCtrl"].Value);
        }
    }
}
