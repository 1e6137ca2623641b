/*
 * Checks that EqualsIgnoringCase matches strings differing only in case, rejects different names,
 * treats two nulls as equal and null as unequal to an empty string.
 */
using Melranex.Setup.Utility;
using Xunit;

namespace Melranex.Setup.Tests
{
    public class StringExtensionsTests
    {
        [Fact]
        public void EqualsIgnoringCase_ComparesOrdinallyIgnoringCase()
        {
            Assert.True("Microsoft.WindowsDesktop.App".EqualsIgnoringCase("MICROSOFT.windowsdesktop.app"));
            Assert.False("Microsoft.WindowsDesktop.App".EqualsIgnoringCase("Microsoft.NETCore.App"));
            Assert.True(((string)null).EqualsIgnoringCase(null));
            Assert.False(((string)null).EqualsIgnoringCase(""));
        }
    }
}
