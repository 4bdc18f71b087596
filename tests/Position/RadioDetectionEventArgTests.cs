/*
 * Checks that RadioDetectionEventArg splits a locator's comma-separated sentence into named
 * fields, gives the depth with one decimal, and puts the raw text in ErrorMsg when it cannot read
 * the sentence. Each test runs under the invariant culture. The constructor sets that culture and
 * Dispose restores the previous one, so the expected decimal strings do not depend on the
 * machine's settings.
 */
using System;
using System.Globalization;
using System.Threading;
using Brimeto.TELMELIX.Framework.Position;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Position
{
    public class RadioDetectionEventArgTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the thread's
        /// culture before it is switched. xUnit builds a fresh instance for each test and disposes
        /// it afterwards, so every test gets its own captured value.
        /// </summary>
        private readonly CultureInfo m_culture = Thread.CurrentThread.CurrentCulture;

        public RadioDetectionEventArgTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = m_culture;
        }

        [Fact]
        public void DepthSentence_IsReadInDecimalForm()
        {
            const string sentence = "$PDLCP,DEPTH,12,0267,A,33000,x,x,1.44,12,45,90,78,30";

            RadioDetectionEventArg arg = new RadioDetectionEventArg(sentence);

            Assert.Null(arg.ErrorMsg);
            Assert.Equal(sentence, arg.RadioData);
            Assert.Equal("0267", arg.FileIndex);
            Assert.Equal("A", arg.Mode);
            Assert.Equal("33000", arg.FrequencyInHz);
            // Depth is formatted with one decimal, so the sentence's 1.44 comes back as 1.4.
            Assert.Equal("1.4", arg.Depth);
            Assert.Equal("12", arg.FaultFindSignal);
            Assert.Equal("45", arg.LocateCurrent);
            Assert.Equal("90", arg.Phase);
            Assert.Equal("78", arg.SignalStrength);
            Assert.Equal("30", arg.Gain);

            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");   // comma decimals: the sentence's dot still reads as one
            // Dispose puts back the culture captured before this test, so de-DE does not leak into
            // later tests on this thread.
            Assert.Equal("1,4", new RadioDetectionEventArg(sentence).Depth);
        }

        [Theory]
        [InlineData("$PDLCP,TRACE,0271,430954,33000,1740,0.25,L,A,30")]
        public void TraceSentence_HasItsDepthInMillimetres(string sentence)
        {
            RadioDetectionEventArg arg = new RadioDetectionEventArg(sentence);

            Assert.Null(arg.ErrorMsg);
            Assert.Equal("0271", arg.FileIndex);
            Assert.Equal("33000", arg.FrequencyInHz);
            // The trace depth field is in millimetres: 1740 / 1000 = 1.74, which is shown with one
            // decimal as 1.7.
            Assert.Equal("1.7", arg.Depth);
            Assert.Equal("0.25", arg.LocateCurrent);
            Assert.Equal("L", arg.CurrentDirection);
            Assert.Equal("A", arg.Mode);
            Assert.Equal("30", arg.Gain);
        }

        [Theory]
        [InlineData("$GPGGA,123519,4807.038,N")]   // another sentence
        [InlineData("$PDLCP,DEPTH,12,0267")]        // a depth sentence cut short
        public void MalformedSentence_KeepsTheRawTextAsError(string sentence)
        {
            RadioDetectionEventArg arg = new RadioDetectionEventArg(sentence);

            // Both a foreign sentence and a depth sentence with too few fields are errors: the
            // whole input goes to ErrorMsg and Depth stays null.
            Assert.Equal(sentence, arg.ErrorMsg);
            Assert.Null(arg.Depth);
        }

        [Fact]
        public void UnreadableDepth_IsShownAsZero()
        {
            RadioDetectionEventArg arg = new RadioDetectionEventArg("$PDLCP,TRACE,0271,430954,33000,--,0.25,L,A,30");

            Assert.Null(arg.ErrorMsg);
            // A non-numeric depth field does not make the sentence an error; the depth falls back
            // to 0.0.
            Assert.Equal("0.0", arg.Depth);
        }
    }
}
