/*
 * Holds a set of delegates, each created in the constructor and bound to a method that writes one
 * value straight into a control of the wrapped command panel. The methods do no thread marshalling
 * of their own. They must run on the thread that owns those controls, for instance by passing the
 * matching delegate to Control.Invoke or BeginInvoke.
 */
using System.Windows.Forms;

namespace DelayLineStageInterface
{
    public class UpdateUserControl : UserControl
    {
        private ControlCommandControl m_ControlCommandControl;

        /// <summary>
        /// The delegate types match the methods below one for one. The string-taking ones expect
        /// text the caller has already formatted.
        /// </summary>
        public delegate void RefreshStatus(string currentStatus);
        public RefreshStatus myDelegateRefreshStatus;

        public delegate void RefreshButtonLabel(string newLabel, bool enable);
        public RefreshButtonLabel myDelegateRefreshButtonLabel;

        public delegate void RefreshDelay(string newDelay);
        public RefreshDelay myDelegateRefreshDelay;

        public delegate void RefreshPosition(string currentPosition);
        public RefreshPosition myDelegateRefreshPosition;

        public delegate void RefreshReference(string currentReference);
        public RefreshReference myDelegateRefreshReference;

        public delegate void RefreshPositionSlider(int currentPosition);
        public RefreshPositionSlider myDelegateRefreshPositionSlider;

        public delegate void RefreshReferenceSlider(int currentReference);
        public RefreshReferenceSlider myDelegateRefreshReferenceSlider;

        /// <summary>
        /// Binding every delegate here means the fields are usable as soon as the object exists.
        /// The command panel reference must be non-null before any method runs.
        /// </summary>
        public UpdateUserControl(ControlCommandControl ControlCommandControlRef)
        {
            m_ControlCommandControl = ControlCommandControlRef;
            myDelegateRefreshStatus = new RefreshStatus(RefreshStatusMethod);
            myDelegateRefreshButtonLabel = new RefreshButtonLabel(RefreshButtonLabelMethod);
            myDelegateRefreshDelay = new RefreshDelay(RefreshDelayMethod);
            myDelegateRefreshPosition = new RefreshPosition(RefreshPositionMethod);
            myDelegateRefreshReference = new RefreshReference(RefreshReferenceMethod);
            myDelegateRefreshPositionSlider = new RefreshPositionSlider(RefreshPositionSliderMethod);
            myDelegateRefreshReferenceSlider = new RefreshReferenceSlider(RefreshReferenceSliderMethod);
        }

        public void RefreshStatusMethod(string currentStatus)
        {
            m_ControlCommandControl.controllerStatusStringLabel.Text = currentStatus;
        }

        /// <summary>
        /// Sets the text and the enabled state in one call, so the button's label and clickability
        /// change together.
        /// </summary>
        public void RefreshButtonLabelMethod(string newLabel, bool enable)
        {
            m_ControlCommandControl.InitializeButton.Text = newLabel;
            m_ControlCommandControl.InitializeButton.Enabled = enable;
        }

        public void RefreshDelayMethod(string newDelay)
        {
            m_ControlCommandControl.DelayTextBox.Text = newDelay;
        }

        public void RefreshPositionMethod(string currentPosition)
        {
            m_ControlCommandControl.currentPositionTextBox.Text = currentPosition;
        }

        public void RefreshReferenceMethod(string currentReference)
        {
            m_ControlCommandControl.currentReferenceTextBox.Text = currentReference;
        }

        /// <summary>
        /// TrackBar.Value throws ArgumentOutOfRangeException for a value outside the bar's Minimum
        /// to Maximum. Callers must pass an in-range value, because nothing is clamped here.
        /// </summary>
        public void RefreshPositionSliderMethod(int currentPosition)
        {
            m_ControlCommandControl.currentPositionTrackBar.Value = currentPosition;
        }

        /// <summary>
        /// Same range rule as the position slider, applied to the reference trackbar.
        /// </summary>
        public void RefreshReferenceSliderMethod(int currenReference)
        {
            m_ControlCommandControl.currentReferenceTrackBar.Value = currenReference;
        }
    }
}
