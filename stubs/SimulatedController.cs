// Stand-in: a simulated delay line stage controller. The real controller is a device that cannot be
// had here; this one keeps its state, travels in time at the set velocity and answers the text
// commands that the program's driver stand-in (CommandInterfaceDLS.DLS) sends it.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Newport.DLS.CommandInterface
{
    public class SimulatedController
    {
        public const string VERSION = "DLS controller stand-in 1.0";
        public const string STAGE_ID = "DL-SIM-200";
        private const string UNKNOWN_COMMAND = "A";
        private const string OUT_OF_RANGE = "B";
        private const string NOT_ALLOWED_IN_STATE = "C";
        private const double MIN_POSITION = -100.0;
        private const double MAX_POSITION = 100.0;
        private const double MAX_VELOCITY = 300.0;
        private const double HOME_POSITION = 0.0;
        private const double INITIALIZING_SECONDS = 0.5;
        private const double HOMING_SECONDS = 1.0;

        private static readonly Dictionary<string, double> m_defaults = new Dictionary<string, double>
        {
            { "MDT", 1.0 }, { "MT", 10.0 }, { "PG", 1.0 }, { "FMP", 0.0 }, { "JA", 0.5 }, { "JV", 10.0 },
            { "JM", 1.0 }, { "GIM", 0.0 }, { "GOM", 0.0 }, { "GOT", 0.0 }, { "VA", 100.0 }, { "AC", 1000.0 }
        };
        private static readonly Dictionary<string, string> m_errorTexts = new Dictionary<string, string>
        {
            { "@", "No error" }, { UNKNOWN_COMMAND, "Unknown command" },
            { OUT_OF_RANGE, "Parameter out of range" }, { NOT_ALLOWED_IN_STATE, "Command not allowed in the current state" }
        };

        public readonly int SerialNumber;
        private readonly Dictionary<string, double> m_values = new Dictionary<string, double>(m_defaults);
        private int m_state = 0x0A;
        private string m_lastError = "@";
        private double m_reference;
        // The current travel: from m_from at m_start to m_to after m_seconds, then m_endState.
        private double m_from = HOME_POSITION, m_to = HOME_POSITION, m_seconds;
        private DateTime m_start = DateTime.Now;
        private int m_endState = 0x0A;

        public SimulatedController(int serialNumber)
        {
            SerialNumber = serialNumber;
        }

        /// <summary>
        /// Runs one text command: "XX?" queries, "XX" followed by a number sets or moves, "XX" alone
        /// acts. Returns false when the command is refused; TE then answers the error code.
        /// </summary>
        public bool Execute(string command, out string reply)
        {
            lock (this)
            {
                Advance();
                int i = 0;
                while (i < command.Length && char.IsLetter(command[i]))
                    i++;
                string name = command.Substring(0, i).ToUpperInvariant();
                // TB takes an error code, itself a letter: "TBC" asks for the text of C.
                if (name.StartsWith("TB"))
                {
                    i = 2;
                    name = "TB";
                }
                string argument = command.Substring(i).Trim();
                reply = string.Empty;
                if (name == "TE")
                {
                    reply = m_lastError;
                    m_lastError = "@";
                    return true;
                }
                if (name == "TB")
                {
                    string text;
                    bool known = m_errorTexts.TryGetValue(argument, out text);
                    reply = known ? argument + ": " + text : string.Empty;
                    return known;
                }
                double value;
                string error;
                if (argument == "?")
                    error = Query(name, ref reply);
                else if (argument == string.Empty)
                    error = Act(name, ref reply);
                else if (double.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    error = Set(name, value, ref reply);
                else
                    error = UNKNOWN_COMMAND;
                m_lastError = error;
                if (error != "@" && reply == string.Empty)
                    reply = m_errorTexts[error];
                return error == "@";
            }
        }

        public static string Format(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private string Query(string name, ref string reply)
        {
            double value;
            switch (name)
            {
                case "TP": value = Position(); break;
                case "TH": value = m_to; break;
                case "SL": value = MIN_POSITION; break;
                case "SR": value = MAX_POSITION; break;
                case "VAM": value = MAX_VELOCITY; break;
                case "PTA": value = m_values["VA"] * m_values["VA"] / (2 * m_values["AC"]); break;
                case "RF": value = m_reference; break;
                case "RAA": value = Math.Round(Position() / 10, 4); break;
                case "RAB": value = Math.Round(-Position() / 10, 4); break;
                default:
                    if (!m_values.TryGetValue(name, out value))
                        return UNKNOWN_COMMAND;
                    break;
            }
            reply = name + Format(value);
            return "@";
        }

        private string Act(string name, ref string reply)
        {
            switch (name)
            {
                case "VE": reply = name + " " + VERSION; return "@";
                case "ID": reply = name + STAGE_ID; return "@";
                case "SN": reply = name + SerialNumber; return "@";
                case "TS":
                    reply = name + StatusBits().ToString("X4") + "000000" + m_state.ToString("X2");
                    return "@";
                case "RS":
                    Travel(Position(), 0, 0x0A, 0x0A);
                    return "@";
                case "IE":
                    if (!IsNotInitialized())
                        return NOT_ALLOWED_IN_STATE;
                    Travel(m_to, INITIALIZING_SECONDS, 0x1E, 0x28);
                    return "@";
                case "OR":
                    if (m_state != 0x28)
                        return NOT_ALLOWED_IN_STATE;
                    Travel(HOME_POSITION, HOMING_SECONDS, 0x32, 0x46);
                    return "@";
                case "ST":
                    if (m_state != 0x3C && !IsReady())
                        return NOT_ALLOWED_IN_STATE;
                    if (m_state == 0x3C)
                        Travel(Position(), 0, 0x47, 0x47);
                    return "@";
                case "JD":
                    if (m_state != 0x5A && m_state != 0x5B)
                        return NOT_ALLOWED_IN_STATE;
                    m_state = m_endState = 0x49;
                    return "@";
                case "FSR":
                    foreach (KeyValuePair<string, double> pair in m_defaults)
                        m_values[pair.Key] = pair.Value;
                    return "@";
            }
            return UNKNOWN_COMMAND;
        }

        private string Set(string name, double value, ref string reply)
        {
            switch (name)
            {
                case "PA":
                    return Move(value);
                case "PR":
                    return Move(m_to + value);
                case "PD":
                    string error = Move(m_to + value);
                    reply = error == "@" ? "PD1" : "PD0";
                    return error;
                case "PTT":
                    reply = name + Format(Math.Abs(value) / m_values["VA"]);
                    return "@";
                case "RF":
                    if (value < MIN_POSITION || value > MAX_POSITION)
                        return OUT_OF_RANGE;
                    m_reference = value;
                    return "@";
                case "MM":
                    if (value == 0 && IsReady())
                        m_state = m_endState = 0x50;
                    else if (value == 1 && m_state >= 0x50 && m_state <= 0x52)
                        m_state = m_endState = 0x48;
                    else
                        return NOT_ALLOWED_IN_STATE;
                    return "@";
                case "PW":
                    if (value == 1 && (IsNotInitialized() || m_state == 0x28))
                        m_state = m_endState = 0x14;
                    else if (value == 0 && m_state == 0x14)
                        m_state = m_endState = 0x0B;
                    else
                        return NOT_ALLOWED_IN_STATE;
                    return "@";
            }
            if (!m_values.ContainsKey(name))
                return UNKNOWN_COMMAND;
            bool inRange;
            switch (name)
            {
                case "VA": inRange = value > 0 && value <= MAX_VELOCITY; break;
                case "AC": inRange = value > 0; break;
                case "JM": case "GIM": case "GOM": case "GOT": inRange = value == 0 || value == 1; break;
                default: inRange = value >= 0; break;
            }
            if (!inRange)
                return OUT_OF_RANGE;
            m_values[name] = value;
            return "@";
        }

        private string Move(double target)
        {
            if (!IsReady())
                return NOT_ALLOWED_IN_STATE;
            if (target < MIN_POSITION || target > MAX_POSITION)
                return OUT_OF_RANGE;
            // Travel time here is distance over VA alone, and Position moves linearly from start
            // to target. The acceleration AC enters only the PTA answer, whereas a real stage
            // ramps its speed up and down with the acceleration.
            Travel(target, Math.Abs(target - m_to) / m_values["VA"], 0x3C, 0x47);
            return "@";
        }

        private void Travel(double target, double seconds, int state, int endState)
        {
            m_from = Position();
            m_to = target;
            m_start = DateTime.Now;
            m_seconds = seconds;
            m_state = state;
            m_endState = endState;
        }

        /// <summary>
        /// Ends the travel whose time is over.
        /// </summary>
        private void Advance()
        {
            if (m_state != m_endState && (DateTime.Now - m_start).TotalSeconds >= m_seconds)
                m_state = m_endState;
        }

        private double Position()
        {
            double elapsed = (DateTime.Now - m_start).TotalSeconds;
            if (elapsed >= m_seconds)
                return m_to;
            return m_from + (m_to - m_from) * elapsed / m_seconds;
        }

        /// <summary>
        /// Bit 1 at the negative travel end, bit 2 at the positive one.
        /// </summary>
        private int StatusBits()
        {
            double position = Position();
            return (position <= MIN_POSITION ? 1 : 0) | (position >= MAX_POSITION ? 2 : 0);
        }

        private bool IsNotInitialized()
        {
            return m_state >= 0x0A && m_state <= 0x13;
        }

        private bool IsReady()
        {
            return m_state >= 0x46 && m_state <= 0x49;
        }
    }
}
