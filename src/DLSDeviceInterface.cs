/*
 * Drives a motion controller through the CommandInterfaceDLS.DLS library object.
 * InitializeConnection creates that object, and Connect opens it and accepts the device only when
 * its version text contains the expected instrument type. Most command methods follow one path:
 * call the library, report a nonzero return through DisplayErrorMessage, and otherwise confirm the
 * command with CheckCommandExection. Values are converted between mm and ps whenever m_motionUnit
 * contains "ps". StartPolling runs poll on a background thread, which refreshes the cached state,
 * position, acceleration distance and analog inputs each cycle and raises change events on that
 * thread. The Is* predicates and GoToConfiguration read only the cached m_controllerState.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

using CommandInterfaceDLS;
using DelayLineStageInterface.Properties;

namespace DelayLineStageInterface
{
	/// <summary>
	/// Construction only loads the INI file; nothing talks to the controller until
	/// InitializeConnection runs. Every command method dereferences m_DLSCommandInterface, so
	/// calling one before InitializeConnection throws NullReferenceException. Public fields are
	/// written by the polling thread and read by callers on other threads, so a caller sees the
	/// values from the latest cycle that reached them.
	/// </summary>
	public class DLSDeviceInterface
    {
		#region Timeout const
		/// <summary>
		/// Values in milliseconds, used as fixed Thread.Sleep waits on the calling thread.
		/// GoToConfiguration and GoToNotInitialized wait TIMEOUT_AFTER_RESET after RS, and
		/// GoToConfiguration and ExitConfiguration wait TIMEOUT_AFTER_CONFIG_COMMAND after PW_Set.
		/// Entering configuration from a referenced state therefore blocks the caller for about
		/// 3000 + 2000 = 5000 ms.
		/// </summary>
		private const int TIMEOUT_AFTER_RESET = 3000;
		private const int TIMEOUT_AFTER_CONFIG_COMMAND = 2000;
		private const int TIMEOUT_AFTER_DOWNLOAD = 5000;
		public const int TIMEOUT_DEFAULT = 1000;
		#endregion

		#region Members
		/// <summary>
		/// Five of these events are raised from the update methods that poll calls, so their
		/// handlers run synchronously on the polling thread; WinForms handlers must marshal to the
		/// UI thread before touching controls. m_ReferenceChanged is raised only by
		/// UpdateCurrentReference, on whatever thread calls it. m_ControllerStateNotChanged fires
		/// on every cycle where no change is detected, and also on every cycle when
		/// m_ControllerStateChanged has no subscriber.
		/// </summary>
		public event EventHandler<ChangedStateEventArgs> m_ControllerStateChanged;
		public event EventHandler<ChangedStateEventArgs> m_ControllerStateNotChanged;
		public event EventHandler<ChangedPositionEventArgs> m_PositionChanged;
		public event EventHandler<ChangedReferenceEventArgs> m_ReferenceChanged;
		public event EventHandler<ChangedAnalogInputEventArgs> m_AnalogInputChanged;
		public event EventHandler<ChangedAccelerationDistanceEventArgs> m_AccelerationDistanceChanged;

		/// <summary>
		/// Every conversion in this class tests Contains("ps"). Any unit text containing ps makes
		/// inputs scale ps to mm before sending and outputs scale mm to ps after reading; "mm" or
		/// any other text passes values through unchanged.
		/// </summary>
		public string m_motionUnit = string.Empty;
		/// <summary>
		/// Milliseconds slept at the end of each poll cycle. The real period is this value plus the
		/// time taken by the queries of that cycle, so with 250 ms and slow replies the cycle is
		/// noticeably longer.
		/// </summary>
		public int m_pollingRate;
		public int m_NominalpollingRate = 250; // polling rate in millisecond
		/// <summary>
		/// These are inputs to the two conversion factors computed in the constructor. Assigning
		/// either field does not recompute m_convertmm2ps or m_convertps2mm by itself.
		/// </summary>
		public int m_passNumber;
		public double m_lightSpeed;  // in m/sec
		/// <summary>
		/// Integer values of the controller state codes. Each name ends in the hexadecimal text
		/// that GetControllerStatus parses with base 16; for example "3C" gives 60, which is
		/// ControllerState3C. The predicates group them as follows: 0x0A–0x13 not initialized, 0x14
		/// configuration, 0x1E/0x1F initializing, 0x28 not referenced, 0x32/0x33 homing, 0x3C
		/// moving, 0x46–0x49 ready, 0x50–0x52 disabled, 0x5A/0x5B jogging.
		/// </summary>
		public const int ControllerState0A = 10;
		public const int ControllerState0B = 11;
		public const int ControllerState0C = 12;
		public const int ControllerState0D = 13;
		public const int ControllerState0E = 14;
		public const int ControllerState0F = 15;
		public const int ControllerState10 = 16;
		public const int ControllerState11 = 17;
		public const int ControllerState12 = 18;
		public const int ControllerState13 = 19;
		public const int ControllerState14 = 20;
		public const int ControllerState1E = 30;
		public const int ControllerState1F = 31;
		public const int ControllerState28 = 40;
		public const int ControllerState32 = 50;
		public const int ControllerState33 = 51;
		public const int ControllerState3C = 60;
		public const int ControllerState46 = 70;
		public const int ControllerState47 = 71;
		public const int ControllerState48 = 72;
		public const int ControllerState49 = 73;
		public const int ControllerState50 = 80;
		public const int ControllerState51 = 81;
		public const int ControllerState52 = 82;
		public const int ControllerState5A = 90;
		public const int ControllerState5B = 91;
		/// <summary>
		/// Loop condition of poll. It is cleared by StopPolling, Disconnect, the -100 branch of
		/// DisplayErrorMessage, or an exception that escapes a cycle. poll rechecks it before each
		/// query, so clearing it in the middle of a cycle stops further device calls.
		/// </summary>
		public bool m_pollingFlag;
		public bool m_TestpollingFlag;
		/// <summary>
		/// poll sets this to true when it starts. While it is false, cycles only sleep, so the
		/// thread stays alive without sending queries.
		/// </summary>
		public bool m_AllowPollingFlag;
		/// <summary>
		/// Set at the start of a poll cycle and cleared only after that cycle's sleep. StartPolling
		/// and StopPolling therefore usually find it set and wait 50 ms once before going on.
		/// </summary>
		private bool m_pollingThreadBusy;
		public Thread m_threadPolling;
		/// <summary>
		/// Standard numeric format strings. F6 gives six decimals (0.1 becomes "0.100000") and is
		/// used for the trigger distance and the acceleration distance; F2 gives two ("0.10") and
		/// is used for the other displayed values. All formatting uses the current culture's
		/// decimal separator.
		/// </summary>
		public string m_strPrecisionFormat_F6 = "F6";
		public string m_strPrecisionFormat_F2 = "F2";
		/// <summary>
		/// Last values decoded by GetControllerStatus. m_status and m_controllerError are bit sets
		/// tested by the Is*Activated helpers. m_controllerState is one of the ControllerState
		/// codes, or 0 before the first successful read and after ResetStatus.
		/// </summary>
		public int m_controllerState;
		public int m_controllerError;
		public int m_status;
		public double m_convertmm2ps;
		public double m_convertps2mm;
		/// <summary>
		/// Caches filled by the getters and the update methods. The update methods compare each new
		/// reading against its cache to decide whether to raise their event, so writing these
		/// fields from outside can trigger or suppress the next event.
		/// </summary>
		public double m_currentPosition;
		public double m_currentReference;
		public double m_currentAnalogInput_A;
		public double m_currentAnalogInput_B;
		public string m_actionLabel = string.Empty;
		public double m_currentVelocity;
		public double m_maximumVelocity;
		public double m_currentAcceleration;
		public double m_currentAccelerationDistance;
		public double m_minPosition;
		public double m_maxPosition;
		public Semaphore m_syncPollSem;
		/// <summary>
		/// Set by GetStringControllerStatus together with m_actionLabel, and copied into each
		/// ChangedStateEventArgs as actionButtonEnable.
		/// </summary>
		public bool m_Enable;
        private const string STATUS_NOT_INITIALIZED_FROM_RESET = "0A";
        private const string STATUS_NOT_INITIALIZED_FROM_CONFIG = "0B";
        private const string STATUS_NOT_INITIALIZED_FROM_INITIALIZING = "0C";
        private const string STATUS_NOT_INITIALIZED_FROM_NOT_REFERENCED = "0D";
        private const string STATUS_NOT_INITIALIZED_FROM_HOMING = "0E";
        private const string STATUS_NOT_INITIALIZED_FROM_MOVING = "0F";
        private const string STATUS_NOT_INITIALIZED_FROM_READY = "10";
        private const string STATUS_NOT_INITIALIZED_FROM_DISABLE = "11";
        private const string STATUS_NOT_INITIALIZED_FROM_JOGGING = "12";
        private const string STATUS_NOT_INITIALIZED_FROM_ERROR = "13";
        private const string STATUS_CONFIGURATION = "14";
        private const string STATUS_INITIALIZING_RUN_BY_USB = "1E";
        private const string STATUS_INITIALIZING_RUN_BY_RC = "1F";
        public const string STATUS_NOT_REFERENCED = "28";
        private const string STATUS_HOMING_BY_USB = "32";
        private const string STATUS_HOMING_BY_RC = "33";
        private const string STATUS_MOVING = "3C";
        private const string STATUS_READY_FROM_HOMING = "46";
        private const string STATUS_READYT_FROM_MOVING = "47";
        private const string STATUS_READYT_FROM_DISABLE = "48";
        private const string STATUS_READYT_FROM_JOGGING = "49";
        private const string STATUS_DISABLE_FROM_READY = "50";
        private const string STATUS_DISABLE_FROM_MOVING = "51";
        private const string STATUS_DISABLE_FROM_JOGGING = "52";
        private const string STATUS_JOGGING_FROM_READY = "5A";
        private const string STATUS_JOGGING_FROM_DISABLE = "5B";

        private const string STR_STATUS_NOT_INITIALIZED_FROM_RESET = "Not initialized from reset";
        private const string STR_STATUS_NOT_INITIALIZED_FROM_CONFIG = "Not initialized from config";
        private const string STR_STATUS_NOT_INITIALIZED_FROM_INITIALIZING = "Not initialized from initializing";
        private const string STR_STATUS_NOT_INITIALIZED_FROM_NOT_REFERENCED = "Not initialized from not referenced";
        private const string STR_STATUS_NOT_INITIALIZED_FROM_HOMING = "Not initialized from homing";
        private const string STR_STATUS_NOT_INITIALIZED_FROM_MOVING = "Not initialized from moving";
        private const string STR_STATUS_NOT_INITIALIZED_FROM_READY = "Not initialized from ready";
        private const string STR_STATUS_NOT_INITIALIZED_FROM_DISABLE = "Not initialized from disable";
        private const string STR_STATUS_NOT_INITIALIZED_FROM_JOGGING = "Not initialized from jogging";
        private const string STR_STATUS_NOT_INITIALIZED_FROM_ERROR = "Not initialized: error, SmartStage ist not valide";
        private const string STR_STATUS_CONFIGURATION = "Configuration";
        private const string STR_STATUS_INITIALIZING_RUN_BY_USB = "Initializing: run by the GUI";
        private const string STR_STATUS_INITIALIZING_RUN_BY_RC = "Initializing: run by the Remote Control";
        public const string STR_STATUS_NOT_REFERENCED = "Not referenced";
        private const string STR_STATUS_HOMING_BY_USB = "Homing: run by the GUI";
        private const string STR_STATUS_HOMING_BY_RC = "Homing: run by the Remote Control";
        private const string STR_STATUS_MOVING = "Moving";
        private const string STR_STATUS_READY_FROM_HOMING = "Ready from homing";
        private const string STR_STATUS_READYT_FROM_MOVING = "Ready from moving";
        private const string STR_STATUS_READYT_FROM_DISABLE = "Ready from disable";
        private const string STR_STATUS_READYT_FROM_JOGGING = "Ready from jogging";
        private const string STR_STATUS_DISABLE_FROM_READY = "Disable from ready";
        private const string STR_STATUS_DISABLE_FROM_MOVING = "Disable from moving";
        private const string STR_STATUS_DISABLE_FROM_JOGGING = "Disable from jogging";
        private const string STR_STATUS_JOGGING_FROM_READY = "Jogging from ready";
        private const string STR_STATUS_JOGGING_FROM_DISABLE = "Jogging from disable";

        /// <summary>
        /// Single-bit masks for the controller error word, covering bits 0 to 19. Several bits can
        /// be set at once: an error word of 0x21 = 33 sets both END_OF_RUN_NEGATIVE (1) and
        /// FOLLOWING_ERROR (32).
        /// </summary>
        private const int END_OF_RUN_NEGATIVE = 1;
        private const int END_OF_RUN_POSITIVE = 2;
        private const int CURRENT_LIMIT = 4;
        private const int RMS_CURRENT_LIMIT = 8;
        private const int FUSE_BROKEN = 16;
        private const int FOLLOWING_ERROR = 32;
        private const int TIME_OUT_HOMMING = 64;
        private const int BAD_SMART_STAGE = 128;
        private const int VIN_SENSE_ERROR = 256;
        private const int MOTOR_DRIVER_OVER_TEMP = 512;
        private const int MOTOR_DRIVER_OVERCURRENT_SHUTDOWN = 1024;
        private const int MOTOR_THERMISTANCE_ERROR = 2048;
        private const int PARAMETERS_EEPROM_ERROR = 4096;
        private const int PARAMETERS_RANGE_ERROR = 8192;
        private const int SIN_COS_RADIUS_ERROR = 16384;
        private const int ENCODER_QUADRATURE_ERROR = 32768;
        private const int AQUADB_OUTPUT_ERROR = 65536;
        private const int ISR_RATIO_ERROR = 131072;
        private const int MOTION_DONE_TIMEOUT_ERROR = 262144;
        private const int MAX_POWER_EXCEEDED_ERROR = 524288;

        /// <summary>
        /// Masks for m_status, which is a separate word from the error word. They reuse the values
        /// 1, 2 and 4, so the word passed to a helper decides which meaning is tested.
        /// </summary>
        private const int END_OF_RUN_NEGATIVE_STATUS = 1;
        private const int END_OF_RUN_POSITIVE_STATUS = 2;
        private const int ZM_STATUS = 4;
        #endregion

        #region Instance 

        /// <summary>
        /// Null until InitializeConnection. Disconnect closes the instrument but keeps this
        /// reference, so Connect can reopen it with the same InstrumentKey.
        /// </summary>
        private CommandInterfaceDLS.DLS m_DLSCommandInterface;
		/// <summary>
		/// Set to true at the start of every connect attempt and by Disconnect. It becomes false
		/// only when Connect accepts the device.
		/// </summary>
		public bool m_CommunicationIsStopped;
		#endregion

		#region Properties
		/// <summary>
		/// Set by InitializeConnection and passed to OpenInstrument on every Connect.
		/// </summary>
		public string InstrumentKey
		{
			get;
			set;
		}

		/// <summary>
		/// Reads and writes m_controllerState directly. Setting it changes what the Is* predicates
		/// report until the next successful status read overwrites it.
		/// </summary>
		public int ControllerState
		{
			get { return m_controllerState; }
			set { m_controllerState = value; }
            
		}

		#endregion

		#region Variable
		public string m_controllerVersion = string.Empty;
		public string m_sectionName = string.Empty;
		private string m_strAssemblyPath = string.Empty;
		private string m_configurationINIPath = string.Empty;
		public string m_configurationINIFullPath = string.Empty;
		public IniFile m_iniConfigFile;
		private const string INI_FILE_NAME = "Newport.DLS.Configuration.ini";
		#endregion

		#region Constructor
		/// <summary>
		/// Sets the defaults: 250 ms polling, one pass, unit "mm" and the action label
		/// "Initialize". The only I/O done here is loading the INI file; the controller is not
		/// contacted.
		/// </summary>
		public DLSDeviceInterface()
		{
			m_pollingRate = m_NominalpollingRate;
			m_passNumber = 1;
			m_lightSpeed = 2.99792458e+08;
			m_motionUnit = "mm";
			m_actionLabel = "Initialize"; 
			// Picoseconds per millimetre, computed as 2 · passNumber · 1e9 / lightSpeed. With
			// passNumber 1 this is 2e9 / 2.99792458e8 ≈ 6.671282, so a 2 mm reading displays as
			// about 13.342564 ps. With passNumber 2 the factor doubles to about 13.342564 ps per
			// mm.
			m_convertmm2ps  = ((2 * m_passNumber) * Math.Pow(10, 9)) / m_lightSpeed;
			// Inverse of m_convertmm2ps. With passNumber 1, 1 ps gives about 0.149896 mm. Both
			// factors are recomputed wherever m_passNumber or m_lightSpeed change: the Settings
			// view's Enter handlers and DisplayGuiParamaters.
			m_convertps2mm = m_lightSpeed / ((2 * m_passNumber) * Math.Pow(10, 9));
			// Takes the parent of the folder that holds the executing assembly. If the assembly
			// sits in X\bin, the INI path becomes X\DLS\Config\ followed by INI_FILE_NAME.
			m_strAssemblyPath = System.IO.Directory.GetParent(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)).FullName;
			m_configurationINIPath = "\\DLS\\Config\\";
			m_configurationINIFullPath = m_strAssemblyPath + m_configurationINIPath + INI_FILE_NAME;
			m_iniConfigFile = new IniFile();
			// The INI file is read once, here. Later edits to the file are not seen unless
			// ReadInitializationFile runs again.
			ReadInitializationFile();
		}
		#endregion

		/// <summary>
		/// Read the initialization files
		/// </summary>
		void ReadInitializationFile()
		{
			m_iniConfigFile.Load(m_configurationINIFullPath);
		}

		/// <summary>
		/// Initializes the connection to an instrument with the given instrument key.
		/// </summary>
		/// <param name="deviceKey">Instrument key of instrument you wish to communicate with</param>
		/// <returns>Error codes.</returns>
		public bool InitializeConnection(string deviceKey, out string error)
		{
			// Each call creates a new library object and then returns Connect's result. An
			// exception from creating the object or from Connect is shown in a message box and
			// returned as false.
			bool deviceIsValid = false;
			m_CommunicationIsStopped = true;
			m_controllerVersion = string.Empty;
			error = string.Empty;
			try
			{
				InstrumentKey = deviceKey;
				m_DLSCommandInterface = new CommandInterfaceDLS.DLS();
				if (m_DLSCommandInterface != null)
				{
					deviceIsValid = Connect(); 
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("InitializeConnection:Exception occured when connecting to the controller. Message = " + ex.Message, "Connection error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				deviceIsValid = false;
            }
			return deviceIsValid;
        }
        /// <summary>
        /// Connect to the instrument using an instrument key.
        /// </summary>
        /// <returns>Error codes</returns>
        public bool Connect()
        {
            // Connect has three failure paths. A nonzero OpenInstrument return gives false with no
            // message. A failed version query shows a message and disconnects. Version text
            // without Resources.InstrumentType is shown with the invalid-device message and the
            // link is closed.
            bool deviceIsValid = false;
			m_CommunicationIsStopped = true;
			if(m_DLSCommandInterface != null)
			{
				// OpenInstrument uses the same success convention as the other library calls: 0
				// means the instrument opened.
				if (m_DLSCommandInterface.OpenInstrument(InstrumentKey) == 0)
				{
					string errString = string.Empty;
					string strVersion = string.Empty;
					int error = m_DLSCommandInterface.VE(out strVersion, out errString);
					if (!IsQuerySuccess(error))
					{
						MessageBox.Show(Resources.Communication_Initialization_Fail,  "Connection error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						Disconnect();
					}
					else
					{
						// The version text is stored before the type check, so m_controllerVersion
						// keeps it even when the device is then rejected.
						m_controllerVersion = strVersion;
						// The device is accepted only when its version text contains the expected
						// instrument type. Otherwise the connection is reported as invalid and the
						// link is closed, as after a failed version query.
						if (strVersion.Contains(Resources.InstrumentType))
						{
							deviceIsValid = true;
						}
						else
						{
							deviceIsValid = false;
                            MessageBox.Show(string.Format("({0}) {1}", strVersion, Resources.Error_Invalid_Device), "Connection error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							Disconnect();
						}
					}
				}
			}
			// The stopped flag ends as the inverse of the result, so it stays true on every
			// failure path, including the silent one where OpenInstrument fails.
			m_CommunicationIsStopped = deviceIsValid ? false : true;
			return deviceIsValid;
        }
        /// <summary>
        /// Closes the communication to the instrument.
        /// </summary>
        public void Disconnect()
        {
			// With no library object this only sets the stopped flag. Clearing m_pollingFlag makes
			// poll leave its loop at its next check; Disconnect does not wait for the polling
			// thread to finish.
			if (m_DLSCommandInterface != null)
            {
				//stop polling
				m_pollingFlag = false;
				//close open ports for serial, and close driver library
				m_DLSCommandInterface.CloseInstrument();
            }
			m_CommunicationIsStopped = true;
		}
	
		 /// <summary>
		 /// get instrument ID
		 /// </summary>
		public int GetStageID(out string modelNumber,out string errString)
		{
			errString = string.Empty;
			int error = 0;
			// Unlike most methods here, GetStageID and GetControllerSN return the library's raw
			// code (0 on success) and skip the CheckCommandExection confirmation. The out values
			// are whatever the library set.
			error = m_DLSCommandInterface.ID_Get(out modelNumber, out errString);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(errString);
			}
			return error;
		}
		/// <summary>
		/// get instrument serial number
		/// </summary>
		public int GetControllerSN(out int controllerSN, out string errString)
		{
            errString = string.Empty;
			int error = 0;
			error = m_DLSCommandInterface.SN_Get(out controllerSN, out errString);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(errString);
			}
			return error;
        }
        /// <summary>
        /// Send a command to the controller
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public int WriteCommand(string command, ref string response)
        {
            // Raw pass-through used by GetParam. It returns the library code, where 0 means
            // success as in IsQuerySuccess, and response receives the reply text.
            return m_DLSCommandInterface.WriteToInstrument(command, ref response, 0);
        }
        /// <summary>
        /// Get the controller status
        /// </summary>
        /// <returns></returns>
        public int GetControllerStatus()
		{
            string strState = string.Empty;
            string strStatus = string.Empty;
            string strError = string.Empty;
            string strErrString = string.Empty;
			int controllerState = 0;
            int error = m_DLSCommandInterface.TS(out strStatus , out strError, out strState , out strErrString);
            // On a failed call the cached state is returned, and m_status and m_controllerError
            // keep their previous values, so the next UpdateControllerState sees no change caused
            // by the failure.
            if (!IsQuerySuccess(error))
            {
                DisplayErrorMessage(strErrString);
				controllerState = m_controllerState;
            }
            else
            {
				//Compute the controller status
				if (!string.IsNullOrEmpty(strStatus))
				{
					// Each returned field is parsed as hexadecimal, and empty or null text gives
					// 0. For example, status "5" gives 5, error "21" gives 33, and state "46"
					// gives 70, which is ready from homing. Text that is not hexadecimal makes
					// Convert.ToInt32 throw FormatException, and that exception reaches the
					// caller.
					m_status = Convert.ToInt32(strStatus, 16);
                }
                else
                {
                    m_status = 0;
                }
                //Compute the controller error
                if (!string.IsNullOrEmpty(strError))
				{
					m_controllerError = Convert.ToInt32(strError, 16);
				}
				else
				{
					m_controllerError = 0;
                }
                //Compute the controller state
                if (!string.IsNullOrEmpty(strState ))
				{
					controllerState = Convert.ToInt32(strState, 16);
					
				}
				// The cache is written only on a successful read. An empty state text stores 0,
				// which matches no predicate.
				m_controllerState = controllerState;
			}
			return controllerState;			
		}
        /// <summary>
        /// Reset the controller status
        /// </summary>
        public void ResetStatus()
		{
			// 0 matches no ControllerState constant. Every Is* predicate therefore returns false,
			// and GetStringControllerStatus returns its unknown-status text, until the next status
			// read.
			m_controllerState = 0;
		}
		/// <summary>
		/// Return true when the controller is not initialized
		/// </summary>
		/// <returns></returns>
		public bool IsNotInitialized()
		{
			// Like every Is* predicate, this reads only the cached m_controllerState and sends
			// nothing, so its answer is only as fresh as the last GetControllerStatus. It covers
			// the ten codes 0x0A through 0x13 (10–19); configuration (0x14) is tested separately
			// by IsInConfiguration.
			if (m_controllerState == ControllerState0A ||
				m_controllerState == ControllerState0B ||
				m_controllerState == ControllerState0C ||
				m_controllerState == ControllerState0D ||
				m_controllerState == ControllerState0E ||
				m_controllerState == ControllerState0F ||
				m_controllerState == ControllerState10 ||
				m_controllerState == ControllerState11 ||
				m_controllerState == ControllerState12 ||
				m_controllerState == ControllerState13  )
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Return true when the controller is not refenced
		/// </summary>
		/// <returns></returns>
		public bool IsNotReferenced()
		{
			if (m_controllerState == ControllerState28 )
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Return true when the controller is in configuration
		/// </summary>
		/// <returns></returns>
		public bool IsInConfiguration()
		{
			if (m_controllerState == ControllerState14)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Return true when the controller is in homming
		/// </summary>
		/// <returns></returns>
		public bool IsHoming()
		{
			if (m_controllerState == ControllerState32 ||
				m_controllerState == ControllerState33)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Return true when the controller is in referencing
		/// </summary>
		/// <returns></returns>
		public bool IsReferencing()
		{
			// Tests the two initializing codes 0x1E and 0x1F, whose display texts distinguish a
			// run started by the GUI from one started by the remote control.
			if (m_controllerState == ControllerState1E ||
				m_controllerState == ControllerState1F)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Return true when the controller is in moving
		/// </summary>
		/// <returns></returns>
		public bool IsMoving()
		{
			if (m_controllerState == ControllerState3C)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Return true when the controller is in ready
		/// </summary>
		/// <returns></returns>
		public bool IsReady()
		{
			// Four ready codes, 0x46 to 0x49 (70–73), which differ only in the state the stage
			// came from.
			if (m_controllerState == ControllerState46 || 
				m_controllerState == ControllerState47 ||
				m_controllerState == ControllerState48 || 
				m_controllerState == ControllerState49 )
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Return true when the controller is in jogging
		/// </summary>
		/// <returns></returns>
		public bool IsJogging()
		{
			if (m_controllerState == ControllerState5A || 
				m_controllerState == ControllerState5B)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Return true when the controller is in disable
		/// </summary>
		/// <returns></returns>
		public bool IsDisabled()
		{
			if (m_controllerState == ControllerState50 || 
				m_controllerState == ControllerState51 || 
				m_controllerState == ControllerState52)
			{
				return true;
			}
			return false;
        }
        /// <summary>
        /// Go to configuration
        /// </summary>
        /// <returns></returns>
		public bool GoToConfiguration()
		{
			// Returns false without sending anything when the cached state is already
			// configuration. From the not-referenced state it sends PW_Set(1) directly. From any
			// other state it first sends RS and waits TIMEOUT_AFTER_RESET, so the call blocks for
			// 2 or 5 seconds. The cached state should be current, for example kept fresh by
			// polling, because the branch depends on it.
			bool commandSuccess = false;
			try
			{
				DialogResult userChoice = DialogResult.Yes;
				string strError = string.Empty;
				if (!IsInConfiguration())
				{
					if (!IsNotReferenced())
					{
						//Go to Not initialized state
						int error = m_DLSCommandInterface.RS(out strError);
						if (!IsQuerySuccess(error))
						{
							DisplayErrorMessage(strError);
						}
                        System.Threading.Thread.Sleep(TIMEOUT_AFTER_RESET);
                    }
					if (userChoice == DialogResult.Yes)
					{
						//go to configuration
						int checkError = m_DLSCommandInterface.PW_Set(1, out strError);
						if (!IsQuerySuccess(checkError))
						{
							DisplayErrorMessage(strError);
						}
                        System.Threading.Thread.Sleep(TIMEOUT_AFTER_CONFIG_COMMAND);
						commandSuccess = true;
					}
					else
					{
						commandSuccess = false;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(String.Format("GoToConfiguration: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return commandSuccess;
        }
         /// <summary>
         /// Exit configuration
         /// </summary>
		public void ExitConfiguration()
		{
			try
			{
				string err = string.Empty;
				if (IsInConfiguration())
				{
					// Acts only when the cached state is 0x14: it sends PW_Set(0) and then waits 2
					// s. A failure is shown in a message box and is not reported to the caller.
					int checkError = m_DLSCommandInterface.PW_Set(0, out err);
					if (!IsQuerySuccess(checkError))
					{
						DisplayErrorMessage(err);
					}
					System.Threading.Thread.Sleep(TIMEOUT_AFTER_CONFIG_COMMAND);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(String.Format("ExitConfiguration: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		///  Go to Not Initialized status
		/// </summary>
		/// <returns></returns>
		public bool GoToNotInitialized()
		{
			bool commandSuccess = false;
			try
			{
				int controllerState = 6;
				string strError = string.Empty;
				// Sends RS regardless of the cached state and then blocks for TIMEOUT_AFTER_RESET
				// (3 s). The cache is not refreshed here, so the Is* predicates keep the old state
				// until the next poll cycle reads the new one.
				int error = m_DLSCommandInterface.RS(out strError);
				if (!IsQuerySuccess(error))
				{
					DisplayErrorMessage(strError);
                }
                System.Threading.Thread.Sleep(TIMEOUT_AFTER_RESET);
                if (controllerState == 6)                                 
                {
                    commandSuccess = true;
                }
                else
                {
                    commandSuccess = false;
                }
            }
			catch (Exception ex)
			{
				MessageBox.Show(String.Format("ExitConfiguration: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return commandSuccess;
        }
        /// <summary>
        /// Set Input trigger polarity
        /// </summary>
        /// <param name="inputTriggerPolarity"></param>
        /// <param name="CommandError"></param>
        /// <returns></returns>
		public bool SetInputTriggerPolarity (int inputTriggerPolarity, out string CommandError )
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// This pattern is shared by the setters and getters below. A nonzero library return
			// goes to DisplayErrorMessage, which may end the process on communication codes, and
			// the method returns false. A zero return is confirmed with CheckCommandExection,
			// whose result becomes the return value and whose CommandError text explains a
			// rejection.
			error =  m_DLSCommandInterface.GIM_Set(inputTriggerPolarity, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
        }
        /// <summary>
        ///  Get Input trigger polarity
        /// </summary>
        /// <param name="inputTriggerPolarity"></param>
        /// <param name="CommandError"></param>
        /// <returns></returns>
        public bool GetInputTriggerPolarity(out int inputTriggerPolarity, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			inputTriggerPolarity = 0;
			// The out value keeps whatever GIM_Get produced, even when the confirmation then fails
			// and false is returned, so callers should check the return before using it.
			error = m_DLSCommandInterface.GIM_Get(out inputTriggerPolarity, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
		}
		/// <summary>
		/// Set Output trigger polarity
		/// </summary>
		/// <param name="outputTriggerPolarity"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool SetOutputTriggerPolarity(int outputTriggerPolarity, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// The polarity value is passed through unchanged; no range check is made here, and any
			// value the controller rejects surfaces through CommandError.
			error = m_DLSCommandInterface.GOM_Set(outputTriggerPolarity, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
        }
        /// <summary>
        /// Get Output trigger polarity
        /// </summary>
        /// <param name="outputTriggerPolarity"></param>
        /// <param name="CommandError"></param>
        /// <returns></returns>
        public bool GetOutputTriggerPolarity(out int outputTriggerPolarity, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			outputTriggerPolarity = 0;
			error = m_DLSCommandInterface.GOM_Get(out outputTriggerPolarity, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
		}
		/// <summary>
		/// Set output trigger type
		/// </summary>
		/// <param name="outputTriggerType"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool SetOutputTriggerType (int outputTriggerType, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// The type code goes out as given. A rejection is reported by the confirmation step,
			// not by the library return.
			error = m_DLSCommandInterface.GOT_Set(outputTriggerType, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
        }
        /// <summary>
        /// Get output trigger type
        /// </summary>
        /// <param name="outputTriggerType"></param>
        /// <param name="CommandError"></param>
        /// <returns></returns>
        public bool GetOutputTriggerType(out int outputTriggerType, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			outputTriggerType = 0;
			// As with the polarity getters, the out value is set by the library call even when the
			// method returns false.
			error = m_DLSCommandInterface.GOT_Get(out outputTriggerType, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
		}
		/// <summary>
		/// Set trigger move distance
		/// </summary>
		/// <param name="trigMoveDistance"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool SetTrigMoveDistance(double trigMoveDistance, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// The distance is sent as given, with no ps conversion, unlike SetVelocity or
			// MoveRelative.
			error = m_DLSCommandInterface.PG_Set( trigMoveDistance, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
        }
        /// <summary>
        /// Get trigger move distance
        /// </summary>
        /// <param name="strCurrentValue"></param>
        /// <param name="CommandError"></param>
        /// <returns></returns>
        public bool GetTrigMoveDistance(out string strCurrentValue, out string CommandError)
		{
			strCurrentValue = string.Empty;
			CommandError = string.Empty;
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			double dblTrigMoveDistance= 0;
			error = m_DLSCommandInterface.PG_Get( out dblTrigMoveDistance, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
				if (commandSuccess)
				{
					// Formatted only after confirmation, with six decimals in the current culture:
					// 0.5 becomes "0.500000", or "0,500000" where the comma is the decimal
					// separator. On any failure the text stays empty.
					strCurrentValue = dblTrigMoveDistance.ToString(this.m_strPrecisionFormat_F6, System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
				}
			}
			return commandSuccess;
		}
		/// <summary>
		/// Set PD motion timeoute 
		/// </summary>
		/// <param name="PDMotionTimeoute"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool SetPDMotionTimeoute (double PDMotionTimeoute, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// Uses MT_Set, the same call that SetTimeoutForRelativeDisplacementWithResponse uses,
			// so both methods edit one controller value.
			error = m_DLSCommandInterface.MT_Set(PDMotionTimeoute, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
        }
        /// <summary>
        /// Get PD motion timeoute 
        /// </summary>
        /// <param name="strCurrentValue"></param>
        /// <param name="CommandError"></param>
        /// <returns></returns>
        public bool GetPDMotionTimeoute(out string strCurrentValue, out string CommandError)
		{
			strCurrentValue = string.Empty;
			CommandError = string.Empty;
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			double dblTimeout = 0;
			error = m_DLSCommandInterface.MT_Get( out dblTimeout, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
				if (commandSuccess)
				{
					// Two decimals in the current culture: 1.234 becomes "1.23" and 1.235 becomes
					// "1.24" under the rounding of ToString. No unit conversion is applied.
					strCurrentValue = dblTimeout.ToString(this.m_strPrecisionFormat_F2, System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
				}
			}
			return commandSuccess;
		}
		/// <summary>
		/// Set the payload
		/// </summary>
		/// <param name="payload"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool Setpayload(double payload, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// The payload goes out unconverted, whatever m_motionUnit is.
			error = m_DLSCommandInterface.FMP_Set(payload, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
        }
        /// <summary>
        /// Get the payload
        /// </summary>
        /// <param name="strCurrentValue"></param>
        /// <param name="CommandError"></param>
        /// <returns></returns>
        public bool GetPayload(out string strCurrentValue, out string CommandError)
		{
			strCurrentValue = string.Empty;
			CommandError = string.Empty;
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			double dblPayload = 0;
			error = m_DLSCommandInterface.FMP_Get( out dblPayload, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
				if (commandSuccess)
				{
					// Formatted only after confirmation, so an empty strCurrentValue together with
					// false marks either failure path.
					strCurrentValue = dblPayload.ToString(this.m_strPrecisionFormat_F2, System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
				}
			}
			return commandSuccess;
		}
		/// <summary>
		/// Set the joystick acceleration
		/// </summary>
		/// <param name="keypadAccTime"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool SetKeypadAccTime (double keypadAccTime, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// Keypad acceleration and velocity values go out unconverted, even in ps mode, unlike
			// the values of SetAcceleration and SetVelocity.
			error = m_DLSCommandInterface.JA_Set(keypadAccTime, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
        }
        /// <summary>
        /// Get the joystick acceleration
        /// </summary>
        /// <param name="strCurrentValue"></param>
        /// <param name="CommandError"></param>
        /// <returns></returns>
        public bool GetKeypadAccTime(out string strCurrentValue, out string CommandError)
		{
			strCurrentValue = string.Empty;
			CommandError = string.Empty;
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			double dblKeypadAccTime = 0;
			error = m_DLSCommandInterface.JA_Get( out dblKeypadAccTime, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
				if (commandSuccess)
				{
					strCurrentValue = dblKeypadAccTime.ToString(this.m_strPrecisionFormat_F2, System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
				}
			}
			return commandSuccess;
		}
		/// <summary>
		/// Set the joystick velocity
		/// </summary>
		/// <param name="keypadVelocity"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool SetKeypadVelocity (double keypadVelocity, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// Sent exactly as given; compare SetVelocity, which scales in ps mode.
			error = m_DLSCommandInterface.JV_Set(keypadVelocity, out err );
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
        }
        /// <summary>
        /// Get the joystick velocity
        /// </summary>
        /// <param name="strCurrentValue"></param>
        /// <param name="CommandError"></param>
        /// <returns></returns>
        public bool GetKeypadVelocity(out string strCurrentValue, out string CommandError)
		{
			strCurrentValue = string.Empty;
			CommandError = string.Empty;
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			double dblKeypadVelocity = 0;
			error = m_DLSCommandInterface.JV_Get( out dblKeypadVelocity, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
				if (commandSuccess)
				{
					strCurrentValue = dblKeypadVelocity.ToString(this.m_strPrecisionFormat_F2, System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
				}
			}
			return commandSuccess;
		}

		/// <summary>
		/// Set the JoyStick Enable / Disable
		/// </summary>
		/// <param name="SetKeyPadEnable"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool SetKeypadEnable(int SetKeyPadEnable, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// The integer flag goes to JM_Set unchanged. GetParam returns the JM reply as raw text
			// instead of parsing it as a number.
			error = m_DLSCommandInterface.JM_Set(SetKeyPadEnable, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
		}

		/// <summary>
		/// Get the JoyStick Enable / Disable
		/// </summary>
		/// <param name="KeypadEnable"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool GetKeypadEnable(out int KeypadEnable, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			KeypadEnable = 0;
			error = m_DLSCommandInterface.JM_Get(out KeypadEnable, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
				
			}
			return commandSuccess;
		}

		/// <summary>
		/// Set the velocity
		/// </summary>
		/// <param name="velocity"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool SetVelocity (double velocity, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			if (m_motionUnit.Contains("ps"))
			{
				// In ps mode the value is scaled by m_convertps2mm before sending, so 100 becomes
				// about 14.9896.
				velocity= m_convertps2mm*velocity;
			}
			error = m_DLSCommandInterface.VA_Set(velocity, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
		}
		/// <summary>
		/// Get the velocity
		/// </summary>
		/// <param name="strCurrentValue"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool GetCurrentVelocity (out string strCurrentValue, out string CommandError)
		{
			strCurrentValue = string.Empty;
			CommandError = string.Empty;
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			double dblVelocity = 0;
			error = m_DLSCommandInterface.VA_Get( out dblVelocity, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
				if (commandSuccess)
				{
					// The value is converted before both formatting and caching, so
					// m_currentVelocity is in the display unit: 10 from the controller becomes
					// "66.71" in ps mode.
					if (m_motionUnit.Contains("ps"))
					{
						dblVelocity = m_convertmm2ps * dblVelocity;
					}
					strCurrentValue = dblVelocity.ToString( this.m_strPrecisionFormat_F2, System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
					this.m_currentVelocity = dblVelocity;
				}
			}
			return commandSuccess;
        }
        /// <summary>
        /// Get the maximum velocity
        /// </summary>
        /// <param name="CommandError"></param>
        /// <returns></returns>
        public bool GetMaximumVelocity(out string CommandError)
		{
			CommandError = string.Empty;
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			double dblVelocityMaximum= 0;
			// Only updates m_maximumVelocity, converted like the current velocity; no text is
			// produced. On failure the previous maximum stays in place.
			error = m_DLSCommandInterface.VAM(out dblVelocityMaximum, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
				if (commandSuccess)
				{
					if (m_motionUnit.Contains("ps"))
					{
						dblVelocityMaximum = m_convertmm2ps * dblVelocityMaximum;
					}
					m_maximumVelocity = dblVelocityMaximum;
				}
			}
			return commandSuccess;
		}
		/// <summary>
		/// Get the all paramaeters setting values
		/// </summary>
		/// <param name="currentValueArray"></param>
		public void GetCurrentParametersValue( out string [] currentValueArray)
		{
			// Slot i receives the reply to commandList[i], so the order of commandList fixes what
			// each index means (0 is GIM, 10 is AC). A slot whose query fails stays null, and each
			// failing query shows its own message box. A reply that Double.Parse rejects throws
			// out of this method.
			currentValueArray = new string [12];
			String [] commandList = new string[]{ "GIM", "GOM", "GOT", "PG", "MT", "FMP", "JA", "JV", "JM", "VA", "AC"};
			string strCurrentValue = string.Empty;
			int i = 0;
			foreach (string command in commandList)
			{
				if (GetParam(command, out strCurrentValue ))
				{
					currentValueArray[i] = strCurrentValue;
				}
				i++;
			}
		}
		/// <summary>
		/// Get parameters
		/// </summary>
		/// <param name="command"></param>
		/// <param name="strCurrentValue"></param>
		/// <returns></returns>
		public bool GetParam(string command, out string strCurrentValue)
		{
			strCurrentValue = "";
			string response = string.Empty;

			// The query text is the command followed by a question mark, for example "VA?".
			string strCommand = command + "?";
			int error = this.WriteCommand(strCommand, ref response);
			if (error == 0 && response.Length > 0)
			{
				// The value starts after the first occurrence of the command's last letter. A
				// reply "VA25.5" has 'A' at index 1, which gives "25.5". If the letter is absent,
				// IndexOf returns -1 and the whole reply is kept.
				int indexStart = response.IndexOf(command[command.Length - 1]);
				response = response.Substring(indexStart + 1, (response.Length - indexStart - 1));
				double parameters = 0;
				// GIM, GOM, GOT and JM replies are returned as raw text. Every other reply is
				// parsed as a number, and VA and AC replies are also scaled to ps in ps mode.
				if (!command.Contains("GIM") && !command.Contains("GOM") && !command.Contains("GOT") && !command.Contains("JM"))
				{
					
					// Parsing uses the invariant culture, so the reply's point is read correctly
					// everywhere, while the output uses the current culture: "25.5" can display as
					// "25,50".
					parameters = Double.Parse(response, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
					//unit conversion for velocity and acceleration
					if (command.Contains("VA") || command.Contains("AC"))
					{
						if (m_motionUnit.Contains("ps"))
						{
							parameters = parameters * m_convertmm2ps;
						}
					}
					strCurrentValue = parameters.ToString(m_strPrecisionFormat_F2, System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
				}
				else
				{
					strCurrentValue = response;
				}
			}
			// A zero return with an empty reply skips the parsing block and still returns true
			// with an empty value.
			if (!IsQuerySuccess(error))
			{
				MessageBox.Show(string.Format("{0}: {1} ({2})", strCommand, Resources.Error_In_Command, response), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return IsQuerySuccess(error);
		}
		/// <summary>
		/// Get the SR
		/// </summary>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool GetMaxPostion(out string CommandError)
		{
			CommandError = string.Empty;
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			double dblMaximumDstance= 0;
			// The value is stored as returned, with no ps conversion, so m_maxPosition and
			// m_minPosition stay in controller units even in ps mode.
			error = m_DLSCommandInterface.SR_Get(out dblMaximumDstance, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
				if (commandSuccess)
				{
					
					m_maxPosition = dblMaximumDstance;
				}
			}
			return commandSuccess;
		}

		/// <summary>
		/// Get the SL
		/// </summary>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool GetMinPostion(out string CommandError)
		{
			CommandError = string.Empty;
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			double dblMinimumDistance = 0;
			// Same rule as GetMaxPostion: m_minPosition changes only after a confirmed read.
			error = m_DLSCommandInterface.SL_Get(out dblMinimumDistance, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
				if (commandSuccess)
				{

					m_minPosition = dblMinimumDistance;
				}
			}
			return commandSuccess;
		}
		/// <summary>
		/// Load the factory set all parammeters
		/// </summary>
		/// <param name="CommandError"></param>
		/// <returns></returns>
        public bool SetDefaultParametersValue(out string CommandError )
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// Sends FSR and confirms it like the setters. None of the cached values in this class
			// are refreshed afterwards; fresh values need the getters or
			// GetCurrentParametersValue.
			error = m_DLSCommandInterface.FSR(out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
		}

        #region Poll
        /// <summary>
        /// Poll the controller status and position
        /// </summary>
        public void poll(object obj)
		{
			try
			{
				// These values are reset before the loop so the first cycle normally counts as a
				// change. State 0 matches no controller code, and NaN compares unequal to every
				// value, so ControllerStateChanged and PositionChanged fire on the first
				// successful read.
				m_pollingFlag = true;
				m_AllowPollingFlag = true;
				m_controllerState = 0;
				m_currentPosition = double.NaN;

				while (m_pollingFlag)
				{
					// When the busy flag is already set at the top of the loop, this thread
					// returns instead of running a second cycle alongside the one holding the
					// flag.
					if (m_pollingThreadBusy)
						return;
					try
					{
						m_pollingThreadBusy = true;
						if (m_AllowPollingFlag)
						{
							// Each step rechecks m_pollingFlag, so StopPolling, Disconnect or the
							// exit path of DisplayErrorMessage stop further device calls in the
							// middle of a cycle.
							if (m_pollingFlag)
							{
								UpdateControllerState();
                            }
                            if (m_pollingFlag)
                            {
                                UpdateCurrentPosition();
                            }
                            if (m_pollingFlag)
							{
								// The acceleration distance is read only while the state just read
								// is moving or ready.
								if (IsMoving() || IsReady() ||  IsMoving())
								{
									UpdateCurrentAccelerationDistance();
								}
							}
							if (m_pollingFlag)
							{
								UpdateCurrentAnalogInput();
							}
						}
						// The busy flag is cleared only after the sleep, so it stays set for
						// nearly the whole cycle.
						Thread.Sleep(m_pollingRate);
						m_pollingThreadBusy = false;
					}
					catch (Exception)
					{
						// An exception that escapes a cycle ends polling altogether, because the
						// flag is cleared; StartPolling must be called to resume. The update
						// methods catch their own exceptions, so this mostly sees errors outside
						// them.
						m_pollingThreadBusy = false;
						m_pollingFlag = false;
					}
				}
			}
			catch (Exception)
			{
				m_pollingThreadBusy = false;
				m_pollingFlag = false;
			}
		}
		/// <summary>
		/// Start the polling status and position
		/// </summary>
		public void StartPolling()
		{
			// A new thread is started only when m_pollingFlag is not set. It is set here before
			// the thread starts, so calling this twice, even before poll runs, is a no-op.
			if (!m_pollingFlag)
			{
				if (m_pollingThreadBusy)
				{
					// A 50 ms wait that lets a running cycle finish.
					Thread.Sleep(50);
				}
				// Reset unconditionally because poll returns at once if it finds this flag set,
				// which would end the new thread before its first cycle.
				m_pollingThreadBusy = false;
				// A background thread does not keep the process alive when the application exits.
				// poll receives null as its unused argument.
				m_threadPolling = new Thread(new ParameterizedThreadStart(poll));
				m_threadPolling.IsBackground = true;
				m_pollingFlag = true;
				m_threadPolling.Start();
			}
		}
		/// <summary>
		/// Stop polling
		/// </summary>
		public void StopPolling()
		{
			try
			{
				if (m_pollingFlag)
				{
					// Clearing the flag first lets a cycle in progress skip its remaining queries.
					// The thread is then aborted and the caller blocks in 50 ms steps while the
					// thread still reports Running. Exceptions from this sequence are ignored.
					m_pollingFlag = false;
					if (m_pollingThreadBusy)
					{
						Thread.Sleep(50);
					}
					if (m_threadPolling != null)
					{
						m_threadPolling.Abort();
						while (m_threadPolling.ThreadState == ThreadState.Running)
						{
							Thread.Sleep(50);
						}
						m_pollingThreadBusy = false;
					}
				}
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		///  Update the controller state parameters
		/// </summary>
		public void UpdateControllerState()
		{
			try
			{
				ChangedStateEventArgs e = new ChangedStateEventArgs();
				int previousStatus = 0;
				int previousError = 0;
				int previousState = 0;
				// The previous values are saved before GetControllerStatus overwrites the cached
				// ones.
				previousStatus = m_status;
				previousError = m_controllerError;
				previousState = m_controllerState;
				this.GetControllerStatus();
				// GetStringControllerStatus also sets m_actionLabel and m_Enable, so it must run
				// before those fields are copied into e.
				e.controllerState = GetStringControllerStatus(m_controllerState);
				e.Status = this.m_status;
				e.controllerError = this.m_controllerError;
				e.actionButtonLabel = m_actionLabel;
				e.actionButtonEnable = m_Enable;

				// Since && binds tighter than ||, the event fires on a state or status change, or
				// on an error change to a nonzero value, and only when a handler exists. An error
				// going from 0x20 to 0 with the same state and status raises NotChanged instead.
				if ((m_controllerState != previousState ||
					m_controllerError != previousError && m_controllerError != 0 ||
					m_status != previousStatus) && m_ControllerStateChanged != null)
				{
					onControllerStateChanged(e);
				}
				else
				{
					onControllerStateNotChanged(e);
				}
			}
			catch (Exception ex)
			{
				string.Format("UpdateControllerState: {0}", ex.Message);
			}
		}
		/// <summary>
		///  Update the position
		/// </summary>
		public void UpdateCurrentPosition()
        {
            try
            {
				ChangedPositionEventArgs e = new ChangedPositionEventArgs();
				double oldPosition = m_currentPosition;
				// On a failed read GetCurrentPosition returns the cached value, so no event fires.
				// The comparison uses the raw value, while the event carries it rounded to 6
				// decimals; the position stays in controller units, with no ps conversion.
				m_currentPosition = GetCurrentPosition();
				if (m_currentPosition != oldPosition && m_PositionChanged != null)
				{
					e.currentPosition = Math.Round(m_currentPosition, 6);
					onPositionChanged(e);
				}
			}
			catch (Exception ex)
			{
				string.Format("UpdateCurrentPosition: {0}", ex.Message);
			}
		}
		/// <summary>
		///  Update current reference
		/// </summary>
		public void UpdateCurrentReference()
		{
			try
			{
				// poll does not call this method, so the event is raised on the calling thread.
				// The reference is not converted to ps.
				ChangedReferenceEventArgs e = new ChangedReferenceEventArgs();
				double oldRef = m_currentReference;
				double currentReference = 0;
				string err = string.Empty;
				// The reference is read from the controller. The event fires only when it differs
				// from the stored value; a failed read keeps the stored value.
				if (GetCurrentReference(out currentReference, out err))
				{
					m_currentReference = currentReference;
				}
				if (m_currentReference != oldRef && m_ReferenceChanged != null)
				{
					e.currentReference = m_currentReference;
					onReferenceChanged(e);
				}
			}
			catch (Exception ex)
			{
				string.Format("UpdateCurrentReference: {0}", ex.Message);
			}
		}

		/// <summary>
		///  Update the analog input
		/// </summary>
		public void UpdateCurrentAnalogInput()
		{
			try
			{
				ChangedAnalogInputEventArgs e = new ChangedAnalogInputEventArgs();
				String strCurrentValue = string.Empty;
                string err = string.Empty;
				double currentAnalogInput_AOld = m_currentAnalogInput_A;
				double currentAnalogInput_BOld = m_currentAnalogInput_B;
				// The getters write m_currentAnalogInput_A and _B only on success, so a failed
				// read leaves the old value and counts as unchanged. One event carries both
				// channels when either channel differs.
				GetCurrentAnalogInput_A(out strCurrentValue, out err);  
				GetCurrentAnalogInput_B(out strCurrentValue, out err);
				if (m_currentAnalogInput_A != currentAnalogInput_AOld || m_currentAnalogInput_B != currentAnalogInput_BOld)
				{
					e.currentAnalogInput_A = m_currentAnalogInput_A;
					e.currentAnalogInput_B = m_currentAnalogInput_B;
					onAnalogInputChanged(e);
				}
			}
			catch (Exception ex)
			{
				string.Format("UpdateCurrentAnalogInput: {0}", ex.Message);
			}
		}
		/// <summary>
		///  Update the acceleration distance
		/// </summary>
		public void UpdateCurrentAccelerationDistance()
		{
			try
			{
				string strValue = string.Empty;  
				string err = string.Empty;
				ChangedAccelerationDistanceEventArgs e = new ChangedAccelerationDistanceEventArgs();
				double oldValue = m_currentAccelerationDistance;
				// The getter stores the value already converted in ps mode, so old and new values
				// are compared in one unit as long as m_motionUnit stays the same between cycles.
				GetCurrentAccelerationDistance(out strValue, out err);
				if (m_currentAccelerationDistance != oldValue && m_AccelerationDistanceChanged	 != null)
				{
					e.currentAccelerationDistance = m_currentAccelerationDistance; 
					onAccelerationDistanceChanged(e);
				}
			}
			catch (Exception ex)
			{
				string.Format("UpdateCurrentAccelerationDistance: {0}", ex.Message);
			}
		}
		/// <summary>
		/// Get the current position
		/// </summary>
		/// <returns></returns>
		public double GetCurrentPosition()
		{
			string strErrString = string.Empty;
			double position = 0.0;
			double positionValue = 0.0;
			// A double.MinValue returned by TP counts as no value and gives 0.0. A failed call
			// gives the cached m_currentPosition, which is NaN just after poll starts.
			int error = m_DLSCommandInterface.TP(out position, out strErrString);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(strErrString);
				positionValue = m_currentPosition;
			}
			else if (position != double.MinValue)
			{
				positionValue = position;
			}
			return positionValue;
        }
        public double GetSetPointPosition()
        {
            string strErrString = string.Empty;
            double position = 0.0;
            double positionValue = 0.0;
            // Same fallback rules as GetCurrentPosition, but the result is converted to ps in ps
            // mode, including the cached fallback: 2 becomes about 13.342564.
            int error = m_DLSCommandInterface.TH(out position, out strErrString);
            if (!IsQuerySuccess(error))
            {
                DisplayErrorMessage(strErrString);
                positionValue = m_currentPosition;
            }
            else if (position != double.MinValue)
            {
                positionValue = position;
            }
            if (m_motionUnit.Contains("ps"))
            {
                positionValue = positionValue*m_convertmm2ps;
            }
            return positionValue;
        }

        /// <summary>
        /// Set the current position
        /// </summary>
        /// <param name="RefValue"></param>
        /// <param name="CommandError"></param>
        /// <returns></returns>
		public bool SetReference(double RefValue, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// RefValue is sent unconverted, whatever m_motionUnit is.
			error = m_DLSCommandInterface.RF_Set( RefValue, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
		}
		/// <summary>
		///  Move absolute
		/// </summary>
		/// <param name="targetPosition"></param>
		/// <param name="CommandError"></param>
		/// <param name="convertFlag"></param>
		/// <returns></returns>
		public bool MoveAbsolute(double targetPosition, out string CommandError, bool convertFlag)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// The value is converted only when convertFlag is true and the unit is ps. Pass false
			// when targetPosition is already in controller units, for example a value taken from
			// m_currentPosition.
			if (convertFlag)
			{
				if (m_motionUnit.Contains("ps"))
				{
					targetPosition = m_convertps2mm * targetPosition;
				}
			}
			error = m_DLSCommandInterface.PA_Set(targetPosition, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
		}
        /// <summary>
        /// Get the motion done timeout
        /// </summary>
        /// <param name="timeout"></param>
        /// <param name="CommandError"></param>
        /// <returns></returns>
        public bool GetMotionDoneTimeout(out double timeout, out string CommandError)
		{
			bool commandSuccess = false; 
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			double dblTimeoutValue = 0;
			int error = 0;
			CommandError = string.Empty;
			timeout = 0;
			// timeout stays 0 unless the value is confirmed, so 0 together with false marks a
			// failure.
			error = m_DLSCommandInterface.MDT_Get( out dblTimeoutValue, out err );
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
				if (commandSuccess)
				{
					timeout = dblTimeoutValue;
				}
			}
			return commandSuccess;
		}
		/// <summary>
		/// Get the timeout for relative displacement
		/// </summary>
		/// <param name="displacement"></param>
		/// <param name="timeout"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool GetTimeoutForRelativeDisplacement(double displacement, out double timeout, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			string strTimeoutValue = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			timeout = 0;
			// In ps mode the displacement is converted to mm before the query, because the reply
			// is computed for the value actually sent.
			if (m_motionUnit.Contains("ps"))
			{
				displacement = m_convertps2mm * displacement;
			}
			error = m_DLSCommandInterface.PTT(displacement, out strTimeoutValue, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
				if (commandSuccess)
				{
					strTimeoutValue = strTimeoutValue.Trim();
					// The first three characters of the trimmed reply are dropped before parsing,
					// so a reply "PTT1.25" gives 1.25. A reply shorter than three characters makes
					// Remove throw ArgumentOutOfRangeException, and a non-numeric remainder makes
					// Double.Parse throw.
					strTimeoutValue = strTimeoutValue.Remove(0, 3);
					timeout = Double.Parse(strTimeoutValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				}
			}
			return commandSuccess;
		}
		/// <summary>
		/// Set the timeout for relative displacement
		/// </summary>
		/// <param name="timeoute"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool SetTimeoutForRelativeDisplacementWithResponse(double timeoute, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// Same library call and confirmation as SetPDMotionTimeoute; the two methods differ
			// only in name.
			error = m_DLSCommandInterface.MT_Set(timeoute, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
		}
		/// <summary>
		/// Get the timeout for relative displacement
		/// </summary>
		/// <param name="timeoute"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool GetTimeoutForRelativeDisplacementWithResponse(out double timeoute, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			timeoute = 0;
			// timeoute holds MT_Get's value even when the confirmation fails.
			error = m_DLSCommandInterface.MT_Get( out timeoute, out err );
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
		}
		/// <summary>
		/// Move relative
		/// </summary>
		/// <param name="targetPosition"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool MoveRelative(double targetPosition, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			if (m_motionUnit.Contains("ps"))
			{
				// A relative step is converted in ps mode: 10 ps becomes about 1.49896.
				targetPosition = m_convertps2mm*targetPosition;
			}
			error = m_DLSCommandInterface.PR_Set(targetPosition, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
		}
		/// <summary>
		/// Move relative with response
		/// </summary>
		/// <param name="targetPosition"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool MoveRelativeWithResponse(double targetPosition, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string strValue = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			if (m_motionUnit.Contains("ps"))
			{
				targetPosition = m_convertps2mm * targetPosition;
			}
			error = m_DLSCommandInterface.PD(targetPosition, out strValue, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
				if (commandSuccess)
				{
					// After a confirmed command, a reply of "PD1" keeps the result true and "PD0"
					// turns it false. Any other text leaves the true from the confirmation.
					if (string.Equals(strValue, "PD1"))
					{
						commandSuccess = true;
					}

					if (string.Equals(strValue, "PD0"))
					{
						commandSuccess = false;
					}
				}
			}
			return commandSuccess;
		}
		/// <summary>
		/// Emergency stop
		/// </summary>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool StopMove(out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// No check of the cached state is made before sending; the result comes only from the
			// library return and the confirmation.
			error = m_DLSCommandInterface.ST(out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}

			return commandSuccess;
		}
		/// <summary>
		/// Get the defined current reference
		/// </summary>
		/// <param name="currentReference"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool GetCurrentReference(out double currentReference, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			double position = 0;
			currentReference = 0;
			int error = 0;
			CommandError = string.Empty;
			error = m_DLSCommandInterface.RF_Get( out position, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
				if (commandSuccess)
				{
					// A double.MinValue from RF_Get counts as no value, and the reference then
					// stays 0.
					if (position != double.MinValue)
					{
						currentReference = position;
					}
				}
			}
			return commandSuccess;
		}
		/// <summary>
		/// Set the acceleration
		/// </summary>
		/// <param name="acceleration"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool SetAcceleration(double acceleration, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			if (m_motionUnit.Contains("ps"))
			{
				// Acceleration uses the same linear factor as position: 1000 in ps mode becomes
				// about 149.896.
				acceleration = m_convertps2mm * acceleration;
			}
			error = m_DLSCommandInterface.AC_Set(acceleration, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
		}
		/// <summary>
		/// Get the acceleration
		/// </summary>
		/// <param name="strCurrentValue"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool GetCurrentAcceleration(out string strCurrentValue, out string CommandError)
		{
			strCurrentValue = string.Empty;
			CommandError = string.Empty;
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			double dblAcceleration = 0;
			error = m_DLSCommandInterface.AC_Get(out dblAcceleration, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
				if (commandSuccess)
				{
					// The value is converted before being cached, so m_currentAcceleration is in
					// the display unit, like m_currentVelocity.
					if (m_motionUnit.Contains("ps"))
					{
						dblAcceleration = m_convertmm2ps * dblAcceleration;
					}
					strCurrentValue = dblAcceleration.ToString(this.m_strPrecisionFormat_F2, System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
					this.m_currentAcceleration = dblAcceleration;
				}
			}
			return commandSuccess;
		}
		/// <summary>
		/// Get the current acceleration distance
		/// </summary>
		/// <param name="strCurrentValue"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool GetCurrentAccelerationDistance(out string strCurrentValue, out string CommandError)
		{
			strCurrentValue = string.Empty;
			CommandError = string.Empty;
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			double tmpAccelerationDistance = 0;
			error = m_DLSCommandInterface.PTA(out tmpAccelerationDistance, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
				if (commandSuccess)
				{
					if (m_motionUnit.Contains("ps"))
					{
						// Converted like the other motion values and formatted with six decimals,
						// so a reading of 0.5 in ps mode becomes "3.335641".
						tmpAccelerationDistance = m_convertmm2ps * tmpAccelerationDistance;
					}
					strCurrentValue = tmpAccelerationDistance.ToString(this.m_strPrecisionFormat_F6, System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
					this.m_currentAccelerationDistance = tmpAccelerationDistance;
				}
			}
			return commandSuccess;
		}
		/// <summary>
		/// Get the current analog input A
		/// </summary>
		/// <param name="strCurrentValue"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool GetCurrentAnalogInput_A(out string strCurrentValue, out string CommandError)
		{
			strCurrentValue = string.Empty;
			CommandError = string.Empty;
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			double dblCurrentAnalogInput_A = 0;
			// Analog readings get no unit conversion. The text uses two decimals, and the cache
			// holds the full value that UpdateCurrentAnalogInput compares.
			error = m_DLSCommandInterface.RAA(out dblCurrentAnalogInput_A, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
				if (commandSuccess)
				{
					strCurrentValue = dblCurrentAnalogInput_A.ToString(this.m_strPrecisionFormat_F2, System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
					this.m_currentAnalogInput_A = dblCurrentAnalogInput_A;
				}
			}
			return commandSuccess;
		}
		/// <summary>
		/// Get the current analog input B
		/// </summary>
		/// <param name="strCurrentValue"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool GetCurrentAnalogInput_B(out string strCurrentValue, out string CommandError)
		{
			strCurrentValue = string.Empty;
			CommandError = string.Empty;
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			double dblCurrentAnalogInput_B = 0;
			// Same rules as channel A; each channel's cache changes only on its own confirmed
			// read.
			error = m_DLSCommandInterface.RAB(out dblCurrentAnalogInput_B, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
				if (commandSuccess)
				{
					strCurrentValue = dblCurrentAnalogInput_B.ToString(this.m_strPrecisionFormat_F2, System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
					this.m_currentAnalogInput_B = dblCurrentAnalogInput_B;
				}
			}
			return commandSuccess;
		}
		/// <summary>
		/// Initialize the controller
		/// </summary>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool Initialize(out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// IE is sent without checking the cached state. GetStringControllerStatus offers the
			// Initialize label in the ten not-initialized states.
			error = m_DLSCommandInterface.IE(out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
		}
		/// <summary>
		/// Go to home
		/// </summary>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool Home(out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// GetStringControllerStatus offers this action as Home in the not-referenced state
			// 0x28.
			error = m_DLSCommandInterface.OR(out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
		}
		/// <summary>
		/// Enable and disable
		/// </summary>
		/// <param name="DisableState"></param>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool EnableDisbale(double DisableState, out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// The double is passed to MM_Set as given. The ready states offer the label Disable
			// and the disabled states offer Enable.
			error = m_DLSCommandInterface.MM_Set(DisableState, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
		}
		/// <summary>
		/// Exit jogging
		/// </summary>
		/// <param name="CommandError"></param>
		/// <returns></returns>
		public bool ExitJogging(out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string ErrorMessage = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// Offered as Exit jogging in the jogging states 0x5A and 0x5B.
			error = m_DLSCommandInterface.JD(out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			else
			{
				commandSuccess = CheckCommandExection(out CommandError);
			}
			return commandSuccess;
		}

        #endregion

		#region Private methods

		private bool IsQuerySuccess(int queryResult)
		{
			// Library calls return 0 on success. Any other value, negative or positive, counts as
			// failure.
			return queryResult == 0;
		}

		/// <summary>
		/// Controller status
		/// </summary>
		/// <returns></returns>
		private bool CheckCommandExection(out string CommandError)
		{
			bool commandSuccess = false;
			string err = string.Empty;
			string strCommandCheck = string.Empty;
			int error = 0;
			CommandError = string.Empty;
			// Confirmation takes a second round trip after each command. If TE's text contains
			// "@", the command counts as successful. Otherwise that text goes to TB, whose output
			// fills CommandError, and the method returns false. A confirmed command therefore
			// costs two library calls, and a rejected one three.
			error = m_DLSCommandInterface.TE(out strCommandCheck, out err);
			if (!IsQuerySuccess(error))
			{
				DisplayErrorMessage(err);
			}
			if (strCommandCheck.Contains("@"))
			{
				commandSuccess = true;
			}
			else
			{
				error = m_DLSCommandInterface.TB(strCommandCheck, out CommandError, out err);
				if (!IsQuerySuccess(error))
				{
					DisplayErrorMessage(err);
				}
			}
			return commandSuccess;
		}
		/// <summary>
		/// Display error message and exit application in case of a fatal error
		/// </summary>
		/// <param name="errString"></param>
		private void DisplayErrorMessage(string errString)
		{
            string strMethodName = string.Empty;
            string strError = string.Empty;
			// Codes are matched by substring, in order: -100, -101, -102. Each of these shows a
			// message and then ends the process with exit code 0; the -101 and -102 branches call
			// Disconnect first, while -100 only clears m_pollingFlag. Any other text just shows a
			// message and returns. When called from poll, the exit happens on the polling thread.
			if (errString.Contains("-100"))
            {
                DialogResult result = MessageBox.Show(string.Format("{0}: {1} ({2}" + ":" + "The COM port is not opened)" + "\n" + "This application will be closed."+"\n"+
					"The communication to the controller has been disturbed. Check the connection to the controller is ok then open a new interface instance.", 
					System.Reflection.MethodBase.GetCurrentMethod().Name, Resources.Error_InCommandExecution, errString), "Communication error detected",  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (result == DialogResult.OK || result == DialogResult.Cancel)
                {
					m_pollingFlag = false;
                    System.Environment.Exit(0);
                }
            }
            else if (errString.Contains("-101"))
            {
                DialogResult result = MessageBox.Show(string.Format("{0}: {1} ({2}" + ":" + "Communication timeout is reached)" + "\n" + "This application will be closed." +"\n"+
					"The communication to the controller has been disturbed. Check the connection to the controller is ok then open a new interface instance.",
					System.Reflection.MethodBase.GetCurrentMethod().Name, Resources.Error_InCommandExecution, errString), "Communication error detected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (result == DialogResult.OK || result == DialogResult.Cancel)
                {
                    Disconnect();
                    System.Environment.Exit(0);
                }
            }
            else if (errString.Contains("-102"))
            {
                DialogResult result = MessageBox.Show(string.Format("{0}: {1} ({2}" + ":" + "Check arguments values)" +"\n" + "This application will be closed." + "\n" +
                    "The communication to the controller has been disturbed. Check the connection to the controller is ok then open a new interface instance.",
                    System.Reflection.MethodBase.GetCurrentMethod().Name, Resources.Error_InCommandExecution, errString), "Communication error detected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (result == DialogResult.OK || result == DialogResult.Cancel)
                {
                    Disconnect();
                    System.Environment.Exit(0);
                }
            }
            else
            {
                MessageBox.Show(string.Format("{0}: {1} ({2})", System.Reflection.MethodBase.GetCurrentMethod().Name, Resources.Error_InCommandExecution, errString), "Command execution error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
		#endregion

		#region Event methods
		public virtual void onControllerStateNotChanged(ChangedStateEventArgs e)
		{
			// Copying the delegate to a local before the null test keeps an unsubscribe from
			// another thread from turning the call into a null invocation. Handlers run
			// synchronously on the raising thread.
			EventHandler<ChangedStateEventArgs> handler = this.m_ControllerStateNotChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		public virtual void onControllerStateChanged(ChangedStateEventArgs e)
		{
			EventHandler<ChangedStateEventArgs> handler = this.m_ControllerStateChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void onPositionChanged(ChangedPositionEventArgs e)
		{
			EventHandler<ChangedPositionEventArgs> handler = this.m_PositionChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void onReferenceChanged(ChangedReferenceEventArgs e)
		{
			EventHandler<ChangedReferenceEventArgs> handler = this.m_ReferenceChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void onAnalogInputChanged(ChangedAnalogInputEventArgs e)
		{
			EventHandler<ChangedAnalogInputEventArgs> handler = this.m_AnalogInputChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}
		protected virtual void onAccelerationDistanceChanged(ChangedAccelerationDistanceEventArgs e)
		{
			EventHandler<ChangedAccelerationDistanceEventArgs> handler = this.m_AccelerationDistanceChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		#endregion 
	   
		#region Cs-aux.methods
		/// <summary>
		/// Get the corresponding string from the controller status
		/// </summary>
		/// <param name="status"></param>
		/// <returns></returns>
		public string GetStringControllerStatus(int status)
		{
			// Besides returning the display text, this sets m_actionLabel and m_Enable for the
			// action button: Initialize for 0x0A–0x13, Exit Config for 0x14, Home for 0x28,
			// Disable for ready, Enable for disabled, and Exit jogging for jogging. Initializing,
			// homing and moving only clear m_Enable and keep the previous label; an unknown code
			// changes neither field.
			string state = "Unknown controller status";
            switch (status)
            {
                case ControllerState0A:
                    state = STR_STATUS_NOT_INITIALIZED_FROM_RESET;
                    m_actionLabel = "Initialize";
                    m_Enable = true;
                    break;
                case ControllerState0B:
                    state = STR_STATUS_NOT_INITIALIZED_FROM_CONFIG;
                    m_actionLabel = "Initialize";
                    m_Enable = true;
                    break;
                case ControllerState0C:
                    state = STR_STATUS_NOT_INITIALIZED_FROM_INITIALIZING;
                    m_actionLabel = "Initialize";
                    m_Enable = true;
                    break;
                case ControllerState0D:
                    state = STR_STATUS_NOT_INITIALIZED_FROM_NOT_REFERENCED;
                    m_actionLabel = "Initialize";
                    m_Enable = true;
                    break;
                case ControllerState0E:
                    state = STR_STATUS_NOT_INITIALIZED_FROM_HOMING;
                    m_actionLabel = "Initialize";
                    m_Enable = true;
                    break;
                case ControllerState0F:
                    state = STR_STATUS_NOT_INITIALIZED_FROM_MOVING;
                    m_actionLabel = "Initialize";
                    m_Enable = true;
                    break;
                case ControllerState10:
                    state = STR_STATUS_NOT_INITIALIZED_FROM_READY;
                    m_actionLabel = "Initialize";
                    m_Enable = true;
                    break;
                case ControllerState11:
                    state = STR_STATUS_NOT_INITIALIZED_FROM_DISABLE;
                    m_actionLabel = "Initialize";
                    m_Enable = true;
                    break;
                case ControllerState12:
                    state = STR_STATUS_NOT_INITIALIZED_FROM_JOGGING;
                    m_actionLabel = "Initialize";
                    m_Enable = true;
                    break;
                case ControllerState13:
                    state = STR_STATUS_NOT_INITIALIZED_FROM_ERROR;
                    m_actionLabel = "Initialize";
                    m_Enable = true;
                    break;
                case ControllerState14:
                    state = STR_STATUS_CONFIGURATION;
                    m_actionLabel = "Exit Config";
                    m_Enable = true;
                    break;
                case ControllerState1E:
                    state = STR_STATUS_INITIALIZING_RUN_BY_USB;
                    m_Enable = false;
                    break;
                case ControllerState1F:
                    state = STR_STATUS_INITIALIZING_RUN_BY_RC;
                    m_Enable = false;
                    break;
                case ControllerState28:
                    state = STR_STATUS_NOT_REFERENCED;
                    m_actionLabel = "Home";
                    m_Enable = true;
                    break;
                case ControllerState32:
                    state = STR_STATUS_HOMING_BY_USB;
                    m_Enable = false;
                    break;
                case ControllerState33:
                    state = STR_STATUS_HOMING_BY_RC;
                    m_Enable = false;
                    break;
                case ControllerState3C:
                    state = STR_STATUS_MOVING;
                    m_Enable = false;
                    break;
                case ControllerState46:
                    state = STR_STATUS_READY_FROM_HOMING;
                    m_actionLabel = "Disable";
                    m_Enable = true;
                    break;
                case ControllerState47:
                    state = STR_STATUS_READYT_FROM_MOVING;
                    m_actionLabel = "Disable";
                    m_Enable = true;
                    break;
                case ControllerState48:
                    state = STR_STATUS_READYT_FROM_DISABLE;
                    m_actionLabel = "Disable";
                    m_Enable = true;
                    break;
                case ControllerState49:
                    state = STR_STATUS_READYT_FROM_JOGGING;
                    m_actionLabel = "Disable";
                    m_Enable = true;
                    break;
                case ControllerState50:
                    state = STR_STATUS_DISABLE_FROM_READY;
                    m_actionLabel = "Enable";
                    m_Enable = true;
                    break;
                case ControllerState51:
                    state = STR_STATUS_DISABLE_FROM_MOVING;
                    m_actionLabel = "Enable";
                    m_Enable = true;
                    break;
                case ControllerState52:
                    state = STR_STATUS_DISABLE_FROM_JOGGING;
                    m_actionLabel = "Enable";
                    m_Enable = true;
                    break;
                case ControllerState5A:
                    state = STR_STATUS_JOGGING_FROM_READY;
                    m_actionLabel = "Exit jogging";
                    m_Enable = true;
                    break;
                case ControllerState5B:
                    state = STR_STATUS_JOGGING_FROM_DISABLE;
                    m_actionLabel = "Exit jogging";
                    m_Enable = true;
                    break;
            }
			return  state;
		}

		/// <summary>
		/// Each helper tests one bit with a bitwise AND. Status 5 (binary 101) sets end-of-run
		/// negative and ZM but not end-of-run positive.
		/// </summary>
		public bool IsEndOfRunNegativeStatusActivated(int status)
		{
			bool bResult = false;
			if ((status & END_OF_RUN_NEGATIVE) != 0)
			{
				bResult =  true;
			}
			return bResult;
		}

		public bool IsEndOfRunPositiveStatusActivated(int status)
		{
			bool bResult = false;
			if ((status & END_OF_RUN_POSITIVE) != 0)
			{
				bResult = true;
			}
			return bResult;
        }
		public bool IsZMStatusActivated(int status)
		{
			bool bResult = false;
			if ((status & ZM_STATUS) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		/// <summary>
		/// The error helpers take m_controllerError. Their two end-of-run masks have the same
		/// values, 1 and 2, as the status masks, so passing m_status here would test status bits
		/// instead.
		/// </summary>
		public bool IsEndOfRunNegativeErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & END_OF_RUN_NEGATIVE) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		public bool IsEndOfRunPositiveErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & END_OF_RUN_POSITIVE) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		public bool IsCurrentLimitErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & CURRENT_LIMIT) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		public bool IsRMSCurrentLimitErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & RMS_CURRENT_LIMIT) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		public bool IsFuseBrokenErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & FUSE_BROKEN) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		/// <summary>
		/// Error word 33 (0x21) makes this return true, and IsEndOfRunNegativeErrorActivated also
		/// returns true for it.
		/// </summary>
		public bool IsFollowingErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & FOLLOWING_ERROR) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		public bool IsTimeOutHommingErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & TIME_OUT_HOMMING) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		public bool IsBadSmartStageErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & BAD_SMART_STAGE) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		public bool IsVinSenseErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & VIN_SENSE_ERROR) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		public bool IsMotorDriverOverTempErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & MOTOR_DRIVER_OVER_TEMP) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		public bool IsMotorDriverOverCurrentShutdownErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & MOTOR_DRIVER_OVERCURRENT_SHUTDOWN) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		public bool IsMotorThermistanceErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & MOTOR_THERMISTANCE_ERROR) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		/// <summary>
		/// Bit 12 (4096); PARAMETERS_RANGE_ERROR is the next bit, 8192.
		/// </summary>
		public bool IsParametersEEPROMErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & PARAMETERS_EEPROM_ERROR) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		public bool IsParametersRangeErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & PARAMETERS_RANGE_ERROR) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		public bool IsSinCosRadiusErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & SIN_COS_RADIUS_ERROR) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		public bool IsEncoderQuadratureErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & ENCODER_QUADRATURE_ERROR) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		public bool IsAquadBOutputErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & AQUADB_OUTPUT_ERROR) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		public bool IsISRRationErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & ISR_RATIO_ERROR) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		public bool IsMotionDoneTimeoutErrorActivated(int error)
		{
			bool bResult = false;
			if ((error & MOTION_DONE_TIMEOUT_ERROR) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		/// <summary>
		/// Bit 19 (524288), the highest of the error masks defined here.
		/// </summary>
		public bool IsControllerMaxPowerExceededActivated(int error)
		{
			bool bResult = false;
			if ((error & MAX_POWER_EXCEEDED_ERROR) != 0)
			{
				bResult = true;
			}
			return bResult;
		}

		#endregion




	}
}
