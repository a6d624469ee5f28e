/*
 * Runs a configuration window that talks to a device over a serial port. A text handshake opens a
 * session, and after that fixed 50-byte binary frames read, write and verify a 2048-byte local
 * image of the device EEPROM, fetch monitor readings and carry other commands. The Send methods
 * fill OutCommandArray, stamp an XOR checksum into its last byte and write the frame. The reply
 * arrives in MySerialPort_DataReceived, which collects 50 bytes into InCommandArray and dispatches
 * on SessionReadWriteEE, the mode the sender set beforehand. Bulk operations chain themselves:
 * each completed reply sends the request for the next address, while timerReadEE or timerWriteEE
 * reports a stalled frame. EEArray is shared between device transfers, the hex dump view and file
 * save and load.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;

namespace WindowsApplication1
{
  public partial class Form1 : Form
  {
     /// <summary>
     /// Length of every outgoing frame: bytes 0 to 2 carry address or parameters, byte 48 the
     /// command code and byte 49 the XOR checksum from CalcCRCOutCommandArray.
     /// </summary>
     private const int OutCommandArraySize = 50;
     /// <summary>
     /// Replies are gathered until exactly this many bytes arrive; the receive handler reads
     /// payload from index 4 onward and the echoed command from index 48.
     /// </summary>
     private const int InCommandArraySize = 50;
     private static string ProgrName = "BrivoLia-Сирена конфигуратор (26-06-17)";
     /// <summary>
     /// Size of the local EEPROM image, 2048 bytes, so addresses run 0x000 to 0x7FF; these fit the
     /// two address bytes of a frame and the four-digit row labels of the hex dump.
     /// </summary>
     public const int EEArraySize = 512 * 4;

     public const int timerMonitorCommandInterval = 50;
     private const int timerVoiceCommandsInterval = 10000;
     /// <summary>
     /// Used as the per-frame timeout in milliseconds: the EEPROM timers are armed with it before
     /// requests, so 5 seconds without a complete 50-byte reply fires the tick handler that
     /// abandons the transfer.
     /// </summary>
     public const int timerMonitorCommandTTLInterval = 5000;

     /// <summary>
     /// _continue keeps the Mono polling thread alive; needToCloseSerialPort is raised when the
     /// device reports the session closed and is acted on at the end of the receive handler.
     /// </summary>
     private static bool _continue, needToCloseSerialPort=false;
     /// <summary>
     /// Accumulates characters received while no session is open, until a carriage return ends the
     /// line.
     /// </summary>
     private static string recievestring;
     private static char recievechar;
     private static string message;


     /// <summary>
     /// Message categories passed to Log.
     /// </summary>
     public enum LogMsgType 
    {
      Incoming,
      Outgoing,
      Normal,
      Warning,
      Error
    };


    public FormEdit fEdit = null;
    public FormMonitor fMonitor = null;

    /// <summary>
    /// The port that carries all traffic; it is created in the constructor and configured each time
    /// the port is opened.
    /// </summary>
    public SerialPort MySerialPort;
    private static SaveFileDialog MySaveFileDialog;
    private static OpenFileDialog MyOpenFileDialog;

    public byte[] OutCommandArray = new byte[OutCommandArraySize];
    public byte[] InCommandArray = new byte[InCommandArraySize];
    public byte[] EEArray = new byte[EEArraySize];


    /// <summary>
    /// Mode selector for the receive handler: 0 discards bytes, and the other values name the
    /// operation whose 50-byte reply is expected. Senders set it before writing the request,
    /// because the reply is handled on another thread and may be processed as soon as it arrives.
    /// </summary>
    public int SessionReadWriteEE;
    public bool ReceiveAnswerOnMonitorCommand;
    public string EEFileName;
    public bool SessionOpen;
    /// <summary>
    /// Number of bytes of the current reply frame already stored in InCommandArray; reset to 0
    /// after each complete frame and before each new operation.
    /// </summary>
    public int InCommandArrayCounterBytes;
    /// <summary>
    /// Current EEPROM address during transfers: both the address sent in the pending request and
    /// the index into EEArray at which the reply is stored or compared.
    /// </summary>
    public int EEArrayCounterBytes;

    /// <summary>
    /// Command codes placed in byte 48 of a frame; the monitor codes are also matched against the
    /// echoed byte 48 of replies in mode 0x0D.
    /// </summary>
    public const byte RecordVoiceStop   = 0x34;
    public const byte RecordVoiceStart  = 0x35;
    public const byte PlayVoiceIntSpk   = 0x36;
    public const byte PlayVoiceExtSpk   = 0x37;
    public const byte CommandAskUTGSMModule = 0x3A;
    public const byte CommandAskGPS = 0x3C;
    public const byte CommandAskTS = 0x3D;
    public const byte CommandTestTU = 0x3F;
    public const byte CommandSIM20WR_SRDPARAM = 0x40;

    public const byte VoiceRecordLenght = 6;

    /// <summary>
    /// Codes for reading and writing a single EEPROM location, used by SendCommandReadEE and
    /// SendCommandWriteEE.
    /// </summary>
    private const byte ReadEEByteCommand = 0x38;
    private const byte WriteEEByteCommand = 0x39;


    /// <summary>
    /// Byte sent six times after the device announces RDY to open a normal session; the bridge
    /// variant below sends 0x41 instead.
    /// </summary>
    private const int OpenSessionPilot  = 0x31;
    private const int QuantityPilots = 6;
    public byte[] OpenSessionPilotsArray = new byte[QuantityPilots];

    private const int USBSIM20BridgeOpenSessionPilot = 0x41;
    private const int USBSIM20BridgeQuantityPilots = 6;
    public byte[] USBSIM20BridgeOpenSessionPilotsArray = new byte[USBSIM20BridgeQuantityPilots];

    /// <summary>
    /// Close-session codes: 0x33 is chosen instead of 0x32 when checkBoxRST is ticked.
    /// </summary>
    private const byte CloseSessionCommand = 0x32;
    private const byte CloseSessionCommandRST = 0x33;

    /// <summary>
    /// Bytes per row in the hex dump of EEArray.
    /// </summary>
    private const int NumberBytesInStringToShow = 16;

    /// <summary>
    /// Cleared by the verify pass on its first mismatch and read when the pass ends to choose the
    /// result message.
    /// </summary>
    private static bool VerifyAllEEPROM = true;
    /// <summary>
    /// Static counter shared by the pilot fill loops, the hex dump and the verify address
    /// calculation, so these must not run at the same time.
    /// </summary>
    private static int i = 0;
    /// <summary>
    /// Offset into the 32-byte payload block of a bulk read or verify reply.
    /// </summary>
    private static int cntBytes = 0;

    byte sTemperFract;
    byte sTemperTotal;
    byte sTemperSign;
    
    byte sTemperI;
    byte sTemperJ;

    /// <summary>
    /// Builds the designer controls, creates the working serial port and hooks its DataReceived
    /// event, then starts with an empty receive line, a disconnected status and an all-zero EEPROM
    /// image.
    /// </summary>
    public Form1()
    {
       InitializeComponent();
       MySerialPort = new SerialPort();
       MySerialPort.DataReceived += MySerialPort_DataReceived;

       recievestring = "";
       LabelSessionStatus.Text = "Соединение разорвано";
       for (int i = 0; i < EEArraySize; i++)
       {
          EEArray[i] = 0;
       }
       this.Text = ProgrName;
    }


    /// <summary>
    /// Toggles the port. When it is open, this stops the Mono poller, closes the port and disables
    /// the session controls. When it is closed, this configures the port from the form and opens
    /// it. It then enables the raw send and single-byte buttons, while the EEPROM menu and
    /// close-session button wait for the device's OPEN reply.
    /// </summary>
    private void buttonOpenPort_Click(object sender, EventArgs e)
    {
       bool FlagUnauthorizedAccessException;
       FlagUnauthorizedAccessException = false;
       if (MySerialPort.IsOpen)
       {
          _continue = false;
          MySerialPort.Close();
          buttonOpenPort.Text = "Открыть порт";
          SessionOpen = false;
          LabelSessionStatus.Text = "Соединение разорвано";
          eEPROMToolStripMenuItem.Enabled = false;
          buttonCloseSession.Enabled = false;
          buttonSendString.Enabled = false;
          btSendByte.Enabled = false;
          buttonAddrRdByte.Enabled = false;
          buttonAddrWrByte.Enabled = false;
       }
       else
       {
          // The box holds only the port number, so "4" becomes "com4". Speed and data bits come
          // from boxes the designer disables, so their defaults 19200 and 8 are what is normally
          // used.
          MySerialPort.PortName = "com" + textBoxPortName.Text;
          MySerialPort.BaudRate = int.Parse(textBoxSpeed.Text);
          // -1 is SerialPort.InfiniteTimeout, so ReadChar and ReadByte in the receive handler
          // block until data comes rather than time out.
          MySerialPort.ReadTimeout = -1;
          MySerialPort.WriteTimeout = -1;
          MySerialPort.DataBits = int.Parse(textBoxDataBits.Text);
          MySerialPort.DtrEnable = true;
          MySerialPort.RtsEnable = true;

          // Only the two combo entries are accepted; any other text shows an error and returns
          // with the port still closed.
          switch (comboBoxStopBits.Text)
          {
             case "One":
                MySerialPort.StopBits = StopBits.One;
                break;
             case "Two":
                MySerialPort.StopBits = StopBits.Two;
                break;
             default:
                MessageBox.Show(this, "Неправильное значение <StopBits>", "COM порт не может быть открыт", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
          }
          MySerialPort.Parity = Parity.None;

          // The three exceptions Open raises for a busy, missing or invalid port all lead to the
          // same message and an early return, so the form stays in its closed state.
          try
          {
             MySerialPort.Open();
          }
          catch (System.UnauthorizedAccessException) { FlagUnauthorizedAccessException = true; }
          catch (System.IO.IOException) { FlagUnauthorizedAccessException = true; }
          catch (System.ArgumentException) { FlagUnauthorizedAccessException = true; }

          if (FlagUnauthorizedAccessException == true)
          {
             MessageBox.Show(this, "Ошибка открытия порта. Возможно порт занят, удален, недоступен.", "USB порт недоступен", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
             return;
          }


          buttonOpenPort.Text = "Закрыть порт";
          buttonSendString.Enabled = true;
          btSendByte.Enabled = true;
          buttonAddrRdByte.Enabled = true;
          buttonAddrWrByte.Enabled = true;
          // Must be true before the poller starts, since the thread loop exits as soon as it reads
          // false.
          _continue = true;
          // Under Mono the code polls instead of relying on DataReceived: a background thread
          // checks BytesToRead every millisecond and calls the handler directly with null event
          // args.
          if (Type.GetType("Mono.Runtime") != null)
          {
             new System.Threading.Thread(delegate()
             {
                while (_continue)
                {
                   if (MySerialPort.IsOpen && MySerialPort.BytesToRead != 0)
                      MySerialPort_DataReceived(MySerialPort, null);
                   System.Threading.Thread.Sleep(1);
                }
             }) { IsBackground = true }.Start();
          }
       }
    }

    /// <summary>
    /// Sends the text box contents as characters, optionally preceded by a 0x00 byte and followed
    /// by a carriage return. It first clears the small reply box so that box shows only what comes
    /// back.
    /// </summary>
    private void buttonSendString_Click(object sender, EventArgs e)
    {
       string strTextBoxSendString;
       strTextBoxSendString = textBoxSendString.Text;
       char[] CharTextBoxSendString = strTextBoxSendString.ToCharArray();
       char[] ZeroCharArr = { Convert.ToChar(0x00) };
       char[] CharArr02 = { Convert.ToChar(0x0D) };
       richTBRecieveString.Clear();
       if (chBAddZeroEnable.Checked == true)
       {
          MySerialPort.Write(ZeroCharArr, 0, ZeroCharArr.Length);
       }
       MySerialPort.Write(CharTextBoxSendString, 0, CharTextBoxSendString.Length);
       if (chBAddCREnable.Checked == true)
       {
          MySerialPort.Write(CharArr02, 0, CharArr02.Length);
       }
    }

    /// <summary>
    /// Runs on the port's event thread, or on the Mono poller, and drains every available byte.
    /// With no session open it assembles CR-terminated text lines and handles the handshake words.
    /// With a session open it treats input as 50-byte frames and dispatches on SessionReadWriteEE.
    /// Control updates go through Invoke, which runs them on the UI thread and waits for them to
    /// finish.
    /// </summary>
    private void MySerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
    {
       // Returns at once if the port is closed, since reads and BytesToRead on a closed port
       // throw.
       if (MySerialPort.IsOpen == false)
          return;
       do
       {
          try
          {
             // Text mode: one character per loop pass, appended until a carriage return completes
             // the line.
             if (SessionOpen == false)
             {
                recievechar = Convert.ToChar(MySerialPort.ReadChar());
                recievestring = recievestring + Convert.ToString(recievechar);
                if (recievechar == Convert.ToChar(0x0D))
                {
                   char[] MyChar = { ' ', Convert.ToChar(0x0A), Convert.ToChar(0x0D) };
                   // Trimming spaces, LF and CR from both ends lets "\nOPEN\r" match "OPEN"; the
                   // switch compares the upper-cased text, so "open" matches too.
                   recievestring = recievestring.Trim(MyChar);

                   this.Invoke(new EventHandler(delegate { tBRecieveString.Text = recievestring; }));
                   this.Invoke(new EventHandler(delegate 
                      { 
                         richTBRecieveString.AppendText(recievestring); 
                         richTBRecieveString.AppendText("\r"); 
                      }));

                   // Every branch empties recievestring so the next line starts fresh;
                   // unrecognised lines are dropped.
                   switch (recievestring.ToUpper())
                   {
                      // RDY is answered with six pilot bytes, 0x31 for a normal session or 0x41
                      // when the USB bridge box is ticked. The empty-bodied for loop fills the
                      // whole array before it is written.
                      case "RDY":
                         recievestring = "";
                         if (chbUSBSIM20BridgeEnable.Checked == false)
                         {
                            for (i = 0; i < OpenSessionPilotsArray.Length; OpenSessionPilotsArray[i++] = OpenSessionPilot) ;
                            MySerialPort.Write(OpenSessionPilotsArray, 0, QuantityPilots);
                         }
                         else
                         {
                            for (i = 0; i < USBSIM20BridgeOpenSessionPilotsArray.Length; USBSIM20BridgeOpenSessionPilotsArray[i++] = USBSIM20BridgeOpenSessionPilot) ;
                            MySerialPort.Write(USBSIM20BridgeOpenSessionPilotsArray, 0, USBSIM20BridgeQuantityPilots);
                         }
                         break;
                      // OPEN switches the handler into frame mode for all later bytes and enables
                      // the EEPROM menu and close button.
                      case "OPEN":
                         recievestring = "";
                         SessionOpen = true;
                         this.Invoke(new EventHandler(delegate
                           {
                              LabelSessionStatus.Text = "Соединение установлено"; 
                              eEPROMToolStripMenuItem.Enabled = true;
                              buttonCloseSession.Enabled = true;
                           }));
                         break;
                      // The bridge reply enables only the close button and leaves SessionOpen
                      // false, so later bytes are still read as text.
                      case "USB-SIM20":
                         recievestring = "";
                         this.Invoke(new EventHandler(delegate
                         {
                            LabelSessionStatus.Text = "Соединение USB-Мост установлено";
                            buttonCloseSession.Enabled = true;
                         }));
                         break;
                      // CLOSED and RST reset the UI the same way. The port is not closed inside
                      // Invoke; needToCloseSerialPort makes the handler close it after its read
                      // loop has finished.
                      case "CLOSED":
                         recievestring = "";
                         this.Invoke(new EventHandler(delegate
                         {
                            LabelSessionStatus.Text = "Соединение разорвано";
                            eEPROMToolStripMenuItem.Enabled = false;
                            buttonCloseSession.Enabled = false;
                            _continue = false;
                            buttonOpenPort.Text = "Открыть порт";
                            buttonSendString.Enabled = false;
                            needToCloseSerialPort = true;
                         }));
                         break;
                      case "RST":
                         recievestring = "";
                         this.Invoke(new EventHandler(delegate
                         {
                            LabelSessionStatus.Text = "Соединение разорвано";
                            eEPROMToolStripMenuItem.Enabled = false;
                            buttonCloseSession.Enabled = false;
                            _continue = false;
                            buttonOpenPort.Text = "Открыть порт";
                            buttonSendString.Enabled = false;
                            needToCloseSerialPort = true;
                         }));
                         break;
                      default:
                         recievestring = "";
                         break;
                   }
                }
             }
             else
             {
                // Frame mode: apart from case 0, each case stores one byte per pass and acts only
                // when InCommandArrayCounterBytes reaches 50, then resets the counter for the next
                // frame.
                switch (SessionReadWriteEE)
                {
                   // No operation pending: the byte is read and discarded so BytesToRead drops and
                   // the loop can end.
                   case 0x00:
                      MySerialPort.ReadByte();
                      break;
                   // Bulk read: each reply carries 32 EEPROM bytes at indexes 4 to 35, copied into
                   // EEArray from the current address. With 2048 bytes that makes 64 request and
                   // reply rounds. After each round the timeout is re-armed and the next block is
                   // requested at the advanced address; after the last round the mode returns to 0
                   // and the dump is drawn.
                   case 0x01:
                      InCommandArray[InCommandArrayCounterBytes] = Convert.ToByte(MySerialPort.ReadByte());
                      InCommandArrayCounterBytes++;
                      if (InCommandArrayCounterBytes == InCommandArraySize)
                      {
                         this.Invoke(new EventHandler(delegate { timerReadEE.Stop(); }));
                         cntBytes = 0;
                         // The size check keeps the copy inside EEArray; starting at 0x7E0, the 32
                         // bytes end exactly at 2048, which ends the transfer.
                         while ((EEArrayCounterBytes < EEArraySize) && (cntBytes < 32))
                         {
                            EEArray[EEArrayCounterBytes] = InCommandArray[4 + cntBytes];
                            EEArrayCounterBytes++;
                            cntBytes++;
                         }
                         InCommandArrayCounterBytes = 0;
                         if (EEArrayCounterBytes < EEArraySize)
                         {
                            this.Invoke(new EventHandler(delegate
                            {
                               timerReadEE.Interval = timerMonitorCommandTTLInterval;
                               timerReadEE.Start();
                            }));
                            SendCommandReadEE(EEArrayCounterBytes);
                         }
                         else
                         {
                            SessionReadWriteEE = 0x00;
                            this.Invoke(new EventHandler(delegate
                            {
                               timerReadEE.Stop();
                               timerReadEE.Enabled = false;
                               EEProgressBar.Value = 0;
                               ShowHexCodesInRichEdit();
                            }));
                         }
                      }
                      break;
                   // Bulk write: the device echoes the written byte at index 4. A match advances
                   // one address and sends the next single-byte write, so 2048 bytes take 2048
                   // rounds. A mismatch stops the transfer and shows the failing address.
                   case 0x02:
                      InCommandArray[InCommandArrayCounterBytes] = Convert.ToByte(MySerialPort.ReadByte());
                      InCommandArrayCounterBytes++;
                      if (InCommandArrayCounterBytes == InCommandArraySize)
                      {
                         if (EEArray[EEArrayCounterBytes] == InCommandArray[4])
                         {
                            InCommandArrayCounterBytes = 0;
                            EEArrayCounterBytes++;
                            if (EEArrayCounterBytes < EEArraySize)
                            {
                               SendCommandWriteEE(EEArrayCounterBytes);
                            }
                            else
                            {
                               this.Invoke(new EventHandler(delegate
                               {
                                  timerWriteEE.Stop();
                                  timerWriteEE.Enabled = false;
                                  EEProgressBar.Value = 0;
                               }));
                               SessionReadWriteEE = 0x00;
                            }
                         }
                         else
                         {
                            this.Invoke(new EventHandler(delegate
                            {
                               timerWriteEE.Stop();
                               timerWriteEE.Enabled = false;
                               EEProgressBar.Value = 0;
                            }));
                            SessionReadWriteEE = 0x00;
                            InCommandArrayCounterBytes = 0;
                            // The address is shown as high byte then low byte, each formatted by
                            // IntToHexString, so address 0x1A3 shows as "01 A3 ".
                            MessageBox.Show("Ошибка записи в ЕЕПРОМ по адресу-" + IntToHexString((byte)(EEArrayCounterBytes / 256)) + IntToHexString((byte)EEArrayCounterBytes), "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                         }
                      }
                      break;
                   // Single read for the edit form: stores the byte from index 4 at the current
                   // address. It then shows the value in the selected row of whichever list is on
                   // the active tab, decimal in column 2 and hex in column 3.
                   case 0x03:
                      InCommandArray[InCommandArrayCounterBytes] = Convert.ToByte(MySerialPort.ReadByte());
                      InCommandArrayCounterBytes++;
                      if (InCommandArrayCounterBytes == InCommandArraySize)
                      {
                         this.Invoke(new EventHandler(delegate { timerReadEE.Stop(); }));
                         EEArray[EEArrayCounterBytes] = InCommandArray[4];
                         InCommandArrayCounterBytes = 0;
                         SessionReadWriteEE = 0x00;
                         this.Invoke(new EventHandler(delegate
                         {
                            timerReadEE.Stop();
                            timerReadEE.Enabled = false;
                            switch (fEdit.tabControl1.SelectedIndex)
                            {
                               case 0:
                                  fEdit.listViewParameters.SelectedItems[0].SubItems[2].Text = Convert.ToString(EEArray[EEArrayCounterBytes]);
                                  fEdit.listViewParameters.SelectedItems[0].SubItems[3].Text = IntToHexString(EEArray[EEArrayCounterBytes]);
                                  fEdit.listViewParameters.Focus();
                                  break;
                               case 1:
                                  fEdit.listViewSysParams.SelectedItems[0].SubItems[2].Text = Convert.ToString(EEArray[EEArrayCounterBytes]);
                                  fEdit.listViewSysParams.SelectedItems[0].SubItems[3].Text = IntToHexString(EEArray[EEArrayCounterBytes]);
                                  fEdit.listViewSysParams.Focus();
                                  break;
                            }
                         }));
                      }
                      break;
                   // Single write for the edit form: the echoed byte is compared with the one
                   // sent. On a match the selected row shows the stored value; otherwise a message
                   // reports the failure.
                   case 0x04:
                      InCommandArray[InCommandArrayCounterBytes] = Convert.ToByte(MySerialPort.ReadByte());
                      InCommandArrayCounterBytes++;
                      if (InCommandArrayCounterBytes == InCommandArraySize)
                      {
                         this.Invoke(new EventHandler(delegate
                         {
                            timerWriteEE.Stop();
                            timerWriteEE.Enabled = false;
                            EEProgressBar.Value = 0;
                         }));
                         SessionReadWriteEE = 0x00;
                         InCommandArrayCounterBytes = 0;
                         if (EEArray[EEArrayCounterBytes] == InCommandArray[4])
                         {
                            this.Invoke(new EventHandler(delegate
                            {
                               switch (fEdit.tabControl1.SelectedIndex)
                               {
                                  case 0:
                                     fEdit.listViewParameters.SelectedItems[0].SubItems[2].Text = Convert.ToString(EEArray[EEArrayCounterBytes]);
                                     fEdit.listViewParameters.SelectedItems[0].SubItems[3].Text = IntToHexString(EEArray[EEArrayCounterBytes]);
                                     fEdit.listViewParameters.Focus();
                                     break;
                                  case 1:
                                     fEdit.listViewSysParams.SelectedItems[0].SubItems[2].Text = Convert.ToString(EEArray[EEArrayCounterBytes]);
                                     fEdit.listViewSysParams.SelectedItems[0].SubItems[3].Text = IntToHexString(EEArray[EEArrayCounterBytes]);
                                     fEdit.listViewSysParams.Focus();
                                     break;
                               }
                            }));
                         }
                         else
                         {
                            MessageBox.Show("Ошибка записи !", "Устройство <Сирена>", MessageBoxButtons.OK, MessageBoxIcon.Information);
                         }
                      }
                      break;
                   // Single read from the address box: the value lands in EEArray and in the data
                   // box, in hex or decimal as the radio buttons select, and the whole dump is
                   // redrawn.
                   case 0x07:
                      InCommandArray[InCommandArrayCounterBytes] = Convert.ToByte(MySerialPort.ReadByte());
                      InCommandArrayCounterBytes++;
                      if (InCommandArrayCounterBytes == InCommandArraySize)
                      {
                         this.Invoke(new EventHandler(delegate { timerReadEE.Stop(); }));
                         EEArray[EEArrayCounterBytes] = InCommandArray[4];
                         InCommandArrayCounterBytes = 0;
                         SessionReadWriteEE = 0x00;
                         this.Invoke(new EventHandler(delegate
                         {
                            timerReadEE.Stop();
                            timerReadEE.Enabled = false;
                            if (radioButtonHEX.Checked == true)
                            {
                               textBoxDataEEprom.Text = IntToHexString(EEArray[EEArrayCounterBytes]);
                            }
                            if (radioButtonDEC.Checked == true)
                            {
                               textBoxDataEEprom.Text = Convert.ToString(EEArray[EEArrayCounterBytes]);
                            }
                            richTextBoxReceiveStrings.Clear();
                            ShowHexCodesInRichEdit();
                         }));
                      }
                      break;
                   // Single write from the address box: the echo at index 4 decides which of the
                   // two messages is shown.
                   case 0x08:
                      InCommandArray[InCommandArrayCounterBytes] = Convert.ToByte(MySerialPort.ReadByte());
                      InCommandArrayCounterBytes++;
                      if (InCommandArrayCounterBytes == InCommandArraySize)
                      {
                         this.Invoke(new EventHandler(delegate
                         {
                            timerWriteEE.Stop();
                            timerWriteEE.Enabled = false;
                            EEProgressBar.Value = 0;
                         }));
                         InCommandArrayCounterBytes = 0;
                         SessionReadWriteEE = 0x00;
                         if (EEArray[EEArrayCounterBytes] == InCommandArray[4])
                         {
                            MessageBox.Show("Байт успешно записан !", "Устройство", MessageBoxButtons.OK, MessageBoxIcon.Information);
                         }
                         else
                         {
                            MessageBox.Show("Байт записан с ошибкой !", "Устройство", MessageBoxButtons.OK, MessageBoxIcon.Information);
                         }
                      }
                      break;
                   // Verify: same 32-byte rounds as the bulk read, but each received byte is
                   // compared with EEArray instead of stored. Each mismatch clears VerifyAllEEPROM
                   // and appends a row giving the address, the file byte and the device byte.
                   case 0x09:
                      InCommandArray[InCommandArrayCounterBytes] = Convert.ToByte(MySerialPort.ReadByte());
                      InCommandArrayCounterBytes++;
                      if (InCommandArrayCounterBytes == InCommandArraySize)
                      {
                         this.Invoke(new EventHandler(delegate { timerReadEE.Stop(); }));
                         cntBytes = 0;
                         while ((EEArrayCounterBytes < EEArraySize) && (cntBytes < 32))
                         {
                            if (EEArray[EEArrayCounterBytes] != InCommandArray[4 + cntBytes])
                            {
                               VerifyAllEEPROM = false;
                               // The row address is rebuilt from the big-endian address echoed in
                               // bytes 0 and 1, plus the offset in the block: header 0x01 0x20 and
                               // offset 3 give 0x123. Invoke waits for the delegate, so the static
                               // i and cntBytes it reads still hold these values.
                               i = InCommandArray[0];
                               i <<= 8;
                               i |= InCommandArray[1];
                               i += cntBytes;
                               this.Invoke(new EventHandler(delegate
                                 {
                                    // Prefix padding matches ShowHexCodesInRichEdit, so address
                                    // 0x123 prints as "0123 > ".
                                    if (i > 255)
                                    {
                                       richTextBoxReceiveStrings.AppendText("0");
                                    }
                                    else
                                    {
                                       richTextBoxReceiveStrings.AppendText("00");
                                    }
                                    richTextBoxReceiveStrings.AppendText(IntToHexString(i));
                                    if (i > 255)
                                    {
                                       richTextBoxReceiveStrings.AppendText(" ");
                                    }
                                    richTextBoxReceiveStrings.AppendText("> ");
                                    richTextBoxReceiveStrings.AppendText(IntToHexString(EEArray[EEArrayCounterBytes]));
                                    richTextBoxReceiveStrings.AppendText(" ");
                                    richTextBoxReceiveStrings.AppendText(IntToHexString(InCommandArray[4 + cntBytes]));
                                    richTextBoxReceiveStrings.AppendText("\r\n");
                                 }));
                            }
                            EEArrayCounterBytes++;
                            cntBytes++;
                         }
                         InCommandArrayCounterBytes = 0;
                         if (EEArrayCounterBytes < EEArraySize)
                         {
                            this.Invoke(new EventHandler(delegate
                            {
                               timerReadEE.Interval = timerMonitorCommandTTLInterval;
                               timerReadEE.Start();
                            }));
                            SendCommandReadEE(EEArrayCounterBytes);
                         }
                         else
                         {
                            SessionReadWriteEE = 0x00;
                            this.Invoke(new EventHandler(delegate
                            {
                               timerReadEE.Stop();
                               timerReadEE.Enabled = false;
                               EEProgressBar.Value = 0;
                               if (VerifyAllEEPROM)
                               {
                                  MessageBox.Show("Проверка удачна", "Устройство", MessageBoxButtons.OK, MessageBoxIcon.Information);
                               }
                               else
                               {
                                  MessageBox.Show("Проверка не удачна", "Устройство", MessageBoxButtons.OK, MessageBoxIcon.Information);
                               }
                            }));
                         }
                      }
                      break;
                   // Reads one byte per round from the current address up to, but not including,
                   // fEdit.SMSPinCodEEAdr + 4, then lets the edit form decode those bytes from
                   // EEArray.
                   case 0x0A:
                      InCommandArray[InCommandArrayCounterBytes] = Convert.ToByte(MySerialPort.ReadByte());
                      InCommandArrayCounterBytes++;
                      if (InCommandArrayCounterBytes == InCommandArraySize)
                      {
                         this.Invoke(new EventHandler(delegate { timerReadEE.Stop(); }));
                         EEArray[EEArrayCounterBytes] = InCommandArray[4];
                         InCommandArrayCounterBytes = 0;
                         EEArrayCounterBytes++;
                         if (EEArrayCounterBytes < fEdit.SMSPinCodEEAdr + 4)
                         {
                            this.Invoke(new EventHandler(delegate
                            {
                               timerReadEE.Interval = timerMonitorCommandTTLInterval;
                               timerReadEE.Start();
                            }));
                            SendCommandReadEE(EEArrayCounterBytes);
                         }
                         else
                         {
                            SessionReadWriteEE = 0x00;
                            this.Invoke(new EventHandler(delegate
                            {
                               timerReadEE.Stop();
                               timerReadEE.Enabled = false;
                               EEProgressBar.Value = 0;
                               fEdit.ReadSMSPinCodeFromEEArray();
                            }));
                         }
                      }
                      break;
                   // Writes byte by byte over the same range with the same echo check as the bulk
                   // write, ending in a success message or a report of the failing address.
                   case 0x0B:
                      InCommandArray[InCommandArrayCounterBytes] = Convert.ToByte(MySerialPort.ReadByte());
                      InCommandArrayCounterBytes++;
                      if (InCommandArrayCounterBytes == InCommandArraySize)
                      {
                         if (EEArray[EEArrayCounterBytes] == InCommandArray[4])
                         {
                            InCommandArrayCounterBytes = 0;
                            EEArrayCounterBytes++;
                            if (EEArrayCounterBytes < fEdit.SMSPinCodEEAdr + 4)
                            {
                               SendCommandWriteEE(EEArrayCounterBytes);
                            }
                            else
                            {
                               this.Invoke(new EventHandler(delegate
                               {
                                  timerWriteEE.Stop();
                                  timerWriteEE.Enabled = false;
                                  EEProgressBar.Value = 0;
                               }));
                               SessionReadWriteEE = 0x00;
                               MessageBox.Show("Пин код успешно записан в устройство!", "СМС", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                         }
                         else
                         {
                            this.Invoke(new EventHandler(delegate
                            {
                               timerWriteEE.Stop();
                               timerWriteEE.Enabled = false;
                               EEProgressBar.Value = 0;
                            }));
                            SessionReadWriteEE = 0x00;
                            InCommandArrayCounterBytes = 0;
                            MessageBox.Show("Ошибка записи в ЕЕПРОМ по адресу-" + IntToHexString((byte)(EEArrayCounterBytes / 256)) + IntToHexString((byte)EEArrayCounterBytes), "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                         }
                      }
                      break;
                   // Monitor reply: stops the voice timer and, if the monitor form is enabled, its
                   // command timeout, then decodes the frame and restarts that form's polling
                   // timer. If the monitor form has been disposed, the reply is dropped and the
                   // mode reset.
                   case 0x0D:
                      InCommandArray[InCommandArrayCounterBytes] = Convert.ToByte(MySerialPort.ReadByte());
                      InCommandArrayCounterBytes++;
                      if (InCommandArrayCounterBytes == InCommandArraySize)
                      {
                         this.Invoke(new EventHandler(delegate { timerVoiceCommands.Stop(); }));
                         InCommandArrayCounterBytes = 0;
                         if (fMonitor.IsDisposed == false)
                         {
                            this.Invoke(new EventHandler(delegate
                            {
                               if (fMonitor.Enabled == true)
                               {
                                  fMonitor.timerMonitorCommandTTL.Stop();
                                  fMonitor.timerMonitorCommandTTL.Enabled = false;
                               }
                               // Decoding follows the command code echoed at index 48: only
                               // CommandAskUTGSMModule fills the form, while the GPS, TS and test
                               // codes just return the mode to 0.
                               switch (InCommandArray[48])
                               {
                                  case CommandAskUTGSMModule:      
                           // Команда №0x3A - запрос показаний основных параметров устройства
               				   // 11  - тип сети  -  "NOSERVICE"; 1 - "GSM"; 2 - "GPRS"; 3 - "EDGE"; 4 - "WCDMA"; 5 - HSDPA; 6 - HSUPA; 7 - HSPDA&HSUPA
               				   // 12  - Уровень сигнала на последнем сеансе связи (CSQ)
               				   // 13  - Vреж целое число вольт
               				   // 14  - Vреж дробное число вольт (первый знак после запятой)
               				   // 15  - Vреж дробное число вольт (второй знак после запятой)
                                     fMonitor.textBoxIntTemper.Text = Convert.ToString(InCommandArray[2]) + "," + Convert.ToString(InCommandArray[3]) + " град";
                                     fMonitor.textBoxUmain.Text = Convert.ToString(InCommandArray[4]) + "," + Convert.ToString(InCommandArray[5]) + " v";
                                     fMonitor.textBoxUsub.Text = Convert.ToString(InCommandArray[6]) + "," + Convert.ToString(InCommandArray[7]) + " v";
                                     // Registration byte: 1 and 5 have their own texts, 0, 2, 3
                                     // and 4 share one, and any other value leaves the previous
                                     // text in place.
                                     switch (InCommandArray[8])
                                     {
                                        case 1:
                                           fMonitor.textBoxGSMNetReg.Text = "Родная сеть";
                                           break;
                                        case 5:
                                           fMonitor.textBoxGSMNetReg.Text = "Роуминг";
                                           break;
                                        case 0:
                                        case 2:
                                        case 3:
                                        case 4:
                                           fMonitor.textBoxGSMNetReg.Text = "Нет регистрации";
                                           break;
                                     }
                           
                                     // Values 0 to 7 map to network mode names; anything else
                                     // shows dashes.
                                     switch (InCommandArray[11])
                                     {
			                  case 0:
				            fMonitor.textBoxNetworkSystemMode.Text = "No service";
				            break;
			                  case 1:
				            fMonitor.textBoxNetworkSystemMode.Text = "GSM";
				            break;
			                  case 2:
				            fMonitor.textBoxNetworkSystemMode.Text = "GPRS";
				            break;
			                  case 3:
				            fMonitor.textBoxNetworkSystemMode.Text = "EGPRS (EDGE)";
				            break;
			                  case 4:
				            fMonitor.textBoxNetworkSystemMode.Text = "WCDMA";
				            break;
			                  case 5:
				            fMonitor.textBoxNetworkSystemMode.Text = "HSDPA only";
				            break;
			                  case 6:
				            fMonitor.textBoxNetworkSystemMode.Text = "HSUPA only";
				            break;
			                  case 7:
				            fMonitor.textBoxNetworkSystemMode.Text = "HSPA (HSDPA&HSUPA)";
				            break;
                                        default:
				            fMonitor.textBoxNetworkSystemMode.Text = "--------";
				            break;
			            }


                                     fMonitor.textBoxCSQ.Text = Convert.ToString(InCommandArray[12]) + " баллов";
                                     // Bytes 13 to 15 arrive as ASCII digits and become numbers by
                                     // subtracting 48, the code of '0'; bytes '4', '1', '2' give
                                     // "4,12 v".
                                     fMonitor.textBoxUmod.Text = Convert.ToString(InCommandArray[13] - 48) + "," + Convert.ToString(InCommandArray[14] - 48) + Convert.ToString(InCommandArray[15] - 48) + " v";
                                                
                                     //----------------Статусы Сирены----------------
                                     //----------------статус лицензии---------------
                                     fMonitor.tBLicens.Text = "Lic" + Convert.ToString(InCommandArray[16]);
                                     //----------------статус сирены---------------
                           			 // 17  - байт признаков подключенных фаз питания сирены. первый бит, если 1 - фаза A включена, второй бит, если 1 - фаза B включена, третий бит, если 1 - фаза C включена;
                           			 // 18  - байт признаков качества питания сирены. 0 - есть аварии питания, 1 - качество питания Исправно
                           			 // 19  - признаки нагрузки сирены. 0 - сирена гудит, 1 - сирена молчит
                           			 // 20  - признак исполнения команды пользователя. 0 - команда сирене не передавалась, 1 - в движке проигрывается полученная от пользователя команда
                                     fMonitor.tBSirenaPowerWorkPhase.Text = "";
                                     // Bits 0, 1 and 2 of byte 17 append A, B and C in that order,
                                     // so a value of 5 shows "AC".
                                     if ((InCommandArray[17] & 0x01) == 1)
                                     { fMonitor.tBSirenaPowerWorkPhase.Text = fMonitor.tBSirenaPowerWorkPhase.Text + "A"; }
                                     if (((InCommandArray[17] >> 1) & 0x01) == 1)
                                     { fMonitor.tBSirenaPowerWorkPhase.Text = fMonitor.tBSirenaPowerWorkPhase.Text + "B"; }
                                     if (((InCommandArray[17] >> 2) & 0x01) == 1)
                                     { fMonitor.tBSirenaPowerWorkPhase.Text = fMonitor.tBSirenaPowerWorkPhase.Text + "C"; }
                                     // Only the exact value 1 counts as good power; any other
                                     // value shows the alarm text on red.
                                     if (InCommandArray[18] == 1)
                                     { 
                                        fMonitor.tBSirenaPowerGood.Text = "Исправно"; 
                                        fMonitor.tBSirenaPowerGood.BackColor = System.Drawing.Color.Green;
                                     }
                                     else
                                     {
                                        fMonitor.tBSirenaPowerGood.Text = "Авария";
                                        fMonitor.tBSirenaPowerGood.BackColor = System.Drawing.Color.Red;
                                     }
                                     // Here the test is the other way round: anything other than 1
                                     // shows the sounding state on red.
                                     if (InCommandArray[19] != 1)
                                     { 
                                        fMonitor.tBSirenaPowerReal.Text = "Гудит";
                                        fMonitor.tBSirenaPowerReal.BackColor = System.Drawing.Color.Red;
                                     }
                                     else
                                     {
                                        fMonitor.tBSirenaPowerReal.Text = "Молчит";
                                        fMonitor.tBSirenaPowerReal.BackColor = System.Drawing.Color.Green;
                                     }
                                     if (InCommandArray[20] == 1)
                                     { 
                                        fMonitor.tBSirenaUserOnOff.Text = "Исполняется";
                                        fMonitor.tBSirenaUserOnOff.BackColor = System.Drawing.Color.Red;
                                     }
                                     else
                                     {
                                        fMonitor.tBSirenaUserOnOff.Text = "Нет";
                                        fMonitor.tBSirenaUserOnOff.BackColor = System.Drawing.Color.Green;
                                     }
                                     SessionReadWriteEE = 0x00;
                                     break;
                                  case CommandAskGPS:
                                           SessionReadWriteEE = 0x00;
                                     break;
                                  case CommandAskTS:
                                     SessionReadWriteEE = 0x00;
                                     break;
                                  // Setting ChannelNumber to 0x0F after a test reply makes
                                  // SendMonitorCommandTestTU return without sending for as long as
                                  // that value stays.
                                  case CommandTestTU:
                                     fMonitor.ChannelNumber = 0x0F;
                                     SessionReadWriteEE = 0x00;
                                     break;
                               }
                               if (fMonitor.Enabled == true)
                               {
                                  fMonitor.timerMonitorCommand.Start();
                               }
                            }));
                         }
                         else
                         {
                            SessionReadWriteEE = 0x00;
                         }
                      }
                      break;
                   // Replies to SendOtherCommands: code 11 echoed at index 48 shows bytes 0 to 7
                   // as a UID, and code 8 shows the hours, minutes and seconds from bytes 7 to 9.
                   // The mode returns to 0 whatever the code.
                   case 0x10:
                      InCommandArray[InCommandArrayCounterBytes] = Convert.ToByte(MySerialPort.ReadByte());
                      InCommandArrayCounterBytes++;
                      if (InCommandArrayCounterBytes == InCommandArraySize)
                      {
                         InCommandArrayCounterBytes = 0;
                         this.Invoke(new EventHandler(delegate
                         {
                            if (InCommandArray[48] == 11)
                            {
                               MessageBox.Show("UID - " + Convert.ToString(InCommandArray[0]) + ':' + Convert.ToString(InCommandArray[1]) + ':' + Convert.ToString(InCommandArray[2]) + ':' + Convert.ToString(InCommandArray[3]) + '-' +
                                               Convert.ToString(InCommandArray[4]) + ':' + Convert.ToString(InCommandArray[5]) + ':' + Convert.ToString(InCommandArray[6]) + ':' + Convert.ToString(InCommandArray[7]), "Sirena-контроллер", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            if (InCommandArray[48] == 8)
                            {
                               MessageBox.Show("Установлено время - " + Convert.ToString(InCommandArray[7]) + ':' + Convert.ToString(InCommandArray[8]) + ':' + Convert.ToString(InCommandArray[9]), "Sirena-контроллер", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            SessionReadWriteEE = 0x00;
                         }));
                      }
                      break;
                   default:
                      break;
                }
             }
          }
          catch (TimeoutException) { }
       }
       while (MySerialPort.BytesToRead != 0);
       // The deferred close from CLOSED or RST runs here, after the read loop, so BytesToRead is
       // not queried on a closed port.
       if (needToCloseSerialPort==true)
       {
          needToCloseSerialPort = false;
          MySerialPort.Close();
       }
    }

    /// <summary>
    /// Appends msg and a line break to the main log box on the UI thread; the message type does not
    /// affect the output.
    /// </summary>
    private void Log(LogMsgType msgtype, string msg)
    {
       this.Invoke(new EventHandler(delegate
       {
          richTextBoxReceiveStrings.AppendText(msg);
          richTextBoxReceiveStrings.AppendText("\r\n");
       }));
    }

    /// <summary>
    /// SessionOpen is cleared before sending, so the device's CLOSED or RST reply is read as text
    /// and handled by the handshake switch.
    /// </summary>
    private void buttonCloseSession_Click(object sender, EventArgs e)
    {
       SessionOpen = false;
       SendCommandCloseSession();
    }


    /// <summary>
    /// Returns the hex digits of data padded to at least two characters, then to three with a
    /// trailing space, upper-cased: 10 gives "0A " and 0x123 gives "123".
    /// </summary>
    public string IntToHexString(int data)
    {
       StringBuilder sb = new StringBuilder(data);
       sb.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ' '));
       return sb.ToString().ToUpper();
    }

    /// <summary>
    /// Parses data as a base-10 Int32, so "10" gives 10 and "0A" throws FormatException.
    /// </summary>
    public int HexStringToInt(string data)
    {
       return Convert.ToInt32(data);
    }

    /// <summary>
    /// Appends all of EEArray to the main box as a hex dump. Each 16-byte row starts with a
    /// four-digit address and "&gt; ", bytes are written as "XX " with two extra spaces after every
    /// fourth byte, and a CRLF ends the row. The row at 0x010 starts "0010 &gt; ".
    /// </summary>
    private void ShowHexCodesInRichEdit()
    {
       for(i = 0; i < EEArraySize; i++)
       {
          // The float comparison is true exactly when i is a multiple of 16; the later checks work
          // the same way for 4 and 16 with i+1.
          if (((float)i / NumberBytesInStringToShow) == (int)(i/NumberBytesInStringToShow))
          {
             // For addresses up to 0xFF the two-digit hex gets "00" in front. Above that, the
             // three-digit hex gets "0" in front and an extra space in place of the missing
             // trailing pad, so both labels take seven characters.
             if (i > 255)
             {
                richTextBoxReceiveStrings.AppendText("0");
             }
             else
             {
                richTextBoxReceiveStrings.AppendText("00");
             }
             richTextBoxReceiveStrings.AppendText(IntToHexString(i));
             if (i > 255)
             {
                richTextBoxReceiveStrings.AppendText(" ");
             }
             richTextBoxReceiveStrings.AppendText("> ");
          }
          richTextBoxReceiveStrings.AppendText(IntToHexString(EEArray[i]));
          if (((float)(i+1)/4) == (int)((i+1)/4))
          {
             richTextBoxReceiveStrings.AppendText("  ");
          }
          if (((float)(i+1)/NumberBytesInStringToShow) == (int)((i+1)/NumberBytesInStringToShow))
          {
             richTextBoxReceiveStrings.AppendText("\r\n");
          }
       }
    }

    private void richTextBoxReceiveStrings_DoubleClick(object sender, EventArgs e)
    {
      richTextBoxReceiveStrings.Clear();
    }

    /// <summary>
    /// Parses the hex address, arms the 5-second read timeout, switches the receiver to mode 7 and
    /// requests the byte; a parse error shows its message and sends nothing.
    /// </summary>
    private void buttonAddrRdByte_Click(object sender, EventArgs e)
    {
       try
       {
          EEArrayCounterBytes = Convert.ToInt32(textBoxAddrEEprom.Text, 16);
       }
       catch (System.FormatException ex1) { MessageBox.Show(ex1.Message, "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
       catch (System.ArgumentException ex2) { MessageBox.Show(ex2.Message, "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
       timerReadEE.Interval = timerMonitorCommandTTLInterval;
       timerReadEE.Enabled = true;
       SessionReadWriteEE = 0x07;
       InCommandArrayCounterBytes = 0;
       EEProgressBar.Maximum = EEArraySize;
       // Step is set equal to Maximum; SendCommandReadEE sets Value directly to the address.
       EEProgressBar.Step = EEArraySize;
       SendCommandReadEE(EEArrayCounterBytes);
    }

    /// <summary>
    /// Parses the hex address and the data in the base the radio buttons select, stores the byte in
    /// EEArray and redraws the dump. It then sends a single write in mode 8 under the 5-second
    /// timeout. The cast keeps only the low 8 bits, so 300 decimal becomes 44 and 0x1FF becomes
    /// 0xFF. An address above 0x7FF indexes past EEArray and throws.
    /// </summary>
    private void buttonAddrWrByte_Click(object sender, EventArgs e)
    {
       // 0xFF stays the value only if neither radio button is checked.
       int data = 0xff;
       try
       {
          EEArrayCounterBytes = Convert.ToInt32(textBoxAddrEEprom.Text, 16);
       }
       catch (System.FormatException ex3) { MessageBox.Show(ex3.Message, "Адрес!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
       catch (System.ArgumentException ex4) { MessageBox.Show(ex4.Message, "Адрес!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
       try
       {
          if (radioButtonHEX.Checked == true)
          {
             data = Convert.ToInt32(textBoxDataEEprom.Text, 16); 
          }
          if (radioButtonDEC.Checked == true)
          {
             data = Convert.ToInt32(textBoxDataEEprom.Text);
          }
       }
       catch (System.FormatException e4) { MessageBox.Show(e4.Message, "Данные!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
       catch (System.ArgumentException e5) { MessageBox.Show(e5.Message, "Данные!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
       EEArray[EEArrayCounterBytes] = (byte)data;
       richTextBoxReceiveStrings.Clear();
       ShowHexCodesInRichEdit();
       timerWriteEE.Interval = timerMonitorCommandTTLInterval;
       timerWriteEE.Enabled = true;
       SessionReadWriteEE = 0x08;
       InCommandArrayCounterBytes = 0;
       EEProgressBar.Maximum = EEArraySize;
       EEProgressBar.Step = EEArraySize;
       SendCommandWriteEE(EEArrayCounterBytes);
    }

    /// <summary>
    /// Asks for a file name and writes the current EEArray image to it; the name is kept in
    /// EEFileName, which SaveEEArrayToFile reads.
    /// </summary>
    private void readAllEEPROMToolStripMenuItem_Click(object sender, EventArgs e)
    {
       MySaveFileDialog = new SaveFileDialog();
       MySaveFileDialog.Title = "Сохранение настроек устройства в файл";
       MySaveFileDialog.InitialDirectory = @"c:\";
       MySaveFileDialog.Filter = "Sign files (*.srv)|*.srv|Bin files (*.bin)|*.bin|All files (*.*)|*.*";
       MySaveFileDialog.FilterIndex = 1;
       MySaveFileDialog.RestoreDirectory = true;
       if (MySaveFileDialog.ShowDialog() == DialogResult.OK)
       {
          EEFileName = MySaveFileDialog.FileName;
          SaveEEArrayToFile();
       }
    }

    /// <summary>
    /// Creates or overwrites the file with exactly 2048 bytes from EEArray. Only IOException is
    /// caught and shown; other exception types are not handled here.
    /// </summary>
    protected void SaveEEArrayToFile()
    {
       try
       {
          System.IO.FileStream fs = new System.IO.FileStream(EEFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
          fs.Write(EEArray, 0, EEArraySize);
          fs.Close();
       }
       catch (System.IO.IOException ex) { MessageBox.Show(ex.Message, "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
    }

    /// <summary>
    /// Opens EEFileName and reads up to 2048 bytes into EEArray from index 0; if the file is
    /// shorter, entries past the bytes read keep their previous values.
    /// </summary>
    protected void ReadEEArrayFromFile()
    {
       try
       {
          System.IO.FileStream fs = new System.IO.FileStream(EEFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);        
          fs.Read(EEArray, 0, EEArraySize);
          fs.Close();
       }
       catch (System.IO.IOException ex) { MessageBox.Show(ex.Message, "SimpleEditor", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
    }

    /// <summary>
    /// Loads a chosen file into EEArray, shows its path in the title bar and redraws the dump;
    /// nothing is sent to the device.
    /// </summary>
    private void writeAllEEPROMToolStripMenuItem_Click(object sender, EventArgs e)
    {
       MyOpenFileDialog = new OpenFileDialog();
       MyOpenFileDialog.Title = "Открытие файла настроек устройства";
       MyOpenFileDialog.InitialDirectory = @"c:\";
       MyOpenFileDialog.Filter = "Sign files (*.srv)|*.srv|Bin files (*.bin)|*.bin|All files (*.*)|*.*";
       MyOpenFileDialog.FilterIndex = 1;
       MyOpenFileDialog.RestoreDirectory = true;
       if (MyOpenFileDialog.ShowDialog() == DialogResult.OK)
       {
          EEFileName = MyOpenFileDialog.FileName;
          this.Text = ProgrName + "   " + EEFileName;
          ReadEEArrayFromFile();
          richTextBoxReceiveStrings.Clear();
          richTextBoxReceiveStrings.ResetText();
          ShowHexCodesInRichEdit();
       }
    }

    /// <summary>
    /// Requests the EEPROM byte at addres: the big-endian address goes in bytes 0 and 1, 0 in byte
    /// 2 and code 0x38 in byte 48. Address 419 (0x1A3) gives 0x01 and 0xA3. The progress bar is set
    /// to the address, so the address must stay within 0 and its Maximum.
    /// </summary>
    public void SendCommandReadEE(int addres)
    {
       // Invoke lets this run from the receive thread during chained transfers as well as from UI
       // handlers.
       this.Invoke(new EventHandler(delegate { EEProgressBar.Value = addres; }));
       OutCommandArray[0] = (byte)(addres / 256);
       OutCommandArray[1] = (byte)(addres - (addres / 256) * 256);
       // Bytes 3 to 47 are not rewritten here, so whatever an earlier command left there, such as
       // bytes 7 to 10 from SendOtherCommands, is sent and counted in the checksum.
       OutCommandArray[2] = 0;
       OutCommandArray[48] = ReadEEByteCommand;
       CalcCRCOutCommandArray();
       MySerialPort.Write(OutCommandArray, 0, OutCommandArraySize);
    }

    /// <summary>
    /// Same frame as a read but with code 0x39, and with the byte to write taken from EEArray at
    /// addres; the receive handler compares the device's echo with that byte.
    /// </summary>
    public void SendCommandWriteEE(int addres)
    {
       this.Invoke(new EventHandler(delegate { EEProgressBar.Value = addres; }));
       OutCommandArray[0] = (byte)(addres / 256);
       OutCommandArray[1] = (byte)(addres - (addres / 256) * 256);
       OutCommandArray[2] = EEArray[addres];
       OutCommandArray[48] = WriteEEByteCommand;
       CalcCRCOutCommandArray();
       MySerialPort.Write(OutCommandArray, 0, OutCommandArraySize);
    }

    /// <summary>
    /// Sends a voice command with the record number in byte 1, arms the 10-second voice timer and
    /// sets mode 0x0C.
    /// </summary>
    public void SendVoiceCommands(byte VoiceRecord, byte VoiceCommand)
    {
       timerVoiceCommands.Interval = timerVoiceCommandsInterval;
       timerVoiceCommands.Enabled = true;
       SessionReadWriteEE = 0x0C;
       OutCommandArray[0] = 0x00;
       OutCommandArray[1] = VoiceRecord;
       OutCommandArray[2] = 0;
       OutCommandArray[48] = VoiceCommand;
       CalcCRCOutCommandArray();
       MySerialPort.Write(OutCommandArray, 0, OutCommandArraySize);
    }

    /// <summary>
    /// Sends a monitor query with no parameters in mode 0x0D; the 0x0D case of the receive handler
    /// decodes its 50-byte reply.
    /// </summary>
    public void SendMonitorCommands(byte MonitorCommand)
    {
       SessionReadWriteEE = 0x0D;
       OutCommandArray[0] = 0x00;
       OutCommandArray[1] = 0;
       OutCommandArray[2] = 0;
       OutCommandArray[48] = MonitorCommand;
       CalcCRCOutCommandArray();
       MySerialPort.Write(OutCommandArray, 0, OutCommandArraySize);
    }

    /// <summary>
    /// Like SendMonitorCommands but with a channel number and on/off flag in bytes 0 and 1. Channel
    /// 0x0F sends nothing, and that is the value the handler sets after each test reply.
    /// </summary>
    public void SendMonitorCommandTestTU(byte MonitorCommand, byte ChannelNumber, byte ChannelOnOff)
    {
       if (ChannelNumber == 0x0F) {return;}
       SessionReadWriteEE = 0x0D;
       OutCommandArray[0] = ChannelNumber;
       OutCommandArray[1] = ChannelOnOff;
       OutCommandArray[2] = 0;
       OutCommandArray[48] = MonitorCommand;
       CalcCRCOutCommandArray();
       MySerialPort.Write(OutCommandArray, 0, OutCommandArraySize);
    }

    /// <summary>
    /// Sends a parameterless command in mode 0x0E.
    /// </summary>
    public void SendSIM20Commands(byte SIM20Command)
    {
       SessionReadWriteEE = 0x0E;
       OutCommandArray[0] = 0x00;
       OutCommandArray[1] = 0;
       OutCommandArray[2] = 0;
       OutCommandArray[48] = SIM20Command;
       CalcCRCOutCommandArray();
       MySerialPort.Write(OutCommandArray, 0, OutCommandArraySize);
    }

    /// <summary>
    /// Sends the close-session frame without changing SessionReadWriteEE; checkBoxRST chooses
    /// between 0x32 and 0x33.
    /// </summary>
    public void SendCommandCloseSession()
    {
       OutCommandArray[0] = 0x00;
       OutCommandArray[1] = 0x00;
       OutCommandArray[2] = 0x00;
       OutCommandArray[48] = (checkBoxRST.Checked == false) ? CloseSessionCommand : CloseSessionCommandRST;
       CalcCRCOutCommandArray();
       MySerialPort.Write(OutCommandArray, 0, OutCommandArraySize);
    }

    /// <summary>
    /// Sends a general command in mode 0x10, with bytes 0 to 5 cleared first. For code 0x08,
    /// _param1 1 puts _param2 as a big-endian address in bytes 0 and 1, and _param1 2 puts 0xFFFF
    /// there. Both add the current hour, minute and second in bytes 7 to 9. Code 0x0B spreads
    /// _param1 big-endian over bytes 7 to 10.
    /// </summary>
    public void SendOtherCommands(byte _command, UInt32 _param1, UInt32 _param2)
    {
       SessionReadWriteEE = 0x10;
       OutCommandArray[0] = 0x00;
       OutCommandArray[1] = 0x00;
       OutCommandArray[2] = 0x00;
       OutCommandArray[3] = 0x00;
       OutCommandArray[4] = 0x00;
       OutCommandArray[5] = 0x00;
       OutCommandArray[48] = _command;
       switch (_command)
       {
          case 0x08:
             if (_param1 == 0x01)
             {
                OutCommandArray[0] = (byte)(_param2 / 0x100);
                OutCommandArray[1] = (byte)(_param2 - (_param2 / 0x100) * 0x100);
                OutCommandArray[7] = Convert.ToByte(DateTime.Now.Hour);
                OutCommandArray[8] = Convert.ToByte(DateTime.Now.Minute);
                OutCommandArray[9] = Convert.ToByte(DateTime.Now.Second);
             }
             if (_param1 == 0x02)
             {
                OutCommandArray[0] = 0xff;
                OutCommandArray[1] = 0xff;
                OutCommandArray[7] = Convert.ToByte(DateTime.Now.Hour);
                OutCommandArray[8] = Convert.ToByte(DateTime.Now.Minute);
                OutCommandArray[9] = Convert.ToByte(DateTime.Now.Second);
             }
             break;
          case 0x0B:
             // 0x12345678 becomes 0x12, 0x34, 0x56, 0x78; each line subtracts the higher-order
             // part so that one byte remains.
             OutCommandArray[7] =  (byte)(_param1 / 0x1000000);
             OutCommandArray[8] =  (byte)(_param1 / 0x10000 - (_param1 / 0x1000000) * 0x100);
             OutCommandArray[9] =  (byte)(_param1 / 0x100 - (_param1 / 0x10000) * 0x100);
             OutCommandArray[10] = (byte)(_param1 - (_param1/0x100) * 0x100);
             break;
          default:
             break;
       }
       CalcCRCOutCommandArray();
       MySerialPort.Write(OutCommandArray, 0, OutCommandArraySize);
    }

    /// <summary>
    /// Starts the full-image read from address 0 in mode 1 under the 5-second timeout; the receive
    /// handler then chains the remaining 32-byte blocks.
    /// </summary>
    private void readAllEEPROMToolStripMenuItem1_Click(object sender, EventArgs e)
    {
       richTextBoxReceiveStrings.Clear();
       richTextBoxReceiveStrings.ResetText();
       timerReadEE.Interval = timerMonitorCommandTTLInterval;
       timerReadEE.Enabled = true;
       SessionReadWriteEE = 0x01;
       EEProgressBar.Maximum = EEArraySize;
       EEProgressBar.Step = 20;
       EEArrayCounterBytes = 0;
       InCommandArrayCounterBytes = 0;
       SendCommandReadEE(EEArrayCounterBytes);
    }

    /// <summary>
    /// Starts the full-image write from address 0 in mode 2; each matching echo makes the receive
    /// handler send the next address.
    /// </summary>
    private void writeAllEEPROMToolStripMenuItem1_Click(object sender, EventArgs e)
    {
       SessionReadWriteEE = 0x02;
       EEProgressBar.Maximum = EEArraySize;
       EEProgressBar.Step = 20;
       EEArrayCounterBytes = 0;
       InCommandArrayCounterBytes = 0;
       SendCommandWriteEE(EEArrayCounterBytes);
    }

    /// <summary>
    /// Opens a new edit form and keeps it in fEdit, which the receive handler uses in modes 3, 4,
    /// 0x0A and 0x0B.
    /// </summary>
    private void editToolStripMenuItem_Click(object sender, EventArgs e)
    {
       fEdit = new FormEdit();
       fEdit.Show();
    }

    /// <summary>
    /// Fires when no complete reply has arrived within the interval. It abandons the read, resets
    /// the mode, and reports the address and how many bytes of the frame had arrived before
    /// resetting that count.
    /// </summary>
    private void timerReadEE_Tick(object sender, EventArgs e)
    {
       timerReadEE.Stop();
       timerReadEE.Enabled = false;
       EEProgressBar.Value = 0;
       SessionReadWriteEE = 0x00;
       MessageBox.Show("Ошибка чтения из ЕЕПРОМ по адресу-" + IntToHexString((byte)(EEArrayCounterBytes / 256)) + IntToHexString((byte)EEArrayCounterBytes), "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
       MessageBox.Show("Ожидание байта в команде от сигн-и номер-" + Convert.ToString(InCommandArrayCounterBytes), "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
       InCommandArrayCounterBytes = 0;
    }

    /// <summary>
    /// Write-side counterpart of timerReadEE_Tick, armed by the single-byte write from the address
    /// box.
    /// </summary>
    private void timerWriteEE_Tick(object sender, EventArgs e)
    {
       timerWriteEE.Stop();
       timerWriteEE.Enabled = false;
       EEProgressBar.Value = 0;
       SessionReadWriteEE = 0x00;
       MessageBox.Show("Ошибка записи в ЕЕПРОМ по адресу-" + IntToHexString((byte)(EEArrayCounterBytes / 256)) + IntToHexString((byte)EEArrayCounterBytes), "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
       MessageBox.Show("Ожидание байта в команде от сигн-и номер-" + Convert.ToString(InCommandArrayCounterBytes), "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
       InCommandArrayCounterBytes = 0;
    }

    private void toolStripMenuItemResieveStringsClear_Click(object sender, EventArgs e)
    {
       richTextBoxReceiveStrings.Clear();
    }

    /// <summary>
    /// Redraws the dump from EEArray, which picks up changes made by transfers or file loads.
    /// </summary>
    private void toolStripMenuItemRecieveStringsRefresh_Click(object sender, EventArgs e)
    {
       richTextBoxReceiveStrings.Clear();
       ShowHexCodesInRichEdit();
    }


    /// <summary>
    /// Starts a verify pass in mode 9 from address 0 and resets the pass flag. The header names the
    /// columns of the mismatch rows: address, file byte, device byte.
    /// </summary>
    private void verifyAllEEPROMToolStripMenuItem_Click(object sender, EventArgs e)
    {
       richTextBoxReceiveStrings.Clear();
       richTextBoxReceiveStrings.ResetText();
       richTextBoxReceiveStrings.AppendText("Адрес Файл ЕЕПРОМ\r\n");
       timerReadEE.Interval = timerMonitorCommandTTLInterval;
       timerReadEE.Enabled = true;
       SessionReadWriteEE = 0x09;
       EEProgressBar.Maximum = EEArraySize;
       EEProgressBar.Step = 20;
       EEArrayCounterBytes = 0;
       InCommandArrayCounterBytes = 0;
       VerifyAllEEPROM = true;
       SendCommandReadEE(EEArrayCounterBytes);
    }



    /// <summary>
    /// Opens a new monitor form and keeps it in fMonitor, which mode 0x0D fills with decoded
    /// readings.
    /// </summary>
    private void MonitorToolStripMenuItem_Click(object sender, EventArgs e)
    {
       fMonitor = new FormMonitor();
       fMonitor.Show();
    }



    /// <summary>
    /// Tells the device to close an open session when the window closes; the port itself is not
    /// closed here.
    /// </summary>
    private void Form1_FormClosing(object sender, FormClosingEventArgs e)
    {
       if (SessionOpen == true)
       {
          SendCommandCloseSession();
       }
    }

    /// <summary>
    /// Parses the box as hex and writes that single byte. Text above FF raises OverflowException,
    /// which is shown like the parse errors.
    /// </summary>
    private void btSendByte_Click(object sender, EventArgs e)
    {
       try
       {
          byte[] ByteArr01;
          ByteArr01 = new byte[] { Convert.ToByte(tBSendByte.Text, 16) };
          MySerialPort.Write(ByteArr01, 0, ByteArr01.Length);
       }
       catch (System.FormatException ex1) { MessageBox.Show(ex1.Message, "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);  }
       catch (System.ArgumentException ex2) { MessageBox.Show(ex2.Message, "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);  }
       catch (System.OverflowException ex3) { MessageBox.Show(ex3.Message, "Внимание!!!", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
    }

    /// <summary>
    /// XORs bytes 0 to 48 into byte 49. A frame whose only non-zero bytes are 0x01 at index 0 and
    /// 0x38 at index 48 gets checksum 0x39.
    /// </summary>
    public void CalcCRCOutCommandArray()
    {
       ushort i;
       byte CRC;
       CRC = 0x00;
       for (i = 0; i < OutCommandArraySize - 1; i++)
       {
          CRC = (byte)(CRC ^ OutCommandArray[i]); 
       }
       OutCommandArray[OutCommandArraySize - 1] = CRC;
    }






  }
}
