namespace AlteLio.Dialogs
{
    partial class HybridUserVars
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpUserVariables = new System.Windows.Forms.GroupBox();
            this.lblUV1 = new System.Windows.Forms.Label();
            this.txtUV1 = new System.Windows.Forms.TextBox();
            this.txtUV2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUV3 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUV4 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUV5 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUV6 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtUV7 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtUV8 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtUV9 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtUV10 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.grpCSV = new System.Windows.Forms.GroupBox();
            this.txtCSV10 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCSV9 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtCSV8 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtCSV7 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtCSV6 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtCSV5 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtCSV4 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtCSV3 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtCSV2 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtCSV1 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtCSV11 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtCSV12 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtCSV13 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtCSV14 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtCSV15 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtCSV16 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.grpUserVariables.SuspendLayout();
            this.grpCSV.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpUserVariables
            // 
            this.grpUserVariables.Controls.Add(this.txtUV10);
            this.grpUserVariables.Controls.Add(this.label9);
            this.grpUserVariables.Controls.Add(this.txtUV9);
            this.grpUserVariables.Controls.Add(this.label8);
            this.grpUserVariables.Controls.Add(this.txtUV8);
            this.grpUserVariables.Controls.Add(this.label7);
            this.grpUserVariables.Controls.Add(this.txtUV7);
            this.grpUserVariables.Controls.Add(this.label6);
            this.grpUserVariables.Controls.Add(this.txtUV6);
            this.grpUserVariables.Controls.Add(this.label5);
            this.grpUserVariables.Controls.Add(this.txtUV5);
            this.grpUserVariables.Controls.Add(this.label4);
            this.grpUserVariables.Controls.Add(this.txtUV4);
            this.grpUserVariables.Controls.Add(this.label3);
            this.grpUserVariables.Controls.Add(this.txtUV3);
            this.grpUserVariables.Controls.Add(this.label2);
            this.grpUserVariables.Controls.Add(this.txtUV2);
            this.grpUserVariables.Controls.Add(this.label1);
            this.grpUserVariables.Controls.Add(this.txtUV1);
            this.grpUserVariables.Controls.Add(this.lblUV1);
            this.grpUserVariables.Location = new System.Drawing.Point(12, 84);
            this.grpUserVariables.Name = "grpUserVariables";
            this.grpUserVariables.Size = new System.Drawing.Size(203, 285);
            this.grpUserVariables.TabIndex = 0;
            this.grpUserVariables.TabStop = false;
            this.grpUserVariables.Text = "User Variables";
            // 
            // lblUV1
            // 
            this.lblUV1.AutoSize = true;
            this.lblUV1.Location = new System.Drawing.Point(11, 20);
            this.lblUV1.Name = "lblUV1";
            this.lblUV1.Size = new System.Drawing.Size(79, 13);
            this.lblUV1.TabIndex = 0;
            this.lblUV1.Text = "User Variable 1";
            this.lblUV1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUV1
            // 
            this.txtUV1.Location = new System.Drawing.Point(103, 17);
            this.txtUV1.Name = "txtUV1";
            this.txtUV1.ReadOnly = true;
            this.txtUV1.Size = new System.Drawing.Size(78, 20);
            this.txtUV1.TabIndex = 1;
            // 
            // txtUV2
            // 
            this.txtUV2.Location = new System.Drawing.Point(103, 43);
            this.txtUV2.Name = "txtUV2";
            this.txtUV2.ReadOnly = true;
            this.txtUV2.Size = new System.Drawing.Size(78, 20);
            this.txtUV2.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "User Variable 2";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUV3
            // 
            this.txtUV3.Location = new System.Drawing.Point(103, 69);
            this.txtUV3.Name = "txtUV3";
            this.txtUV3.ReadOnly = true;
            this.txtUV3.Size = new System.Drawing.Size(78, 20);
            this.txtUV3.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "User Variable 3";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUV4
            // 
            this.txtUV4.Location = new System.Drawing.Point(103, 95);
            this.txtUV4.Name = "txtUV4";
            this.txtUV4.ReadOnly = true;
            this.txtUV4.Size = new System.Drawing.Size(78, 20);
            this.txtUV4.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "User Variable 4";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUV5
            // 
            this.txtUV5.Location = new System.Drawing.Point(103, 121);
            this.txtUV5.Name = "txtUV5";
            this.txtUV5.ReadOnly = true;
            this.txtUV5.Size = new System.Drawing.Size(78, 20);
            this.txtUV5.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "User Variable 5";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUV6
            // 
            this.txtUV6.Location = new System.Drawing.Point(103, 147);
            this.txtUV6.Name = "txtUV6";
            this.txtUV6.ReadOnly = true;
            this.txtUV6.Size = new System.Drawing.Size(78, 20);
            this.txtUV6.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 150);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "User Variable 6";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUV7
            // 
            this.txtUV7.Location = new System.Drawing.Point(103, 173);
            this.txtUV7.Name = "txtUV7";
            this.txtUV7.ReadOnly = true;
            this.txtUV7.Size = new System.Drawing.Size(78, 20);
            this.txtUV7.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 176);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "User Variable 7";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUV8
            // 
            this.txtUV8.Location = new System.Drawing.Point(103, 199);
            this.txtUV8.Name = "txtUV8";
            this.txtUV8.ReadOnly = true;
            this.txtUV8.Size = new System.Drawing.Size(78, 20);
            this.txtUV8.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 202);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "User Variable 8";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUV9
            // 
            this.txtUV9.Location = new System.Drawing.Point(103, 225);
            this.txtUV9.Name = "txtUV9";
            this.txtUV9.ReadOnly = true;
            this.txtUV9.Size = new System.Drawing.Size(78, 20);
            this.txtUV9.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 228);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "User Variable 9";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUV10
            // 
            this.txtUV10.Location = new System.Drawing.Point(103, 251);
            this.txtUV10.Name = "txtUV10";
            this.txtUV10.ReadOnly = true;
            this.txtUV10.Size = new System.Drawing.Size(78, 20);
            this.txtUV10.TabIndex = 19;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 254);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(85, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "User Variable 10";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpCSV
            // 
            this.grpCSV.Controls.Add(this.txtCSV16);
            this.grpCSV.Controls.Add(this.label25);
            this.grpCSV.Controls.Add(this.txtCSV15);
            this.grpCSV.Controls.Add(this.label24);
            this.grpCSV.Controls.Add(this.txtCSV14);
            this.grpCSV.Controls.Add(this.label23);
            this.grpCSV.Controls.Add(this.txtCSV13);
            this.grpCSV.Controls.Add(this.label22);
            this.grpCSV.Controls.Add(this.txtCSV12);
            this.grpCSV.Controls.Add(this.label21);
            this.grpCSV.Controls.Add(this.txtCSV11);
            this.grpCSV.Controls.Add(this.label20);
            this.grpCSV.Controls.Add(this.txtCSV10);
            this.grpCSV.Controls.Add(this.label10);
            this.grpCSV.Controls.Add(this.txtCSV9);
            this.grpCSV.Controls.Add(this.label11);
            this.grpCSV.Controls.Add(this.txtCSV8);
            this.grpCSV.Controls.Add(this.label12);
            this.grpCSV.Controls.Add(this.txtCSV7);
            this.grpCSV.Controls.Add(this.label13);
            this.grpCSV.Controls.Add(this.txtCSV6);
            this.grpCSV.Controls.Add(this.label14);
            this.grpCSV.Controls.Add(this.txtCSV5);
            this.grpCSV.Controls.Add(this.label15);
            this.grpCSV.Controls.Add(this.txtCSV4);
            this.grpCSV.Controls.Add(this.label16);
            this.grpCSV.Controls.Add(this.txtCSV3);
            this.grpCSV.Controls.Add(this.label17);
            this.grpCSV.Controls.Add(this.txtCSV2);
            this.grpCSV.Controls.Add(this.label18);
            this.grpCSV.Controls.Add(this.txtCSV1);
            this.grpCSV.Controls.Add(this.label19);
            this.grpCSV.Location = new System.Drawing.Point(234, 12);
            this.grpCSV.Name = "grpCSV";
            this.grpCSV.Size = new System.Drawing.Size(242, 440);
            this.grpCSV.TabIndex = 20;
            this.grpCSV.TabStop = false;
            this.grpCSV.Text = "Custom Screen Variables";
            // 
            // txtCSV10
            // 
            this.txtCSV10.Location = new System.Drawing.Point(150, 251);
            this.txtCSV10.Name = "txtCSV10";
            this.txtCSV10.ReadOnly = true;
            this.txtCSV10.Size = new System.Drawing.Size(78, 20);
            this.txtCSV10.TabIndex = 19;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 254);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(135, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Custom Screen Variable 10";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCSV9
            // 
            this.txtCSV9.Location = new System.Drawing.Point(150, 225);
            this.txtCSV9.Name = "txtCSV9";
            this.txtCSV9.ReadOnly = true;
            this.txtCSV9.Size = new System.Drawing.Size(78, 20);
            this.txtCSV9.TabIndex = 17;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 228);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(129, 13);
            this.label11.TabIndex = 16;
            this.label11.Text = "Custom Screen Variable 9";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCSV8
            // 
            this.txtCSV8.Location = new System.Drawing.Point(150, 199);
            this.txtCSV8.Name = "txtCSV8";
            this.txtCSV8.ReadOnly = true;
            this.txtCSV8.Size = new System.Drawing.Size(78, 20);
            this.txtCSV8.TabIndex = 15;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 202);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(129, 13);
            this.label12.TabIndex = 14;
            this.label12.Text = "Custom Screen Variable 8";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCSV7
            // 
            this.txtCSV7.Location = new System.Drawing.Point(150, 173);
            this.txtCSV7.Name = "txtCSV7";
            this.txtCSV7.ReadOnly = true;
            this.txtCSV7.Size = new System.Drawing.Size(78, 20);
            this.txtCSV7.TabIndex = 13;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(11, 176);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(129, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "Custom Screen Variable 7";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCSV6
            // 
            this.txtCSV6.Location = new System.Drawing.Point(150, 147);
            this.txtCSV6.Name = "txtCSV6";
            this.txtCSV6.ReadOnly = true;
            this.txtCSV6.Size = new System.Drawing.Size(78, 20);
            this.txtCSV6.TabIndex = 11;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(11, 150);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(129, 13);
            this.label14.TabIndex = 10;
            this.label14.Text = "Custom Screen Variable 6";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCSV5
            // 
            this.txtCSV5.Location = new System.Drawing.Point(150, 121);
            this.txtCSV5.Name = "txtCSV5";
            this.txtCSV5.ReadOnly = true;
            this.txtCSV5.Size = new System.Drawing.Size(78, 20);
            this.txtCSV5.TabIndex = 9;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(11, 124);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(129, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "Custom Screen Variable 5";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCSV4
            // 
            this.txtCSV4.Location = new System.Drawing.Point(150, 95);
            this.txtCSV4.Name = "txtCSV4";
            this.txtCSV4.ReadOnly = true;
            this.txtCSV4.Size = new System.Drawing.Size(78, 20);
            this.txtCSV4.TabIndex = 7;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(11, 98);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(129, 13);
            this.label16.TabIndex = 6;
            this.label16.Text = "Custom Screen Variable 4";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCSV3
            // 
            this.txtCSV3.Location = new System.Drawing.Point(150, 69);
            this.txtCSV3.Name = "txtCSV3";
            this.txtCSV3.ReadOnly = true;
            this.txtCSV3.Size = new System.Drawing.Size(78, 20);
            this.txtCSV3.TabIndex = 5;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(11, 72);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(129, 13);
            this.label17.TabIndex = 4;
            this.label17.Text = "Custom Screen Variable 3";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCSV2
            // 
            this.txtCSV2.Location = new System.Drawing.Point(150, 43);
            this.txtCSV2.Name = "txtCSV2";
            this.txtCSV2.ReadOnly = true;
            this.txtCSV2.Size = new System.Drawing.Size(78, 20);
            this.txtCSV2.TabIndex = 3;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(11, 46);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(129, 13);
            this.label18.TabIndex = 2;
            this.label18.Text = "Custom Screen Variable 2";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCSV1
            // 
            this.txtCSV1.Location = new System.Drawing.Point(150, 17);
            this.txtCSV1.Name = "txtCSV1";
            this.txtCSV1.ReadOnly = true;
            this.txtCSV1.Size = new System.Drawing.Size(78, 20);
            this.txtCSV1.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(11, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(129, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Custom Screen Variable 1";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCSV11
            // 
            this.txtCSV11.Location = new System.Drawing.Point(150, 277);
            this.txtCSV11.Name = "txtCSV11";
            this.txtCSV11.ReadOnly = true;
            this.txtCSV11.Size = new System.Drawing.Size(78, 20);
            this.txtCSV11.TabIndex = 21;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(11, 280);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(135, 13);
            this.label20.TabIndex = 20;
            this.label20.Text = "Custom Screen Variable 11";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCSV12
            // 
            this.txtCSV12.Location = new System.Drawing.Point(150, 303);
            this.txtCSV12.Name = "txtCSV12";
            this.txtCSV12.ReadOnly = true;
            this.txtCSV12.Size = new System.Drawing.Size(78, 20);
            this.txtCSV12.TabIndex = 23;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(11, 306);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(135, 13);
            this.label21.TabIndex = 22;
            this.label21.Text = "Custom Screen Variable 12";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCSV13
            // 
            this.txtCSV13.Location = new System.Drawing.Point(150, 329);
            this.txtCSV13.Name = "txtCSV13";
            this.txtCSV13.ReadOnly = true;
            this.txtCSV13.Size = new System.Drawing.Size(78, 20);
            this.txtCSV13.TabIndex = 25;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(11, 332);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(135, 13);
            this.label22.TabIndex = 24;
            this.label22.Text = "Custom Screen Variable 13";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCSV14
            // 
            this.txtCSV14.Location = new System.Drawing.Point(150, 355);
            this.txtCSV14.Name = "txtCSV14";
            this.txtCSV14.ReadOnly = true;
            this.txtCSV14.Size = new System.Drawing.Size(78, 20);
            this.txtCSV14.TabIndex = 27;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(11, 358);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(135, 13);
            this.label23.TabIndex = 26;
            this.label23.Text = "Custom Screen Variable 14";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCSV15
            // 
            this.txtCSV15.Location = new System.Drawing.Point(150, 381);
            this.txtCSV15.Name = "txtCSV15";
            this.txtCSV15.ReadOnly = true;
            this.txtCSV15.Size = new System.Drawing.Size(78, 20);
            this.txtCSV15.TabIndex = 29;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(11, 384);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(135, 13);
            this.label24.TabIndex = 28;
            this.label24.Text = "Custom Screen Variable 15";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCSV16
            // 
            this.txtCSV16.Location = new System.Drawing.Point(150, 407);
            this.txtCSV16.Name = "txtCSV16";
            this.txtCSV16.ReadOnly = true;
            this.txtCSV16.Size = new System.Drawing.Size(78, 20);
            this.txtCSV16.TabIndex = 31;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(11, 410);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(135, 13);
            this.label25.TabIndex = 30;
            this.label25.Text = "Custom Screen Variable 16";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // HybridUserVars
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 462);
            this.Controls.Add(this.grpCSV);
            this.Controls.Add(this.grpUserVariables);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "HybridUserVars";
            this.Text = "Hybrid User Variables";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HybridUserVars_FormClosing);
            this.grpUserVariables.ResumeLayout(false);
            this.grpUserVariables.PerformLayout();
            this.grpCSV.ResumeLayout(false);
            this.grpCSV.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpUserVariables;
        public System.Windows.Forms.TextBox txtUV10;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txtUV9;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtUV8;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox txtUV7;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txtUV6;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtUV5;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtUV4;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtUV3;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtUV2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtUV1;
        private System.Windows.Forms.Label lblUV1;
        private System.Windows.Forms.GroupBox grpCSV;
        public System.Windows.Forms.TextBox txtCSV16;
        private System.Windows.Forms.Label label25;
        public System.Windows.Forms.TextBox txtCSV15;
        private System.Windows.Forms.Label label24;
        public System.Windows.Forms.TextBox txtCSV14;
        private System.Windows.Forms.Label label23;
        public System.Windows.Forms.TextBox txtCSV13;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.TextBox txtCSV12;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.TextBox txtCSV11;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.TextBox txtCSV10;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox txtCSV9;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox txtCSV8;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox txtCSV7;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox txtCSV6;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox txtCSV5;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.TextBox txtCSV4;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.TextBox txtCSV3;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox txtCSV2;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.TextBox txtCSV1;
        private System.Windows.Forms.Label label19;

    }
}
