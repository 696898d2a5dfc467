using System;
using de.dorsavel.cebra.toolAPI.Inca;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One Inca connected to the stand-in tool for a test class: new Inca() starts the tool as the
    /// README does, and CloseTool ends it when the class is done.
    /// </summary>
    public class ToolFixture : IDisposable
    {
        public readonly Inca Inca;

        public ToolFixture()
        {
            StartTests.WaitFor(() => !StartTests.Listening());
            Inca = new Inca();
            Assert.False(Inca.IsToolErrorAvailable());
        }

        public void Dispose()
        {
            Inca.CloseTool();
            StartTests.WaitFor(() => !StartTests.Listening());
        }
    }
}
