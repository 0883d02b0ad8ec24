// Stand-in for BizTalk Server's configuration engine: its own Program class, whose help information
// the console reaches by reflection, and ConfigurationHelp, what ConfigMain.xml deserialises to.
namespace Microsoft.BizTalk.Configuration
{
    public static class Program
    {
        public static ConfigurationHelp m_configHelpInfo;
    }

    public class ConfigurationHelp
    {
        public string IsAdminRequired;
    }
}
