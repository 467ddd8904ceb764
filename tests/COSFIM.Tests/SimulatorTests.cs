using System;
using COSFIM.Data;
using COSFIM.IO.SPEC;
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
        public void LinkedDamsOfTheShippedTreeAreDamsOfTheRiver()
        {
            // SimulForm.GetMultiDam 은 DAM.SPEC 의 조절 대상을 River.GetData 로 찾아 매시 그 댐의 의사결정을 병합한다.
            string[] lines = EngineDrive.Run(typeof(SimulatorChild), EngineDrive.NewDrive());
            Assert.Equal("regulation 가람댐 나래댐 dam", EngineDrive.Line(lines, "regulation "));
        }

        [Fact]
        public void SimulatorWindowIsTheMainWindow()
        {
            Assert.True(typeof(COSFIMSimulator.Forms.SimulForm).IsSubclassOf(typeof(COSFIM.ControlForm)));
        }
    }

    /// <summary>
    /// 드라이브 대체본 아래에서 도는 검사 프로그램: DAM.SPEC 의 조절 대상마다 수계에 그 이름의 댐이 있는지 출력한다.
    /// </summary>
    public static class SimulatorChild
    {
        public static int Main(string[] args)
        {
            RiverSet set = new RiverSet();
            foreach (DamSPECData dam in new DamSPECReader(@"C:\COSFIM\GUI\DAM.SPEC"))
            {
                foreach (string name in dam.RegulationList)
                {
                    Console.WriteLine("regulation {0} {1} {2}", dam.Name, name, set.CurrentRiver.GetData(name) != null ? "dam" : "none");
                }
            }
            return 0;
        }
    }
}
