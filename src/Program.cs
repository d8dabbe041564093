using System;
using System.Windows.Forms;

namespace DelayLineStageInterface
{
  static class Program
  {
    [STAThread]
    static void Main ()
    {
      Application.Run (new FrontPanelForm ());
    }
  }
}
