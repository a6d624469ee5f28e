/*
 * Shows the device's EEPROM image held in the main form's EEArray and starts single-byte and SMS
 * PIN reads and writes. On load, two lists show 0x400 bytes each: the first from address 0x000 and
 * the second from 0x400. Each button first checks that the main form's session is open. For
 * writes, the new bytes go into EEArray before StartReadEE or StartWriteEE arms the main form's
 * timer, sets its state and counters, and sends the command.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WindowsApplication1
{
  public partial class FormEdit : Form
  {
    /// <summary>
    /// The PIN's EEPROM address, 0x400, is also the first row of the system parameters list.
    /// </summary>
    public int SMSPinCodEEAdr = 0x400;

    public FormEdit()
    {
       InitializeComponent();
    }

    /// <summary>
    /// Looks up the open form named "Form1" on every access, so it needs that form to be open.
    /// </summary>
    private Form1 MainForm
    {
       get { return (Form1)Application.OpenForms["Form1"]; }
    }

    private void FormEdit_Load(object sender, EventArgs e)
    {
       FillList(listViewParameters, 0x000);
       FillList(listViewSysParams, 0x400);
    }

    /// <summary>
    /// Each item's Tag holds the absolute address, which SelectedAddres reads back. For example, i
    /// = 0 with firstAddres 0x400 gives row "1", address "0400", then the byte in decimal and in
    /// hex.
    /// </summary>
    private void FillList(ListView list, int firstAddres)
    {
       Form1 f1 = MainForm;
       list.BeginUpdate();
       for (int i = 0; i < 0x400; i++)
       {
          ListViewItem item = new ListViewItem(Convert.ToString(i + 1));
          item.SubItems.Add((firstAddres + i).ToString("X4"));
          item.SubItems.Add(Convert.ToString(f1.EEArray[firstAddres + i]));
          item.SubItems.Add(f1.IntToHexString(f1.EEArray[firstAddres + i]));
          item.Tag = firstAddres + i;
          list.Items.Add(item);
       }
       list.EndUpdate();
    }

    private bool CheckSession()
    {
       // This only warns, and the flag is still returned, so each caller decides whether to stop.
       if (MainForm.SessionOpen == false)
       {
          MessageBox.Show("Соединение с устройством не установлено", "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
       }
       return MainForm.SessionOpen;
    }

    private int SelectedAddres()
    {
       // Tab 0 selects the parameters list and any other tab the system list. Only the first
       // selected item is used, and -1 tells callers that nothing was selected.
       ListView list = (tabControl1.SelectedIndex == 0) ? listViewParameters : listViewSysParams;
       if (list.SelectedItems.Count == 0)
       {
          MessageBox.Show("Не выбран параметр", "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return -1;
       }
       return (int)list.SelectedItems[0].Tag;
    }

    private void StartReadEE(int state, int addres)
    {
       // The state code and start address are stored on the main form, and the incoming byte
       // counter is cleared, before the read command is sent.
       MainForm.EEProgressBar.Maximum = Form1.EEArraySize;
       MainForm.timerReadEE.Interval = Form1.timerMonitorCommandTTLInterval;
       MainForm.timerReadEE.Enabled = true;
       MainForm.SessionReadWriteEE = state;
       MainForm.EEArrayCounterBytes = addres;
       MainForm.InCommandArrayCounterBytes = 0;
       MainForm.SendCommandReadEE(addres);
    }

    private void StartWriteEE(int state, int addres)
    {
       MainForm.EEProgressBar.Maximum = Form1.EEArraySize;
       MainForm.timerWriteEE.Interval = Form1.timerMonitorCommandTTLInterval;
       MainForm.timerWriteEE.Enabled = true;
       MainForm.SessionReadWriteEE = state;
       MainForm.EEArrayCounterBytes = addres;
       MainForm.InCommandArrayCounterBytes = 0;
       MainForm.SendCommandWriteEE(addres);
    }

    private void buttonReadByte_Click(object sender, EventArgs e)
    {
       if (CheckSession() == false)
          return;
       int addres = SelectedAddres();
       if (addres >= 0)
       {
          StartReadEE(0x03, addres);
       }
    }

    private void buttonWriteByte_Click(object sender, EventArgs e)
    {
       byte data;
       if (CheckSession() == false)
          return;
       int addres = SelectedAddres();
       if (addres < 0)
          return;
       try
       {
          // Accepts decimal 0–255 only: "256" throws OverflowException, and "abc" or an empty box
          // throws FormatException.
          data = Convert.ToByte(textBoxValue.Text);
       }
       catch (System.FormatException ex1) { MessageBox.Show(ex1.Message, "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
       catch (System.OverflowException ex2) { MessageBox.Show(ex2.Message, "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
       // StartWriteEE takes only the address, so the value must already be in EEArray.
       MainForm.EEArray[addres] = data;
       StartWriteEE(0x04, addres);
    }

    /// <summary>
    /// Decodes the four bytes at 0x400 as ASCII. It is public and not called within this form.
    /// </summary>
    public void ReadSMSPinCodeFromEEArray()
    {
       textBoxSMSPinCod.Text = Encoding.ASCII.GetString(MainForm.EEArray, SMSPinCodEEAdr, 4);
    }

    private void buttonReadSMSPinCod_Click(object sender, EventArgs e)
    {
       if (CheckSession() == true)
       {
          StartReadEE(0x0A, SMSPinCodEEAdr);
       }
    }

    private void buttonWriteSMSPinCod_Click(object sender, EventArgs e)
    {
       if (CheckSession() == false)
          return;
       // Exactly four characters '0' to '9'. For example, "1234" is copied as four ASCII bytes
       // into EEArray[0x400..0x403].
       if (textBoxSMSPinCod.Text.Length != 4 || textBoxSMSPinCod.Text.Any(c => c < '0' || c > '9'))
       {
          MessageBox.Show("Пин код - четыре цифры", "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
       }
       Encoding.ASCII.GetBytes(textBoxSMSPinCod.Text).CopyTo(MainForm.EEArray, SMSPinCodEEAdr);
       StartWriteEE(0x0B, SMSPinCodEEAdr);
    }

    private void buttonSetTime_Click(object sender, EventArgs e)
    {
       if (CheckSession() == true)
       {
          MainForm.SendOtherCommands(0x08, 0x02, 0);
       }
    }

    private void buttonUID_Click(object sender, EventArgs e)
    {
       if (CheckSession() == true)
       {
          MainForm.SendOtherCommands(0x0B, 0, 0);
       }
    }
  }
}
