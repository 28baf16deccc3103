namespace TALNETRA
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the window: the connection column on the left and, on the right, the six panels
        /// that the panel buttons switch between, all at one place.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            this.Text = "TALNETRA";
            this.ClientSize = new System.Drawing.Size(1180, 770);

            // Menu
            System.Windows.Forms.MenuStrip menu = new System.Windows.Forms.MenuStrip();
            System.Windows.Forms.ToolStripMenuItem fileMenu = new System.Windows.Forms.ToolStripMenuItem("File");
            fileMenu.DropDownItems.Add("Export registers...", null, this.SaveToolStripMenuItem_Click);
            fileMenu.DropDownItems.Add("Import registers...", null, this.LoadToolStripMenuItem_Click);
            System.Windows.Forms.ToolStripMenuItem eepromMenu = new System.Windows.Forms.ToolStripMenuItem("EEPROM");
            eepromMenu.DropDownItems.Add("Load from UNI/O EEPROM", null, this.LoadUnioEepromStripMenuItem_Click);
            eepromMenu.DropDownItems.Add("Save to UNI/O EEPROM", null, this.SaveUnioEepromToolStripMenuItem_Click);
            eepromMenu.DropDownItems.Add("Load from nano EEPROM", null, this.LoadNanoEepromStripMenuItem_Click);
            eepromMenu.DropDownItems.Add("Save to nano EEPROM", null, this.NanoEepromSaveToolStripMenuItem_Click);
            menu.Items.Add(fileMenu);
            menu.Items.Add(eepromMenu);
            this.MainMenuStrip = menu;

            // Timers
            this.MonitorTimer = new System.Windows.Forms.Timer(this.components);
            this.MonitorTimer.Interval = 100;
            this.MonitorTimer.Tick += new System.EventHandler(this.MonitorTimer_Tick);
            this.CheckConnectionTimer = new System.Windows.Forms.Timer(this.components);
            this.CheckConnectionTimer.Interval = 1000;
            this.CheckConnectionTimer.Tick += new System.EventHandler(this.CheckConnectionTimer_Tick);

            // Connection column
            this.ComPortSelectionComboBox = AddComboBox(this, 8, 32, 150, 0, null);
            this.ComPortSelectionComboBox.DropDown += new System.EventHandler(this.ComPortSelectionComboBox_DropDown);
            this.ConnectDisconnectButton = AddButton(this, "Connect", 164, 31, 100, this.ConnectButton_Click);
            this.ControlButton = AddButton(this, "Monitor", 8, 64, 126, this.MonitorButton_Click);
            this.RWRegistersButton = AddButton(this, "RW Registers", 138, 64, 126, this.RegistersButton_Click);
            this.ReadOnlyRegsButton = AddButton(this, "RO Registers", 8, 94, 126, this.ReadOnlyRegsButton_Click);
            this.ConfigButton = AddButton(this, "Config", 138, 94, 126, this.ConfigButton_Click);
            this.MemoryButton = AddButton(this, "Memory", 8, 124, 126, this.MemoryButton_Click);
            this.PlotButton = AddButton(this, "Plot", 138, 124, 126, this.PlotButton_Click);
            this.ResetChipButton = AddButton(this, "Reset GUI Read", 8, 156, 256, this.ResetGuiButton_Click);
            this.ResetChipButton.Enabled = false;

            this.ManualI2CReadPanel = AddPanel(this, 8, 188, 256, 84);
            this.ManualI2CReadPanel.Enabled = false;
            AddLabel(this.ManualI2CReadPanel, "I2C read  addr (hex) / count", 0, 2, 250);
            this.ManualI2CReadAddrTextBox = AddTextBox(this.ManualI2CReadPanel, 0, 22, 50);
            this.ManualI2CReadAddrTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HexFilter_KeyPress);
            this.NumOfBytesToReadTextBox = AddTextBox(this.ManualI2CReadPanel, 56, 22, 40);
            AddButton(this.ManualI2CReadPanel, "Read", 102, 20, 70, this.ManualI2CReadButton_Click);
            AddButton(this.ManualI2CReadPanel, "Clear", 178, 20, 70, this.ManualI2CReadClearButton_Click);
            this.ManualI2CReadDataTextBox = AddTextBox(this.ManualI2CReadPanel, 0, 52, 248);
            this.ManualI2CReadDataTextBox.ReadOnly = true;

            this.ManualI2CWritePanel = AddPanel(this, 8, 276, 256, 84);
            this.ManualI2CWritePanel.Enabled = false;
            AddLabel(this.ManualI2CWritePanel, "I2C write  addr (hex) / data (hex pairs)", 0, 2, 250);
            this.ManualI2CWriteAddrTextBox = AddTextBox(this.ManualI2CWritePanel, 0, 22, 50);
            this.ManualI2CWriteAddrTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HexFilter_KeyPress);
            AddButton(this.ManualI2CWritePanel, "Write", 102, 20, 70, this.ManualI2CWriteButton_Click);
            AddButton(this.ManualI2CWritePanel, "Clear", 178, 20, 70, this.ManualI2CWriteClearButton_Click);
            this.ManualI2CWriteDataTextBox = AddTextBox(this.ManualI2CWritePanel, 0, 52, 248);
            this.ManualI2CWriteDataTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HexFilter_KeyPress);

            this.StatusBox = AddTextBox(this, 8, 366, 256);
            this.StatusBox.Multiline = true;
            this.StatusBox.ReadOnly = true;
            this.StatusBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.StatusBox.Height = 340;
            AddButton(this, "Clear status", 8, 710, 256, this.StatusBoxClearButton_Click);
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.ProgressBar.SetBounds(272, 740, 400, 20);
            this.ProgressBar.Step = 1;
            this.ProgressBar.Visible = false;
            this.Controls.Add(this.ProgressBar);
            this.ProgressBarStatusTextBox = AddTextBox(this, 680, 740, 300);
            this.ProgressBarStatusTextBox.ReadOnly = true;

            // The six panels share one place
            this.ControlPanel = AddPanel(this, 272, 30, 900, 700);
            this.ReadWriteRegsPanel = AddPanel(this, 272, 30, 900, 700);
            this.ReadOnlyRegsPanel = AddPanel(this, 272, 30, 900, 700);
            this.ModePanel = AddPanel(this, 272, 30, 900, 700);
            this.MemoryPanel = AddPanel(this, 272, 30, 900, 700);
            this.PlotPanel = AddPanel(this, 272, 30, 900, 700);

            // Monitor (control) panel
            AddButton(this.ControlPanel, "Run", 10, 10, 90, this.RunButton_Click);
            AddButton(this.ControlPanel, "Stop", 110, 10, 90, this.StopButton_Click);
            AddButton(this.ControlPanel, "Release", 210, 10, 90, this.ReleaseButton_Click);
            this.ModeLabel = AddLabel(this.ControlPanel, "Mode: ", 10, 50, 400);
            this.SpeedGauge = new CodeArtEng.Gauge.AngularGauge();
            this.SpeedGauge.SetBounds(10, 80, 320, 320);
            this.ControlPanel.Controls.Add(this.SpeedGauge);
            AddLabel(this.ControlPanel, "Faults", 360, 80, 200);
            this.OcFltTextBox = AddFault("OC", 0);
            this.VbFltTextBox = AddFault("VB", 1);
            this.NtcFltTextBox = AddFault("NTC", 2);
            this.GdFlt1TextBox = AddFault("GD1", 3);
            this.GdFlt2TextBox = AddFault("GD2", 4);
            this.OtTextBox = AddFault("OT", 5);
            this.BsFltTextBox = AddFault("BS", 6);
            this.RngTextBox = AddFault("RNG", 7);
            this.FaultCheckingPlayButton = AddButton(this.ControlPanel, "Play", 360, 370, 70, this.FaultCheckingPlayButton_Click);
            this.FaultCheckingPauseButton = AddButton(this.ControlPanel, "Pause", 436, 370, 70, this.FaultCheckingPauseButton_Click);
            this.FaultCheckingStopButton = AddButton(this.ControlPanel, "Stop", 512, 370, 70, this.FaultCheckingStopButton_Click);

            // Plot panel
            this.EnablePlottingCheckBox = AddCheckBox("Plot", 10, 8);
            this.SpeedCheckBox = AddCheckBox("speed", 110, 8);
            this.VqCheckBox = AddCheckBox("vq", 210, 8);
            this.VdCheckBox = AddCheckBox("vd", 310, 8);
            this.TargetIq2CheckBox = AddCheckBox("targetIq2", 410, 8);
            this.TargetId2CheckBox = AddCheckBox("targetId2", 510, 8);
            this.IqLpfCheckBox = AddCheckBox("iqLpf", 610, 8);
            this.IdCheckBox = AddCheckBox("id", 710, 8);
            this.SpeedPlot = AddChart("speed", 0);
            this.VqPlot = AddChart("vq", 1);
            this.VdPlot = AddChart("vd", 2);
            this.TargetIq2Plot = AddChart("targetIq2", 3);
            this.TargetId2Plot = AddChart("targetId2", 4);
            this.IqLpfPlot = AddChart("iqLpf", 5);
            this.IdPlot = AddChart("id", 6);

            // Config (mode) panel: one column a register, one combo a bit field in bit order
            System.EventHandler config = this.ConfigRegComboBox_SelectionChangeCommitted;
            this.ConfigTextBox = AddRegister("Config (1)", 0);
            this.BsStartComboBox = AddField("BS_START", 2, 0, 1, config);
            this.BsCfgComboBox = AddField("BS_CFG", 2, 0, 2, config);
            this.FbCfgComboBox = AddField("FB_CFG", 2, 0, 3, config);
            this.MotorConfigComboBox = AddField("MOTOR_CONFIG", 4, 0, 4, config);
            this.BsShdnComboBox = AddField("BS_SHDN", 2, 0, 5, config);
            this.Bs1EnComboBox = AddField("BS1_EN", 2, 0, 6, config);
            this.Bs0EnComboBox = AddField("BS0_EN", 2, 0, 7, config);
            System.EventHandler mode = this.ModeRegComboBox_SelectionChangeCommitted;
            this.ModeTextBox = AddRegister("Mode (2)", 1);
            this.IpdModeComboBox = AddField("IPD_MODE", 2, 1, 1, mode);
            this.DirComboBox = AddField("DIR", 2, 1, 2, mode);
            this.RestartEnComboBox = AddField("RESTART_EN", 2, 1, 3, mode);
            this.OffsetCComboBox = AddField("OFFSET_C", 2, 1, 4, mode);
            this.InitRComboBox = AddField("INIT_R", 2, 1, 5, mode);
            this.ExtComboBox = AddField("EXT", 2, 1, 6, mode);
            this.FwEnComboBox = AddField("FW_EN", 2, 1, 7, mode);
            System.EventHandler runMode = this.RunModeRegComboBox_SelectionChangeCommitted;
            this.RunModeTextBox = AddRegister("Run mode (3)", 2);
            this.Ipd_RunModeComboBox = AddField("IPD", 2, 2, 1, runMode);
            this.Isd_RunModeComboBox = AddField("ISD", 2, 2, 2, runMode);
            this.Stop_RunModeComboBox = AddField("STOP", 2, 2, 3, runMode);
            this.Foc_RunModeComboBox = AddField("FOC", 2, 2, 4, runMode);
            this.OpenLoop_RunModeComboBox = AddField("OPEN_LOOP", 2, 2, 5, runMode);
            this.ControlMode_RunModeComboBox = AddField("CONTROL_MODE", 4, 2, 6, runMode);
            this.PwmEn_RunModeComboBox = AddField("PWM_EN", 2, 2, 7, runMode);
            System.EventHandler portEn = this.PortEnRegComboBox_SelectionChangeCommitted;
            this.PortEnTextBox = AddRegister("Port enable (11)", 3);
            this.DirEnComboBox = AddField("DIR_EN", 2, 3, 1, portEn);
            this.HallEnComboBox = AddField("HALL_EN", 2, 3, 2, portEn);
            this.OnEnComboBox = AddField("ON_EN", 2, 3, 3, portEn);
            this.LedEnComboBox = AddField("LED_EN", 2, 3, 4, portEn);
            System.EventHandler adConfig = this.AdConfigRegComboBox_SelectionChangeCommitted;
            this.AdConfigTextBox = AddRegister("AD config (20)", 4);
            this.AdEn_ComboBox = AddField("AD_EN", 2, 4, 1, adConfig);
            this.AdRange_ComboBox = AddField("AD_RANGE", 4, 4, 2, adConfig);
            this.AdSelComboBox = AddField("AD_SEL", 8, 4, 3, adConfig);
            System.EventHandler modeB = this.ModeBRegComboBox_SelectionChangeCommitted;
            this.ModeBTextBox = AddRegister("Mode B (146)", 5);
            this.PIpdComboBox = AddField("P_IPD", 2, 5, 1, modeB);
            this.PIsdComboBox = AddField("P_ISD", 2, 5, 2, modeB);
            this.ProtEnComboBox = AddField("PROT_EN", 2, 5, 3, modeB);
            this.PmodeComboBox = AddField("PMODE", 4, 5, 4, modeB);

            // Memory panel
            for (int i = 0; i < 16; i++)
            {
                AddLabel(this.MemoryPanel, i.ToString("X"), 40 + 34 * i, 4, 30);
                AddLabel(this.MemoryPanel, i.ToString("X") + "0", 4, 24 + 26 * i, 30);
            }

            this.TextBox_00 = AddCell(0x00);
            this.TextBox_01 = AddCell(0x01);
            this.TextBox_02 = AddCell(0x02);
            this.TextBox_03 = AddCell(0x03);
            this.TextBox_04 = AddCell(0x04);
            this.TextBox_05 = AddCell(0x05);
            this.TextBox_06 = AddCell(0x06);
            this.TextBox_07 = AddCell(0x07);
            this.TextBox_08 = AddCell(0x08);
            this.TextBox_09 = AddCell(0x09);
            this.TextBox_0A = AddCell(0x0A);
            this.TextBox_0B = AddCell(0x0B);
            this.TextBox_0C = AddCell(0x0C);
            this.TextBox_0D = AddCell(0x0D);
            this.TextBox_0E = AddCell(0x0E);
            this.TextBox_0F = AddCell(0x0F);
            this.TextBox_10 = AddCell(0x10);
            this.TextBox_11 = AddCell(0x11);
            this.TextBox_12 = AddCell(0x12);
            this.TextBox_13 = AddCell(0x13);
            this.TextBox_14 = AddCell(0x14);
            this.TextBox_15 = AddCell(0x15);
            this.TextBox_16 = AddCell(0x16);
            this.TextBox_17 = AddCell(0x17);
            this.TextBox_18 = AddCell(0x18);
            this.TextBox_19 = AddCell(0x19);
            this.TextBox_1A = AddCell(0x1A);
            this.TextBox_1B = AddCell(0x1B);
            this.TextBox_1C = AddCell(0x1C);
            this.TextBox_1D = AddCell(0x1D);
            this.TextBox_1E = AddCell(0x1E);
            this.TextBox_1F = AddCell(0x1F);
            this.TextBox_20 = AddCell(0x20);
            this.TextBox_21 = AddCell(0x21);
            this.TextBox_22 = AddCell(0x22);
            this.TextBox_23 = AddCell(0x23);
            this.TextBox_24 = AddCell(0x24);
            this.TextBox_25 = AddCell(0x25);
            this.TextBox_26 = AddCell(0x26);
            this.TextBox_27 = AddCell(0x27);
            this.TextBox_28 = AddCell(0x28);
            this.TextBox_29 = AddCell(0x29);
            this.TextBox_2A = AddCell(0x2A);
            this.TextBox_2B = AddCell(0x2B);
            this.TextBox_2C = AddCell(0x2C);
            this.TextBox_2D = AddCell(0x2D);
            this.TextBox_2E = AddCell(0x2E);
            this.TextBox_2F = AddCell(0x2F);
            this.TextBox_30 = AddCell(0x30);
            this.TextBox_31 = AddCell(0x31);
            this.TextBox_32 = AddCell(0x32);
            this.TextBox_33 = AddCell(0x33);
            this.TextBox_34 = AddCell(0x34);
            this.TextBox_35 = AddCell(0x35);
            this.TextBox_36 = AddCell(0x36);
            this.TextBox_37 = AddCell(0x37);
            this.TextBox_38 = AddCell(0x38);
            this.TextBox_39 = AddCell(0x39);
            this.TextBox_3A = AddCell(0x3A);
            this.TextBox_3B = AddCell(0x3B);
            this.TextBox_3C = AddCell(0x3C);
            this.TextBox_3D = AddCell(0x3D);
            this.TextBox_3E = AddCell(0x3E);
            this.TextBox_3F = AddCell(0x3F);
            this.TextBox_40 = AddCell(0x40);
            this.TextBox_41 = AddCell(0x41);
            this.TextBox_42 = AddCell(0x42);
            this.TextBox_43 = AddCell(0x43);
            this.TextBox_44 = AddCell(0x44);
            this.TextBox_45 = AddCell(0x45);
            this.TextBox_46 = AddCell(0x46);
            this.TextBox_47 = AddCell(0x47);
            this.TextBox_48 = AddCell(0x48);
            this.TextBox_49 = AddCell(0x49);
            this.TextBox_4A = AddCell(0x4A);
            this.TextBox_4B = AddCell(0x4B);
            this.TextBox_4C = AddCell(0x4C);
            this.TextBox_4D = AddCell(0x4D);
            this.TextBox_4E = AddCell(0x4E);
            this.TextBox_4F = AddCell(0x4F);
            this.TextBox_50 = AddCell(0x50);
            this.TextBox_51 = AddCell(0x51);
            this.TextBox_52 = AddCell(0x52);
            this.TextBox_53 = AddCell(0x53);
            this.TextBox_54 = AddCell(0x54);
            this.TextBox_55 = AddCell(0x55);
            this.TextBox_56 = AddCell(0x56);
            this.TextBox_57 = AddCell(0x57);
            this.TextBox_58 = AddCell(0x58);
            this.TextBox_59 = AddCell(0x59);
            this.TextBox_5A = AddCell(0x5A);
            this.TextBox_5B = AddCell(0x5B);
            this.TextBox_5C = AddCell(0x5C);
            this.TextBox_5D = AddCell(0x5D);
            this.TextBox_5E = AddCell(0x5E);
            this.TextBox_5F = AddCell(0x5F);
            this.TextBox_60 = AddCell(0x60);
            this.TextBox_61 = AddCell(0x61);
            this.TextBox_62 = AddCell(0x62);
            this.TextBox_63 = AddCell(0x63);
            this.TextBox_64 = AddCell(0x64);
            this.TextBox_65 = AddCell(0x65);
            this.TextBox_66 = AddCell(0x66);
            this.TextBox_67 = AddCell(0x67);
            this.TextBox_68 = AddCell(0x68);
            this.TextBox_69 = AddCell(0x69);
            this.TextBox_6A = AddCell(0x6A);
            this.TextBox_6B = AddCell(0x6B);
            this.TextBox_6C = AddCell(0x6C);
            this.TextBox_6D = AddCell(0x6D);
            this.TextBox_6E = AddCell(0x6E);
            this.TextBox_6F = AddCell(0x6F);
            this.TextBox_70 = AddCell(0x70);
            this.TextBox_71 = AddCell(0x71);
            this.TextBox_72 = AddCell(0x72);
            this.TextBox_73 = AddCell(0x73);
            this.TextBox_74 = AddCell(0x74);
            this.TextBox_75 = AddCell(0x75);
            this.TextBox_76 = AddCell(0x76);
            this.TextBox_77 = AddCell(0x77);
            this.TextBox_78 = AddCell(0x78);
            this.TextBox_79 = AddCell(0x79);
            this.TextBox_7A = AddCell(0x7A);
            this.TextBox_7B = AddCell(0x7B);
            this.TextBox_7C = AddCell(0x7C);
            this.TextBox_7D = AddCell(0x7D);
            this.TextBox_7E = AddCell(0x7E);
            this.TextBox_7F = AddCell(0x7F);
            this.TextBox_80 = AddCell(0x80);
            this.TextBox_81 = AddCell(0x81);
            this.TextBox_82 = AddCell(0x82);
            this.TextBox_83 = AddCell(0x83);
            this.TextBox_84 = AddCell(0x84);
            this.TextBox_85 = AddCell(0x85);
            this.TextBox_86 = AddCell(0x86);
            this.TextBox_87 = AddCell(0x87);
            this.TextBox_88 = AddCell(0x88);
            this.TextBox_89 = AddCell(0x89);
            this.TextBox_8A = AddCell(0x8A);
            this.TextBox_8B = AddCell(0x8B);
            this.TextBox_8C = AddCell(0x8C);
            this.TextBox_8D = AddCell(0x8D);
            this.TextBox_8E = AddCell(0x8E);
            this.TextBox_8F = AddCell(0x8F);
            this.TextBox_90 = AddCell(0x90);
            this.TextBox_91 = AddCell(0x91);
            this.TextBox_92 = AddCell(0x92);
            this.TextBox_93 = AddCell(0x93);
            this.TextBox_94 = AddCell(0x94);
            this.TextBox_95 = AddCell(0x95);
            this.TextBox_96 = AddCell(0x96);
            this.TextBox_97 = AddCell(0x97);
            this.TextBox_98 = AddCell(0x98);
            this.TextBox_99 = AddCell(0x99);
            this.TextBox_9A = AddCell(0x9A);
            this.TextBox_9B = AddCell(0x9B);
            this.TextBox_9C = AddCell(0x9C);
            this.TextBox_9D = AddCell(0x9D);
            this.TextBox_9E = AddCell(0x9E);
            this.TextBox_9F = AddCell(0x9F);
            this.TextBox_A0 = AddCell(0xA0);
            this.TextBox_A1 = AddCell(0xA1);
            this.TextBox_A2 = AddCell(0xA2);
            this.TextBox_A3 = AddCell(0xA3);
            this.TextBox_A4 = AddCell(0xA4);
            this.TextBox_A5 = AddCell(0xA5);
            this.TextBox_A6 = AddCell(0xA6);
            this.TextBox_A7 = AddCell(0xA7);
            this.TextBox_A8 = AddCell(0xA8);
            this.TextBox_A9 = AddCell(0xA9);
            this.TextBox_AA = AddCell(0xAA);
            this.TextBox_AB = AddCell(0xAB);
            this.TextBox_AC = AddCell(0xAC);
            this.TextBox_AD = AddCell(0xAD);
            this.TextBox_AE = AddCell(0xAE);
            this.TextBox_AF = AddCell(0xAF);
            this.TextBox_B0 = AddCell(0xB0);
            this.TextBox_B1 = AddCell(0xB1);
            this.TextBox_B2 = AddCell(0xB2);
            this.TextBox_B3 = AddCell(0xB3);
            this.TextBox_B4 = AddCell(0xB4);
            this.TextBox_B5 = AddCell(0xB5);
            this.TextBox_B6 = AddCell(0xB6);
            this.TextBox_B7 = AddCell(0xB7);
            this.TextBox_B8 = AddCell(0xB8);
            this.TextBox_B9 = AddCell(0xB9);
            this.TextBox_BA = AddCell(0xBA);
            this.TextBox_BB = AddCell(0xBB);
            this.TextBox_BC = AddCell(0xBC);
            this.TextBox_BD = AddCell(0xBD);
            this.TextBox_BE = AddCell(0xBE);
            this.TextBox_BF = AddCell(0xBF);
            this.TextBox_C0 = AddCell(0xC0);
            this.TextBox_C1 = AddCell(0xC1);
            this.TextBox_C2 = AddCell(0xC2);
            this.TextBox_C3 = AddCell(0xC3);
            this.TextBox_C4 = AddCell(0xC4);
            this.TextBox_C5 = AddCell(0xC5);
            this.TextBox_C6 = AddCell(0xC6);
            this.TextBox_C7 = AddCell(0xC7);
            this.TextBox_C8 = AddCell(0xC8);
            this.TextBox_C9 = AddCell(0xC9);
            this.TextBox_CA = AddCell(0xCA);
            this.TextBox_CB = AddCell(0xCB);
            this.TextBox_CC = AddCell(0xCC);
            this.TextBox_CD = AddCell(0xCD);
            this.TextBox_CE = AddCell(0xCE);
            this.TextBox_CF = AddCell(0xCF);
            this.TextBox_D0 = AddCell(0xD0);
            this.TextBox_D1 = AddCell(0xD1);
            this.TextBox_D2 = AddCell(0xD2);
            this.TextBox_D3 = AddCell(0xD3);
            this.TextBox_D4 = AddCell(0xD4);
            this.TextBox_D5 = AddCell(0xD5);
            this.TextBox_D6 = AddCell(0xD6);
            this.TextBox_D7 = AddCell(0xD7);
            this.TextBox_D8 = AddCell(0xD8);
            this.TextBox_D9 = AddCell(0xD9);
            this.TextBox_DA = AddCell(0xDA);
            this.TextBox_DB = AddCell(0xDB);
            this.TextBox_DC = AddCell(0xDC);
            this.TextBox_DD = AddCell(0xDD);
            this.TextBox_DE = AddCell(0xDE);
            this.TextBox_DF = AddCell(0xDF);
            this.TextBox_E0 = AddCell(0xE0);
            this.TextBox_E1 = AddCell(0xE1);
            this.TextBox_E2 = AddCell(0xE2);
            this.TextBox_E3 = AddCell(0xE3);
            this.TextBox_E4 = AddCell(0xE4);
            this.TextBox_E5 = AddCell(0xE5);
            this.TextBox_E6 = AddCell(0xE6);
            this.TextBox_E7 = AddCell(0xE7);
            this.TextBox_E8 = AddCell(0xE8);
            this.TextBox_E9 = AddCell(0xE9);
            this.TextBox_EA = AddCell(0xEA);
            this.TextBox_EB = AddCell(0xEB);
            this.TextBox_EC = AddCell(0xEC);
            this.TextBox_ED = AddCell(0xED);
            this.TextBox_EE = AddCell(0xEE);
            this.TextBox_EF = AddCell(0xEF);
            this.TextBox_F0 = AddCell(0xF0);
            this.TextBox_F1 = AddCell(0xF1);
            this.TextBox_F2 = AddCell(0xF2);
            this.TextBox_F3 = AddCell(0xF3);
            this.TextBox_F4 = AddCell(0xF4);
            this.TextBox_F5 = AddCell(0xF5);
            this.TextBox_F6 = AddCell(0xF6);
            this.TextBox_F7 = AddCell(0xF7);
            this.TextBox_F8 = AddCell(0xF8);
            this.TextBox_F9 = AddCell(0xF9);
            this.TextBox_FA = AddCell(0xFA);
            this.TextBox_FB = AddCell(0xFB);
            this.TextBox_FC = AddCell(0xFC);
            this.TextBox_FD = AddCell(0xFD);
            this.TextBox_FE = AddCell(0xFE);
            this.TextBox_FF = AddCell(0xFF);
            AddButton(this.MemoryPanel, "Register test", 600, 24, 180, this.RegisterTestButton_Click);
            AddButton(this.MemoryPanel, "Original register test", 600, 56, 180, this.RunOriginalRegisterTestButton_Click);
            AddLabel(this.MemoryPanel, "Loops", 600, 90, 50);
            this.TestLoopCountComboBox = AddComboBox(this.MemoryPanel, 660, 88, 120, 0, null);
            for (int i = 1; i <= 10; i++)
            {
                this.TestLoopCountComboBox.Items.Add(i.ToString());
            }
            for (int i = 20; i <= 100; i += 10)
            {
                this.TestLoopCountComboBox.Items.Add(i.ToString());
            }
            this.ClearErrorsButton = AddButton(this.MemoryPanel, "Clear errors", 600, 120, 180, this.ClearErrorsButton_Click);
            this.ClearErrorsButton.Enabled = false;
            this.RegisterTestProgressBar = new System.Windows.Forms.ProgressBar();
            this.RegisterTestProgressBar.SetBounds(40, 450, 540, 20);
            this.RegisterTestProgressBar.Step = 1;
            this.RegisterTestProgressBar.Visible = false;
            this.MemoryPanel.Controls.Add(this.RegisterTestProgressBar);
            this.RegisterTestStatusLabel = AddLabel(this.MemoryPanel, "", 40, 480, 540);

            // RW registers panel
            AddButton(this.ReadWriteRegsPanel, "Refresh all", 0, 4, 120, this.UpdateAllReadWriteRegsButton_Click);
            AddLabel(this.ReadWriteRegsPanel, "Search name", 140, 8, 90);
            this.RWSearchTextBox = AddTextBox(this.ReadWriteRegsPanel, 232, 5, 200);
            this.RWSearchTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
            this.RWSearchTextBox.TextChanged += new System.EventHandler(this.RWSearchTextBox_TextChanged);
            AddHeader(this.ReadWriteRegsPanel, "Input", "Data in chip");
            this.RWRegistersPanel = AddPanel(this.ReadWriteRegsPanel, 0, 56, 900, 640);
            this.RWRegistersPanel.AutoScroll = true;

            AddRWRow(0, "ONOFF_TIME", 0x04, "U8", this.EnterDec_KeyPress, out this.InputTextBox1, out this.OutputTextBox1, out this.RWNameTextBox1, out this.RWDataTypeTextBox1, out this.RWAddrTextBox1);
            AddRWRow(1, "OFF_WIDTH", 0x05, "U8", this.EnterDec_KeyPress, out this.InputTextBox2, out this.OutputTextBox2, out this.RWNameTextBox2, out this.RWDataTypeTextBox2, out this.RWAddrTextBox2);
            AddRWRow(2, "PWM_PERIOD", 0x06, "U8", this.EnterDec_KeyPress, out this.InputTextBox3, out this.OutputTextBox3, out this.RWNameTextBox3, out this.RWDataTypeTextBox3, out this.RWAddrTextBox3);
            AddRWRow(3, "DELTA_ID", 0x07, "U8", this.EnterDouble_KeyPress, out this.InputTextBox4, out this.OutputTextBox4, out this.RWNameTextBox4, out this.RWDataTypeTextBox4, out this.RWAddrTextBox4);
            AddRWRow(4, "L_VQ", 0x08, "U24", this.EnterDouble_KeyPress, out this.InputTextBox5, out this.OutputTextBox5, out this.RWNameTextBox5, out this.RWDataTypeTextBox5, out this.RWAddrTextBox5);
            AddRWRow(5, "DA3", 0x0C, "U16", this.EnterDouble_KeyPress, out this.InputTextBox6, out this.OutputTextBox6, out this.RWNameTextBox6, out this.RWDataTypeTextBox6, out this.RWAddrTextBox6);
            AddRWRow(6, "TARGETID_MAX", 0x15, "U8", this.EnterDouble_KeyPress, out this.InputTextBox8, out this.OutputTextBox8, out this.RWNameTextBox8, out this.RWDataTypeTextBox8, out this.RWAddrTextBox8);
            AddRWRow(7, "VS2_MAX2", 0x16, "U8", this.EnterDouble_KeyPress, out this.InputTextBox9, out this.OutputTextBox9, out this.RWNameTextBox9, out this.RWDataTypeTextBox9, out this.RWAddrTextBox9);
            AddRWRow(8, "VS2_MAX1", 0x17, "U8", this.EnterDouble_KeyPress, out this.InputTextBox10, out this.OutputTextBox10, out this.RWNameTextBox10, out this.RWDataTypeTextBox10, out this.RWAddrTextBox10);
            AddRWRow(9, "VS2_MAX0", 0x18, "U8", this.EnterDouble_KeyPress, out this.InputTextBox11, out this.OutputTextBox11, out this.RWNameTextBox11, out this.RWDataTypeTextBox11, out this.RWAddrTextBox11);
            AddRWRow(10, "IS2_MAX", 0x19, "U8", this.EnterDouble_KeyPress, out this.InputTextBox12, out this.OutputTextBox12, out this.RWNameTextBox12, out this.RWDataTypeTextBox12, out this.RWAddrTextBox12);
            AddRWRow(11, "VB0", 0x1A, "U8", this.EnterDouble_KeyPress, out this.InputTextBox13, out this.OutputTextBox13, out this.RWNameTextBox13, out this.RWDataTypeTextBox13, out this.RWAddrTextBox13);
            AddRWRow(12, "DA1_SEL", 0x1B, "U8", this.EnterDec_KeyPress, out this.InputTextBox14, out this.OutputTextBox14, out this.RWNameTextBox14, out this.RWDataTypeTextBox14, out this.RWAddrTextBox14);
            AddRWRow(13, "DA2_SEL", 0x1C, "U8", this.EnterDec_KeyPress, out this.InputTextBox15, out this.OutputTextBox15, out this.RWNameTextBox15, out this.RWDataTypeTextBox15, out this.RWAddrTextBox15);
            AddRWRow(14, "DA3_SEL", 0x1D, "U8", this.EnterDec_KeyPress, out this.InputTextBox16, out this.OutputTextBox16, out this.RWNameTextBox16, out this.RWDataTypeTextBox16, out this.RWAddrTextBox16);
            AddRWRow(15, "LOCK_TIME", 0x1E, "U8", this.EnterDec_KeyPress, out this.InputTextBox17, out this.OutputTextBox17, out this.RWNameTextBox17, out this.RWDataTypeTextBox17, out this.RWAddrTextBox17);
            AddRWRow(16, "PARK_PWM", 0x1F, "U8", this.EnterDouble_KeyPress, out this.InputTextBox18, out this.OutputTextBox18, out this.RWNameTextBox18, out this.RWDataTypeTextBox18, out this.RWAddrTextBox18);
            AddRWRow(17, "ISD_TIME1", 0x20, "U8", this.EnterDec_KeyPress, out this.InputTextBox19, out this.OutputTextBox19, out this.RWNameTextBox19, out this.RWDataTypeTextBox19, out this.RWAddrTextBox19);
            AddRWRow(18, "ISD_TIME2", 0x21, "U8", this.EnterDec_KeyPress, out this.InputTextBox20, out this.OutputTextBox20, out this.RWNameTextBox20, out this.RWDataTypeTextBox20, out this.RWAddrTextBox20);
            AddRWRow(19, "STARTUP_TIME", 0x22, "U8", this.EnterDec_KeyPress, out this.InputTextBox21, out this.OutputTextBox21, out this.RWNameTextBox21, out this.RWDataTypeTextBox21, out this.RWAddrTextBox21);
            AddRWRow(20, "OL_TIME", 0x23, "U8", this.EnterDec_KeyPress, out this.InputTextBox22, out this.OutputTextBox22, out this.RWNameTextBox22, out this.RWDataTypeTextBox22, out this.RWAddrTextBox22);
            AddRWRow(21, "VQ_TIME", 0x24, "U8", this.EnterDec_KeyPress, out this.InputTextBox23, out this.OutputTextBox23, out this.RWNameTextBox23, out this.RWDataTypeTextBox23, out this.RWAddrTextBox23);
            AddRWRow(22, "FT_TIME", 0x25, "U8", this.EnterDec_KeyPress, out this.InputTextBox24, out this.OutputTextBox24, out this.RWNameTextBox24, out this.RWDataTypeTextBox24, out this.RWAddrTextBox24);
            AddRWRow(23, "SP_TIME", 0x26, "U8", this.EnterDec_KeyPress, out this.InputTextBox25, out this.OutputTextBox25, out this.RWNameTextBox25, out this.RWDataTypeTextBox25, out this.RWAddrTextBox25);
            AddRWRow(24, "IPD_TIME", 0x27, "U8", this.EnterDec_KeyPress, out this.InputTextBox26, out this.OutputTextBox26, out this.RWNameTextBox26, out this.RWDataTypeTextBox26, out this.RWAddrTextBox26);
            AddRWRow(25, "OFF_TIME", 0x28, "U8", this.EnterDec_KeyPress, out this.InputTextBox27, out this.OutputTextBox27, out this.RWNameTextBox27, out this.RWDataTypeTextBox27, out this.RWAddrTextBox27);
            AddRWRow(26, "DUTY_MIN", 0x29, "U8", this.EnterDouble_KeyPress, out this.InputTextBox28, out this.OutputTextBox28, out this.RWNameTextBox28, out this.RWDataTypeTextBox28, out this.RWAddrTextBox28);
            AddRWRow(27, "OC_TIME", 0x2A, "U8", this.EnterDec_KeyPress, out this.InputTextBox29, out this.OutputTextBox29, out this.RWNameTextBox29, out this.RWDataTypeTextBox29, out this.RWAddrTextBox29);
            AddRWRow(28, "VQM_START", 0x2B, "U8", this.EnterDouble_KeyPress, out this.InputTextBox30, out this.OutputTextBox30, out this.RWNameTextBox30, out this.RWDataTypeTextBox30, out this.RWAddrTextBox30);
            AddRWRow(29, "VQM_RAMP", 0x2C, "U8", this.EnterDouble_KeyPress, out this.InputTextBox31, out this.OutputTextBox31, out this.RWNameTextBox31, out this.RWDataTypeTextBox31, out this.RWAddrTextBox31);
            AddRWRow(30, "VQM_TIME", 0x2D, "U8", this.EnterDec_KeyPress, out this.InputTextBox32, out this.OutputTextBox32, out this.RWNameTextBox32, out this.RWDataTypeTextBox32, out this.RWAddrTextBox32);
            AddRWRow(31, "HALL_RANGE", 0x2E, "U8", this.EnterDouble_KeyPress, out this.InputTextBox33, out this.OutputTextBox33, out this.RWNameTextBox33, out this.RWDataTypeTextBox33, out this.RWAddrTextBox33);
            AddRWRow(32, "MTPA0_IQ", 0x30, "U8", this.EnterDouble_KeyPress, out this.InputTextBox34, out this.OutputTextBox34, out this.RWNameTextBox34, out this.RWDataTypeTextBox34, out this.RWAddrTextBox34);
            AddRWRow(33, "MPTA0_ID", 0x31, "S8", this.EnterSignedDouble_KeyPress, out this.InputTextBox35, out this.OutputTextBox35, out this.RWNameTextBox35, out this.RWDataTypeTextBox35, out this.RWAddrTextBox35);
            AddRWRow(34, "MTPA1_IQ", 0x32, "U8", this.EnterDouble_KeyPress, out this.InputTextBox36, out this.OutputTextBox36, out this.RWNameTextBox36, out this.RWDataTypeTextBox36, out this.RWAddrTextBox36);
            AddRWRow(35, "MPTA1_ID", 0x33, "S8", this.EnterSignedDouble_KeyPress, out this.InputTextBox37, out this.OutputTextBox37, out this.RWNameTextBox37, out this.RWDataTypeTextBox37, out this.RWAddrTextBox37);
            AddRWRow(36, "MTPA2_IQ", 0x34, "U8", this.EnterDouble_KeyPress, out this.InputTextBox38, out this.OutputTextBox38, out this.RWNameTextBox38, out this.RWDataTypeTextBox38, out this.RWAddrTextBox38);
            AddRWRow(37, "MPTA2_ID", 0x35, "S8", this.EnterSignedDouble_KeyPress, out this.InputTextBox39, out this.OutputTextBox39, out this.RWNameTextBox39, out this.RWDataTypeTextBox39, out this.RWAddrTextBox39);
            AddRWRow(38, "MTPA3_IQ", 0x36, "U8", this.EnterDouble_KeyPress, out this.InputTextBox40, out this.OutputTextBox40, out this.RWNameTextBox40, out this.RWDataTypeTextBox40, out this.RWAddrTextBox40);
            AddRWRow(39, "MPTA3_ID", 0x37, "S8", this.EnterSignedDouble_KeyPress, out this.InputTextBox41, out this.OutputTextBox41, out this.RWNameTextBox41, out this.RWDataTypeTextBox41, out this.RWAddrTextBox41);
            AddRWRow(40, "MTPA4_IQ", 0x38, "U8", this.EnterDouble_KeyPress, out this.InputTextBox42, out this.OutputTextBox42, out this.RWNameTextBox42, out this.RWDataTypeTextBox42, out this.RWAddrTextBox42);
            AddRWRow(41, "MPTA4_ID", 0x39, "S8", this.EnterSignedDouble_KeyPress, out this.InputTextBox43, out this.OutputTextBox43, out this.RWNameTextBox43, out this.RWDataTypeTextBox43, out this.RWAddrTextBox43);
            AddRWRow(42, "MTPA5_IQ", 0x3A, "U8", this.EnterDouble_KeyPress, out this.InputTextBox44, out this.OutputTextBox44, out this.RWNameTextBox44, out this.RWDataTypeTextBox44, out this.RWAddrTextBox44);
            AddRWRow(43, "MPTA5_ID", 0x3B, "S8", this.EnterSignedDouble_KeyPress, out this.InputTextBox45, out this.OutputTextBox45, out this.RWNameTextBox45, out this.RWDataTypeTextBox45, out this.RWAddrTextBox45);
            AddRWRow(44, "MTPA6_IQ", 0x3C, "U8", this.EnterDouble_KeyPress, out this.InputTextBox46, out this.OutputTextBox46, out this.RWNameTextBox46, out this.RWDataTypeTextBox46, out this.RWAddrTextBox46);
            AddRWRow(45, "MPTA6_ID", 0x3D, "S8", this.EnterSignedDouble_KeyPress, out this.InputTextBox47, out this.OutputTextBox47, out this.RWNameTextBox47, out this.RWDataTypeTextBox47, out this.RWAddrTextBox47);
            AddRWRow(46, "MTPA7_IQ", 0x3E, "U8", this.EnterDouble_KeyPress, out this.InputTextBox48, out this.OutputTextBox48, out this.RWNameTextBox48, out this.RWDataTypeTextBox48, out this.RWAddrTextBox48);
            AddRWRow(47, "MPTA7_ID", 0x3F, "S8", this.EnterSignedDouble_KeyPress, out this.InputTextBox49, out this.OutputTextBox49, out this.RWNameTextBox49, out this.RWDataTypeTextBox49, out this.RWAddrTextBox49);
            AddRWRow(48, "THETA", 0x40, "U16", this.EnterDouble_KeyPress, out this.InputTextBox50, out this.OutputTextBox50, out this.RWNameTextBox50, out this.RWDataTypeTextBox50, out this.RWAddrTextBox50);
            AddRWRow(49, "START_SPEED", 0x42, "U16", this.EnterDec_KeyPress, out this.InputTextBox51, out this.OutputTextBox51, out this.RWNameTextBox51, out this.RWDataTypeTextBox51, out this.RWAddrTextBox51);
            AddRWRow(50, "END_SPEED", 0x44, "U16", this.EnterDec_KeyPress, out this.InputTextBox52, out this.OutputTextBox52, out this.RWNameTextBox52, out this.RWDataTypeTextBox52, out this.RWAddrTextBox52);
            AddRWRow(51, "A1", 0x46, "S16", this.EnterSignedDouble_KeyPress, out this.InputTextBox53, out this.OutputTextBox53, out this.RWNameTextBox53, out this.RWDataTypeTextBox53, out this.RWAddrTextBox53);
            AddRWRow(52, "A2", 0x48, "S16", this.EnterSignedDouble_KeyPress, out this.InputTextBox54, out this.OutputTextBox54, out this.RWNameTextBox54, out this.RWDataTypeTextBox54, out this.RWAddrTextBox54);
            AddRWRow(53, "START_VQ", 0x4A, "U16", this.EnterDouble_KeyPress, out this.InputTextBox55, out this.OutputTextBox55, out this.RWNameTextBox55, out this.RWDataTypeTextBox55, out this.RWAddrTextBox55);
            AddRWRow(54, "KINV", 0x4C, "U32", this.EnterDouble_KeyPress, out this.InputTextBox56, out this.OutputTextBox56, out this.RWNameTextBox56, out this.RWDataTypeTextBox56, out this.RWAddrTextBox56);
            AddRWRow(55, "VQ_MAX", 0x50, "U16", this.EnterDouble_KeyPress, out this.InputTextBox57, out this.OutputTextBox57, out this.RWNameTextBox57, out this.RWDataTypeTextBox57, out this.RWAddrTextBox57);
            AddRWRow(56, "VQ_MIN", 0x52, "S16", this.EnterSignedDouble_KeyPress, out this.InputTextBox58, out this.OutputTextBox58, out this.RWNameTextBox58, out this.RWDataTypeTextBox58, out this.RWAddrTextBox58);
            AddRWRow(57, "V_RATIO", 0x54, "U16", this.EnterDouble_KeyPress, out this.InputTextBox59, out this.OutputTextBox59, out this.RWNameTextBox59, out this.RWDataTypeTextBox59, out this.RWAddrTextBox59);
            AddRWRow(58, "TARGET_POWER", 0x56, "U16", this.EnterDouble_KeyPress, out this.InputTextBox60, out this.OutputTextBox60, out this.RWNameTextBox60, out this.RWDataTypeTextBox60, out this.RWAddrTextBox60);
            AddRWRow(59, "SPEED_CONSTANT", 0x58, "U16", this.EnterDouble_KeyPress, out this.InputTextBox61, out this.OutputTextBox61, out this.RWNameTextBox61, out this.RWDataTypeTextBox61, out this.RWAddrTextBox61);
            AddRWRow(60, "TARGET_SPEED", 0x5A, "U16", this.EnterDec_KeyPress, out this.InputTextBox62, out this.OutputTextBox62, out this.RWNameTextBox62, out this.RWDataTypeTextBox62, out this.RWAddrTextBox62);
            AddRWRow(61, "R_FOC", 0x5C, "U16", this.EnterDouble_KeyPress, out this.InputTextBox63, out this.OutputTextBox63, out this.RWNameTextBox63, out this.RWDataTypeTextBox63, out this.RWAddrTextBox63);
            AddRWRow(62, "L_FOC", 0x5E, "U24", this.EnterDouble_KeyPress, out this.InputTextBox64, out this.OutputTextBox64, out this.RWNameTextBox64, out this.RWDataTypeTextBox64, out this.RWAddrTextBox64);
            AddRWRow(63, "POLL_PAIR", 0x61, "U8", this.EnterDec_KeyPress, out this.InputTextBox65, out this.OutputTextBox65, out this.RWNameTextBox65, out this.RWDataTypeTextBox65, out this.RWAddrTextBox65);
            AddRWRow(64, "FREQ", 0x62, "U16", this.EnterDec_KeyPress, out this.InputTextBox66, out this.OutputTextBox66, out this.RWNameTextBox66, out this.RWDataTypeTextBox66, out this.RWAddrTextBox66);
            AddRWRow(65, "F_A", 0x64, "U16", this.EnterDouble_KeyPress, out this.InputTextBox67, out this.OutputTextBox67, out this.RWNameTextBox67, out this.RWDataTypeTextBox67, out this.RWAddrTextBox67);
            AddRWRow(66, "F_B", 0x66, "U16", this.EnterDouble_KeyPress, out this.InputTextBox68, out this.OutputTextBox68, out this.RWNameTextBox68, out this.RWDataTypeTextBox68, out this.RWAddrTextBox68);
            AddRWRow(67, "F_C", 0x68, "U16", this.EnterDouble_KeyPress, out this.InputTextBox69, out this.OutputTextBox69, out this.RWNameTextBox69, out this.RWDataTypeTextBox69, out this.RWAddrTextBox69);
            AddRWRow(68, "DELTA_VQ", 0x6A, "U16", this.EnterDouble_KeyPress, out this.InputTextBox70, out this.OutputTextBox70, out this.RWNameTextBox70, out this.RWDataTypeTextBox70, out this.RWAddrTextBox70);
            AddRWRow(69, "TARGET_VQ", 0x6C, "U16", this.EnterDouble_KeyPress, out this.InputTextBox71, out this.OutputTextBox71, out this.RWNameTextBox71, out this.RWDataTypeTextBox71, out this.RWAddrTextBox71);
            AddRWRow(70, "FMAG_LOW", 0x6E, "U16", this.EnterDouble_KeyPress, out this.InputTextBox72, out this.OutputTextBox72, out this.RWNameTextBox72, out this.RWDataTypeTextBox72, out this.RWAddrTextBox72);
            AddRWRow(71, "F_V", 0x70, "U16", this.EnterDouble_KeyPress, out this.InputTextBox73, out this.OutputTextBox73, out this.RWNameTextBox73, out this.RWDataTypeTextBox73, out this.RWAddrTextBox73);
            AddRWRow(72, "VDC", 0x72, "U16", this.EnterDouble_KeyPress, out this.InputTextBox74, out this.OutputTextBox74, out this.RWNameTextBox74, out this.RWDataTypeTextBox74, out this.RWAddrTextBox74);
            AddRWRow(73, "RSENSE", 0x74, "U16", this.EnterDouble_KeyPress, out this.InputTextBox75, out this.OutputTextBox75, out this.RWNameTextBox75, out this.RWDataTypeTextBox75, out this.RWAddrTextBox75);
            AddRWRow(74, "MAX_ERR", 0x76, "U16", this.EnterDouble_KeyPress, out this.InputTextBox76, out this.OutputTextBox76, out this.RWNameTextBox76, out this.RWDataTypeTextBox76, out this.RWAddrTextBox76);
            AddRWRow(75, "R_STARTUP", 0x78, "U16", this.EnterDouble_KeyPress, out this.InputTextBox77, out this.OutputTextBox77, out this.RWNameTextBox77, out this.RWDataTypeTextBox77, out this.RWAddrTextBox77);
            AddRWRow(76, "L_STARTUP", 0x7A, "U24", this.EnterDouble_KeyPress, out this.InputTextBox78, out this.OutputTextBox78, out this.RWNameTextBox78, out this.RWDataTypeTextBox78, out this.RWAddrTextBox78);
            AddRWRow(77, "MIN_DTHETA", 0x7D, "U8", this.EnterDouble_KeyPress, out this.InputTextBox79, out this.OutputTextBox79, out this.RWNameTextBox79, out this.RWDataTypeTextBox79, out this.RWAddrTextBox79);
            AddRWRow(78, "TIME_ADJ", 0x7E, "S16", this.EnterSignedDouble_KeyPress, out this.InputTextBox80, out this.OutputTextBox80, out this.RWNameTextBox80, out this.RWDataTypeTextBox80, out this.RWAddrTextBox80);
            AddRWRow(79, "KU", 0x93, "U8", this.EnterDec_KeyPress, out this.InputTextBox82, out this.OutputTextBox82, out this.RWNameTextBox82, out this.RWDataTypeTextBox82, out this.RWAddrTextBox82);
            AddRWRow(80, "KV", 0x94, "U8", this.EnterDec_KeyPress, out this.InputTextBox83, out this.OutputTextBox83, out this.RWNameTextBox83, out this.RWDataTypeTextBox83, out this.RWAddrTextBox83);
            AddRWRow(81, "KW", 0x95, "U8", this.EnterDec_KeyPress, out this.InputTextBox84, out this.OutputTextBox84, out this.RWNameTextBox84, out this.RWDataTypeTextBox84, out this.RWAddrTextBox84);
            AddRWRow(82, "R_VQ", 0x96, "U16", this.EnterDouble_KeyPress, out this.InputTextBox85, out this.OutputTextBox85, out this.RWNameTextBox85, out this.RWDataTypeTextBox85, out this.RWAddrTextBox85);
            AddRWRow(83, "VBL_LMT", 0x9A, "U8", this.EnterDouble_KeyPress, out this.InputTextBox86, out this.OutputTextBox86, out this.RWNameTextBox86, out this.RWDataTypeTextBox86, out this.RWAddrTextBox86);
            AddRWRow(84, "VBH_LMT", 0x9B, "U8", this.EnterDouble_KeyPress, out this.InputTextBox87, out this.OutputTextBox87, out this.RWNameTextBox87, out this.RWDataTypeTextBox87, out this.RWAddrTextBox87);
            AddRWRow(85, "NTCH_LMT", 0x9C, "U8", this.EnterDouble_KeyPress, out this.InputTextBox88, out this.OutputTextBox88, out this.RWNameTextBox88, out this.RWDataTypeTextBox88, out this.RWAddrTextBox88);
            AddRWRow(86, "TARGET_IQ", 0xC0, "S16", this.EnterSignedDouble_KeyPress, out this.InputTextBox89, out this.OutputTextBox89, out this.RWNameTextBox89, out this.RWDataTypeTextBox89, out this.RWAddrTextBox89);
            AddRWRow(87, "KP_IQ", 0xC2, "U16", this.EnterDouble_KeyPress, out this.InputTextBox90, out this.OutputTextBox90, out this.RWNameTextBox90, out this.RWDataTypeTextBox90, out this.RWAddrTextBox90);
            AddRWRow(88, "KI_IQ", 0xC4, "U16", this.EnterDouble_KeyPress, out this.InputTextBox91, out this.OutputTextBox91, out this.RWNameTextBox91, out this.RWDataTypeTextBox91, out this.RWAddrTextBox91);
            AddRWRow(89, "KE_IQ", 0xC6, "U16", this.EnterDouble_KeyPress, out this.InputTextBox92, out this.OutputTextBox92, out this.RWNameTextBox92, out this.RWDataTypeTextBox92, out this.RWAddrTextBox92);
            AddRWRow(90, "VD_MAX", 0xC8, "U16", this.EnterDouble_KeyPress, out this.InputTextBox93, out this.OutputTextBox93, out this.RWNameTextBox93, out this.RWDataTypeTextBox93, out this.RWAddrTextBox93);
            AddRWRow(91, "VD_MIN", 0xCA, "S16", this.EnterSignedDouble_KeyPress, out this.InputTextBox94, out this.OutputTextBox94, out this.RWNameTextBox94, out this.RWDataTypeTextBox94, out this.RWAddrTextBox94);
            AddRWRow(92, "KP_ID", 0xCC, "U16", this.EnterDouble_KeyPress, out this.InputTextBox95, out this.OutputTextBox95, out this.RWNameTextBox95, out this.RWDataTypeTextBox95, out this.RWAddrTextBox95);
            AddRWRow(93, "KI_ID", 0xCE, "U16", this.EnterDouble_KeyPress, out this.InputTextBox96, out this.OutputTextBox96, out this.RWNameTextBox96, out this.RWDataTypeTextBox96, out this.RWAddrTextBox96);
            AddRWRow(94, "KE_ID", 0xD0, "U16", this.EnterDouble_KeyPress, out this.InputTextBox97, out this.OutputTextBox97, out this.RWNameTextBox97, out this.RWDataTypeTextBox97, out this.RWAddrTextBox97);
            AddRWRow(95, "IQ_MAX", 0xD2, "U16", this.EnterDouble_KeyPress, out this.InputTextBox98, out this.OutputTextBox98, out this.RWNameTextBox98, out this.RWDataTypeTextBox98, out this.RWAddrTextBox98);
            AddRWRow(96, "IQ_MIN", 0xD4, "S16", this.EnterSignedDouble_KeyPress, out this.InputTextBox99, out this.OutputTextBox99, out this.RWNameTextBox99, out this.RWDataTypeTextBox99, out this.RWAddrTextBox99);
            AddRWRow(97, "KP_SP", 0xD6, "U16", this.EnterDouble_KeyPress, out this.InputTextBox100, out this.OutputTextBox100, out this.RWNameTextBox100, out this.RWDataTypeTextBox100, out this.RWAddrTextBox100);
            AddRWRow(98, "KI_SP", 0xD8, "U16", this.EnterDouble_KeyPress, out this.InputTextBox101, out this.OutputTextBox101, out this.RWNameTextBox101, out this.RWDataTypeTextBox101, out this.RWAddrTextBox101);
            AddRWRow(99, "KE_SP", 0xDA, "U16", this.EnterDouble_KeyPress, out this.InputTextBox102, out this.OutputTextBox102, out this.RWNameTextBox102, out this.RWDataTypeTextBox102, out this.RWAddrTextBox102);
            AddRWRow(100, "TARGET_ID", 0xDC, "S16", this.EnterSignedDouble_KeyPress, out this.InputTextBox103, out this.OutputTextBox103, out this.RWNameTextBox103, out this.RWDataTypeTextBox103, out this.RWAddrTextBox103);
            AddRWRow(101, "IMAX", 0xDE, "U16", this.EnterDouble_KeyPress, out this.InputTextBox104, out this.OutputTextBox104, out this.RWNameTextBox104, out this.RWDataTypeTextBox104, out this.RWAddrTextBox104);
            AddRWRow(102, "F_DQ", 0xF2, "U16", this.EnterDouble_KeyPress, out this.InputTextBox105, out this.OutputTextBox105, out this.RWNameTextBox105, out this.RWDataTypeTextBox105, out this.RWAddrTextBox105);
            AddRWRow(103, "TARGET_IS2", 0xF4, "U16", this.EnterDouble_KeyPress, out this.InputTextBox106, out this.OutputTextBox106, out this.RWNameTextBox106, out this.RWDataTypeTextBox106, out this.RWAddrTextBox106);
            AddRWRow(104, "ISD_SPEED", 0xF6, "U16", this.EnterDec_KeyPress, out this.InputTextBox107, out this.OutputTextBox107, out this.RWNameTextBox107, out this.RWDataTypeTextBox107, out this.RWAddrTextBox107);
            AddRWRow(105, "HALL_OFFSET0", 0xF8, "U8", this.EnterDouble_KeyPress, out this.InputTextBox108, out this.OutputTextBox108, out this.RWNameTextBox108, out this.RWDataTypeTextBox108, out this.RWAddrTextBox108);
            AddRWRow(106, "HALL_OFFSET1", 0xF9, "U8", this.EnterDouble_KeyPress, out this.InputTextBox109, out this.OutputTextBox109, out this.RWNameTextBox109, out this.RWDataTypeTextBox109, out this.RWAddrTextBox109);

            // RO registers panel
            AddButton(this.ReadOnlyRegsPanel, "Refresh all", 0, 4, 120, this.UpdateAllReadOnlyRegsButton_Click);
            AddLabel(this.ReadOnlyRegsPanel, "Search name", 140, 8, 90);
            this.ROSearchTextBox = AddTextBox(this.ReadOnlyRegsPanel, 232, 5, 200);
            this.ROSearchTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
            this.ROSearchTextBox.TextChanged += new System.EventHandler(this.ROSearchTextBox_TextChanged);
            AddHeader(this.ReadOnlyRegsPanel, "Actual value", "Data in chip");
            System.Windows.Forms.Panel roRows = AddPanel(this.ReadOnlyRegsPanel, 0, 56, 900, 640);
            roRows.AutoScroll = true;

            AddRORow(roRows, 0, "FAULTS", 0x00, "U8", out this.ReadOnlyActualValue_1TextBox, out this.ReadOnlyDataInChip_1TextBox, out this.RONameTextBox1, out this.RODataTypeTextBox1, out this.ROAddrTextBox1);
            AddRORow(roRows, 1, "REG_0E", 0x0E, "S16", out this.ReadOnlyActualValue_2TextBox, out this.ReadOnlyDataInChip_2TextBox, out this.RONameTextBox2, out this.RODataTypeTextBox2, out this.ROAddrTextBox2);
            AddRORow(roRows, 2, "REG_10", 0x10, "S16", out this.ReadOnlyActualValue_3TextBox, out this.ReadOnlyDataInChip_3TextBox, out this.RONameTextBox3, out this.RODataTypeTextBox3, out this.ROAddrTextBox3);
            AddRORow(roRows, 3, "REG_12", 0x12, "S16", out this.ReadOnlyActualValue_4TextBox, out this.ReadOnlyDataInChip_4TextBox, out this.RONameTextBox4, out this.RODataTypeTextBox4, out this.ROAddrTextBox4);
            AddRORow(roRows, 4, "REG_2F", 0x2F, "U8", out this.ReadOnlyActualValue_5TextBox, out this.ReadOnlyDataInChip_5TextBox, out this.RONameTextBox5, out this.RODataTypeTextBox5, out this.ROAddrTextBox5);
            AddRORow(roRows, 5, "VQ", 0x80, "S16", out this.ReadOnlyActualValue_6TextBox, out this.ReadOnlyDataInChip_6TextBox, out this.RONameTextBox6, out this.RODataTypeTextBox6, out this.ROAddrTextBox6);
            AddRORow(roRows, 6, "VD", 0x82, "S16", out this.ReadOnlyActualValue_7TextBox, out this.ReadOnlyDataInChip_7TextBox, out this.RONameTextBox7, out this.RODataTypeTextBox7, out this.ROAddrTextBox7);
            AddRORow(roRows, 7, "REG_84", 0x84, "S16", out this.ReadOnlyActualValue_8TextBox, out this.ReadOnlyDataInChip_8TextBox, out this.RONameTextBox8, out this.RODataTypeTextBox8, out this.ROAddrTextBox8);
            AddRORow(roRows, 8, "REG_86", 0x86, "S16", out this.ReadOnlyActualValue_9TextBox, out this.ReadOnlyDataInChip_9TextBox, out this.RONameTextBox9, out this.RODataTypeTextBox9, out this.ROAddrTextBox9);
            AddRORow(roRows, 9, "REG_88", 0x88, "S16", out this.ReadOnlyActualValue_10TextBox, out this.ReadOnlyDataInChip_10TextBox, out this.RONameTextBox10, out this.RODataTypeTextBox10, out this.ROAddrTextBox10);
            AddRORow(roRows, 10, "REG_8A", 0x8A, "S16", out this.ReadOnlyActualValue_11TextBox, out this.ReadOnlyDataInChip_11TextBox, out this.RONameTextBox11, out this.RODataTypeTextBox11, out this.ROAddrTextBox11);
            AddRORow(roRows, 11, "REG_8C", 0x8C, "S16", out this.ReadOnlyActualValue_12TextBox, out this.ReadOnlyDataInChip_12TextBox, out this.RONameTextBox12, out this.RODataTypeTextBox12, out this.ROAddrTextBox12);
            AddRORow(roRows, 12, "TARGET_IQ2", 0x8E, "S16", out this.ReadOnlyActualValue_13TextBox, out this.ReadOnlyDataInChip_13TextBox, out this.RONameTextBox13, out this.RODataTypeTextBox13, out this.ROAddrTextBox13);
            AddRORow(roRows, 13, "TARGET_ID2", 0x90, "S16", out this.ReadOnlyActualValue_14TextBox, out this.ReadOnlyDataInChip_14TextBox, out this.RONameTextBox14, out this.RODataTypeTextBox14, out this.ROAddrTextBox14);
            AddRORow(roRows, 14, "REG_98", 0x98, "U16", out this.ReadOnlyActualValue_15TextBox, out this.ReadOnlyDataInChip_15TextBox, out this.RONameTextBox15, out this.RODataTypeTextBox15, out this.ROAddrTextBox15);
            AddRORow(roRows, 15, "REG_9D", 0x9D, "U8", out this.ReadOnlyActualValue_16TextBox, out this.ReadOnlyDataInChip_16TextBox, out this.RONameTextBox16, out this.RODataTypeTextBox16, out this.ROAddrTextBox16);
            AddRORow(roRows, 16, "REG_9E", 0x9E, "S16", out this.ReadOnlyActualValue_17TextBox, out this.ReadOnlyDataInChip_17TextBox, out this.RONameTextBox17, out this.RODataTypeTextBox17, out this.ROAddrTextBox17);
            AddRORow(roRows, 17, "REG_A0", 0xA0, "S16", out this.ReadOnlyActualValue_18TextBox, out this.ReadOnlyDataInChip_18TextBox, out this.RONameTextBox18, out this.RODataTypeTextBox18, out this.ROAddrTextBox18);
            AddRORow(roRows, 18, "SPEED", 0xA2, "S16", out this.ReadOnlyActualValue_19TextBox, out this.ReadOnlyDataInChip_19TextBox, out this.RONameTextBox19, out this.RODataTypeTextBox19, out this.ROAddrTextBox19);
            AddRORow(roRows, 19, "REG_A4", 0xA4, "U16", out this.ReadOnlyActualValue_20TextBox, out this.ReadOnlyDataInChip_20TextBox, out this.RONameTextBox20, out this.RODataTypeTextBox20, out this.ROAddrTextBox20);
            AddRORow(roRows, 20, "REG_A6", 0xA6, "S16", out this.ReadOnlyActualValue_21TextBox, out this.ReadOnlyDataInChip_21TextBox, out this.RONameTextBox21, out this.RODataTypeTextBox21, out this.ROAddrTextBox21);
            AddRORow(roRows, 21, "REG_A8", 0xA8, "S16", out this.ReadOnlyActualValue_22TextBox, out this.ReadOnlyDataInChip_22TextBox, out this.RONameTextBox22, out this.RODataTypeTextBox22, out this.ROAddrTextBox22);
            AddRORow(roRows, 22, "REG_AA", 0xAA, "U16", out this.ReadOnlyActualValue_23TextBox, out this.ReadOnlyDataInChip_23TextBox, out this.RONameTextBox23, out this.RODataTypeTextBox23, out this.ROAddrTextBox23);
            AddRORow(roRows, 23, "REG_AC", 0xAC, "U16", out this.ReadOnlyActualValue_24TextBox, out this.ReadOnlyDataInChip_24TextBox, out this.RONameTextBox24, out this.RODataTypeTextBox24, out this.ROAddrTextBox24);
            AddRORow(roRows, 24, "REG_AE", 0xAE, "S16", out this.ReadOnlyActualValue_25TextBox, out this.ReadOnlyDataInChip_25TextBox, out this.RONameTextBox25, out this.RODataTypeTextBox25, out this.ROAddrTextBox25);
            AddRORow(roRows, 25, "ID", 0xB0, "S16", out this.ReadOnlyActualValue_26TextBox, out this.ReadOnlyDataInChip_26TextBox, out this.RONameTextBox26, out this.RODataTypeTextBox26, out this.ROAddrTextBox26);
            AddRORow(roRows, 26, "IQ_LPF", 0xB2, "S16", out this.ReadOnlyActualValue_27TextBox, out this.ReadOnlyDataInChip_27TextBox, out this.RONameTextBox27, out this.RODataTypeTextBox27, out this.ROAddrTextBox27);
            AddRORow(roRows, 27, "REG_B4", 0xB4, "S16", out this.ReadOnlyActualValue_28TextBox, out this.ReadOnlyDataInChip_28TextBox, out this.RONameTextBox28, out this.RODataTypeTextBox28, out this.ROAddrTextBox28);
            AddRORow(roRows, 28, "REG_B6", 0xB6, "U16", out this.ReadOnlyActualValue_29TextBox, out this.ReadOnlyDataInChip_29TextBox, out this.RONameTextBox29, out this.RODataTypeTextBox29, out this.ROAddrTextBox29);
            AddRORow(roRows, 29, "REG_B8", 0xB8, "U32", out this.ReadOnlyActualValue_30TextBox, out this.ReadOnlyDataInChip_30TextBox, out this.RONameTextBox30, out this.RODataTypeTextBox30, out this.ROAddrTextBox30);
            AddRORow(roRows, 30, "REG_BC", 0xBC, "S16", out this.ReadOnlyActualValue_31TextBox, out this.ReadOnlyDataInChip_31TextBox, out this.RONameTextBox31, out this.RODataTypeTextBox31, out this.ROAddrTextBox31);
            AddRORow(roRows, 31, "REG_E0", 0xE0, "S16", out this.ReadOnlyActualValue_32TextBox, out this.ReadOnlyDataInChip_32TextBox, out this.RONameTextBox32, out this.RODataTypeTextBox32, out this.ROAddrTextBox32);
            AddRORow(roRows, 32, "REG_E2", 0xE2, "S16", out this.ReadOnlyActualValue_33TextBox, out this.ReadOnlyDataInChip_33TextBox, out this.RONameTextBox33, out this.RODataTypeTextBox33, out this.ROAddrTextBox33);
            AddRORow(roRows, 33, "REG_E4", 0xE4, "S16", out this.ReadOnlyActualValue_34TextBox, out this.ReadOnlyDataInChip_34TextBox, out this.RONameTextBox34, out this.RODataTypeTextBox34, out this.ROAddrTextBox34);
            AddRORow(roRows, 34, "REG_E6", 0xE6, "S16", out this.ReadOnlyActualValue_35TextBox, out this.ReadOnlyDataInChip_35TextBox, out this.RONameTextBox35, out this.RODataTypeTextBox35, out this.ROAddrTextBox35);
            AddRORow(roRows, 35, "REG_E8", 0xE8, "S16", out this.ReadOnlyActualValue_36TextBox, out this.ReadOnlyDataInChip_36TextBox, out this.RONameTextBox36, out this.RODataTypeTextBox36, out this.ROAddrTextBox36);
            AddRORow(roRows, 36, "REG_EA", 0xEA, "S16", out this.ReadOnlyActualValue_37TextBox, out this.ReadOnlyDataInChip_37TextBox, out this.RONameTextBox37, out this.RODataTypeTextBox37, out this.ROAddrTextBox37);
            AddRORow(roRows, 37, "REG_EC", 0xEC, "U8", out this.ReadOnlyActualValue_38TextBox, out this.ReadOnlyDataInChip_38TextBox, out this.RONameTextBox38, out this.RODataTypeTextBox38, out this.ROAddrTextBox38);
            AddRORow(roRows, 38, "REG_ED", 0xED, "U8", out this.ReadOnlyActualValue_39TextBox, out this.ReadOnlyDataInChip_39TextBox, out this.RONameTextBox39, out this.RODataTypeTextBox39, out this.ROAddrTextBox39);
            AddRORow(roRows, 39, "REG_EE", 0xEE, "U8", out this.ReadOnlyActualValue_40TextBox, out this.ReadOnlyDataInChip_40TextBox, out this.RONameTextBox40, out this.RODataTypeTextBox40, out this.ROAddrTextBox40);
            AddRORow(roRows, 40, "REG_EF", 0xEF, "U8", out this.ReadOnlyActualValue_41TextBox, out this.ReadOnlyDataInChip_41TextBox, out this.RONameTextBox41, out this.RODataTypeTextBox41, out this.ROAddrTextBox41);
            AddRORow(roRows, 41, "REG_F0", 0xF0, "U8", out this.ReadOnlyActualValue_42TextBox, out this.ReadOnlyDataInChip_42TextBox, out this.RONameTextBox42, out this.RODataTypeTextBox42, out this.ROAddrTextBox42);
            AddRORow(roRows, 42, "REG_F1", 0xF1, "U8", out this.ReadOnlyActualValue_43TextBox, out this.ReadOnlyDataInChip_43TextBox, out this.RONameTextBox43, out this.RODataTypeTextBox43, out this.ROAddrTextBox43);

            this.Controls.Add(menu);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button AddButton(System.Windows.Forms.Control parent, string text, int x, int y, int width, System.EventHandler click)
        {
            System.Windows.Forms.Button button = new System.Windows.Forms.Button();
            button.Text = text;
            button.SetBounds(x, y, width, 26);
            button.Click += click;
            parent.Controls.Add(button);
            return button;
        }

        private System.Windows.Forms.Label AddLabel(System.Windows.Forms.Control parent, string text, int x, int y, int width)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.Text = text;
            label.SetBounds(x, y, width, 18);
            parent.Controls.Add(label);
            return label;
        }

        private System.Windows.Forms.TextBox AddTextBox(System.Windows.Forms.Control parent, int x, int y, int width)
        {
            System.Windows.Forms.TextBox textBox = new System.Windows.Forms.TextBox();
            textBox.SetBounds(x, y, width, 20);
            parent.Controls.Add(textBox);
            return textBox;
        }

        private System.Windows.Forms.Panel AddPanel(System.Windows.Forms.Control parent, int x, int y, int width, int height)
        {
            System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel();
            panel.SetBounds(x, y, width, height);
            parent.Controls.Add(panel);
            return panel;
        }

        /// <summary>A drop-down list whose items are the values 0 .. items-1, in order.</summary>
        private System.Windows.Forms.ComboBox AddComboBox(System.Windows.Forms.Control parent, int x, int y, int width, int items, System.EventHandler committed)
        {
            System.Windows.Forms.ComboBox comboBox = new System.Windows.Forms.ComboBox();
            comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox.SetBounds(x, y, width, 21);
            for (int i = 0; i < items; i++)
            {
                comboBox.Items.Add(i.ToString());
            }
            if (committed != null)
            {
                comboBox.SelectionChangeCommitted += committed;
            }
            parent.Controls.Add(comboBox);
            return comboBox;
        }

        private System.Windows.Forms.CheckBox AddCheckBox(string text, int x, int y)
        {
            System.Windows.Forms.CheckBox checkBox = new System.Windows.Forms.CheckBox();
            checkBox.Text = text;
            checkBox.Checked = true;
            checkBox.SetBounds(x, y, 96, 22);
            this.PlotPanel.Controls.Add(checkBox);
            return checkBox;
        }

        private System.Windows.Forms.TextBox AddFault(string name, int row)
        {
            AddLabel(this.ControlPanel, name, 360, 108 + 30 * row, 50);
            System.Windows.Forms.TextBox textBox = AddTextBox(this.ControlPanel, 420, 106 + 30 * row, 80);
            textBox.ReadOnly = true;
            return textBox;
        }

        private System.Windows.Forms.DataVisualization.Charting.Chart AddChart(string series, int index)
        {
            System.Windows.Forms.DataVisualization.Charting.Chart chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            chart.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea());
            chart.Series.Add(new System.Windows.Forms.DataVisualization.Charting.Series(series));
            chart.SetBounds(10 + 445 * (index % 2), 40 + 165 * (index / 2), 435, 155);
            this.PlotPanel.Controls.Add(chart);
            return chart;
        }

        /// <summary>The heading and hex box of one register column on the config panel.</summary>
        private System.Windows.Forms.TextBox AddRegister(string name, int column)
        {
            AddLabel(this.ModePanel, name, 10 + 148 * column, 10, 140);
            System.Windows.Forms.TextBox textBox = AddTextBox(this.ModePanel, 10 + 148 * column, 30, 60);
            textBox.ReadOnly = true;
            return textBox;
        }

        private System.Windows.Forms.ComboBox AddField(string name, int items, int column, int row, System.EventHandler committed)
        {
            AddLabel(this.ModePanel, name, 10 + 148 * column, 20 + 48 * row, 140);
            return AddComboBox(this.ModePanel, 10 + 148 * column, 38 + 48 * row, 120, items, committed);
        }

        /// <summary>One cell of the 16x16 memory grid: the byte at that address, in hex.</summary>
        private System.Windows.Forms.TextBox AddCell(int address)
        {
            System.Windows.Forms.TextBox textBox = AddTextBox(this.MemoryPanel, 40 + 34 * (address & 0x0F), 22 + 26 * (address >> 4), 30);
            textBox.MaxLength = 2;
            textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HexFilter_KeyPress);
            textBox.Leave += new System.EventHandler(this.MemoryGridTextBox_Leave);
            return textBox;
        }

        private void AddHeader(System.Windows.Forms.Control parent, string value, string data)
        {
            AddLabel(parent, "Name", 0, 36, 150);
            AddLabel(parent, "Address", 155, 36, 60);
            AddLabel(parent, "Type", 220, 36, 50);
            AddLabel(parent, value, 275, 36, 120);
            AddLabel(parent, data, 400, 36, 120);
        }

        /// <summary>One register row: name, address, type, then two value boxes.</summary>
        private void AddRow(System.Windows.Forms.Control parent, int row, string name, int address, string type,
            out System.Windows.Forms.TextBox value, out System.Windows.Forms.TextBox data, out System.Windows.Forms.TextBox nameBox,
            out System.Windows.Forms.TextBox typeBox, out System.Windows.Forms.TextBox addrBox)
        {
            int y = 4 + 26 * row;
            nameBox = AddTextBox(parent, 0, y, 150);
            nameBox.Text = name;
            addrBox = AddTextBox(parent, 155, y, 60);
            addrBox.Text = "0x" + address.ToString("X2");
            typeBox = AddTextBox(parent, 220, y, 50);
            typeBox.Text = type;
            value = AddTextBox(parent, 275, y, 120);
            data = AddTextBox(parent, 400, y, 120);
            nameBox.ReadOnly = addrBox.ReadOnly = typeBox.ReadOnly = data.ReadOnly = true;
        }

        private void AddRWRow(int row, string name, int address, string type, System.Windows.Forms.KeyPressEventHandler filter,
            out System.Windows.Forms.TextBox input, out System.Windows.Forms.TextBox output, out System.Windows.Forms.TextBox nameBox,
            out System.Windows.Forms.TextBox typeBox, out System.Windows.Forms.TextBox addrBox)
        {
            AddRow(this.RWRegistersPanel, row, name, address, type, out input, out output, out nameBox, out typeBox, out addrBox);
            input.KeyPress += filter;
            input.Leave += new System.EventHandler(this.InputTextBox_Leave);
            input.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InputTextBoxToolTips_MouseDown);
        }

        private void AddRORow(System.Windows.Forms.Control parent, int row, string name, int address, string type,
            out System.Windows.Forms.TextBox actual, out System.Windows.Forms.TextBox data, out System.Windows.Forms.TextBox nameBox,
            out System.Windows.Forms.TextBox typeBox, out System.Windows.Forms.TextBox addrBox)
        {
            AddRow(parent, row, name, address, type, out actual, out data, out nameBox, out typeBox, out addrBox);
            actual.ReadOnly = true;
        }

        #endregion

        private System.Windows.Forms.Timer MonitorTimer, CheckConnectionTimer;
        private System.Windows.Forms.Button ConnectDisconnectButton, ControlButton, RWRegistersButton, ReadOnlyRegsButton, ConfigButton, MemoryButton;
        private System.Windows.Forms.Button PlotButton, ResetChipButton, ClearErrorsButton, FaultCheckingPlayButton, FaultCheckingPauseButton, FaultCheckingStopButton;
        private System.Windows.Forms.Panel ControlPanel, ReadWriteRegsPanel, ReadOnlyRegsPanel, ModePanel, MemoryPanel;
        private System.Windows.Forms.Panel PlotPanel, RWRegistersPanel, ManualI2CReadPanel, ManualI2CWritePanel;
        private System.Windows.Forms.TextBox StatusBox, ProgressBarStatusTextBox, ManualI2CReadAddrTextBox, NumOfBytesToReadTextBox, ManualI2CReadDataTextBox;
        private System.Windows.Forms.TextBox ManualI2CWriteAddrTextBox, ManualI2CWriteDataTextBox, RWSearchTextBox, ROSearchTextBox;
        private System.Windows.Forms.TextBox OcFltTextBox, VbFltTextBox, NtcFltTextBox, GdFlt1TextBox, GdFlt2TextBox, OtTextBox, BsFltTextBox, RngTextBox;
        private System.Windows.Forms.TextBox ConfigTextBox, ModeTextBox, RunModeTextBox, PortEnTextBox, AdConfigTextBox, ModeBTextBox;
        private System.Windows.Forms.ProgressBar ProgressBar, RegisterTestProgressBar;
        private System.Windows.Forms.Label ModeLabel, RegisterTestStatusLabel;
        private CodeArtEng.Gauge.AngularGauge SpeedGauge;
        private System.Windows.Forms.CheckBox EnablePlottingCheckBox, SpeedCheckBox, VqCheckBox, VdCheckBox;
        private System.Windows.Forms.CheckBox TargetIq2CheckBox, TargetId2CheckBox, IqLpfCheckBox, IdCheckBox;
        private System.Windows.Forms.DataVisualization.Charting.Chart SpeedPlot, VqPlot, VdPlot, TargetIq2Plot, TargetId2Plot, IqLpfPlot, IdPlot;
        private System.Windows.Forms.ComboBox ComPortSelectionComboBox, TestLoopCountComboBox, BsStartComboBox, BsCfgComboBox, FbCfgComboBox, MotorConfigComboBox;
        private System.Windows.Forms.ComboBox BsShdnComboBox, Bs1EnComboBox, Bs0EnComboBox, IpdModeComboBox, DirComboBox, RestartEnComboBox;
        private System.Windows.Forms.ComboBox OffsetCComboBox, InitRComboBox, ExtComboBox, FwEnComboBox, Ipd_RunModeComboBox, Isd_RunModeComboBox;
        private System.Windows.Forms.ComboBox Stop_RunModeComboBox, Foc_RunModeComboBox, OpenLoop_RunModeComboBox, ControlMode_RunModeComboBox, PwmEn_RunModeComboBox, DirEnComboBox;
        private System.Windows.Forms.ComboBox HallEnComboBox, OnEnComboBox, LedEnComboBox, AdEn_ComboBox, AdRange_ComboBox, AdSelComboBox;
        private System.Windows.Forms.ComboBox PIpdComboBox, PIsdComboBox, ProtEnComboBox, PmodeComboBox;
        private System.Windows.Forms.TextBox TextBox_00, TextBox_01, TextBox_02, TextBox_03, TextBox_04, TextBox_05, TextBox_06, TextBox_07, TextBox_08, TextBox_09, TextBox_0A, TextBox_0B, TextBox_0C, TextBox_0D, TextBox_0E, TextBox_0F;
        private System.Windows.Forms.TextBox TextBox_10, TextBox_11, TextBox_12, TextBox_13, TextBox_14, TextBox_15, TextBox_16, TextBox_17, TextBox_18, TextBox_19, TextBox_1A, TextBox_1B, TextBox_1C, TextBox_1D, TextBox_1E, TextBox_1F;
        private System.Windows.Forms.TextBox TextBox_20, TextBox_21, TextBox_22, TextBox_23, TextBox_24, TextBox_25, TextBox_26, TextBox_27, TextBox_28, TextBox_29, TextBox_2A, TextBox_2B, TextBox_2C, TextBox_2D, TextBox_2E, TextBox_2F;
        private System.Windows.Forms.TextBox TextBox_30, TextBox_31, TextBox_32, TextBox_33, TextBox_34, TextBox_35, TextBox_36, TextBox_37, TextBox_38, TextBox_39, TextBox_3A, TextBox_3B, TextBox_3C, TextBox_3D, TextBox_3E, TextBox_3F;
        private System.Windows.Forms.TextBox TextBox_40, TextBox_41, TextBox_42, TextBox_43, TextBox_44, TextBox_45, TextBox_46, TextBox_47, TextBox_48, TextBox_49, TextBox_4A, TextBox_4B, TextBox_4C, TextBox_4D, TextBox_4E, TextBox_4F;
        private System.Windows.Forms.TextBox TextBox_50, TextBox_51, TextBox_52, TextBox_53, TextBox_54, TextBox_55, TextBox_56, TextBox_57, TextBox_58, TextBox_59, TextBox_5A, TextBox_5B, TextBox_5C, TextBox_5D, TextBox_5E, TextBox_5F;
        private System.Windows.Forms.TextBox TextBox_60, TextBox_61, TextBox_62, TextBox_63, TextBox_64, TextBox_65, TextBox_66, TextBox_67, TextBox_68, TextBox_69, TextBox_6A, TextBox_6B, TextBox_6C, TextBox_6D, TextBox_6E, TextBox_6F;
        private System.Windows.Forms.TextBox TextBox_70, TextBox_71, TextBox_72, TextBox_73, TextBox_74, TextBox_75, TextBox_76, TextBox_77, TextBox_78, TextBox_79, TextBox_7A, TextBox_7B, TextBox_7C, TextBox_7D, TextBox_7E, TextBox_7F;
        private System.Windows.Forms.TextBox TextBox_80, TextBox_81, TextBox_82, TextBox_83, TextBox_84, TextBox_85, TextBox_86, TextBox_87, TextBox_88, TextBox_89, TextBox_8A, TextBox_8B, TextBox_8C, TextBox_8D, TextBox_8E, TextBox_8F;
        private System.Windows.Forms.TextBox TextBox_90, TextBox_91, TextBox_92, TextBox_93, TextBox_94, TextBox_95, TextBox_96, TextBox_97, TextBox_98, TextBox_99, TextBox_9A, TextBox_9B, TextBox_9C, TextBox_9D, TextBox_9E, TextBox_9F;
        private System.Windows.Forms.TextBox TextBox_A0, TextBox_A1, TextBox_A2, TextBox_A3, TextBox_A4, TextBox_A5, TextBox_A6, TextBox_A7, TextBox_A8, TextBox_A9, TextBox_AA, TextBox_AB, TextBox_AC, TextBox_AD, TextBox_AE, TextBox_AF;
        private System.Windows.Forms.TextBox TextBox_B0, TextBox_B1, TextBox_B2, TextBox_B3, TextBox_B4, TextBox_B5, TextBox_B6, TextBox_B7, TextBox_B8, TextBox_B9, TextBox_BA, TextBox_BB, TextBox_BC, TextBox_BD, TextBox_BE, TextBox_BF;
        private System.Windows.Forms.TextBox TextBox_C0, TextBox_C1, TextBox_C2, TextBox_C3, TextBox_C4, TextBox_C5, TextBox_C6, TextBox_C7, TextBox_C8, TextBox_C9, TextBox_CA, TextBox_CB, TextBox_CC, TextBox_CD, TextBox_CE, TextBox_CF;
        private System.Windows.Forms.TextBox TextBox_D0, TextBox_D1, TextBox_D2, TextBox_D3, TextBox_D4, TextBox_D5, TextBox_D6, TextBox_D7, TextBox_D8, TextBox_D9, TextBox_DA, TextBox_DB, TextBox_DC, TextBox_DD, TextBox_DE, TextBox_DF;
        private System.Windows.Forms.TextBox TextBox_E0, TextBox_E1, TextBox_E2, TextBox_E3, TextBox_E4, TextBox_E5, TextBox_E6, TextBox_E7, TextBox_E8, TextBox_E9, TextBox_EA, TextBox_EB, TextBox_EC, TextBox_ED, TextBox_EE, TextBox_EF;
        private System.Windows.Forms.TextBox TextBox_F0, TextBox_F1, TextBox_F2, TextBox_F3, TextBox_F4, TextBox_F5, TextBox_F6, TextBox_F7, TextBox_F8, TextBox_F9, TextBox_FA, TextBox_FB, TextBox_FC, TextBox_FD, TextBox_FE, TextBox_FF;
        private System.Windows.Forms.TextBox InputTextBox1, InputTextBox2, InputTextBox3, InputTextBox4, InputTextBox5, InputTextBox6, InputTextBox8, InputTextBox9, InputTextBox10, InputTextBox11, InputTextBox12, InputTextBox13;
        private System.Windows.Forms.TextBox InputTextBox14, InputTextBox15, InputTextBox16, InputTextBox17, InputTextBox18, InputTextBox19, InputTextBox20, InputTextBox21, InputTextBox22, InputTextBox23, InputTextBox24, InputTextBox25;
        private System.Windows.Forms.TextBox InputTextBox26, InputTextBox27, InputTextBox28, InputTextBox29, InputTextBox30, InputTextBox31, InputTextBox32, InputTextBox33, InputTextBox34, InputTextBox35, InputTextBox36, InputTextBox37;
        private System.Windows.Forms.TextBox InputTextBox38, InputTextBox39, InputTextBox40, InputTextBox41, InputTextBox42, InputTextBox43, InputTextBox44, InputTextBox45, InputTextBox46, InputTextBox47, InputTextBox48, InputTextBox49;
        private System.Windows.Forms.TextBox InputTextBox50, InputTextBox51, InputTextBox52, InputTextBox53, InputTextBox54, InputTextBox55, InputTextBox56, InputTextBox57, InputTextBox58, InputTextBox59, InputTextBox60, InputTextBox61;
        private System.Windows.Forms.TextBox InputTextBox62, InputTextBox63, InputTextBox64, InputTextBox65, InputTextBox66, InputTextBox67, InputTextBox68, InputTextBox69, InputTextBox70, InputTextBox71, InputTextBox72, InputTextBox73;
        private System.Windows.Forms.TextBox InputTextBox74, InputTextBox75, InputTextBox76, InputTextBox77, InputTextBox78, InputTextBox79, InputTextBox80, InputTextBox82, InputTextBox83, InputTextBox84, InputTextBox85, InputTextBox86;
        private System.Windows.Forms.TextBox InputTextBox87, InputTextBox88, InputTextBox89, InputTextBox90, InputTextBox91, InputTextBox92, InputTextBox93, InputTextBox94, InputTextBox95, InputTextBox96, InputTextBox97, InputTextBox98;
        private System.Windows.Forms.TextBox InputTextBox99, InputTextBox100, InputTextBox101, InputTextBox102, InputTextBox103, InputTextBox104, InputTextBox105, InputTextBox106, InputTextBox107, InputTextBox108, InputTextBox109;
        private System.Windows.Forms.TextBox OutputTextBox1, OutputTextBox2, OutputTextBox3, OutputTextBox4, OutputTextBox5, OutputTextBox6, OutputTextBox8, OutputTextBox9, OutputTextBox10, OutputTextBox11, OutputTextBox12, OutputTextBox13;
        private System.Windows.Forms.TextBox OutputTextBox14, OutputTextBox15, OutputTextBox16, OutputTextBox17, OutputTextBox18, OutputTextBox19, OutputTextBox20, OutputTextBox21, OutputTextBox22, OutputTextBox23, OutputTextBox24, OutputTextBox25;
        private System.Windows.Forms.TextBox OutputTextBox26, OutputTextBox27, OutputTextBox28, OutputTextBox29, OutputTextBox30, OutputTextBox31, OutputTextBox32, OutputTextBox33, OutputTextBox34, OutputTextBox35, OutputTextBox36, OutputTextBox37;
        private System.Windows.Forms.TextBox OutputTextBox38, OutputTextBox39, OutputTextBox40, OutputTextBox41, OutputTextBox42, OutputTextBox43, OutputTextBox44, OutputTextBox45, OutputTextBox46, OutputTextBox47, OutputTextBox48, OutputTextBox49;
        private System.Windows.Forms.TextBox OutputTextBox50, OutputTextBox51, OutputTextBox52, OutputTextBox53, OutputTextBox54, OutputTextBox55, OutputTextBox56, OutputTextBox57, OutputTextBox58, OutputTextBox59, OutputTextBox60, OutputTextBox61;
        private System.Windows.Forms.TextBox OutputTextBox62, OutputTextBox63, OutputTextBox64, OutputTextBox65, OutputTextBox66, OutputTextBox67, OutputTextBox68, OutputTextBox69, OutputTextBox70, OutputTextBox71, OutputTextBox72, OutputTextBox73;
        private System.Windows.Forms.TextBox OutputTextBox74, OutputTextBox75, OutputTextBox76, OutputTextBox77, OutputTextBox78, OutputTextBox79, OutputTextBox80, OutputTextBox82, OutputTextBox83, OutputTextBox84, OutputTextBox85, OutputTextBox86;
        private System.Windows.Forms.TextBox OutputTextBox87, OutputTextBox88, OutputTextBox89, OutputTextBox90, OutputTextBox91, OutputTextBox92, OutputTextBox93, OutputTextBox94, OutputTextBox95, OutputTextBox96, OutputTextBox97, OutputTextBox98;
        private System.Windows.Forms.TextBox OutputTextBox99, OutputTextBox100, OutputTextBox101, OutputTextBox102, OutputTextBox103, OutputTextBox104, OutputTextBox105, OutputTextBox106, OutputTextBox107, OutputTextBox108, OutputTextBox109;
        private System.Windows.Forms.TextBox RWNameTextBox1, RWNameTextBox2, RWNameTextBox3, RWNameTextBox4, RWNameTextBox5, RWNameTextBox6, RWNameTextBox8, RWNameTextBox9, RWNameTextBox10, RWNameTextBox11, RWNameTextBox12, RWNameTextBox13;
        private System.Windows.Forms.TextBox RWNameTextBox14, RWNameTextBox15, RWNameTextBox16, RWNameTextBox17, RWNameTextBox18, RWNameTextBox19, RWNameTextBox20, RWNameTextBox21, RWNameTextBox22, RWNameTextBox23, RWNameTextBox24, RWNameTextBox25;
        private System.Windows.Forms.TextBox RWNameTextBox26, RWNameTextBox27, RWNameTextBox28, RWNameTextBox29, RWNameTextBox30, RWNameTextBox31, RWNameTextBox32, RWNameTextBox33, RWNameTextBox34, RWNameTextBox35, RWNameTextBox36, RWNameTextBox37;
        private System.Windows.Forms.TextBox RWNameTextBox38, RWNameTextBox39, RWNameTextBox40, RWNameTextBox41, RWNameTextBox42, RWNameTextBox43, RWNameTextBox44, RWNameTextBox45, RWNameTextBox46, RWNameTextBox47, RWNameTextBox48, RWNameTextBox49;
        private System.Windows.Forms.TextBox RWNameTextBox50, RWNameTextBox51, RWNameTextBox52, RWNameTextBox53, RWNameTextBox54, RWNameTextBox55, RWNameTextBox56, RWNameTextBox57, RWNameTextBox58, RWNameTextBox59, RWNameTextBox60, RWNameTextBox61;
        private System.Windows.Forms.TextBox RWNameTextBox62, RWNameTextBox63, RWNameTextBox64, RWNameTextBox65, RWNameTextBox66, RWNameTextBox67, RWNameTextBox68, RWNameTextBox69, RWNameTextBox70, RWNameTextBox71, RWNameTextBox72, RWNameTextBox73;
        private System.Windows.Forms.TextBox RWNameTextBox74, RWNameTextBox75, RWNameTextBox76, RWNameTextBox77, RWNameTextBox78, RWNameTextBox79, RWNameTextBox80, RWNameTextBox82, RWNameTextBox83, RWNameTextBox84, RWNameTextBox85, RWNameTextBox86;
        private System.Windows.Forms.TextBox RWNameTextBox87, RWNameTextBox88, RWNameTextBox89, RWNameTextBox90, RWNameTextBox91, RWNameTextBox92, RWNameTextBox93, RWNameTextBox94, RWNameTextBox95, RWNameTextBox96, RWNameTextBox97, RWNameTextBox98;
        private System.Windows.Forms.TextBox RWNameTextBox99, RWNameTextBox100, RWNameTextBox101, RWNameTextBox102, RWNameTextBox103, RWNameTextBox104, RWNameTextBox105, RWNameTextBox106, RWNameTextBox107, RWNameTextBox108, RWNameTextBox109;
        private System.Windows.Forms.TextBox RWDataTypeTextBox1, RWDataTypeTextBox2, RWDataTypeTextBox3, RWDataTypeTextBox4, RWDataTypeTextBox5, RWDataTypeTextBox6, RWDataTypeTextBox8, RWDataTypeTextBox9, RWDataTypeTextBox10, RWDataTypeTextBox11, RWDataTypeTextBox12, RWDataTypeTextBox13;
        private System.Windows.Forms.TextBox RWDataTypeTextBox14, RWDataTypeTextBox15, RWDataTypeTextBox16, RWDataTypeTextBox17, RWDataTypeTextBox18, RWDataTypeTextBox19, RWDataTypeTextBox20, RWDataTypeTextBox21, RWDataTypeTextBox22, RWDataTypeTextBox23, RWDataTypeTextBox24, RWDataTypeTextBox25;
        private System.Windows.Forms.TextBox RWDataTypeTextBox26, RWDataTypeTextBox27, RWDataTypeTextBox28, RWDataTypeTextBox29, RWDataTypeTextBox30, RWDataTypeTextBox31, RWDataTypeTextBox32, RWDataTypeTextBox33, RWDataTypeTextBox34, RWDataTypeTextBox35, RWDataTypeTextBox36, RWDataTypeTextBox37;
        private System.Windows.Forms.TextBox RWDataTypeTextBox38, RWDataTypeTextBox39, RWDataTypeTextBox40, RWDataTypeTextBox41, RWDataTypeTextBox42, RWDataTypeTextBox43, RWDataTypeTextBox44, RWDataTypeTextBox45, RWDataTypeTextBox46, RWDataTypeTextBox47, RWDataTypeTextBox48, RWDataTypeTextBox49;
        private System.Windows.Forms.TextBox RWDataTypeTextBox50, RWDataTypeTextBox51, RWDataTypeTextBox52, RWDataTypeTextBox53, RWDataTypeTextBox54, RWDataTypeTextBox55, RWDataTypeTextBox56, RWDataTypeTextBox57, RWDataTypeTextBox58, RWDataTypeTextBox59, RWDataTypeTextBox60, RWDataTypeTextBox61;
        private System.Windows.Forms.TextBox RWDataTypeTextBox62, RWDataTypeTextBox63, RWDataTypeTextBox64, RWDataTypeTextBox65, RWDataTypeTextBox66, RWDataTypeTextBox67, RWDataTypeTextBox68, RWDataTypeTextBox69, RWDataTypeTextBox70, RWDataTypeTextBox71, RWDataTypeTextBox72, RWDataTypeTextBox73;
        private System.Windows.Forms.TextBox RWDataTypeTextBox74, RWDataTypeTextBox75, RWDataTypeTextBox76, RWDataTypeTextBox77, RWDataTypeTextBox78, RWDataTypeTextBox79, RWDataTypeTextBox80, RWDataTypeTextBox82, RWDataTypeTextBox83, RWDataTypeTextBox84, RWDataTypeTextBox85, RWDataTypeTextBox86;
        private System.Windows.Forms.TextBox RWDataTypeTextBox87, RWDataTypeTextBox88, RWDataTypeTextBox89, RWDataTypeTextBox90, RWDataTypeTextBox91, RWDataTypeTextBox92, RWDataTypeTextBox93, RWDataTypeTextBox94, RWDataTypeTextBox95, RWDataTypeTextBox96, RWDataTypeTextBox97, RWDataTypeTextBox98;
        private System.Windows.Forms.TextBox RWDataTypeTextBox99, RWDataTypeTextBox100, RWDataTypeTextBox101, RWDataTypeTextBox102, RWDataTypeTextBox103, RWDataTypeTextBox104, RWDataTypeTextBox105, RWDataTypeTextBox106, RWDataTypeTextBox107, RWDataTypeTextBox108, RWDataTypeTextBox109;
        private System.Windows.Forms.TextBox RWAddrTextBox1, RWAddrTextBox2, RWAddrTextBox3, RWAddrTextBox4, RWAddrTextBox5, RWAddrTextBox6, RWAddrTextBox8, RWAddrTextBox9, RWAddrTextBox10, RWAddrTextBox11, RWAddrTextBox12, RWAddrTextBox13;
        private System.Windows.Forms.TextBox RWAddrTextBox14, RWAddrTextBox15, RWAddrTextBox16, RWAddrTextBox17, RWAddrTextBox18, RWAddrTextBox19, RWAddrTextBox20, RWAddrTextBox21, RWAddrTextBox22, RWAddrTextBox23, RWAddrTextBox24, RWAddrTextBox25;
        private System.Windows.Forms.TextBox RWAddrTextBox26, RWAddrTextBox27, RWAddrTextBox28, RWAddrTextBox29, RWAddrTextBox30, RWAddrTextBox31, RWAddrTextBox32, RWAddrTextBox33, RWAddrTextBox34, RWAddrTextBox35, RWAddrTextBox36, RWAddrTextBox37;
        private System.Windows.Forms.TextBox RWAddrTextBox38, RWAddrTextBox39, RWAddrTextBox40, RWAddrTextBox41, RWAddrTextBox42, RWAddrTextBox43, RWAddrTextBox44, RWAddrTextBox45, RWAddrTextBox46, RWAddrTextBox47, RWAddrTextBox48, RWAddrTextBox49;
        private System.Windows.Forms.TextBox RWAddrTextBox50, RWAddrTextBox51, RWAddrTextBox52, RWAddrTextBox53, RWAddrTextBox54, RWAddrTextBox55, RWAddrTextBox56, RWAddrTextBox57, RWAddrTextBox58, RWAddrTextBox59, RWAddrTextBox60, RWAddrTextBox61;
        private System.Windows.Forms.TextBox RWAddrTextBox62, RWAddrTextBox63, RWAddrTextBox64, RWAddrTextBox65, RWAddrTextBox66, RWAddrTextBox67, RWAddrTextBox68, RWAddrTextBox69, RWAddrTextBox70, RWAddrTextBox71, RWAddrTextBox72, RWAddrTextBox73;
        private System.Windows.Forms.TextBox RWAddrTextBox74, RWAddrTextBox75, RWAddrTextBox76, RWAddrTextBox77, RWAddrTextBox78, RWAddrTextBox79, RWAddrTextBox80, RWAddrTextBox82, RWAddrTextBox83, RWAddrTextBox84, RWAddrTextBox85, RWAddrTextBox86;
        private System.Windows.Forms.TextBox RWAddrTextBox87, RWAddrTextBox88, RWAddrTextBox89, RWAddrTextBox90, RWAddrTextBox91, RWAddrTextBox92, RWAddrTextBox93, RWAddrTextBox94, RWAddrTextBox95, RWAddrTextBox96, RWAddrTextBox97, RWAddrTextBox98;
        private System.Windows.Forms.TextBox RWAddrTextBox99, RWAddrTextBox100, RWAddrTextBox101, RWAddrTextBox102, RWAddrTextBox103, RWAddrTextBox104, RWAddrTextBox105, RWAddrTextBox106, RWAddrTextBox107, RWAddrTextBox108, RWAddrTextBox109;
        private System.Windows.Forms.TextBox RONameTextBox1, RONameTextBox2, RONameTextBox3, RONameTextBox4, RONameTextBox5, RONameTextBox6, RONameTextBox7, RONameTextBox8, RONameTextBox9, RONameTextBox10, RONameTextBox11, RONameTextBox12;
        private System.Windows.Forms.TextBox RONameTextBox13, RONameTextBox14, RONameTextBox15, RONameTextBox16, RONameTextBox17, RONameTextBox18, RONameTextBox19, RONameTextBox20, RONameTextBox21, RONameTextBox22, RONameTextBox23, RONameTextBox24;
        private System.Windows.Forms.TextBox RONameTextBox25, RONameTextBox26, RONameTextBox27, RONameTextBox28, RONameTextBox29, RONameTextBox30, RONameTextBox31, RONameTextBox32, RONameTextBox33, RONameTextBox34, RONameTextBox35, RONameTextBox36;
        private System.Windows.Forms.TextBox RONameTextBox37, RONameTextBox38, RONameTextBox39, RONameTextBox40, RONameTextBox41, RONameTextBox42, RONameTextBox43;
        private System.Windows.Forms.TextBox RODataTypeTextBox1, RODataTypeTextBox2, RODataTypeTextBox3, RODataTypeTextBox4, RODataTypeTextBox5, RODataTypeTextBox6, RODataTypeTextBox7, RODataTypeTextBox8, RODataTypeTextBox9, RODataTypeTextBox10, RODataTypeTextBox11, RODataTypeTextBox12;
        private System.Windows.Forms.TextBox RODataTypeTextBox13, RODataTypeTextBox14, RODataTypeTextBox15, RODataTypeTextBox16, RODataTypeTextBox17, RODataTypeTextBox18, RODataTypeTextBox19, RODataTypeTextBox20, RODataTypeTextBox21, RODataTypeTextBox22, RODataTypeTextBox23, RODataTypeTextBox24;
        private System.Windows.Forms.TextBox RODataTypeTextBox25, RODataTypeTextBox26, RODataTypeTextBox27, RODataTypeTextBox28, RODataTypeTextBox29, RODataTypeTextBox30, RODataTypeTextBox31, RODataTypeTextBox32, RODataTypeTextBox33, RODataTypeTextBox34, RODataTypeTextBox35, RODataTypeTextBox36;
        private System.Windows.Forms.TextBox RODataTypeTextBox37, RODataTypeTextBox38, RODataTypeTextBox39, RODataTypeTextBox40, RODataTypeTextBox41, RODataTypeTextBox42, RODataTypeTextBox43;
        private System.Windows.Forms.TextBox ROAddrTextBox1, ROAddrTextBox2, ROAddrTextBox3, ROAddrTextBox4, ROAddrTextBox5, ROAddrTextBox6, ROAddrTextBox7, ROAddrTextBox8, ROAddrTextBox9, ROAddrTextBox10, ROAddrTextBox11, ROAddrTextBox12;
        private System.Windows.Forms.TextBox ROAddrTextBox13, ROAddrTextBox14, ROAddrTextBox15, ROAddrTextBox16, ROAddrTextBox17, ROAddrTextBox18, ROAddrTextBox19, ROAddrTextBox20, ROAddrTextBox21, ROAddrTextBox22, ROAddrTextBox23, ROAddrTextBox24;
        private System.Windows.Forms.TextBox ROAddrTextBox25, ROAddrTextBox26, ROAddrTextBox27, ROAddrTextBox28, ROAddrTextBox29, ROAddrTextBox30, ROAddrTextBox31, ROAddrTextBox32, ROAddrTextBox33, ROAddrTextBox34, ROAddrTextBox35, ROAddrTextBox36;
        private System.Windows.Forms.TextBox ROAddrTextBox37, ROAddrTextBox38, ROAddrTextBox39, ROAddrTextBox40, ROAddrTextBox41, ROAddrTextBox42, ROAddrTextBox43;
        private System.Windows.Forms.TextBox ReadOnlyActualValue_1TextBox, ReadOnlyActualValue_2TextBox, ReadOnlyActualValue_3TextBox, ReadOnlyActualValue_4TextBox, ReadOnlyActualValue_5TextBox, ReadOnlyActualValue_6TextBox, ReadOnlyActualValue_7TextBox, ReadOnlyActualValue_8TextBox;
        private System.Windows.Forms.TextBox ReadOnlyActualValue_9TextBox, ReadOnlyActualValue_10TextBox, ReadOnlyActualValue_11TextBox, ReadOnlyActualValue_12TextBox, ReadOnlyActualValue_13TextBox, ReadOnlyActualValue_14TextBox, ReadOnlyActualValue_15TextBox, ReadOnlyActualValue_16TextBox;
        private System.Windows.Forms.TextBox ReadOnlyActualValue_17TextBox, ReadOnlyActualValue_18TextBox, ReadOnlyActualValue_19TextBox, ReadOnlyActualValue_20TextBox, ReadOnlyActualValue_21TextBox, ReadOnlyActualValue_22TextBox, ReadOnlyActualValue_23TextBox, ReadOnlyActualValue_24TextBox;
        private System.Windows.Forms.TextBox ReadOnlyActualValue_25TextBox, ReadOnlyActualValue_26TextBox, ReadOnlyActualValue_27TextBox, ReadOnlyActualValue_28TextBox, ReadOnlyActualValue_29TextBox, ReadOnlyActualValue_30TextBox, ReadOnlyActualValue_31TextBox, ReadOnlyActualValue_32TextBox;
        private System.Windows.Forms.TextBox ReadOnlyActualValue_33TextBox, ReadOnlyActualValue_34TextBox, ReadOnlyActualValue_35TextBox, ReadOnlyActualValue_36TextBox, ReadOnlyActualValue_37TextBox, ReadOnlyActualValue_38TextBox, ReadOnlyActualValue_39TextBox, ReadOnlyActualValue_40TextBox;
        private System.Windows.Forms.TextBox ReadOnlyActualValue_41TextBox, ReadOnlyActualValue_42TextBox, ReadOnlyActualValue_43TextBox;
        private System.Windows.Forms.TextBox ReadOnlyDataInChip_1TextBox, ReadOnlyDataInChip_2TextBox, ReadOnlyDataInChip_3TextBox, ReadOnlyDataInChip_4TextBox, ReadOnlyDataInChip_5TextBox, ReadOnlyDataInChip_6TextBox, ReadOnlyDataInChip_7TextBox, ReadOnlyDataInChip_8TextBox;
        private System.Windows.Forms.TextBox ReadOnlyDataInChip_9TextBox, ReadOnlyDataInChip_10TextBox, ReadOnlyDataInChip_11TextBox, ReadOnlyDataInChip_12TextBox, ReadOnlyDataInChip_13TextBox, ReadOnlyDataInChip_14TextBox, ReadOnlyDataInChip_15TextBox, ReadOnlyDataInChip_16TextBox;
        private System.Windows.Forms.TextBox ReadOnlyDataInChip_17TextBox, ReadOnlyDataInChip_18TextBox, ReadOnlyDataInChip_19TextBox, ReadOnlyDataInChip_20TextBox, ReadOnlyDataInChip_21TextBox, ReadOnlyDataInChip_22TextBox, ReadOnlyDataInChip_23TextBox, ReadOnlyDataInChip_24TextBox;
        private System.Windows.Forms.TextBox ReadOnlyDataInChip_25TextBox, ReadOnlyDataInChip_26TextBox, ReadOnlyDataInChip_27TextBox, ReadOnlyDataInChip_28TextBox, ReadOnlyDataInChip_29TextBox, ReadOnlyDataInChip_30TextBox, ReadOnlyDataInChip_31TextBox, ReadOnlyDataInChip_32TextBox;
        private System.Windows.Forms.TextBox ReadOnlyDataInChip_33TextBox, ReadOnlyDataInChip_34TextBox, ReadOnlyDataInChip_35TextBox, ReadOnlyDataInChip_36TextBox, ReadOnlyDataInChip_37TextBox, ReadOnlyDataInChip_38TextBox, ReadOnlyDataInChip_39TextBox, ReadOnlyDataInChip_40TextBox;
        private System.Windows.Forms.TextBox ReadOnlyDataInChip_41TextBox, ReadOnlyDataInChip_42TextBox, ReadOnlyDataInChip_43TextBox;
    }
}
