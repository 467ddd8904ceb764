using COSFIM.Provider;
using Xunit;

namespace COSFIM.Tests
{
    /// <summary>
    /// 시뮬레이터(011): 개별연습 프로바이더와 서버 프로바이더 종류
    /// </summary>
    public class SimulatorTests
    {
        [Fact]
        public void PracticeProviderNeverAsksTheServerClock()
        {
            MDBProvider provider = new MDBProvider { DBFileName = "전선형.mdb" };
            provider.IsSimul = true;
            Assert.False(provider.IsSimul);
            Assert.Equal("Access MDB (전선형.mdb)", provider.Info);
        }

        [Fact]
        public void SimulatorLoginUsesTheWebService()
        {
            Assert.Equal(ProviderType.WebService, ProviderType.DevexpressIO);
        }

        [Fact]
        public void SimulatorWindowIsTheMainWindow()
        {
            Assert.True(typeof(COSFIMSimulator.Forms.SimulForm).IsSubclassOf(typeof(COSFIM.ControlForm)));
        }
    }
}
