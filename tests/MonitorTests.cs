/*
 * Checks the monitor window that the main form opens. It must show the device state with colored
 * fields and follow a change of the state file. A TU test command must reach the device, a short
 * answer must be dropped while polling goes on, and the window's timer must send nothing without a
 * session. OpenMonitor waits until the form's fMonitor is visible before any field is read.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

public class MonitorTests
{
   static FormMonitor OpenMonitor(Rig rig)
   {
      rig.Click("MonitorToolStripMenuItem");
      Rig.WaitFor(() => rig.Form.fMonitor != null && rig.Form.fMonitor.Visible);
      return rig.Form.fMonitor;
   }

   static string[] Shown(FormMonitor m)
   {
      // Returns the twelve texts in a fixed order, which the expected arrays below follow.
      return Rig.Ui(() => new[] { m.textBoxIntTemper.Text, m.textBoxUmain.Text, m.textBoxUsub.Text, m.textBoxGSMNetReg.Text,
         m.textBoxNetworkSystemMode.Text, m.textBoxCSQ.Text, m.textBoxUmod.Text, m.tBLicens.Text, m.tBSirenaPowerWorkPhase.Text,
         m.tBSirenaPowerGood.Text, m.tBSirenaPowerReal.Text, m.tBSirenaUserOnOff.Text });
   }

   static Color[] Colors(FormMonitor m)
   {
      return Rig.Ui(() => new[] { m.tBSirenaPowerGood.BackColor, m.tBSirenaPowerReal.BackColor, m.tBSirenaUserOnOff.BackColor });
   }

   [Fact]
   public void ShowsTheDeviceStateAndFollowsIt()
   {
      using (var rig = new Rig())
      {
         rig.OpenSession();
         FormMonitor monitor = OpenMonitor(rig);
         // The last field is filled once the first answer is shown, so the whole row can then be
         // compared.
         Rig.WaitFor(() => monitor.tBSirenaUserOnOff.Text != "");
         Assert.Equal(new[] { "23,5 град", "12,3 v", "11,9 v", "Родная сеть", "WCDMA", "17 баллов", "3,80 v", "Lic1", "AC", "Исправно", "Молчит", "Нет" }, Shown(monitor));
         Assert.Equal(new[] { Color.Green, Color.Green, Color.Green }, Colors(monitor));

         // The new line holds 19 numbers, like the first line of Rig.State. It is written next to
         // state.txt and then swapped in with File.Replace, so state.txt is never read half
         // written.
         File.WriteAllText(rig.Device("state.new"), "20 1 13 0 10 5 5 0 0 2 9 51 55 49 2 3 0 0 1\n");
         File.Replace(rig.Device("state.new"), rig.Device("state.txt"), null);
         Rig.WaitFor(() => monitor.tBSirenaUserOnOff.Text == "Исполняется");
         Assert.Equal(new[] { "20,1 град", "13,0 v", "10,5 v", "Роуминг", "GPRS", "9 баллов", "3,71 v", "Lic2", "AB", "Авария", "Гудит", "Исполняется" }, Shown(monitor));
         Assert.Equal(new[] { Color.Red, Color.Red, Color.Red }, Colors(monitor));
      }
   }

   [Fact]
   public void TuTestReachesTheDevice()
   {
      using (var rig = new Rig())
      {
         rig.OpenSession();
         FormMonitor monitor = OpenMonitor(rig);
         Rig.Ui(() =>
         {
            // Channel index 3 with the on box checked appears in the device log as TU 3 1.
            Rig.Get<ComboBox>(monitor, "comboBoxChannel").SelectedIndex = 3;
            Rig.Get<CheckBox>(monitor, "checkBoxChannelOnOff").Checked = true;
         });
         Rig.Click(monitor, "buttonTestTU");
         Rig.WaitFor(() => File.ReadAllText(rig.Device("device.log")).Contains("TU 3 1"));
         Rig.WaitFor(() => monitor.ChannelNumber == 0x0F);
      }
   }

   [Fact]
   public void LostAnswerIsDroppedAndPollingGoesOn()
   {
      // a device that answers the first poll with 10 bytes only, then keeps what it receives
      using (var rig = new Rig(fakeDevice: "printf 'RDY\\r'; head -c 6 > /dev/null; printf 'OPEN\\r'; head -c 50 > /dev/null; printf '0123456789'; exec cat > polls.bin\n"))
      {
         rig.OpenSession();
         OpenMonitor(rig);
         // The 10 bytes are first counted as a partial answer.
         Rig.WaitFor(() => rig.Form.InCommandArrayCounterBytes == 10);
         // At least 50 more bytes in polls.bin show that polling went on after the short answer,
         // and by then the partial count must have been dropped to 0.
         Rig.WaitFor(() => File.Exists(rig.Device("polls.bin")) && new FileInfo(rig.Device("polls.bin")).Length >= 50);
         Assert.Equal(0, rig.Form.InCommandArrayCounterBytes);
      }
   }

   [Fact]
   public void NothingIsSentWithoutASession()
   {
      using (var rig = new Rig(fakeDevice: "exec cat > received.bin\n"))
      {
         // Only the port is opened; this script sends no handshake, so no session is set up.
         rig.Click("buttonOpenPort");
         // The shell redirect creates received.bin when socat starts the script, which happens
         // only once the port is opened.
         Rig.WaitFor(() => File.Exists(rig.Device("received.bin")));
         FormMonitor monitor = OpenMonitor(rig);
         int ticks = 0;
         // The handler counts ticks on the UI thread, so ten polling periods have passed before
         // the file is checked for being empty.
         Rig.Ui(() => monitor.timerMonitorCommand.Tick += (s, e) => ticks++);
         Rig.WaitFor(() => ticks >= 10);
         Assert.Equal(0, new FileInfo(rig.Device("received.bin")).Length);
      }
   }
}
