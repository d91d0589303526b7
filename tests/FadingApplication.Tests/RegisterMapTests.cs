/*
 * Checks that writing a named bitfield of the fading register map changes only that field's bits
 * within its parent register, and that the field reads back its own value.
 */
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
            map["FeldMuxCtrl.XMRK0"].Value = 0xF;

            // BURST_SELECT sits at bit 26, so writing 5 leaves the register at 5 << 26 with the
            // other fields at zero.
            Assert.Equal(5UL << 26, map["FADER_CTRL1"].Value);
            Assert.Equal(0UL, map["FADER_CTRL1.RUN_FADER"].Value);
            Assert.Equal(5UL, map["FADER_CTRL1.BURST_SELECT"].Value);
            // XMRK0 is written 0xF but contributes only 7, so it keeps three low bits, while
            // YMarker2 sets bit 5.
            Assert.Equal((1UL << 5) | 7UL, map["FeldMuxCtrl"].Value);
            Assert.Equal(1UL, map["FeldMuxCtrl.YMarker2"].Value);
        }
    }
}
