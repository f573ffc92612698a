using ZalnoBex.ScanEngines;

namespace ZalnoBex
{
    /// <summary>
    /// Creates scan instances with their engines registered.
    /// </summary>
    public static class Engine
    {
        public static ScanInstance GetHardwareInstance()
        {
            ScanInstance instance = new ScanInstance();
            instance.RegisterEngine(new HardwareScanner());
            return instance;
        }
    }
}
