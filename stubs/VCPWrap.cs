// Stand-in for the vendor's serial port enumeration: lists the ports of the simulated controllers.
// The setting DLS_STANDIN_PORTS (comma-separated port names) chooses them; default: one port, COM3.
using System;

namespace Newport.Communication.VCP
{
    public static class VCPWrap
    {
        public const string PORTS_SETTING = "DLS_STANDIN_PORTS";

        public static string[] GetInstruments()
        {
            string ports = Environment.GetEnvironmentVariable(PORTS_SETTING);
            return (string.IsNullOrEmpty(ports) ? "COM3" : ports).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
