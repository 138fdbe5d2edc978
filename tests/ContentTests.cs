using System.Linq;
using System.Xml.Linq;
using Xunit;
using static EvsaRex.Tests.Helpers;

namespace EvsaRex.Tests
{
    /// <summary>
    /// The rules under job 2: how the content classes build a device's rows from its settings.xml
    /// and status.xml, here from the device stand-ins' files, some with a part taken out.
    /// </summary>
    public class ContentTests
    {
        [Fact]
        public void ContentsReadSignedValuesAndBuildFromIncompleteFiles()
        {
            // A U144 reports its input level in negative dBm.
            var u144 = new ModuleBase(Load("127.0.0.11_U144/settings.xml"), Load("127.0.0.11_U144/status.xml"));
            Assert.Equal(-41.5, u144.U14X.Inputs[0]._power);

            // A U164 whose status.xml lists fewer frontend channels than its settings.xml.
            XElement u164Status = Load("127.0.0.12_U164/status.xml");
            u164Status.Descendants("channel").First(c => c.Parent.Name == "module").Remove();
            Assert.Equal(2, new ContentU16X(Load("127.0.0.12_U164/settings.xml"), u164Status).Inputs.Count);

            // A U194 without IP inputs still has its outputs.
            XElement u194Settings = Load("127.0.0.17_U194/settings.xml");
            u194Settings.Element("ip_receive").Remove();
            var u194 = new ContentU194(u194Settings, Load("127.0.0.17_U194/status.xml"));
            Assert.Null(u194._inputs);
            Assert.Equal(3, u194._outputs.Count);

            // A status.xml missing, or an input channel without its alias.
            Assert.Null(new OutputIP(Load("127.0.0.11_U144/settings.xml"), null).Outputs);
            Assert.Null(new ContentU11X(null, Load("127.0.0.16_U118/status.xml"))._inputs);
            XElement u158Status = Load("127.0.0.14_U158/status.xml");
            u158Status.Element("ip_rx").Element("channel").Element("alias").Remove();
            Assert.Null(new ContentU158(Load("127.0.0.14_U158/settings.xml"), u158Status)._inputs[0]._alias);
        }

        [Fact]
        public void U159TIsReadAsAU159()
        {
            XElement status = Load("127.0.0.13_U159/status.xml");
            status.Element("name").Value = "U159-T";
            var mb = new ModuleBase(Load("127.0.0.13_U159/settings.xml"), status);

            Assert.Equal("U159-T", mb.Name);
            Assert.NotEmpty(mb.U159.RFChannels);
        }

        [Fact]
        public void ControllerPairsEachModuleWithItsOwnStatus()
        {
            var controller = new ModuleBase();
            controller.ProcessXml(Load("127.0.0.10_U100-C/module_settings.xml"));
            XElement moduleStatus = Load("127.0.0.10_U100-C/module_status.xml");
            moduleStatus.Descendants("status").First().Element("name").Remove();
            controller.ProcessXml(moduleStatus);

            Assert.Equal(new[] { "U158", "U125", "U174" }, new AController(controller).ModuleBasesStatic.Select(m => m.Name));
        }
    }
}
