/*
 * Checks that ClickEventArgs exposes the console of the factory it was built from.
 */
using VCommonConsoleLib.Events;
using VCommonConsoleLib.Interfaces;
using Xunit;

namespace VirtualExpression.Tests
{
    /// <summary>
    /// The message published when a console is chosen.
    /// </summary>
    public class VCommonConsoleLibTests
    {
        /// <summary>
        /// Empty test doubles are enough, since the interface demands no members.
        /// </summary>
        private class CConsole : ISiConsole { }

        private class CFactory : IConsoleFactory
        {
            public ISiConsole GetVirtualConsole { get; set; }
        }

        [Fact]
        public void ClickEventArgs_HandsOnTheFactorysConsole()
        {
            CConsole cConsole = new CConsole();
            ClickEventArgs cArgs = new ClickEventArgs(new CFactory { GetVirtualConsole = cConsole });
            // Same requires the very same object, not just an equal one.
            Assert.Same(cConsole, cArgs.Console);
        }
    }
}
