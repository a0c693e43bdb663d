extern alias Print3D;
using Print3D::Handi3DPrintAgent;
using Xunit;

namespace HiClass.Tests.Handi3DPrintAgent
{
    public class AgentTests
    {
        [Fact]
        public void ViewSettings_AreSetOnTheRendererAndTools_AndReadBack()
        {
            using (ZALROVIAPrintAgent agent = new ZALROVIAPrintAgent())
            {
                Assert.True(agent.ShowWireframe(true));
                Assert.False(agent.ShowWireframe(true));
                Assert.True(agent.ShowShadow(true));
                Assert.True(agent.ShowTexture(true));
                Assert.True(agent.ShowShadow(false));
                Assert.True(agent.IsShowWireframe());
                Assert.False(agent.IsShowShadow());
                Assert.True(agent.IsShowTexture());

                Assert.Equal(100, agent.GetScale());
                Assert.True(agent.SetScale(150));
                Assert.Equal(150, agent.GetScale());

                Assert.Equal(EHandi3DUnit.MILLIMETER, agent.GetUnit());
                Assert.False(agent.SetUnit(EHandi3DUnit.MILLIMETER));
            }
        }
    }
}
