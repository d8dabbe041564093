// Stand-in for the vendor's command driver of the delay line stage controller, which cannot be had.
// It opens a SimulatedController on a port that VCPWrap lists and reaches it through its text
// commands. Every call returns 0 on success; a refused command still returns 0 and TE tells why, as
// with the real driver. A call on a closed instrument fails with -100 in its error text.
using System;
using System.Globalization;
using Newport.Communication.VCP;
using Newport.DLS.CommandInterface;

namespace CommandInterfaceDLS
{
    public class DLS
    {
        private const int NOT_OPENED = -100;
        private SimulatedController m_controller;

        public int OpenInstrument(string port)
        {
            int index = Array.IndexOf(VCPWrap.GetInstruments(), port);
            if (index < 0)
                return -1;
            m_controller = new SimulatedController(10001 + index);
            return 0;
        }

        public int CloseInstrument()
        {
            m_controller = null;
            return 0;
        }

        /// <summary>
        /// Sends a text command as typed; a refused one returns 1 with the error text as response.
        /// </summary>
        public int WriteToInstrument(string command, ref string response, int channel)
        {
            SimulatedController controller = m_controller;
            if (controller == null)
            {
                response = "-100: the instrument is not opened";
                return NOT_OPENED;
            }
            return controller.Execute(command, out response) ? 0 : 1;
        }

        public int VE(out string version, out string err) { return Text("VE", out version, out err); }
        public int ID_Get(out string stageID, out string err) { return Text("ID", out stageID, out err); }
        public int SN_Get(out int serialNumber, out string err)
        {
            string text;
            int result = Text("SN", out text, out err);
            serialNumber = result == 0 ? int.Parse(text, CultureInfo.InvariantCulture) : 0;
            return result;
        }
        public int TS(out string status, out string error, out string state, out string err)
        {
            string reply;
            int result = Send("TS", out reply, out err);
            status = result == 0 ? reply.Substring(2, 4) : string.Empty;
            error = result == 0 ? reply.Substring(6, 6) : string.Empty;
            state = result == 0 ? reply.Substring(12, 2) : string.Empty;
            return result;
        }
        public int TE(out string code, out string err) { return Send("TE", out code, out err); }
        public int TB(string code, out string text, out string err) { return Send("TB" + code, out text, out err); }

        public int RS(out string err) { return Send("RS", out err); }
        public int IE(out string err) { return Send("IE", out err); }
        public int OR(out string err) { return Send("OR", out err); }
        public int ST(out string err) { return Send("ST", out err); }
        public int JD(out string err) { return Send("JD", out err); }
        public int FSR(out string err) { return Send("FSR", out err); }
        public int PW_Set(int value, out string err) { return Set("PW", value, out err); }
        public int MM_Set(double value, out string err) { return Set("MM", value, out err); }
        public int PA_Set(double value, out string err) { return Set("PA", value, out err); }
        public int PR_Set(double value, out string err) { return Set("PR", value, out err); }
        public int PD(double value, out string reply, out string err) { return Send("PD" + SimulatedController.Format(value), out reply, out err); }
        public int PTT(double value, out string reply, out string err) { return Send("PTT" + SimulatedController.Format(value), out reply, out err); }
        public int RF_Set(double value, out string err) { return Set("RF", value, out err); }
        public int RF_Get(out double value, out string err) { return Get("RF", out value, out err); }
        public int TP(out double value, out string err) { return Get("TP", out value, out err); }
        public int TH(out double value, out string err) { return Get("TH", out value, out err); }
        public int SL_Get(out double value, out string err) { return Get("SL", out value, out err); }
        public int SR_Get(out double value, out string err) { return Get("SR", out value, out err); }
        public int VAM(out double value, out string err) { return Get("VAM", out value, out err); }
        public int PTA(out double value, out string err) { return Get("PTA", out value, out err); }
        public int RAA(out double value, out string err) { return Get("RAA", out value, out err); }
        public int RAB(out double value, out string err) { return Get("RAB", out value, out err); }
        public int MDT_Get(out double value, out string err) { return Get("MDT", out value, out err); }
        public int VA_Set(double value, out string err) { return Set("VA", value, out err); }
        public int VA_Get(out double value, out string err) { return Get("VA", out value, out err); }
        public int AC_Set(double value, out string err) { return Set("AC", value, out err); }
        public int AC_Get(out double value, out string err) { return Get("AC", out value, out err); }
        public int PG_Set(double value, out string err) { return Set("PG", value, out err); }
        public int PG_Get(out double value, out string err) { return Get("PG", out value, out err); }
        public int MT_Set(double value, out string err) { return Set("MT", value, out err); }
        public int MT_Get(out double value, out string err) { return Get("MT", out value, out err); }
        public int FMP_Set(double value, out string err) { return Set("FMP", value, out err); }
        public int FMP_Get(out double value, out string err) { return Get("FMP", out value, out err); }
        public int JA_Set(double value, out string err) { return Set("JA", value, out err); }
        public int JA_Get(out double value, out string err) { return Get("JA", out value, out err); }
        public int JV_Set(double value, out string err) { return Set("JV", value, out err); }
        public int JV_Get(out double value, out string err) { return Get("JV", out value, out err); }
        public int JM_Set(int value, out string err) { return Set("JM", value, out err); }
        public int JM_Get(out int value, out string err) { return Get("JM", out value, out err); }
        public int GIM_Set(int value, out string err) { return Set("GIM", value, out err); }
        public int GIM_Get(out int value, out string err) { return Get("GIM", out value, out err); }
        public int GOM_Set(int value, out string err) { return Set("GOM", value, out err); }
        public int GOM_Get(out int value, out string err) { return Get("GOM", out value, out err); }
        public int GOT_Set(int value, out string err) { return Set("GOT", value, out err); }
        public int GOT_Get(out int value, out string err) { return Get("GOT", out value, out err); }

        private int Send(string command, out string reply, out string err)
        {
            SimulatedController controller = m_controller;
            reply = string.Empty;
            err = string.Empty;
            if (controller == null)
            {
                err = "-100: the instrument is not opened";
                return NOT_OPENED;
            }
            controller.Execute(command, out reply);
            return 0;
        }

        private int Send(string command, out string err)
        {
            string reply;
            return Send(command, out reply, out err);
        }

        private int Set(string name, double value, out string err)
        {
            return Send(name + SimulatedController.Format(value), out err);
        }

        /// <summary>
        /// Sends "XX" and gives what its reply holds after the name.
        /// </summary>
        private int Text(string name, out string text, out string err)
        {
            int result = Send(name, out text, out err);
            text = result == 0 ? text.Substring(name.Length).Trim() : string.Empty;
            return result;
        }

        private int Get(string name, out double value, out string err)
        {
            string reply;
            int result = Send(name + "?", out reply, out err);
            value = result == 0 ? double.Parse(reply.Substring(name.Length), CultureInfo.InvariantCulture) : 0;
            return result;
        }

        private int Get(string name, out int value, out string err)
        {
            double number;
            int result = Get(name, out number, out err);
            value = (int)number;
            return result;
        }
    }
}
