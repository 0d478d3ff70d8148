using ESSaverProcess;
using Xunit;

namespace Tests
{
    public class BuildTests
    {
        [Fact]
        public void SharedLibraryLoads()
        {
            Assert.Equal(6, (int)OS.WindowsVista2008);
        }
    }
}
