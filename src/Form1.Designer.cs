namespace WindowsApplication1
{
  partial class Form1
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
       if (disposing && (components != null))
       {
          components.Dispose();
       }
       base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
       this.components = new System.ComponentModel.Container();
       this.timerReadEE = new System.Windows.Forms.Timer(this.components);
       this.label1 = new System.Windows.Forms.Label();
       this.textBoxSpeed = new System.Windows.Forms.TextBox();
       this.textBoxPortName = new System.Windows.Forms.TextBox();
       this.labelPortName = new System.Windows.Forms.Label();
       this.label3 = new System.Windows.Forms.Label();
       this.textBoxSendString = new System.Windows.Forms.TextBox();
       this.buttonSendString = new System.Windows.Forms.Button();
       this.buttonOpenPort = new System.Windows.Forms.Button();
       this.tBRecieveString = new System.Windows.Forms.TextBox();
       this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
       this.buttonCloseSession = new System.Windows.Forms.Button();
       this.richTextBoxReceiveStrings = new System.Windows.Forms.RichTextBox();
       this.contextMenuStripRecieveStrings = new System.Windows.Forms.ContextMenuStrip(this.components);
       this.toolStripMenuItemResieveStringsClear = new System.Windows.Forms.ToolStripMenuItem();
       this.toolStripMenuItemRecieveStringsRefresh = new System.Windows.Forms.ToolStripMenuItem();
       this.buttonAddrRdByte = new System.Windows.Forms.Button();
       this.buttonAddrWrByte = new System.Windows.Forms.Button();
       this.menuStrip1 = new System.Windows.Forms.MenuStrip();
       this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
       this.readAllEEPROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
       this.writeAllEEPROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
       this.eEPROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
       this.readAllEEPROMToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
       this.writeAllEEPROMToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
       this.verifyAllEEPROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
       this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
       this.MonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
       this.statusStrip1 = new System.Windows.Forms.StatusStrip();
       this.LabelSessionStatus = new System.Windows.Forms.ToolStripStatusLabel();
       this.EEProgressBar = new System.Windows.Forms.ToolStripProgressBar();
       this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
       this.timerWriteEE = new System.Windows.Forms.Timer(this.components);
       this.checkBoxRST = new System.Windows.Forms.CheckBox();
       this.textBoxAddrEEprom = new System.Windows.Forms.TextBox();
       this.label2 = new System.Windows.Forms.Label();
       this.textBoxDataEEprom = new System.Windows.Forms.TextBox();
       this.radioButtonHEX = new System.Windows.Forms.RadioButton();
       this.groupBox1 = new System.Windows.Forms.GroupBox();
       this.radioButtonDEC = new System.Windows.Forms.RadioButton();
       this.label4 = new System.Windows.Forms.Label();
       this.textBoxDataBits = new System.Windows.Forms.TextBox();
       this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
       this.timerVoiceCommands = new System.Windows.Forms.Timer(this.components);
       this.chbUSBSIM20BridgeEnable = new System.Windows.Forms.CheckBox();
       this.chBAddCREnable = new System.Windows.Forms.CheckBox();
       this.btSendByte = new System.Windows.Forms.Button();
       this.tBSendByte = new System.Windows.Forms.TextBox();
       this.label5 = new System.Windows.Forms.Label();
       this.chBAddZeroEnable = new System.Windows.Forms.CheckBox();
       this.richTBRecieveString = new System.Windows.Forms.RichTextBox();
       this.contextMenuStripRecieveStrings.SuspendLayout();
       this.menuStrip1.SuspendLayout();
       this.statusStrip1.SuspendLayout();
       this.groupBox1.SuspendLayout();
       this.SuspendLayout();
       // 
       // timerReadEE
       // 
       this.timerReadEE.Interval = 5000;
       this.timerReadEE.Tick += new System.EventHandler(this.timerReadEE_Tick);
       // 
       // label1
       // 
       this.label1.AutoSize = true;
       this.label1.Location = new System.Drawing.Point(40, 50);
       this.label1.Name = "label1";
       this.label1.Size = new System.Drawing.Size(55, 13);
       this.label1.TabIndex = 0;
       this.label1.Text = "Скорость";
       // 
       // textBoxSpeed
       // 
       this.textBoxSpeed.Enabled = false;
       this.textBoxSpeed.Location = new System.Drawing.Point(103, 47);
       this.textBoxSpeed.Name = "textBoxSpeed";
       this.textBoxSpeed.Size = new System.Drawing.Size(100, 20);
       this.textBoxSpeed.TabIndex = 2;
       this.textBoxSpeed.Text = "19200";
       // 
       // textBoxPortName
       // 
       this.textBoxPortName.Location = new System.Drawing.Point(103, 73);
       this.textBoxPortName.Name = "textBoxPortName";
       this.textBoxPortName.Size = new System.Drawing.Size(100, 20);
       this.textBoxPortName.TabIndex = 3;
       this.textBoxPortName.Text = "4";
       // 
       // labelPortName
       // 
       this.labelPortName.AutoSize = true;
       this.labelPortName.Location = new System.Drawing.Point(22, 75);
       this.labelPortName.Name = "labelPortName";
       this.labelPortName.Size = new System.Drawing.Size(73, 13);
       this.labelPortName.TabIndex = 5;
       this.labelPortName.Text = "Номер порта";
       // 
       // label3
       // 
       this.label3.AutoSize = true;
       this.label3.Location = new System.Drawing.Point(38, 101);
       this.label3.Name = "label3";
       this.label3.Size = new System.Drawing.Size(57, 13);
       this.label3.TabIndex = 6;
       this.label3.Text = "СтопБиты";
       // 
       // textBoxSendString
       // 
       this.textBoxSendString.Enabled = false;
       this.textBoxSendString.Location = new System.Drawing.Point(87, 326);
       this.textBoxSendString.Name = "textBoxSendString";
       this.textBoxSendString.Size = new System.Drawing.Size(252, 20);
       this.textBoxSendString.TabIndex = 7;
       this.textBoxSendString.Visible = false;
       // 
       // buttonSendString
       // 
       this.buttonSendString.Enabled = false;
       this.buttonSendString.Location = new System.Drawing.Point(6, 323);
       this.buttonSendString.Name = "buttonSendString";
       this.buttonSendString.Size = new System.Drawing.Size(75, 23);
       this.buttonSendString.TabIndex = 8;
       this.buttonSendString.Text = "Send string";
       this.buttonSendString.UseVisualStyleBackColor = true;
       this.buttonSendString.Visible = false;
       this.buttonSendString.Click += new System.EventHandler(this.buttonSendString_Click);
       // 
       // buttonOpenPort
       // 
       this.buttonOpenPort.Location = new System.Drawing.Point(7, 162);
       this.buttonOpenPort.Name = "buttonOpenPort";
       this.buttonOpenPort.Size = new System.Drawing.Size(102, 42);
       this.buttonOpenPort.TabIndex = 9;
       this.buttonOpenPort.Text = "Открыть\r\nпорт";
       this.buttonOpenPort.UseVisualStyleBackColor = true;
       this.buttonOpenPort.Click += new System.EventHandler(this.buttonOpenPort_Click);
       // 
       // tBRecieveString
       // 
       this.tBRecieveString.Enabled = false;
       this.tBRecieveString.Location = new System.Drawing.Point(6, 375);
       this.tBRecieveString.Name = "tBRecieveString";
       this.tBRecieveString.Size = new System.Drawing.Size(333, 20);
       this.tBRecieveString.TabIndex = 10;
       this.tBRecieveString.Visible = false;
       // 
       // buttonCloseSession
       // 
       this.buttonCloseSession.Enabled = false;
       this.buttonCloseSession.Location = new System.Drawing.Point(123, 162);
       this.buttonCloseSession.Name = "buttonCloseSession";
       this.buttonCloseSession.Size = new System.Drawing.Size(111, 42);
       this.buttonCloseSession.TabIndex = 13;
       this.buttonCloseSession.Text = "Закрыть\r\nСессию";
       this.buttonCloseSession.UseVisualStyleBackColor = true;
       this.buttonCloseSession.Click += new System.EventHandler(this.buttonCloseSession_Click);
       // 
       // richTextBoxReceiveStrings
       // 
       this.richTextBoxReceiveStrings.ContextMenuStrip = this.contextMenuStripRecieveStrings;
       this.richTextBoxReceiveStrings.Enabled = false;
       this.richTextBoxReceiveStrings.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
       this.richTextBoxReceiveStrings.Location = new System.Drawing.Point(258, 27);
       this.richTextBoxReceiveStrings.Name = "richTextBoxReceiveStrings";
       this.richTextBoxReceiveStrings.Size = new System.Drawing.Size(464, 295);
       this.richTextBoxReceiveStrings.TabIndex = 14;
       this.richTextBoxReceiveStrings.Text = "";
       this.richTextBoxReceiveStrings.Visible = false;
       this.richTextBoxReceiveStrings.DoubleClick += new System.EventHandler(this.richTextBoxReceiveStrings_DoubleClick);
       // 
       // contextMenuStripRecieveStrings
       // 
       this.contextMenuStripRecieveStrings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.toolStripMenuItemResieveStringsClear,
          this.toolStripMenuItemRecieveStringsRefresh});
       this.contextMenuStripRecieveStrings.Name = "contextMenuStripRecieveStrings";
       this.contextMenuStripRecieveStrings.Size = new System.Drawing.Size(228, 48);
       // 
       // toolStripMenuItemResieveStringsClear
       // 
       this.toolStripMenuItemResieveStringsClear.Name = "toolStripMenuItemResieveStringsClear";
       this.toolStripMenuItemResieveStringsClear.Size = new System.Drawing.Size(227, 22);
       this.toolStripMenuItemResieveStringsClear.Text = "Очистить содержимое окна";
       this.toolStripMenuItemResieveStringsClear.Click += new System.EventHandler(this.toolStripMenuItemResieveStringsClear_Click);
       // 
       // toolStripMenuItemRecieveStringsRefresh
       // 
       this.toolStripMenuItemRecieveStringsRefresh.Name = "toolStripMenuItemRecieveStringsRefresh";
       this.toolStripMenuItemRecieveStringsRefresh.Size = new System.Drawing.Size(227, 22);
       this.toolStripMenuItemRecieveStringsRefresh.Text = "Обновить содержимое окна";
       this.toolStripMenuItemRecieveStringsRefresh.Click += new System.EventHandler(this.toolStripMenuItemRecieveStringsRefresh_Click);
       // 
       // buttonAddrRdByte
       // 
       this.buttonAddrRdByte.Enabled = false;
       this.buttonAddrRdByte.Location = new System.Drawing.Point(643, 339);
       this.buttonAddrRdByte.Name = "buttonAddrRdByte";
       this.buttonAddrRdByte.Size = new System.Drawing.Size(75, 23);
       this.buttonAddrRdByte.TabIndex = 17;
       this.buttonAddrRdByte.Text = "Считать";
       this.buttonAddrRdByte.UseVisualStyleBackColor = true;
       this.buttonAddrRdByte.Visible = false;
       this.buttonAddrRdByte.Click += new System.EventHandler(this.buttonAddrRdByte_Click);
       // 
       // buttonAddrWrByte
       // 
       this.buttonAddrWrByte.Enabled = false;
       this.buttonAddrWrByte.Location = new System.Drawing.Point(643, 368);
       this.buttonAddrWrByte.Name = "buttonAddrWrByte";
       this.buttonAddrWrByte.Size = new System.Drawing.Size(75, 23);
       this.buttonAddrWrByte.TabIndex = 19;
       this.buttonAddrWrByte.Text = "Записать";
       this.buttonAddrWrByte.UseVisualStyleBackColor = true;
       this.buttonAddrWrByte.Visible = false;
       this.buttonAddrWrByte.Click += new System.EventHandler(this.buttonAddrWrByte_Click);
       // 
       // menuStrip1
       // 
       this.menuStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
       this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.toolStripMenuItem2,
          this.eEPROMToolStripMenuItem,
          this.editToolStripMenuItem,
          this.MonitorToolStripMenuItem});
       this.menuStrip1.Location = new System.Drawing.Point(0, 0);
       this.menuStrip1.Name = "menuStrip1";
       this.menuStrip1.Size = new System.Drawing.Size(730, 24);
       this.menuStrip1.TabIndex = 22;
       this.menuStrip1.Text = "Монитор";
       // 
       // toolStripMenuItem2
       // 
       this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.readAllEEPROMToolStripMenuItem,
          this.writeAllEEPROMToolStripMenuItem});
       this.toolStripMenuItem2.Name = "toolStripMenuItem2";
       this.toolStripMenuItem2.Size = new System.Drawing.Size(45, 20);
       this.toolStripMenuItem2.Text = "Файл";
       // 
       // readAllEEPROMToolStripMenuItem
       // 
       this.readAllEEPROMToolStripMenuItem.Name = "readAllEEPROMToolStripMenuItem";
       this.readAllEEPROMToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
       this.readAllEEPROMToolStripMenuItem.Text = "Сохранить настройки в файл";
       this.readAllEEPROMToolStripMenuItem.Click += new System.EventHandler(this.readAllEEPROMToolStripMenuItem_Click);
       // 
       // writeAllEEPROMToolStripMenuItem
       // 
       this.writeAllEEPROMToolStripMenuItem.Name = "writeAllEEPROMToolStripMenuItem";
       this.writeAllEEPROMToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
       this.writeAllEEPROMToolStripMenuItem.Text = "Открыть файл настроек";
       this.writeAllEEPROMToolStripMenuItem.Click += new System.EventHandler(this.writeAllEEPROMToolStripMenuItem_Click);
       // 
       // eEPROMToolStripMenuItem
       // 
       this.eEPROMToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.readAllEEPROMToolStripMenuItem1,
          this.writeAllEEPROMToolStripMenuItem1,
          this.verifyAllEEPROMToolStripMenuItem});
       this.eEPROMToolStripMenuItem.Enabled = false;
       this.eEPROMToolStripMenuItem.Name = "eEPROMToolStripMenuItem";
       this.eEPROMToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
       this.eEPROMToolStripMenuItem.Text = "Память";
       // 
       // readAllEEPROMToolStripMenuItem1
       // 
       this.readAllEEPROMToolStripMenuItem1.Name = "readAllEEPROMToolStripMenuItem1";
       this.readAllEEPROMToolStripMenuItem1.Size = new System.Drawing.Size(210, 22);
       this.readAllEEPROMToolStripMenuItem1.Text = "Считать весь ЕЕПРОМ";
       this.readAllEEPROMToolStripMenuItem1.Click += new System.EventHandler(this.readAllEEPROMToolStripMenuItem1_Click);
       // 
       // writeAllEEPROMToolStripMenuItem1
       // 
       this.writeAllEEPROMToolStripMenuItem1.Name = "writeAllEEPROMToolStripMenuItem1";
       this.writeAllEEPROMToolStripMenuItem1.Size = new System.Drawing.Size(210, 22);
       this.writeAllEEPROMToolStripMenuItem1.Text = "Записать весь ЕЕПРОМ";
       this.writeAllEEPROMToolStripMenuItem1.Click += new System.EventHandler(this.writeAllEEPROMToolStripMenuItem1_Click);
       // 
       // verifyAllEEPROMToolStripMenuItem
       // 
       this.verifyAllEEPROMToolStripMenuItem.Name = "verifyAllEEPROMToolStripMenuItem";
       this.verifyAllEEPROMToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
       this.verifyAllEEPROMToolStripMenuItem.Text = "Проверить весь ЕЕПРОМ";
       this.verifyAllEEPROMToolStripMenuItem.Click += new System.EventHandler(this.verifyAllEEPROMToolStripMenuItem_Click);
       // 
       // editToolStripMenuItem
       // 
       this.editToolStripMenuItem.Name = "editToolStripMenuItem";
       this.editToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
       this.editToolStripMenuItem.Text = "Настройки";
       this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
       // 
       // MonitorToolStripMenuItem
       // 
       this.MonitorToolStripMenuItem.Name = "MonitorToolStripMenuItem";
       this.MonitorToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
       this.MonitorToolStripMenuItem.Text = "Монитор";
       this.MonitorToolStripMenuItem.Click += new System.EventHandler(this.MonitorToolStripMenuItem_Click);
       // 
       // statusStrip1
       // 
       this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.LabelSessionStatus,
          this.EEProgressBar});
       this.statusStrip1.Location = new System.Drawing.Point(0, 401);
       this.statusStrip1.Name = "statusStrip1";
       this.statusStrip1.Size = new System.Drawing.Size(730, 22);
       this.statusStrip1.TabIndex = 23;
       this.statusStrip1.Text = "statusStrip1";
       // 
       // LabelSessionStatus
       // 
       this.LabelSessionStatus.Name = "LabelSessionStatus";
       this.LabelSessionStatus.Size = new System.Drawing.Size(109, 17);
       this.LabelSessionStatus.Text = "toolStripStatusLabel1";
       // 
       // EEProgressBar
       // 
       this.EEProgressBar.Name = "EEProgressBar";
       this.EEProgressBar.Size = new System.Drawing.Size(100, 16);
       // 
       // timerWriteEE
       // 
       this.timerWriteEE.Interval = 5000;
       this.timerWriteEE.Tick += new System.EventHandler(this.timerWriteEE_Tick);
       // 
       // checkBoxRST
       // 
       this.checkBoxRST.AutoSize = true;
       this.checkBoxRST.Location = new System.Drawing.Point(124, 209);
       this.checkBoxRST.Name = "checkBoxRST";
       this.checkBoxRST.Size = new System.Drawing.Size(111, 17);
       this.checkBoxRST.TabIndex = 27;
       this.checkBoxRST.Text = "с перезагрузкой";
       this.checkBoxRST.UseVisualStyleBackColor = true;
       // 
       // textBoxAddrEEprom
       // 
       this.textBoxAddrEEprom.Enabled = false;
       this.textBoxAddrEEprom.Location = new System.Drawing.Point(414, 371);
       this.textBoxAddrEEprom.Name = "textBoxAddrEEprom";
       this.textBoxAddrEEprom.Size = new System.Drawing.Size(66, 20);
       this.textBoxAddrEEprom.TabIndex = 28;
       this.textBoxAddrEEprom.Visible = false;
       // 
       // label2
       // 
       this.label2.AutoSize = true;
       this.label2.Enabled = false;
       this.label2.Location = new System.Drawing.Point(411, 355);
       this.label2.Name = "label2";
       this.label2.Size = new System.Drawing.Size(69, 13);
       this.label2.TabIndex = 29;
       this.label2.Text = "Адрес (HEX)";
       this.label2.Visible = false;
       // 
       // textBoxDataEEprom
       // 
       this.textBoxDataEEprom.Enabled = false;
       this.textBoxDataEEprom.Location = new System.Drawing.Point(507, 371);
       this.textBoxDataEEprom.Name = "textBoxDataEEprom";
       this.textBoxDataEEprom.Size = new System.Drawing.Size(115, 20);
       this.textBoxDataEEprom.TabIndex = 31;
       this.textBoxDataEEprom.Visible = false;
       // 
       // radioButtonHEX
       // 
       this.radioButtonHEX.AutoSize = true;
       this.radioButtonHEX.Checked = true;
       this.radioButtonHEX.Location = new System.Drawing.Point(6, 19);
       this.radioButtonHEX.Name = "radioButtonHEX";
       this.radioButtonHEX.Size = new System.Drawing.Size(47, 17);
       this.radioButtonHEX.TabIndex = 32;
       this.radioButtonHEX.TabStop = true;
       this.radioButtonHEX.Text = "HEX";
       this.radioButtonHEX.UseVisualStyleBackColor = true;
       // 
       // groupBox1
       // 
       this.groupBox1.Controls.Add(this.radioButtonDEC);
       this.groupBox1.Controls.Add(this.radioButtonHEX);
       this.groupBox1.Enabled = false;
       this.groupBox1.Location = new System.Drawing.Point(507, 326);
       this.groupBox1.Name = "groupBox1";
       this.groupBox1.Size = new System.Drawing.Size(115, 39);
       this.groupBox1.TabIndex = 33;
       this.groupBox1.TabStop = false;
       this.groupBox1.Text = "Данные";
       this.groupBox1.Visible = false;
       // 
       // radioButtonDEC
       // 
       this.radioButtonDEC.AutoSize = true;
       this.radioButtonDEC.Location = new System.Drawing.Point(59, 19);
       this.radioButtonDEC.Name = "radioButtonDEC";
       this.radioButtonDEC.Size = new System.Drawing.Size(47, 17);
       this.radioButtonDEC.TabIndex = 33;
       this.radioButtonDEC.Text = "DEC";
       this.radioButtonDEC.UseVisualStyleBackColor = true;
       // 
       // label4
       // 
       this.label4.AutoSize = true;
       this.label4.Location = new System.Drawing.Point(35, 126);
       this.label4.Name = "label4";
       this.label4.Size = new System.Drawing.Size(59, 13);
       this.label4.TabIndex = 36;
       this.label4.Text = "ДатаБиты";
       // 
       // textBoxDataBits
       // 
       this.textBoxDataBits.Enabled = false;
       this.textBoxDataBits.Location = new System.Drawing.Point(103, 124);
       this.textBoxDataBits.Name = "textBoxDataBits";
       this.textBoxDataBits.Size = new System.Drawing.Size(100, 20);
       this.textBoxDataBits.TabIndex = 35;
       this.textBoxDataBits.Text = "8";
       // 
       // comboBoxStopBits
       // 
       this.comboBoxStopBits.Enabled = false;
       this.comboBoxStopBits.FormattingEnabled = true;
       this.comboBoxStopBits.Items.AddRange(new object[] {
          "One",
          "Two"});
       this.comboBoxStopBits.Location = new System.Drawing.Point(103, 99);
       this.comboBoxStopBits.Name = "comboBoxStopBits";
       this.comboBoxStopBits.Size = new System.Drawing.Size(100, 21);
       this.comboBoxStopBits.TabIndex = 37;
       this.comboBoxStopBits.Text = "One";
       // 
       // chbUSBSIM20BridgeEnable
       // 
       this.chbUSBSIM20BridgeEnable.AutoSize = true;
       this.chbUSBSIM20BridgeEnable.Enabled = false;
       this.chbUSBSIM20BridgeEnable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
       this.chbUSBSIM20BridgeEnable.Location = new System.Drawing.Point(7, 210);
       this.chbUSBSIM20BridgeEnable.Name = "chbUSBSIM20BridgeEnable";
       this.chbUSBSIM20BridgeEnable.Size = new System.Drawing.Size(77, 17);
       this.chbUSBSIM20BridgeEnable.TabIndex = 181;
       this.chbUSBSIM20BridgeEnable.Text = "USB Мост";
       this.chbUSBSIM20BridgeEnable.UseVisualStyleBackColor = true;
       // 
       // chBAddCREnable
       // 
       this.chBAddCREnable.AutoSize = true;
       this.chBAddCREnable.Enabled = false;
       this.chBAddCREnable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
       this.chBAddCREnable.Location = new System.Drawing.Point(7, 352);
       this.chBAddCREnable.Name = "chBAddCREnable";
       this.chBAddCREnable.Size = new System.Drawing.Size(63, 17);
       this.chBAddCREnable.TabIndex = 182;
       this.chBAddCREnable.Text = "Add CR";
       this.chBAddCREnable.UseVisualStyleBackColor = true;
       this.chBAddCREnable.Visible = false;
       // 
       // btSendByte
       // 
       this.btSendByte.Enabled = false;
       this.btSendByte.Location = new System.Drawing.Point(6, 295);
       this.btSendByte.Name = "btSendByte";
       this.btSendByte.Size = new System.Drawing.Size(75, 23);
       this.btSendByte.TabIndex = 183;
       this.btSendByte.Text = "Send byte";
       this.btSendByte.UseVisualStyleBackColor = true;
       this.btSendByte.Visible = false;
       this.btSendByte.Click += new System.EventHandler(this.btSendByte_Click);
       // 
       // tBSendByte
       // 
       this.tBSendByte.Enabled = false;
       this.tBSendByte.Location = new System.Drawing.Point(87, 297);
       this.tBSendByte.Name = "tBSendByte";
       this.tBSendByte.Size = new System.Drawing.Size(27, 20);
       this.tBSendByte.TabIndex = 184;
       this.tBSendByte.Visible = false;
       // 
       // label5
       // 
       this.label5.AutoSize = true;
       this.label5.Enabled = false;
       this.label5.Location = new System.Drawing.Point(111, 300);
       this.label5.Name = "label5";
       this.label5.Size = new System.Drawing.Size(35, 13);
       this.label5.TabIndex = 185;
       this.label5.Text = "(HEX)";
       this.label5.Visible = false;
       // 
       // chBAddZeroEnable
       // 
       this.chBAddZeroEnable.AutoSize = true;
       this.chBAddZeroEnable.Enabled = false;
       this.chBAddZeroEnable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
       this.chBAddZeroEnable.Location = new System.Drawing.Point(87, 351);
       this.chBAddZeroEnable.Name = "chBAddZeroEnable";
       this.chBAddZeroEnable.Size = new System.Drawing.Size(71, 17);
       this.chBAddZeroEnable.TabIndex = 186;
       this.chBAddZeroEnable.Text = "Add 0x00";
       this.chBAddZeroEnable.UseVisualStyleBackColor = true;
       this.chBAddZeroEnable.Visible = false;
       // 
       // richTBRecieveString
       // 
       this.richTBRecieveString.Enabled = false;
       this.richTBRecieveString.Location = new System.Drawing.Point(146, 226);
       this.richTBRecieveString.Name = "richTBRecieveString";
       this.richTBRecieveString.Size = new System.Drawing.Size(106, 93);
       this.richTBRecieveString.TabIndex = 187;
       this.richTBRecieveString.Text = "";
       this.richTBRecieveString.Visible = false;
       // 
       // Form1
       // 
       this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
       this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
       this.ClientSize = new System.Drawing.Size(730, 423);
       this.Controls.Add(this.richTBRecieveString);
       this.Controls.Add(this.label5);
       this.Controls.Add(this.chBAddZeroEnable);
       this.Controls.Add(this.tBSendByte);
       this.Controls.Add(this.btSendByte);
       this.Controls.Add(this.chbUSBSIM20BridgeEnable);
       this.Controls.Add(this.chBAddCREnable);
       this.Controls.Add(this.groupBox1);
       this.Controls.Add(this.textBoxDataEEprom);
       this.Controls.Add(this.comboBoxStopBits);
       this.Controls.Add(this.label2);
       this.Controls.Add(this.label4);
       this.Controls.Add(this.textBoxDataBits);
       this.Controls.Add(this.textBoxAddrEEprom);
       this.Controls.Add(this.statusStrip1);
       this.Controls.Add(this.checkBoxRST);
       this.Controls.Add(this.buttonAddrWrByte);
       this.Controls.Add(this.buttonCloseSession);
       this.Controls.Add(this.textBoxSpeed);
       this.Controls.Add(this.richTextBoxReceiveStrings);
       this.Controls.Add(this.buttonAddrRdByte);
       this.Controls.Add(this.buttonOpenPort);
       this.Controls.Add(this.tBRecieveString);
       this.Controls.Add(this.textBoxSendString);
       this.Controls.Add(this.labelPortName);
       this.Controls.Add(this.buttonSendString);
       this.Controls.Add(this.label3);
       this.Controls.Add(this.menuStrip1);
       this.Controls.Add(this.label1);
       this.Controls.Add(this.textBoxPortName);
       this.MainMenuStrip = this.menuStrip1;
       this.Name = "Form1";
       this.Text = "Конфигуратор";
       this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
       this.contextMenuStripRecieveStrings.ResumeLayout(false);
       this.menuStrip1.ResumeLayout(false);
       this.menuStrip1.PerformLayout();
       this.statusStrip1.ResumeLayout(false);
       this.statusStrip1.PerformLayout();
       this.groupBox1.ResumeLayout(false);
       this.groupBox1.PerformLayout();
       this.ResumeLayout(false);
       this.PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxSpeed;
    private System.Windows.Forms.TextBox textBoxPortName;
    private System.Windows.Forms.Label labelPortName;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox textBoxSendString;
    private System.Windows.Forms.Button buttonSendString;
    private System.Windows.Forms.Button buttonOpenPort;
    private System.Windows.Forms.TextBox tBRecieveString;
    private System.IO.Ports.SerialPort serialPort1;
    private System.Windows.Forms.Button buttonCloseSession;
    private System.Windows.Forms.RichTextBox richTextBoxReceiveStrings;
    private System.Windows.Forms.Button buttonAddrRdByte;
    private System.Windows.Forms.Button buttonAddrWrByte;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel LabelSessionStatus;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem readAllEEPROMToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem writeAllEEPROMToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem eEPROMToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem readAllEEPROMToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem writeAllEEPROMToolStripMenuItem1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
    public System.Windows.Forms.Timer timerReadEE;
    public System.Windows.Forms.Timer timerWriteEE;
    public System.Windows.Forms.ToolStripProgressBar EEProgressBar;
    private System.Windows.Forms.CheckBox checkBoxRST;
    private System.Windows.Forms.TextBox textBoxAddrEEprom;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox textBoxDataEEprom;
    private System.Windows.Forms.RadioButton radioButtonHEX;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.RadioButton radioButtonDEC;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripRecieveStrings;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemResieveStringsClear;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRecieveStringsRefresh;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox textBoxDataBits;
    private System.Windows.Forms.ComboBox comboBoxStopBits;
    private System.Windows.Forms.ToolStripMenuItem verifyAllEEPROMToolStripMenuItem;
    private System.Windows.Forms.Timer timerVoiceCommands;
    private System.Windows.Forms.ToolStripMenuItem MonitorToolStripMenuItem;
    private System.Windows.Forms.CheckBox chbUSBSIM20BridgeEnable;
    private System.Windows.Forms.CheckBox chBAddCREnable;
    private System.Windows.Forms.Button btSendByte;
    private System.Windows.Forms.TextBox tBSendByte;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.CheckBox chBAddZeroEnable;
    private System.Windows.Forms.RichTextBox richTBRecieveString;
  }
}
