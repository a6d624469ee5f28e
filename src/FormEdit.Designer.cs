namespace WindowsApplication1
{
  partial class FormEdit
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
       this.tabControl1 = new System.Windows.Forms.TabControl();
       this.tabPageParameters = new System.Windows.Forms.TabPage();
       this.listViewParameters = new System.Windows.Forms.ListView();
       this.columnHeaderParamNumber = new System.Windows.Forms.ColumnHeader();
       this.columnHeaderParamAddres = new System.Windows.Forms.ColumnHeader();
       this.columnHeaderParamValue = new System.Windows.Forms.ColumnHeader();
       this.columnHeaderParamHex = new System.Windows.Forms.ColumnHeader();
       this.tabPageSysParams = new System.Windows.Forms.TabPage();
       this.listViewSysParams = new System.Windows.Forms.ListView();
       this.columnHeaderSysNumber = new System.Windows.Forms.ColumnHeader();
       this.columnHeaderSysAddres = new System.Windows.Forms.ColumnHeader();
       this.columnHeaderSysValue = new System.Windows.Forms.ColumnHeader();
       this.columnHeaderSysHex = new System.Windows.Forms.ColumnHeader();
       this.labelValue = new System.Windows.Forms.Label();
       this.textBoxValue = new System.Windows.Forms.TextBox();
       this.buttonReadByte = new System.Windows.Forms.Button();
       this.buttonWriteByte = new System.Windows.Forms.Button();
       this.groupBoxSMSPinCod = new System.Windows.Forms.GroupBox();
       this.textBoxSMSPinCod = new System.Windows.Forms.TextBox();
       this.buttonReadSMSPinCod = new System.Windows.Forms.Button();
       this.buttonWriteSMSPinCod = new System.Windows.Forms.Button();
       this.buttonSetTime = new System.Windows.Forms.Button();
       this.buttonUID = new System.Windows.Forms.Button();
       this.tabControl1.SuspendLayout();
       this.tabPageParameters.SuspendLayout();
       this.tabPageSysParams.SuspendLayout();
       this.groupBoxSMSPinCod.SuspendLayout();
       this.SuspendLayout();
       // 
       // tabControl1
       // 
       this.tabControl1.Controls.Add(this.tabPageParameters);
       this.tabControl1.Controls.Add(this.tabPageSysParams);
       this.tabControl1.Location = new System.Drawing.Point(12, 12);
       this.tabControl1.Name = "tabControl1";
       this.tabControl1.SelectedIndex = 0;
       this.tabControl1.Size = new System.Drawing.Size(300, 340);
       this.tabControl1.TabIndex = 0;
       // 
       // tabPageParameters
       // 
       this.tabPageParameters.Controls.Add(this.listViewParameters);
       this.tabPageParameters.Location = new System.Drawing.Point(4, 22);
       this.tabPageParameters.Name = "tabPageParameters";
       this.tabPageParameters.Padding = new System.Windows.Forms.Padding(3);
       this.tabPageParameters.Size = new System.Drawing.Size(292, 314);
       this.tabPageParameters.TabIndex = 0;
       this.tabPageParameters.Text = "Параметры";
       this.tabPageParameters.UseVisualStyleBackColor = true;
       // 
       // listViewParameters
       // 
       this.listViewParameters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
          this.columnHeaderParamNumber, this.columnHeaderParamAddres, this.columnHeaderParamValue, this.columnHeaderParamHex});
       this.listViewParameters.Dock = System.Windows.Forms.DockStyle.Fill;
       this.listViewParameters.FullRowSelect = true;
       this.listViewParameters.HideSelection = false;
       this.listViewParameters.MultiSelect = false;
       this.listViewParameters.Name = "listViewParameters";
       this.listViewParameters.TabIndex = 0;
       this.listViewParameters.UseCompatibleStateImageBehavior = false;
       this.listViewParameters.View = System.Windows.Forms.View.Details;
       // 
       // columnHeaderParamNumber
       // 
       this.columnHeaderParamNumber.Text = "№";
       this.columnHeaderParamNumber.Width = 40;
       // 
       // columnHeaderParamAddres
       // 
       this.columnHeaderParamAddres.Text = "Адрес";
       this.columnHeaderParamAddres.Width = 60;
       // 
       // columnHeaderParamValue
       // 
       this.columnHeaderParamValue.Text = "Значение";
       this.columnHeaderParamValue.Width = 70;
       // 
       // columnHeaderParamHex
       // 
       this.columnHeaderParamHex.Text = "HEX";
       this.columnHeaderParamHex.Width = 50;
       // 
       // tabPageSysParams
       // 
       this.tabPageSysParams.Controls.Add(this.listViewSysParams);
       this.tabPageSysParams.Location = new System.Drawing.Point(4, 22);
       this.tabPageSysParams.Name = "tabPageSysParams";
       this.tabPageSysParams.Padding = new System.Windows.Forms.Padding(3);
       this.tabPageSysParams.Size = new System.Drawing.Size(292, 314);
       this.tabPageSysParams.TabIndex = 1;
       this.tabPageSysParams.Text = "Системные параметры";
       this.tabPageSysParams.UseVisualStyleBackColor = true;
       // 
       // listViewSysParams
       // 
       this.listViewSysParams.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
          this.columnHeaderSysNumber, this.columnHeaderSysAddres, this.columnHeaderSysValue, this.columnHeaderSysHex});
       this.listViewSysParams.Dock = System.Windows.Forms.DockStyle.Fill;
       this.listViewSysParams.FullRowSelect = true;
       this.listViewSysParams.HideSelection = false;
       this.listViewSysParams.MultiSelect = false;
       this.listViewSysParams.Name = "listViewSysParams";
       this.listViewSysParams.TabIndex = 0;
       this.listViewSysParams.UseCompatibleStateImageBehavior = false;
       this.listViewSysParams.View = System.Windows.Forms.View.Details;
       // 
       // columnHeaderSysNumber
       // 
       this.columnHeaderSysNumber.Text = "№";
       this.columnHeaderSysNumber.Width = 40;
       // 
       // columnHeaderSysAddres
       // 
       this.columnHeaderSysAddres.Text = "Адрес";
       this.columnHeaderSysAddres.Width = 60;
       // 
       // columnHeaderSysValue
       // 
       this.columnHeaderSysValue.Text = "Значение";
       this.columnHeaderSysValue.Width = 70;
       // 
       // columnHeaderSysHex
       // 
       this.columnHeaderSysHex.Text = "HEX";
       this.columnHeaderSysHex.Width = 50;
       // 
       // labelValue
       // 
       this.labelValue.AutoSize = true;
       this.labelValue.Location = new System.Drawing.Point(325, 37);
       this.labelValue.Name = "labelValue";
       this.labelValue.TabIndex = 1;
       this.labelValue.Text = "Значение (0-255)";
       // 
       // textBoxValue
       // 
       this.textBoxValue.Location = new System.Drawing.Point(328, 56);
       this.textBoxValue.Name = "textBoxValue";
       this.textBoxValue.Size = new System.Drawing.Size(150, 20);
       this.textBoxValue.TabIndex = 2;
       // 
       // buttonReadByte
       // 
       this.buttonReadByte.Location = new System.Drawing.Point(328, 85);
       this.buttonReadByte.Name = "buttonReadByte";
       this.buttonReadByte.Size = new System.Drawing.Size(70, 23);
       this.buttonReadByte.TabIndex = 3;
       this.buttonReadByte.Text = "Считать";
       this.buttonReadByte.UseVisualStyleBackColor = true;
       this.buttonReadByte.Click += new System.EventHandler(this.buttonReadByte_Click);
       // 
       // buttonWriteByte
       // 
       this.buttonWriteByte.Location = new System.Drawing.Point(408, 85);
       this.buttonWriteByte.Name = "buttonWriteByte";
       this.buttonWriteByte.Size = new System.Drawing.Size(70, 23);
       this.buttonWriteByte.TabIndex = 4;
       this.buttonWriteByte.Text = "Записать";
       this.buttonWriteByte.UseVisualStyleBackColor = true;
       this.buttonWriteByte.Click += new System.EventHandler(this.buttonWriteByte_Click);
       // 
       // groupBoxSMSPinCod
       // 
       this.groupBoxSMSPinCod.Controls.Add(this.textBoxSMSPinCod);
       this.groupBoxSMSPinCod.Controls.Add(this.buttonReadSMSPinCod);
       this.groupBoxSMSPinCod.Controls.Add(this.buttonWriteSMSPinCod);
       this.groupBoxSMSPinCod.Location = new System.Drawing.Point(322, 130);
       this.groupBoxSMSPinCod.Name = "groupBoxSMSPinCod";
       this.groupBoxSMSPinCod.Size = new System.Drawing.Size(162, 80);
       this.groupBoxSMSPinCod.TabIndex = 5;
       this.groupBoxSMSPinCod.TabStop = false;
       this.groupBoxSMSPinCod.Text = "СМС пин код";
       // 
       // textBoxSMSPinCod
       // 
       this.textBoxSMSPinCod.Location = new System.Drawing.Point(6, 20);
       this.textBoxSMSPinCod.MaxLength = 4;
       this.textBoxSMSPinCod.Name = "textBoxSMSPinCod";
       this.textBoxSMSPinCod.Size = new System.Drawing.Size(150, 20);
       this.textBoxSMSPinCod.TabIndex = 0;
       // 
       // buttonReadSMSPinCod
       // 
       this.buttonReadSMSPinCod.Location = new System.Drawing.Point(6, 48);
       this.buttonReadSMSPinCod.Name = "buttonReadSMSPinCod";
       this.buttonReadSMSPinCod.Size = new System.Drawing.Size(70, 23);
       this.buttonReadSMSPinCod.TabIndex = 1;
       this.buttonReadSMSPinCod.Text = "Считать";
       this.buttonReadSMSPinCod.UseVisualStyleBackColor = true;
       this.buttonReadSMSPinCod.Click += new System.EventHandler(this.buttonReadSMSPinCod_Click);
       // 
       // buttonWriteSMSPinCod
       // 
       this.buttonWriteSMSPinCod.Location = new System.Drawing.Point(86, 48);
       this.buttonWriteSMSPinCod.Name = "buttonWriteSMSPinCod";
       this.buttonWriteSMSPinCod.Size = new System.Drawing.Size(70, 23);
       this.buttonWriteSMSPinCod.TabIndex = 2;
       this.buttonWriteSMSPinCod.Text = "Записать";
       this.buttonWriteSMSPinCod.UseVisualStyleBackColor = true;
       this.buttonWriteSMSPinCod.Click += new System.EventHandler(this.buttonWriteSMSPinCod_Click);
       // 
       // buttonSetTime
       // 
       this.buttonSetTime.Location = new System.Drawing.Point(328, 225);
       this.buttonSetTime.Name = "buttonSetTime";
       this.buttonSetTime.Size = new System.Drawing.Size(150, 23);
       this.buttonSetTime.TabIndex = 6;
       this.buttonSetTime.Text = "Установить время";
       this.buttonSetTime.UseVisualStyleBackColor = true;
       this.buttonSetTime.Click += new System.EventHandler(this.buttonSetTime_Click);
       // 
       // buttonUID
       // 
       this.buttonUID.Location = new System.Drawing.Point(328, 256);
       this.buttonUID.Name = "buttonUID";
       this.buttonUID.Size = new System.Drawing.Size(150, 23);
       this.buttonUID.TabIndex = 7;
       this.buttonUID.Text = "UID";
       this.buttonUID.UseVisualStyleBackColor = true;
       this.buttonUID.Click += new System.EventHandler(this.buttonUID_Click);
       // 
       // FormEdit
       // 
       this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
       this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
       this.ClientSize = new System.Drawing.Size(496, 364);
       this.Controls.Add(this.tabControl1);
       this.Controls.Add(this.labelValue);
       this.Controls.Add(this.textBoxValue);
       this.Controls.Add(this.buttonReadByte);
       this.Controls.Add(this.buttonWriteByte);
       this.Controls.Add(this.groupBoxSMSPinCod);
       this.Controls.Add(this.buttonSetTime);
       this.Controls.Add(this.buttonUID);
       this.Name = "FormEdit";
       this.Text = "Настройки";
       this.Load += new System.EventHandler(this.FormEdit_Load);
       this.tabControl1.ResumeLayout(false);
       this.tabPageParameters.ResumeLayout(false);
       this.tabPageSysParams.ResumeLayout(false);
       this.groupBoxSMSPinCod.ResumeLayout(false);
       this.groupBoxSMSPinCod.PerformLayout();
       this.ResumeLayout(false);
       this.PerformLayout();
    }

    public System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPageParameters;
    public System.Windows.Forms.ListView listViewParameters;
    private System.Windows.Forms.ColumnHeader columnHeaderParamNumber;
    private System.Windows.Forms.ColumnHeader columnHeaderParamAddres;
    private System.Windows.Forms.ColumnHeader columnHeaderParamValue;
    private System.Windows.Forms.ColumnHeader columnHeaderParamHex;
    private System.Windows.Forms.TabPage tabPageSysParams;
    public System.Windows.Forms.ListView listViewSysParams;
    private System.Windows.Forms.ColumnHeader columnHeaderSysNumber;
    private System.Windows.Forms.ColumnHeader columnHeaderSysAddres;
    private System.Windows.Forms.ColumnHeader columnHeaderSysValue;
    private System.Windows.Forms.ColumnHeader columnHeaderSysHex;
    private System.Windows.Forms.Label labelValue;
    private System.Windows.Forms.TextBox textBoxValue;
    private System.Windows.Forms.Button buttonReadByte;
    private System.Windows.Forms.Button buttonWriteByte;
    private System.Windows.Forms.GroupBox groupBoxSMSPinCod;
    private System.Windows.Forms.TextBox textBoxSMSPinCod;
    private System.Windows.Forms.Button buttonReadSMSPinCod;
    private System.Windows.Forms.Button buttonWriteSMSPinCod;
    private System.Windows.Forms.Button buttonSetTime;
    private System.Windows.Forms.Button buttonUID;
  }
}
