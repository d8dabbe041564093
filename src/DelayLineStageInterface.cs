/*
 * Defines EventArgs subclasses that carry controller values as plain settable properties with no
 * logic of their own: state text, status and error codes, an action button label and enable flag,
 * position, two analog inputs, reference and acceleration distance.
 */
using System;
using System.Windows.Forms;
using Newport.DLS.CommandInterface;

namespace DelayLineStageInterface
{
  public class ChangedStateEventArgs : EventArgs
  {
    public string controllerState { get; set; }
    public int Status { get; set; }
    public int controllerError { get; set; }
    public string actionButtonLabel { get; set; }
    public bool actionButtonEnable { get; set; }
  }

  public class ChangedPositionEventArgs : EventArgs
  {
    public double currentPosition { get; set; }
  }

  public class ChangedAnalogInputEventArgs : EventArgs
  {
    /// <summary>
    /// Both analog channels, A and B, travel together in one instance.
    /// </summary>
    public double currentAnalogInput_A { get; set; }    
    public double currentAnalogInput_B { get; set; }    
  }

  public class ChangedReferenceEventArgs : EventArgs
  {
    public double currentReference { get; set; }
  }

  public class ChangedAccelerationDistanceEventArgs : EventArgs
  {
    public double currentAccelerationDistance { get; set; }
  }
}
