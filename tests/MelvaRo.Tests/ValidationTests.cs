using melvoLin;
using Xunit;

namespace MelvaRo.Tests
{
    /// <summary>
    /// The key-press check of the numeric boxes: validateDecimal returns true to reject the key.
    /// </summary>
    public class ValidationTests
    {
        private readonly clsCommon common = new clsCommon();

        [Fact]
        public void DigitIsAcceptedAndLetterRejected()
        {
            // As txtFlowrate1_KeyPress calls it: new text, old text, caret, 9 digits, 4 decimals.
            Assert.False(common.validateDecimal("12", "1", 1, 9, 4, '2', false));
            Assert.True(common.validateDecimal("1a", "1", 1, 9, 4, 'a', false));
        }
    }
}
