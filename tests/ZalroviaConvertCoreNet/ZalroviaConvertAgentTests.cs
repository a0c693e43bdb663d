using System.IO;
using Xunit;
using ZalroviaConvertCoreNet;

namespace HiClass.Tests.ZalroviaConvertCoreNet
{
    public class ZalroviaConvertAgentTests
    {
        [Fact]
        public void Convert_AfterInitialize_ReportsWhatTheEngineSaid()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            string stl = Path.Combine(dir, "cube.stl");
            string obj = Path.Combine(dir, "cube.obj");
            File.WriteAllText(stl, "solid cube\nendsolid cube\n");
            File.WriteAllText(obj, "v 0 0 0\nv 1 0 0\nv 0 1 0\nf 1 2 3\n");

            using var agent = new ZalroviaConvertAgent();
            Assert.Equal(0, agent.Initialize());
            foreach (string source in new[] { stl, obj })
            {
                int result = agent.Convert(source, Path.ChangeExtension(source, ".u3d"));
                Assert.True(result < 0);
                Assert.Equal(result, agent.GetLastError());
                Assert.True(agent.GetFinishState());
                Assert.Equal(0, agent.GetWorkState());
            }
            // A missing source gives a different error than one the engine could not convert.
            int missing = agent.Convert(Path.Combine(dir, "none.stl"), Path.Combine(dir, "none.u3d"));
            Assert.NotEqual(agent.Convert(stl, Path.Combine(dir, "c.u3d")), missing);
        }

        [Fact]
        public void Convert_BeforeInitialize_ReturnsMinusOne_AndReleaseTwiceIsHarmless()
        {
            var agent = new ZalroviaConvertAgent();
            Assert.Equal(-1, agent.Convert("a.stl", "a.u3d"));
            Assert.Equal(-1, agent.GetLastError());
            Assert.False(agent.GetFinishState());

            Assert.Equal(0, agent.Initialize());
            agent.Destroy();
            agent.Destroy();
            agent.Dispose();
            agent.Dispose();
            Assert.Equal(-1, agent.Convert("a.stl", "a.u3d"));
        }
    }
}
