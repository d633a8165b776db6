// Stand-in for the maker's AT.Kernel.IPlugin (framework): a device or service served by PluginProvider.
namespace AT.Kernel
{
    public partial interface IPlugin
    {
        bool Enabled { get; }

        /// <summary>One text block describing the plugin's settings, written to the inspection log.</summary>
        string GetSummary();

        void Release();
    }
}
