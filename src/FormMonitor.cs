/*
 * Runs a repeating poll of the device with two timers that take turns. The command timer stops
 * itself and sends either a TU test for the chosen channel or the module query. Then it starts the
 * TTL timer, which clears the main form's incoming byte counter and restarts the command timer.
 * While the session is closed, the command timer restarts without sending anything.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
  public partial class FormMonitor : Form
  {
    /// <summary>
    /// The value 0x0F means no channel has been chosen, so the module query is sent.
    /// </summary>
    public byte ChannelNumber = 0x0F;
    public byte ChannelOnOff = 0;

    public FormMonitor()
    {
       InitializeComponent();
       comboBoxChannel.SelectedIndex = 0;
    }

    private Form1 MainForm
    {
       get { return (Form1)Application.OpenForms["Form1"]; }
    }

    private void timerMonitorCommand_Tick(object sender, EventArgs e)
    {
       timerMonitorCommand.Stop();
       if (MainForm.SessionOpen == false)
       {
          timerMonitorCommand.Start();
          return;
       }
       if (ChannelNumber != 0x0F)
       {
          MainForm.SendMonitorCommandTestTU(Form1.CommandTestTU, ChannelNumber, ChannelOnOff);
       }
       else
       {
          MainForm.SendMonitorCommands(Form1.CommandAskUTGSMModule);
       }
       timerMonitorCommandTTL.Start();
    }

    private void timerMonitorCommandTTL_Tick(object sender, EventArgs e)
    {
       timerMonitorCommandTTL.Stop();
       MainForm.InCommandArrayCounterBytes = 0;
       timerMonitorCommand.Start();
    }

    private void buttonTestTU_Click(object sender, EventArgs e)
    {
       ChannelOnOff = (byte)(checkBoxChannelOnOff.Checked ? 1 : 0);
       // The channel is the combo box index, used on the next tick.
       ChannelNumber = (byte)comboBoxChannel.SelectedIndex;
    }

    private void FormMonitor_FormClosing(object sender, FormClosingEventArgs e)
    {
       // Both timers are stopped so that neither tick fires after this form closes.
       timerMonitorCommand.Stop();
       timerMonitorCommandTTL.Stop();
    }
  }
}
