namespace AlteLio.CustomControls {
    partial class FuelTankProfile {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lblSensorValueBottom = new System.Windows.Forms.Label();
            this.txtSensorValueBottom = new System.Windows.Forms.TextBox();
            this.txtSensorValueTop = new System.Windows.Forms.TextBox();
            this.txt100Vol = new System.Windows.Forms.TextBox();
            this.lbl100Level = new System.Windows.Forms.Label();
            this.lblVol100 = new System.Windows.Forms.Label();
            this.lblVol80 = new System.Windows.Forms.Label();
            this.txt80Vol = new System.Windows.Forms.TextBox();
            this.lbl80Level = new System.Windows.Forms.Label();
            this.lblVol40 = new System.Windows.Forms.Label();
            this.txt40Vol = new System.Windows.Forms.TextBox();
            this.lbl40Level = new System.Windows.Forms.Label();
            this.lblVol60 = new System.Windows.Forms.Label();
            this.txt60Vol = new System.Windows.Forms.TextBox();
            this.lbl60Level = new System.Windows.Forms.Label();
            this.lblVol0 = new System.Windows.Forms.Label();
            this.txt0Vol = new System.Windows.Forms.TextBox();
            this.lbl0Level = new System.Windows.Forms.Label();
            this.lblVol20 = new System.Windows.Forms.Label();
            this.txt20Vol = new System.Windows.Forms.TextBox();
            this.lbl20Level = new System.Windows.Forms.Label();
            this.lbl100VolLitres = new System.Windows.Forms.Label();
            this.txt100VolLitres = new System.Windows.Forms.TextBox();
            this.lbl100VolEq = new System.Windows.Forms.Label();
            this.lblVolUrgent = new System.Windows.Forms.Label();
            this.txtUrgentLevel = new System.Windows.Forms.TextBox();
            this.lblUrgentLevel = new System.Windows.Forms.Label();
            this.lblVolRefil = new System.Windows.Forms.Label();
            this.txtRefillLevel = new System.Windows.Forms.TextBox();
            this.lblRefillLevel = new System.Windows.Forms.Label();
            this.btnWriteConfig = new System.Windows.Forms.Button();
            this.grpFuelTank = new System.Windows.Forms.GroupBox();
            this.lblUrgentAlarm = new System.Windows.Forms.Label();
            this.lblRefillAlarm = new System.Windows.Forms.Label();
            this.lblLogicError = new System.Windows.Forms.Label();
            this.btnDebugToggle = new System.Windows.Forms.Button();
            this.btnPollTankValues = new System.Windows.Forms.Button();
            this.btnForceSensor = new System.Windows.Forms.Button();
            this.lblForceSensor = new System.Windows.Forms.Label();
            this.txtForceSensor = new System.Windows.Forms.TextBox();
            this.lblVolumeLitresLitres = new System.Windows.Forms.Label();
            this.lblVolumeValuePercent = new System.Windows.Forms.Label();
            this.lblLevelValuePercent = new System.Windows.Forms.Label();
            this.lblVolumeLitres = new System.Windows.Forms.Label();
            this.txtVolumeLitres = new System.Windows.Forms.TextBox();
            this.lblVolumeValue = new System.Windows.Forms.Label();
            this.txtVolumeValue = new System.Windows.Forms.TextBox();
            this.lblLevelValue = new System.Windows.Forms.Label();
            this.txtLevelValue = new System.Windows.Forms.TextBox();
            this.lblSensor = new System.Windows.Forms.Label();
            this.txtSensor = new System.Windows.Forms.TextBox();
            this.lblSensorValueTop = new System.Windows.Forms.Label();
            this.btnReadConfig = new System.Windows.Forms.Button();
            this.grpFuelTank.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSensorValueBottom
            // 
            this.lblSensorValueBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblSensorValueBottom.Location = new System.Drawing.Point(6, 17);
            this.lblSensorValueBottom.Name = "lblSensorValueBottom";
            this.lblSensorValueBottom.Size = new System.Drawing.Size(116, 26);
            this.lblSensorValueBottom.TabIndex = 0;
            this.lblSensorValueBottom.Text = "Sensor at 0% Level";
            this.lblSensorValueBottom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSensorValueBottom
            // 
            this.txtSensorValueBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtSensorValueBottom.Location = new System.Drawing.Point(122, 20);
            this.txtSensorValueBottom.Name = "txtSensorValueBottom";
            this.txtSensorValueBottom.Size = new System.Drawing.Size(41, 20);
            this.txtSensorValueBottom.TabIndex = 1;
            this.txtSensorValueBottom.Enter += new System.EventHandler(this.NormalTextBox_Enter);
            this.txtSensorValueBottom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NormalTextBox_KeyPress);
            this.txtSensorValueBottom.Leave += new System.EventHandler(this.NormalTextBox_Leave);
            // 
            // txtSensorValueTop
            // 
            this.txtSensorValueTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtSensorValueTop.Location = new System.Drawing.Point(122, 42);
            this.txtSensorValueTop.Name = "txtSensorValueTop";
            this.txtSensorValueTop.Size = new System.Drawing.Size(41, 20);
            this.txtSensorValueTop.TabIndex = 3;
            this.txtSensorValueTop.Enter += new System.EventHandler(this.NormalTextBox_Enter);
            this.txtSensorValueTop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NormalTextBox_KeyPress);
            this.txtSensorValueTop.Leave += new System.EventHandler(this.NormalTextBox_Leave);
            // 
            // txt100Vol
            // 
            this.txt100Vol.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txt100Vol.Location = new System.Drawing.Point(84, 74);
            this.txt100Vol.Name = "txt100Vol";
            this.txt100Vol.Size = new System.Drawing.Size(48, 20);
            this.txt100Vol.TabIndex = 5;
            this.txt100Vol.Enter += new System.EventHandler(this.VolumeProfile_Enter);
            this.txt100Vol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VolumeProfile_KeyPress);
            this.txt100Vol.Leave += new System.EventHandler(this.VolumeProfile_Leave);
            // 
            // lbl100Level
            // 
            this.lbl100Level.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl100Level.Location = new System.Drawing.Point(9, 74);
            this.lbl100Level.Name = "lbl100Level";
            this.lbl100Level.Size = new System.Drawing.Size(75, 21);
            this.lbl100Level.TabIndex = 4;
            this.lbl100Level.Text = "100% Level = ";
            this.lbl100Level.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVol100
            // 
            this.lblVol100.AutoSize = true;
            this.lblVol100.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblVol100.Location = new System.Drawing.Point(132, 78);
            this.lblVol100.Margin = new System.Windows.Forms.Padding(0);
            this.lblVol100.Name = "lblVol100";
            this.lblVol100.Size = new System.Drawing.Size(53, 13);
            this.lblVol100.TabIndex = 6;
            this.lblVol100.Text = "% Volume";
            // 
            // lblVol80
            // 
            this.lblVol80.AutoSize = true;
            this.lblVol80.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblVol80.Location = new System.Drawing.Point(132, 102);
            this.lblVol80.Margin = new System.Windows.Forms.Padding(0);
            this.lblVol80.Name = "lblVol80";
            this.lblVol80.Size = new System.Drawing.Size(53, 13);
            this.lblVol80.TabIndex = 9;
            this.lblVol80.Text = "% Volume";
            // 
            // txt80Vol
            // 
            this.txt80Vol.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txt80Vol.Location = new System.Drawing.Point(84, 98);
            this.txt80Vol.Name = "txt80Vol";
            this.txt80Vol.Size = new System.Drawing.Size(48, 20);
            this.txt80Vol.TabIndex = 8;
            this.txt80Vol.Enter += new System.EventHandler(this.VolumeProfile_Enter);
            this.txt80Vol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VolumeProfile_KeyPress);
            this.txt80Vol.Leave += new System.EventHandler(this.VolumeProfile_Leave);
            // 
            // lbl80Level
            // 
            this.lbl80Level.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl80Level.Location = new System.Drawing.Point(9, 98);
            this.lbl80Level.Name = "lbl80Level";
            this.lbl80Level.Size = new System.Drawing.Size(75, 21);
            this.lbl80Level.TabIndex = 7;
            this.lbl80Level.Text = "80% Level = ";
            this.lbl80Level.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVol40
            // 
            this.lblVol40.AutoSize = true;
            this.lblVol40.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblVol40.Location = new System.Drawing.Point(132, 149);
            this.lblVol40.Margin = new System.Windows.Forms.Padding(0);
            this.lblVol40.Name = "lblVol40";
            this.lblVol40.Size = new System.Drawing.Size(53, 13);
            this.lblVol40.TabIndex = 15;
            this.lblVol40.Text = "% Volume";
            // 
            // txt40Vol
            // 
            this.txt40Vol.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txt40Vol.Location = new System.Drawing.Point(84, 145);
            this.txt40Vol.Name = "txt40Vol";
            this.txt40Vol.Size = new System.Drawing.Size(48, 20);
            this.txt40Vol.TabIndex = 14;
            this.txt40Vol.Enter += new System.EventHandler(this.VolumeProfile_Enter);
            this.txt40Vol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VolumeProfile_KeyPress);
            this.txt40Vol.Leave += new System.EventHandler(this.VolumeProfile_Leave);
            // 
            // lbl40Level
            // 
            this.lbl40Level.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl40Level.Location = new System.Drawing.Point(9, 145);
            this.lbl40Level.Name = "lbl40Level";
            this.lbl40Level.Size = new System.Drawing.Size(75, 21);
            this.lbl40Level.TabIndex = 13;
            this.lbl40Level.Text = "40% Level = ";
            this.lbl40Level.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVol60
            // 
            this.lblVol60.AutoSize = true;
            this.lblVol60.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblVol60.Location = new System.Drawing.Point(132, 125);
            this.lblVol60.Margin = new System.Windows.Forms.Padding(0);
            this.lblVol60.Name = "lblVol60";
            this.lblVol60.Size = new System.Drawing.Size(53, 13);
            this.lblVol60.TabIndex = 12;
            this.lblVol60.Text = "% Volume";
            // 
            // txt60Vol
            // 
            this.txt60Vol.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txt60Vol.Location = new System.Drawing.Point(84, 121);
            this.txt60Vol.Name = "txt60Vol";
            this.txt60Vol.Size = new System.Drawing.Size(48, 20);
            this.txt60Vol.TabIndex = 11;
            this.txt60Vol.Enter += new System.EventHandler(this.VolumeProfile_Enter);
            this.txt60Vol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VolumeProfile_KeyPress);
            this.txt60Vol.Leave += new System.EventHandler(this.VolumeProfile_Leave);
            // 
            // lbl60Level
            // 
            this.lbl60Level.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl60Level.Location = new System.Drawing.Point(9, 121);
            this.lbl60Level.Name = "lbl60Level";
            this.lbl60Level.Size = new System.Drawing.Size(75, 21);
            this.lbl60Level.TabIndex = 10;
            this.lbl60Level.Text = "60% Level = ";
            this.lbl60Level.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVol0
            // 
            this.lblVol0.AutoSize = true;
            this.lblVol0.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblVol0.Location = new System.Drawing.Point(132, 196);
            this.lblVol0.Margin = new System.Windows.Forms.Padding(0);
            this.lblVol0.Name = "lblVol0";
            this.lblVol0.Size = new System.Drawing.Size(53, 13);
            this.lblVol0.TabIndex = 21;
            this.lblVol0.Text = "% Volume";
            // 
            // txt0Vol
            // 
            this.txt0Vol.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txt0Vol.Location = new System.Drawing.Point(84, 192);
            this.txt0Vol.Name = "txt0Vol";
            this.txt0Vol.Size = new System.Drawing.Size(48, 20);
            this.txt0Vol.TabIndex = 20;
            this.txt0Vol.Enter += new System.EventHandler(this.VolumeProfile_Enter);
            this.txt0Vol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VolumeProfile_KeyPress);
            this.txt0Vol.Leave += new System.EventHandler(this.VolumeProfile_Leave);
            // 
            // lbl0Level
            // 
            this.lbl0Level.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl0Level.Location = new System.Drawing.Point(12, 192);
            this.lbl0Level.Name = "lbl0Level";
            this.lbl0Level.Size = new System.Drawing.Size(72, 21);
            this.lbl0Level.TabIndex = 19;
            this.lbl0Level.Text = "0% Level = ";
            this.lbl0Level.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVol20
            // 
            this.lblVol20.AutoSize = true;
            this.lblVol20.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblVol20.Location = new System.Drawing.Point(132, 172);
            this.lblVol20.Margin = new System.Windows.Forms.Padding(0);
            this.lblVol20.Name = "lblVol20";
            this.lblVol20.Size = new System.Drawing.Size(53, 13);
            this.lblVol20.TabIndex = 18;
            this.lblVol20.Text = "% Volume";
            // 
            // txt20Vol
            // 
            this.txt20Vol.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txt20Vol.Location = new System.Drawing.Point(84, 168);
            this.txt20Vol.Name = "txt20Vol";
            this.txt20Vol.Size = new System.Drawing.Size(48, 20);
            this.txt20Vol.TabIndex = 17;
            this.txt20Vol.Enter += new System.EventHandler(this.VolumeProfile_Enter);
            this.txt20Vol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VolumeProfile_KeyPress);
            this.txt20Vol.Leave += new System.EventHandler(this.VolumeProfile_Leave);
            // 
            // lbl20Level
            // 
            this.lbl20Level.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl20Level.Location = new System.Drawing.Point(12, 168);
            this.lbl20Level.Name = "lbl20Level";
            this.lbl20Level.Size = new System.Drawing.Size(72, 21);
            this.lbl20Level.TabIndex = 16;
            this.lbl20Level.Text = "20% Level = ";
            this.lbl20Level.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl100VolLitres
            // 
            this.lbl100VolLitres.AutoSize = true;
            this.lbl100VolLitres.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl100VolLitres.Location = new System.Drawing.Point(135, 234);
            this.lbl100VolLitres.Margin = new System.Windows.Forms.Padding(0);
            this.lbl100VolLitres.Name = "lbl100VolLitres";
            this.lbl100VolLitres.Size = new System.Drawing.Size(32, 13);
            this.lbl100VolLitres.TabIndex = 24;
            this.lbl100VolLitres.Text = "Litres";
            // 
            // txt100VolLitres
            // 
            this.txt100VolLitres.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txt100VolLitres.Location = new System.Drawing.Point(84, 230);
            this.txt100VolLitres.Name = "txt100VolLitres";
            this.txt100VolLitres.Size = new System.Drawing.Size(48, 20);
            this.txt100VolLitres.TabIndex = 23;
            this.txt100VolLitres.Enter += new System.EventHandler(this.NormalTextBox_Enter);
            this.txt100VolLitres.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NormalTextBox_KeyPress);
            this.txt100VolLitres.Leave += new System.EventHandler(this.NormalTextBox_Leave);
            // 
            // lbl100VolEq
            // 
            this.lbl100VolEq.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl100VolEq.Location = new System.Drawing.Point(9, 230);
            this.lbl100VolEq.Name = "lbl100VolEq";
            this.lbl100VolEq.Size = new System.Drawing.Size(75, 21);
            this.lbl100VolEq.TabIndex = 22;
            this.lbl100VolEq.Text = "100% Volume = ";
            this.lbl100VolEq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVolUrgent
            // 
            this.lblVolUrgent.AutoSize = true;
            this.lblVolUrgent.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblVolUrgent.Location = new System.Drawing.Point(135, 298);
            this.lblVolUrgent.Margin = new System.Windows.Forms.Padding(0);
            this.lblVolUrgent.Name = "lblVolUrgent";
            this.lblVolUrgent.Size = new System.Drawing.Size(53, 13);
            this.lblVolUrgent.TabIndex = 30;
            this.lblVolUrgent.Text = "% Volume";
            // 
            // txtUrgentLevel
            // 
            this.txtUrgentLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtUrgentLevel.Location = new System.Drawing.Point(84, 294);
            this.txtUrgentLevel.Name = "txtUrgentLevel";
            this.txtUrgentLevel.Size = new System.Drawing.Size(48, 20);
            this.txtUrgentLevel.TabIndex = 29;
            this.txtUrgentLevel.Enter += new System.EventHandler(this.NormalTextBox_Enter);
            this.txtUrgentLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NormalTextBox_KeyPress);
            this.txtUrgentLevel.Leave += new System.EventHandler(this.NormalTextBox_Leave);
            // 
            // lblUrgentLevel
            // 
            this.lblUrgentLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblUrgentLevel.Location = new System.Drawing.Point(15, 294);
            this.lblUrgentLevel.Name = "lblUrgentLevel";
            this.lblUrgentLevel.Size = new System.Drawing.Size(69, 21);
            this.lblUrgentLevel.TabIndex = 28;
            this.lblUrgentLevel.Text = "Urgent Level";
            this.lblUrgentLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVolRefil
            // 
            this.lblVolRefil.AutoSize = true;
            this.lblVolRefil.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblVolRefil.Location = new System.Drawing.Point(135, 274);
            this.lblVolRefil.Margin = new System.Windows.Forms.Padding(0);
            this.lblVolRefil.Name = "lblVolRefil";
            this.lblVolRefil.Size = new System.Drawing.Size(53, 13);
            this.lblVolRefil.TabIndex = 27;
            this.lblVolRefil.Text = "% Volume";
            // 
            // txtRefillLevel
            // 
            this.txtRefillLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtRefillLevel.Location = new System.Drawing.Point(84, 270);
            this.txtRefillLevel.Name = "txtRefillLevel";
            this.txtRefillLevel.Size = new System.Drawing.Size(48, 20);
            this.txtRefillLevel.TabIndex = 26;
            this.txtRefillLevel.Enter += new System.EventHandler(this.NormalTextBox_Enter);
            this.txtRefillLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NormalTextBox_KeyPress);
            this.txtRefillLevel.Leave += new System.EventHandler(this.NormalTextBox_Leave);
            // 
            // lblRefillLevel
            // 
            this.lblRefillLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblRefillLevel.Location = new System.Drawing.Point(9, 270);
            this.lblRefillLevel.Name = "lblRefillLevel";
            this.lblRefillLevel.Size = new System.Drawing.Size(75, 21);
            this.lblRefillLevel.TabIndex = 25;
            this.lblRefillLevel.Text = "Refill Level";
            this.lblRefillLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnWriteConfig
            // 
            this.btnWriteConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnWriteConfig.Location = new System.Drawing.Point(85, 341);
            this.btnWriteConfig.Name = "btnWriteConfig";
            this.btnWriteConfig.Size = new System.Drawing.Size(77, 23);
            this.btnWriteConfig.TabIndex = 31;
            this.btnWriteConfig.Text = "Write Config";
            this.btnWriteConfig.UseVisualStyleBackColor = true;
            this.btnWriteConfig.Click += new System.EventHandler(this.btnWriteConfig_Click);
            // 
            // grpFuelTank
            // 
            this.grpFuelTank.Controls.Add(this.lblUrgentAlarm);
            this.grpFuelTank.Controls.Add(this.lblRefillAlarm);
            this.grpFuelTank.Controls.Add(this.lblLogicError);
            this.grpFuelTank.Controls.Add(this.btnDebugToggle);
            this.grpFuelTank.Controls.Add(this.btnPollTankValues);
            this.grpFuelTank.Controls.Add(this.btnForceSensor);
            this.grpFuelTank.Controls.Add(this.lblForceSensor);
            this.grpFuelTank.Controls.Add(this.txtForceSensor);
            this.grpFuelTank.Controls.Add(this.lblVolumeLitresLitres);
            this.grpFuelTank.Controls.Add(this.lblVolumeValuePercent);
            this.grpFuelTank.Controls.Add(this.lblLevelValuePercent);
            this.grpFuelTank.Controls.Add(this.lblVolumeLitres);
            this.grpFuelTank.Controls.Add(this.txtVolumeLitres);
            this.grpFuelTank.Controls.Add(this.lblVolumeValue);
            this.grpFuelTank.Controls.Add(this.txtVolumeValue);
            this.grpFuelTank.Controls.Add(this.lblLevelValue);
            this.grpFuelTank.Controls.Add(this.txtLevelValue);
            this.grpFuelTank.Controls.Add(this.lblSensor);
            this.grpFuelTank.Controls.Add(this.txtSensor);
            this.grpFuelTank.Controls.Add(this.lblSensorValueTop);
            this.grpFuelTank.Controls.Add(this.btnReadConfig);
            this.grpFuelTank.Controls.Add(this.lblSensorValueBottom);
            this.grpFuelTank.Controls.Add(this.btnWriteConfig);
            this.grpFuelTank.Controls.Add(this.txtSensorValueBottom);
            this.grpFuelTank.Controls.Add(this.lblVolUrgent);
            this.grpFuelTank.Controls.Add(this.txtUrgentLevel);
            this.grpFuelTank.Controls.Add(this.txtSensorValueTop);
            this.grpFuelTank.Controls.Add(this.lblUrgentLevel);
            this.grpFuelTank.Controls.Add(this.lbl100Level);
            this.grpFuelTank.Controls.Add(this.lblVolRefil);
            this.grpFuelTank.Controls.Add(this.txt100Vol);
            this.grpFuelTank.Controls.Add(this.txtRefillLevel);
            this.grpFuelTank.Controls.Add(this.lblVol100);
            this.grpFuelTank.Controls.Add(this.lblRefillLevel);
            this.grpFuelTank.Controls.Add(this.lbl80Level);
            this.grpFuelTank.Controls.Add(this.lbl100VolLitres);
            this.grpFuelTank.Controls.Add(this.txt80Vol);
            this.grpFuelTank.Controls.Add(this.txt100VolLitres);
            this.grpFuelTank.Controls.Add(this.lblVol80);
            this.grpFuelTank.Controls.Add(this.lbl100VolEq);
            this.grpFuelTank.Controls.Add(this.lbl60Level);
            this.grpFuelTank.Controls.Add(this.lblVol0);
            this.grpFuelTank.Controls.Add(this.txt60Vol);
            this.grpFuelTank.Controls.Add(this.txt0Vol);
            this.grpFuelTank.Controls.Add(this.lblVol60);
            this.grpFuelTank.Controls.Add(this.lbl0Level);
            this.grpFuelTank.Controls.Add(this.lbl40Level);
            this.grpFuelTank.Controls.Add(this.lblVol20);
            this.grpFuelTank.Controls.Add(this.txt40Vol);
            this.grpFuelTank.Controls.Add(this.txt20Vol);
            this.grpFuelTank.Controls.Add(this.lblVol40);
            this.grpFuelTank.Controls.Add(this.lbl20Level);
            this.grpFuelTank.Location = new System.Drawing.Point(3, 3);
            this.grpFuelTank.Name = "grpFuelTank";
            this.grpFuelTank.Size = new System.Drawing.Size(201, 367);
            this.grpFuelTank.TabIndex = 32;
            this.grpFuelTank.TabStop = false;
            this.grpFuelTank.Text = "Fuel Tank 1";
            // 
            // lblUrgentAlarm
            // 
            this.lblUrgentAlarm.AutoSize = true;
            this.lblUrgentAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblUrgentAlarm.ForeColor = System.Drawing.Color.Red;
            this.lblUrgentAlarm.Location = new System.Drawing.Point(201, 297);
            this.lblUrgentAlarm.Name = "lblUrgentAlarm";
            this.lblUrgentAlarm.Size = new System.Drawing.Size(68, 13);
            this.lblUrgentAlarm.TabIndex = 52;
            this.lblUrgentAlarm.Text = "Urgent Alarm";
            this.lblUrgentAlarm.Visible = false;
            // 
            // lblRefillAlarm
            // 
            this.lblRefillAlarm.AutoSize = true;
            this.lblRefillAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblRefillAlarm.ForeColor = System.Drawing.Color.Red;
            this.lblRefillAlarm.Location = new System.Drawing.Point(201, 275);
            this.lblRefillAlarm.Name = "lblRefillAlarm";
            this.lblRefillAlarm.Size = new System.Drawing.Size(59, 13);
            this.lblRefillAlarm.TabIndex = 51;
            this.lblRefillAlarm.Text = "Refill Alarm";
            this.lblRefillAlarm.Visible = false;
            // 
            // lblLogicError
            // 
            this.lblLogicError.AutoSize = true;
            this.lblLogicError.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblLogicError.ForeColor = System.Drawing.Color.Red;
            this.lblLogicError.Location = new System.Drawing.Point(220, 70);
            this.lblLogicError.Name = "lblLogicError";
            this.lblLogicError.Size = new System.Drawing.Size(109, 13);
            this.lblLogicError.TabIndex = 50;
            this.lblLogicError.Text = "Fuel Tank Logic Error";
            this.lblLogicError.Visible = false;
            // 
            // btnDebugToggle
            // 
            this.btnDebugToggle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDebugToggle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnDebugToggle.Location = new System.Drawing.Point(163, 341);
            this.btnDebugToggle.Margin = new System.Windows.Forms.Padding(0);
            this.btnDebugToggle.Name = "btnDebugToggle";
            this.btnDebugToggle.Size = new System.Drawing.Size(35, 23);
            this.btnDebugToggle.TabIndex = 49;
            this.btnDebugToggle.Text = "D->";
            this.btnDebugToggle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDebugToggle.UseVisualStyleBackColor = true;
            this.btnDebugToggle.Click += new System.EventHandler(this.btnDebugToggle_Click);
            // 
            // btnPollTankValues
            // 
            this.btnPollTankValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnPollTankValues.Location = new System.Drawing.Point(239, 320);
            this.btnPollTankValues.Name = "btnPollTankValues";
            this.btnPollTankValues.Size = new System.Drawing.Size(60, 41);
            this.btnPollTankValues.TabIndex = 48;
            this.btnPollTankValues.Text = "Poll Tank Values";
            this.btnPollTankValues.UseVisualStyleBackColor = true;
            this.btnPollTankValues.Click += new System.EventHandler(this.btnPollTankValues_Click);
            // 
            // btnForceSensor
            // 
            this.btnForceSensor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnForceSensor.Location = new System.Drawing.Point(314, 18);
            this.btnForceSensor.Name = "btnForceSensor";
            this.btnForceSensor.Size = new System.Drawing.Size(29, 23);
            this.btnForceSensor.TabIndex = 47;
            this.btnForceSensor.Text = "W";
            this.btnForceSensor.UseVisualStyleBackColor = true;
            this.btnForceSensor.Click += new System.EventHandler(this.btnForceSensor_Click);
            // 
            // lblForceSensor
            // 
            this.lblForceSensor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblForceSensor.Location = new System.Drawing.Point(204, 16);
            this.lblForceSensor.Name = "lblForceSensor";
            this.lblForceSensor.Size = new System.Drawing.Size(35, 26);
            this.lblForceSensor.TabIndex = 46;
            this.lblForceSensor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtForceSensor
            // 
            this.txtForceSensor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtForceSensor.Location = new System.Drawing.Point(239, 19);
            this.txtForceSensor.Name = "txtForceSensor";
            this.txtForceSensor.Size = new System.Drawing.Size(72, 20);
            this.txtForceSensor.TabIndex = 45;
            this.txtForceSensor.Enter += new System.EventHandler(this.ForceSensorTextBox_Enter);
            this.txtForceSensor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ForceSensorTextBox_KeyPress);
            this.txtForceSensor.Leave += new System.EventHandler(this.ForceSensorTextBox_Leave);
            // 
            // lblVolumeLitresLitres
            // 
            this.lblVolumeLitresLitres.AutoSize = true;
            this.lblVolumeLitresLitres.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblVolumeLitresLitres.Location = new System.Drawing.Point(311, 231);
            this.lblVolumeLitresLitres.Margin = new System.Windows.Forms.Padding(0);
            this.lblVolumeLitresLitres.Name = "lblVolumeLitresLitres";
            this.lblVolumeLitresLitres.Size = new System.Drawing.Size(32, 13);
            this.lblVolumeLitresLitres.TabIndex = 44;
            this.lblVolumeLitresLitres.Text = "Litres";
            // 
            // lblVolumeValuePercent
            // 
            this.lblVolumeValuePercent.AutoSize = true;
            this.lblVolumeValuePercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblVolumeValuePercent.Location = new System.Drawing.Point(311, 145);
            this.lblVolumeValuePercent.Margin = new System.Windows.Forms.Padding(0);
            this.lblVolumeValuePercent.Name = "lblVolumeValuePercent";
            this.lblVolumeValuePercent.Size = new System.Drawing.Size(33, 13);
            this.lblVolumeValuePercent.TabIndex = 43;
            this.lblVolumeValuePercent.Text = "% Vol";
            // 
            // lblLevelValuePercent
            // 
            this.lblLevelValuePercent.AutoSize = true;
            this.lblLevelValuePercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblLevelValuePercent.Location = new System.Drawing.Point(311, 122);
            this.lblLevelValuePercent.Margin = new System.Windows.Forms.Padding(0);
            this.lblLevelValuePercent.Name = "lblLevelValuePercent";
            this.lblLevelValuePercent.Size = new System.Drawing.Size(44, 13);
            this.lblLevelValuePercent.TabIndex = 42;
            this.lblLevelValuePercent.Text = "% Level";
            // 
            // lblVolumeLitres
            // 
            this.lblVolumeLitres.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblVolumeLitres.Location = new System.Drawing.Point(203, 224);
            this.lblVolumeLitres.Name = "lblVolumeLitres";
            this.lblVolumeLitres.Size = new System.Drawing.Size(36, 26);
            this.lblVolumeLitres.TabIndex = 41;
            this.lblVolumeLitres.Text = "Vol";
            this.lblVolumeLitres.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVolumeLitres
            // 
            this.txtVolumeLitres.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtVolumeLitres.Location = new System.Drawing.Point(239, 227);
            this.txtVolumeLitres.Name = "txtVolumeLitres";
            this.txtVolumeLitres.ReadOnly = true;
            this.txtVolumeLitres.Size = new System.Drawing.Size(72, 20);
            this.txtVolumeLitres.TabIndex = 40;
            // 
            // lblVolumeValue
            // 
            this.lblVolumeValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblVolumeValue.Location = new System.Drawing.Point(203, 139);
            this.lblVolumeValue.Name = "lblVolumeValue";
            this.lblVolumeValue.Size = new System.Drawing.Size(36, 26);
            this.lblVolumeValue.TabIndex = 39;
            this.lblVolumeValue.Text = "Vol";
            this.lblVolumeValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVolumeValue
            // 
            this.txtVolumeValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtVolumeValue.Location = new System.Drawing.Point(239, 142);
            this.txtVolumeValue.Name = "txtVolumeValue";
            this.txtVolumeValue.ReadOnly = true;
            this.txtVolumeValue.Size = new System.Drawing.Size(72, 20);
            this.txtVolumeValue.TabIndex = 38;
            // 
            // lblLevelValue
            // 
            this.lblLevelValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblLevelValue.Location = new System.Drawing.Point(204, 115);
            this.lblLevelValue.Name = "lblLevelValue";
            this.lblLevelValue.Size = new System.Drawing.Size(35, 26);
            this.lblLevelValue.TabIndex = 37;
            this.lblLevelValue.Text = "Level";
            this.lblLevelValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLevelValue
            // 
            this.txtLevelValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtLevelValue.Location = new System.Drawing.Point(239, 118);
            this.txtLevelValue.Name = "txtLevelValue";
            this.txtLevelValue.ReadOnly = true;
            this.txtLevelValue.Size = new System.Drawing.Size(72, 20);
            this.txtLevelValue.TabIndex = 36;
            // 
            // lblSensor
            // 
            this.lblSensor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblSensor.Location = new System.Drawing.Point(200, 39);
            this.lblSensor.Name = "lblSensor";
            this.lblSensor.Size = new System.Drawing.Size(40, 26);
            this.lblSensor.TabIndex = 35;
            this.lblSensor.Text = "Sensor";
            this.lblSensor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSensor
            // 
            this.txtSensor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtSensor.Location = new System.Drawing.Point(239, 42);
            this.txtSensor.Name = "txtSensor";
            this.txtSensor.ReadOnly = true;
            this.txtSensor.Size = new System.Drawing.Size(72, 20);
            this.txtSensor.TabIndex = 34;
            // 
            // lblSensorValueTop
            // 
            this.lblSensorValueTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblSensorValueTop.Location = new System.Drawing.Point(9, 39);
            this.lblSensorValueTop.Name = "lblSensorValueTop";
            this.lblSensorValueTop.Size = new System.Drawing.Size(113, 26);
            this.lblSensorValueTop.TabIndex = 33;
            this.lblSensorValueTop.Text = "Sensor at 100% Level";
            this.lblSensorValueTop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnReadConfig
            // 
            this.btnReadConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnReadConfig.Location = new System.Drawing.Point(5, 341);
            this.btnReadConfig.Name = "btnReadConfig";
            this.btnReadConfig.Size = new System.Drawing.Size(78, 23);
            this.btnReadConfig.TabIndex = 32;
            this.btnReadConfig.Text = "Read Config";
            this.btnReadConfig.UseVisualStyleBackColor = true;
            this.btnReadConfig.Click += new System.EventHandler(this.btnReadConfig_Click);
            // 
            // FuelTankProfile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpFuelTank);
            this.Name = "FuelTankProfile";
            this.Size = new System.Drawing.Size(372, 375);
            this.Load += new System.EventHandler(this.FuelTankProfile_Load);
            this.grpFuelTank.ResumeLayout(false);
            this.grpFuelTank.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblSensorValueBottom;
        private System.Windows.Forms.TextBox txtSensorValueBottom;
        private System.Windows.Forms.TextBox txtSensorValueTop;
        private System.Windows.Forms.TextBox txt100Vol;
        private System.Windows.Forms.Label lbl100Level;
        private System.Windows.Forms.Label lblVol100;
        private System.Windows.Forms.Label lblVol80;
        private System.Windows.Forms.TextBox txt80Vol;
        private System.Windows.Forms.Label lbl80Level;
        private System.Windows.Forms.Label lblVol40;
        private System.Windows.Forms.TextBox txt40Vol;
        private System.Windows.Forms.Label lbl40Level;
        private System.Windows.Forms.Label lblVol60;
        private System.Windows.Forms.TextBox txt60Vol;
        private System.Windows.Forms.Label lbl60Level;
        private System.Windows.Forms.Label lblVol0;
        private System.Windows.Forms.TextBox txt0Vol;
        private System.Windows.Forms.Label lbl0Level;
        private System.Windows.Forms.Label lblVol20;
        private System.Windows.Forms.TextBox txt20Vol;
        private System.Windows.Forms.Label lbl20Level;
        private System.Windows.Forms.Label lbl100VolLitres;
        private System.Windows.Forms.TextBox txt100VolLitres;
        private System.Windows.Forms.Label lbl100VolEq;
        private System.Windows.Forms.Label lblVolUrgent;
        private System.Windows.Forms.TextBox txtUrgentLevel;
        private System.Windows.Forms.Label lblUrgentLevel;
        private System.Windows.Forms.Label lblVolRefil;
        private System.Windows.Forms.TextBox txtRefillLevel;
        private System.Windows.Forms.Label lblRefillLevel;
        private System.Windows.Forms.Button btnWriteConfig;
        private System.Windows.Forms.GroupBox grpFuelTank;
        private System.Windows.Forms.Button btnReadConfig;
        private System.Windows.Forms.Label lblSensorValueTop;
        private System.Windows.Forms.Label lblVolumeLitresLitres;
        private System.Windows.Forms.Label lblVolumeValuePercent;
        private System.Windows.Forms.Label lblLevelValuePercent;
        private System.Windows.Forms.Label lblVolumeLitres;
        private System.Windows.Forms.TextBox txtVolumeLitres;
        private System.Windows.Forms.Label lblVolumeValue;
        private System.Windows.Forms.TextBox txtVolumeValue;
        private System.Windows.Forms.Label lblLevelValue;
        private System.Windows.Forms.TextBox txtLevelValue;
        private System.Windows.Forms.Label lblSensor;
        private System.Windows.Forms.TextBox txtSensor;
        private System.Windows.Forms.Button btnForceSensor;
        private System.Windows.Forms.Label lblForceSensor;
        private System.Windows.Forms.TextBox txtForceSensor;
        private System.Windows.Forms.Button btnPollTankValues;
        private System.Windows.Forms.Button btnDebugToggle;
        private System.Windows.Forms.Label lblUrgentAlarm;
        private System.Windows.Forms.Label lblRefillAlarm;
        private System.Windows.Forms.Label lblLogicError;
    }
}
