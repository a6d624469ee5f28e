namespace WindowsApplication1
{
  partial class FormMonitor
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
       this.label1 = new System.Windows.Forms.Label();
       this.textBoxIntTemper = new System.Windows.Forms.TextBox();
       this.label2 = new System.Windows.Forms.Label();
       this.textBoxUmain = new System.Windows.Forms.TextBox();
       this.label3 = new System.Windows.Forms.Label();
       this.textBoxUsub = new System.Windows.Forms.TextBox();
       this.label4 = new System.Windows.Forms.Label();
       this.textBoxGSMNetReg = new System.Windows.Forms.TextBox();
       this.label5 = new System.Windows.Forms.Label();
       this.textBoxNetworkSystemMode = new System.Windows.Forms.TextBox();
       this.label6 = new System.Windows.Forms.Label();
       this.textBoxCSQ = new System.Windows.Forms.TextBox();
       this.label7 = new System.Windows.Forms.Label();
       this.textBoxUmod = new System.Windows.Forms.TextBox();
       this.label8 = new System.Windows.Forms.Label();
       this.tBLicens = new System.Windows.Forms.TextBox();
       this.label9 = new System.Windows.Forms.Label();
       this.tBSirenaPowerWorkPhase = new System.Windows.Forms.TextBox();
       this.label10 = new System.Windows.Forms.Label();
       this.tBSirenaPowerGood = new System.Windows.Forms.TextBox();
       this.label11 = new System.Windows.Forms.Label();
       this.tBSirenaPowerReal = new System.Windows.Forms.TextBox();
       this.label12 = new System.Windows.Forms.Label();
       this.tBSirenaUserOnOff = new System.Windows.Forms.TextBox();
       this.groupBoxTU = new System.Windows.Forms.GroupBox();
       this.labelChannel = new System.Windows.Forms.Label();
       this.comboBoxChannel = new System.Windows.Forms.ComboBox();
       this.checkBoxChannelOnOff = new System.Windows.Forms.CheckBox();
       this.buttonTestTU = new System.Windows.Forms.Button();
       this.timerMonitorCommand = new System.Windows.Forms.Timer(this.components);
       this.timerMonitorCommandTTL = new System.Windows.Forms.Timer(this.components);
       this.groupBoxTU.SuspendLayout();
       this.SuspendLayout();
       // 
       // label1
       // 
       this.label1.AutoSize = true;
       this.label1.Location = new System.Drawing.Point(12, 15);
       this.label1.Name = "label1";
       this.label1.TabIndex = 0;
       this.label1.Text = "Температура";
       // 
       // textBoxIntTemper
       // 
       this.textBoxIntTemper.Location = new System.Drawing.Point(160, 12);
       this.textBoxIntTemper.Name = "textBoxIntTemper";
       this.textBoxIntTemper.ReadOnly = true;
       this.textBoxIntTemper.Size = new System.Drawing.Size(150, 20);
       this.textBoxIntTemper.TabIndex = 1;
       // 
       // label2
       // 
       this.label2.AutoSize = true;
       this.label2.Location = new System.Drawing.Point(12, 41);
       this.label2.Name = "label2";
       this.label2.TabIndex = 2;
       this.label2.Text = "Напряжение основное";
       // 
       // textBoxUmain
       // 
       this.textBoxUmain.Location = new System.Drawing.Point(160, 38);
       this.textBoxUmain.Name = "textBoxUmain";
       this.textBoxUmain.ReadOnly = true;
       this.textBoxUmain.Size = new System.Drawing.Size(150, 20);
       this.textBoxUmain.TabIndex = 3;
       // 
       // label3
       // 
       this.label3.AutoSize = true;
       this.label3.Location = new System.Drawing.Point(12, 67);
       this.label3.Name = "label3";
       this.label3.TabIndex = 4;
       this.label3.Text = "Напряжение резервное";
       // 
       // textBoxUsub
       // 
       this.textBoxUsub.Location = new System.Drawing.Point(160, 64);
       this.textBoxUsub.Name = "textBoxUsub";
       this.textBoxUsub.ReadOnly = true;
       this.textBoxUsub.Size = new System.Drawing.Size(150, 20);
       this.textBoxUsub.TabIndex = 5;
       // 
       // label4
       // 
       this.label4.AutoSize = true;
       this.label4.Location = new System.Drawing.Point(12, 93);
       this.label4.Name = "label4";
       this.label4.TabIndex = 6;
       this.label4.Text = "Регистрация в сети";
       // 
       // textBoxGSMNetReg
       // 
       this.textBoxGSMNetReg.Location = new System.Drawing.Point(160, 90);
       this.textBoxGSMNetReg.Name = "textBoxGSMNetReg";
       this.textBoxGSMNetReg.ReadOnly = true;
       this.textBoxGSMNetReg.Size = new System.Drawing.Size(150, 20);
       this.textBoxGSMNetReg.TabIndex = 7;
       // 
       // label5
       // 
       this.label5.AutoSize = true;
       this.label5.Location = new System.Drawing.Point(12, 119);
       this.label5.Name = "label5";
       this.label5.TabIndex = 8;
       this.label5.Text = "Тип сети";
       // 
       // textBoxNetworkSystemMode
       // 
       this.textBoxNetworkSystemMode.Location = new System.Drawing.Point(160, 116);
       this.textBoxNetworkSystemMode.Name = "textBoxNetworkSystemMode";
       this.textBoxNetworkSystemMode.ReadOnly = true;
       this.textBoxNetworkSystemMode.Size = new System.Drawing.Size(150, 20);
       this.textBoxNetworkSystemMode.TabIndex = 9;
       // 
       // label6
       // 
       this.label6.AutoSize = true;
       this.label6.Location = new System.Drawing.Point(12, 145);
       this.label6.Name = "label6";
       this.label6.TabIndex = 10;
       this.label6.Text = "Уровень сигнала (CSQ)";
       // 
       // textBoxCSQ
       // 
       this.textBoxCSQ.Location = new System.Drawing.Point(160, 142);
       this.textBoxCSQ.Name = "textBoxCSQ";
       this.textBoxCSQ.ReadOnly = true;
       this.textBoxCSQ.Size = new System.Drawing.Size(150, 20);
       this.textBoxCSQ.TabIndex = 11;
       // 
       // label7
       // 
       this.label7.AutoSize = true;
       this.label7.Location = new System.Drawing.Point(12, 171);
       this.label7.Name = "label7";
       this.label7.TabIndex = 12;
       this.label7.Text = "Напряжение модуля";
       // 
       // textBoxUmod
       // 
       this.textBoxUmod.Location = new System.Drawing.Point(160, 168);
       this.textBoxUmod.Name = "textBoxUmod";
       this.textBoxUmod.ReadOnly = true;
       this.textBoxUmod.Size = new System.Drawing.Size(150, 20);
       this.textBoxUmod.TabIndex = 13;
       // 
       // label8
       // 
       this.label8.AutoSize = true;
       this.label8.Location = new System.Drawing.Point(12, 197);
       this.label8.Name = "label8";
       this.label8.TabIndex = 14;
       this.label8.Text = "Лицензия";
       // 
       // tBLicens
       // 
       this.tBLicens.Location = new System.Drawing.Point(160, 194);
       this.tBLicens.Name = "tBLicens";
       this.tBLicens.ReadOnly = true;
       this.tBLicens.Size = new System.Drawing.Size(150, 20);
       this.tBLicens.TabIndex = 15;
       // 
       // label9
       // 
       this.label9.AutoSize = true;
       this.label9.Location = new System.Drawing.Point(12, 223);
       this.label9.Name = "label9";
       this.label9.TabIndex = 16;
       this.label9.Text = "Фазы питания сирены";
       // 
       // tBSirenaPowerWorkPhase
       // 
       this.tBSirenaPowerWorkPhase.Location = new System.Drawing.Point(160, 220);
       this.tBSirenaPowerWorkPhase.Name = "tBSirenaPowerWorkPhase";
       this.tBSirenaPowerWorkPhase.ReadOnly = true;
       this.tBSirenaPowerWorkPhase.Size = new System.Drawing.Size(150, 20);
       this.tBSirenaPowerWorkPhase.TabIndex = 17;
       // 
       // label10
       // 
       this.label10.AutoSize = true;
       this.label10.Location = new System.Drawing.Point(12, 249);
       this.label10.Name = "label10";
       this.label10.TabIndex = 18;
       this.label10.Text = "Качество питания";
       // 
       // tBSirenaPowerGood
       // 
       this.tBSirenaPowerGood.Location = new System.Drawing.Point(160, 246);
       this.tBSirenaPowerGood.Name = "tBSirenaPowerGood";
       this.tBSirenaPowerGood.ReadOnly = true;
       this.tBSirenaPowerGood.Size = new System.Drawing.Size(150, 20);
       this.tBSirenaPowerGood.TabIndex = 19;
       // 
       // label11
       // 
       this.label11.AutoSize = true;
       this.label11.Location = new System.Drawing.Point(12, 275);
       this.label11.Name = "label11";
       this.label11.TabIndex = 20;
       this.label11.Text = "Нагрузка сирены";
       // 
       // tBSirenaPowerReal
       // 
       this.tBSirenaPowerReal.Location = new System.Drawing.Point(160, 272);
       this.tBSirenaPowerReal.Name = "tBSirenaPowerReal";
       this.tBSirenaPowerReal.ReadOnly = true;
       this.tBSirenaPowerReal.Size = new System.Drawing.Size(150, 20);
       this.tBSirenaPowerReal.TabIndex = 21;
       // 
       // label12
       // 
       this.label12.AutoSize = true;
       this.label12.Location = new System.Drawing.Point(12, 301);
       this.label12.Name = "label12";
       this.label12.TabIndex = 22;
       this.label12.Text = "Команда пользователя";
       // 
       // tBSirenaUserOnOff
       // 
       this.tBSirenaUserOnOff.Location = new System.Drawing.Point(160, 298);
       this.tBSirenaUserOnOff.Name = "tBSirenaUserOnOff";
       this.tBSirenaUserOnOff.ReadOnly = true;
       this.tBSirenaUserOnOff.Size = new System.Drawing.Size(150, 20);
       this.tBSirenaUserOnOff.TabIndex = 23;
       // 
       // groupBoxTU
       // 
       this.groupBoxTU.Controls.Add(this.labelChannel);
       this.groupBoxTU.Controls.Add(this.comboBoxChannel);
       this.groupBoxTU.Controls.Add(this.checkBoxChannelOnOff);
       this.groupBoxTU.Controls.Add(this.buttonTestTU);
       this.groupBoxTU.Location = new System.Drawing.Point(12, 324);
       this.groupBoxTU.Name = "groupBoxTU";
       this.groupBoxTU.Size = new System.Drawing.Size(298, 52);
       this.groupBoxTU.TabIndex = 24;
       this.groupBoxTU.TabStop = false;
       this.groupBoxTU.Text = "Тест ТУ";
       // 
       // labelChannel
       // 
       this.labelChannel.AutoSize = true;
       this.labelChannel.Location = new System.Drawing.Point(6, 23);
       this.labelChannel.Name = "labelChannel";
       this.labelChannel.TabIndex = 0;
       this.labelChannel.Text = "Канал";
       // 
       // comboBoxChannel
       // 
       this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
       this.comboBoxChannel.Items.AddRange(new object[] {
          "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14"});
       this.comboBoxChannel.Location = new System.Drawing.Point(52, 20);
       this.comboBoxChannel.Name = "comboBoxChannel";
       this.comboBoxChannel.Size = new System.Drawing.Size(45, 21);
       this.comboBoxChannel.TabIndex = 1;
       // 
       // checkBoxChannelOnOff
       // 
       this.checkBoxChannelOnOff.AutoSize = true;
       this.checkBoxChannelOnOff.Location = new System.Drawing.Point(108, 22);
       this.checkBoxChannelOnOff.Name = "checkBoxChannelOnOff";
       this.checkBoxChannelOnOff.TabIndex = 2;
       this.checkBoxChannelOnOff.Text = "Включить";
       this.checkBoxChannelOnOff.UseVisualStyleBackColor = true;
       // 
       // buttonTestTU
       // 
       this.buttonTestTU.Location = new System.Drawing.Point(210, 18);
       this.buttonTestTU.Name = "buttonTestTU";
       this.buttonTestTU.Size = new System.Drawing.Size(80, 23);
       this.buttonTestTU.TabIndex = 3;
       this.buttonTestTU.Text = "Тест";
       this.buttonTestTU.UseVisualStyleBackColor = true;
       this.buttonTestTU.Click += new System.EventHandler(this.buttonTestTU_Click);
       // 
       // timerMonitorCommand
       // 
       this.timerMonitorCommand.Enabled = true;
       this.timerMonitorCommand.Interval = Form1.timerMonitorCommandInterval;
       this.timerMonitorCommand.Tick += new System.EventHandler(this.timerMonitorCommand_Tick);
       // 
       // timerMonitorCommandTTL
       // 
       this.timerMonitorCommandTTL.Interval = Form1.timerMonitorCommandTTLInterval;
       this.timerMonitorCommandTTL.Tick += new System.EventHandler(this.timerMonitorCommandTTL_Tick);
       // 
       // FormMonitor
       // 
       this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
       this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
       this.ClientSize = new System.Drawing.Size(324, 388);
       this.Controls.Add(this.label1);
       this.Controls.Add(this.textBoxIntTemper);
       this.Controls.Add(this.label2);
       this.Controls.Add(this.textBoxUmain);
       this.Controls.Add(this.label3);
       this.Controls.Add(this.textBoxUsub);
       this.Controls.Add(this.label4);
       this.Controls.Add(this.textBoxGSMNetReg);
       this.Controls.Add(this.label5);
       this.Controls.Add(this.textBoxNetworkSystemMode);
       this.Controls.Add(this.label6);
       this.Controls.Add(this.textBoxCSQ);
       this.Controls.Add(this.label7);
       this.Controls.Add(this.textBoxUmod);
       this.Controls.Add(this.label8);
       this.Controls.Add(this.tBLicens);
       this.Controls.Add(this.label9);
       this.Controls.Add(this.tBSirenaPowerWorkPhase);
       this.Controls.Add(this.label10);
       this.Controls.Add(this.tBSirenaPowerGood);
       this.Controls.Add(this.label11);
       this.Controls.Add(this.tBSirenaPowerReal);
       this.Controls.Add(this.label12);
       this.Controls.Add(this.tBSirenaUserOnOff);
       this.Controls.Add(this.groupBoxTU);
       this.Name = "FormMonitor";
       this.Text = "Монитор";
       this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMonitor_FormClosing);
       this.groupBoxTU.ResumeLayout(false);
       this.groupBoxTU.PerformLayout();
       this.ResumeLayout(false);
       this.PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    public System.Windows.Forms.TextBox textBoxIntTemper;
    private System.Windows.Forms.Label label2;
    public System.Windows.Forms.TextBox textBoxUmain;
    private System.Windows.Forms.Label label3;
    public System.Windows.Forms.TextBox textBoxUsub;
    private System.Windows.Forms.Label label4;
    public System.Windows.Forms.TextBox textBoxGSMNetReg;
    private System.Windows.Forms.Label label5;
    public System.Windows.Forms.TextBox textBoxNetworkSystemMode;
    private System.Windows.Forms.Label label6;
    public System.Windows.Forms.TextBox textBoxCSQ;
    private System.Windows.Forms.Label label7;
    public System.Windows.Forms.TextBox textBoxUmod;
    private System.Windows.Forms.Label label8;
    public System.Windows.Forms.TextBox tBLicens;
    private System.Windows.Forms.Label label9;
    public System.Windows.Forms.TextBox tBSirenaPowerWorkPhase;
    private System.Windows.Forms.Label label10;
    public System.Windows.Forms.TextBox tBSirenaPowerGood;
    private System.Windows.Forms.Label label11;
    public System.Windows.Forms.TextBox tBSirenaPowerReal;
    private System.Windows.Forms.Label label12;
    public System.Windows.Forms.TextBox tBSirenaUserOnOff;
    private System.Windows.Forms.GroupBox groupBoxTU;
    private System.Windows.Forms.Label labelChannel;
    private System.Windows.Forms.ComboBox comboBoxChannel;
    private System.Windows.Forms.CheckBox checkBoxChannelOnOff;
    private System.Windows.Forms.Button buttonTestTU;
    public System.Windows.Forms.Timer timerMonitorCommand;
    public System.Windows.Forms.Timer timerMonitorCommandTTL;
  }
}
