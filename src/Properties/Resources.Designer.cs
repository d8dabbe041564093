namespace DelayLineStageInterface.Properties
{
    /// <summary>
    /// Strongly typed access to the strings of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("DelayLineStageInterface.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string Communication_Initialization_Fail
        {
            get { return ResourceManager.GetString("Communication_Initialization_Fail"); }
        }

        internal static string InstrumentType
        {
            get { return ResourceManager.GetString("InstrumentType"); }
        }

        internal static string Error_Invalid_Device
        {
            get { return ResourceManager.GetString("Error_Invalid_Device"); }
        }

        internal static string Error_In_Command
        {
            get { return ResourceManager.GetString("Error_In_Command"); }
        }

        internal static string Error_InCommandExecution
        {
            get { return ResourceManager.GetString("Error_InCommandExecution"); }
        }
    }
}
