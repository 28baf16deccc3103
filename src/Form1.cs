/*
 * Builds the main window: it creates the serial, motor and conversion helpers, sets the starting
 * mode and panel layout, and groups hundreds of designer-made text boxes into arrays. Once
 * grouped, a register row or memory cell can be reached by index instead of by control name. The
 * read-write rows use five parallel arrays and a value buffer that all share one index, and the
 * read-only rows use five more parallel arrays sharing another. Seven charts each get a seed point
 * at the origin and a fixed X axis. Every step after InitializeComponent depends on the controls
 * it creates, so that call has to stay first.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO.Ports;
using CodeArtEng.Gauge;

namespace TALNETRA
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this path is fixed once, when the
        /// form object is created, from the current user's desktop folder. A backslash and the
        /// literal name "registerTestDump.txt." are appended, trailing dot included, with no other
        /// separator handling.
        /// </summary>
        string PATH = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\" + "registerTestDump.txt.";

        /// <summary>
        /// Created once in the constructor and held for the form's lifetime. Nothing in this
        /// constructor replaces it.
        /// </summary>
        SerialInterface adapter;
        /// <summary>
        /// The constructor overwrites RunMode and State on this instance right after creating it,
        /// so the form starts from its own values and not whatever Motor defaults to.
        /// </summary>
        Motor motor;
        /// <summary>
        /// Created with the other helpers. This constructor never calls it.
        /// </summary>
        DataConverter converter;
        /// <summary>
        /// A 16 by 16 jagged array covering 256 memory cells. The first index is the high hex digit
        /// in the control's name and the second is the low digit, so MemoryGrid[3][10] is
        /// TextBox_3A.
        /// </summary>
        TextBox[][] MemoryGrid;
        /// <summary>
        /// Five parallel arrays for the read-write register table, one column each. The same index
        /// picks the input, output, name, data type and address box of one row. All five hold 107
        /// entries and must stay aligned.
        /// </summary>
        TextBox[] RWInputTextBox, RWOutputTextBox, RWNameTextBox, RWDataTypeTextBox, RWAddrTextBox;
        /// <summary>
        /// Five parallel arrays for the read-only register table, 43 entries each. Index i is the
        /// row whose controls carry the number i + 1, so index 42 is row 43 in every column.
        /// </summary>
        TextBox[] RONameTextBox, RODataTypeTextBox, ROAddrTextBox, ROActualValTextBox, RODataInChipTextBox;
        /// <summary>
        /// Numeric buffer indexed like the read-write box arrays. It is sized from RWInputTextBox,
        /// and a freshly allocated double array holds 0.0 in every slot, so every row starts at
        /// zero.
        /// </summary>
        double[] RWInputTextBoxValues;
        /// <summary>
        /// A text key for the current mode, not an enum, so readers must match the exact string.
        /// The constructor starts it at "play".
        /// </summary>
        string FaultCheckingMode;
        /// <summary>
        /// Starts at 5 in the constructor. It is stored as a plain int with no range check here.
        /// </summary>
        int monitorTimerTickDivider;
        #region Form1
        /// <summary>
        /// Runs the setup in a fixed order: designer controls, helper objects, start state, panel
        /// layout, control arrays, combo box default, and chart setup. The arrays and charts can
        /// only be touched after the designer code has created them.
        /// </summary>
        public Form1()
        {
            // Must stay first. Every later statement reads fields that InitializeComponent
            // assigns, and before this call those fields are still null, so the arrays would fill
            // with nulls and the chart calls would throw NullReferenceException.
            InitializeComponent();

            // The three helpers are built before any state is set on them, because the motor's
            // fields are assigned a few lines below.
            adapter = new SerialInterface();
            motor = new Motor();
            converter = new DataConverter();

            // The mode is assigned to the field before the highlighter runs, and the same value is
            // passed as the argument, so the field and the highlighted buttons agree from the
            // start.
            FaultCheckingMode = "play";
            FaultCheckingButtonHighlighter(FaultCheckingMode);


            // RunMode, State and the tick divider get fixed start values so every new form begins
            // the same way, whatever the Motor type or field defaults would give.
            motor.RunMode = 0;
            motor.State = 0;
            monitorTimerTickDivider = 5;

            // Only the control panel is shown, and the other five panels start hidden, so the
            // window opens on the control view. Showing another panel means changing these Visible
            // flags together.
            ControlPanel.Visible = true;
            ReadWriteRegsPanel.Visible = false;
            ReadOnlyRegsPanel.Visible = false;
            ModePanel.Visible = false;
            MemoryPanel.Visible = false;
            PlotPanel.Visible = false;

            // All six panels are disabled, including the visible control panel. In WinForms a
            // disabled container also disables its child controls, so the first screen is shown
            // but inert. Nothing later in this constructor enables any panel.
            ControlPanel.Enabled = false;
            ReadWriteRegsPanel.Enabled = false;
            ReadOnlyRegsPanel.Enabled = false;
            ModePanel.Enabled = false;
            MemoryPanel.Enabled = false;
            PlotPanel.Enabled = false;

            // Each inner array lists one row's boxes in hex order 0 to F, so a cell address a maps
            // to MemoryGrid[a / 16][a % 16]. For example, 0xA7 is 167, 167 / 16 = 10 and 167 % 16
            // = 7, which gives MemoryGrid[10][7], the box TextBox_A7. Dropping or reordering a
            // name in any row would shift every later cell in that row to the wrong address.
            MemoryGrid = new TextBox[][]
            {
                new TextBox[]{TextBox_00, TextBox_01, TextBox_02, TextBox_03, TextBox_04, TextBox_05, TextBox_06, TextBox_07, TextBox_08, TextBox_09, TextBox_0A, TextBox_0B, TextBox_0C, TextBox_0D, TextBox_0E, TextBox_0F},
                new TextBox[]{TextBox_10, TextBox_11, TextBox_12, TextBox_13, TextBox_14, TextBox_15, TextBox_16, TextBox_17, TextBox_18, TextBox_19, TextBox_1A, TextBox_1B, TextBox_1C, TextBox_1D, TextBox_1E, TextBox_1F},
                new TextBox[]{TextBox_20, TextBox_21, TextBox_22, TextBox_23, TextBox_24, TextBox_25, TextBox_26, TextBox_27, TextBox_28, TextBox_29, TextBox_2A, TextBox_2B, TextBox_2C, TextBox_2D, TextBox_2E, TextBox_2F},
                new TextBox[]{TextBox_30, TextBox_31, TextBox_32, TextBox_33, TextBox_34, TextBox_35, TextBox_36, TextBox_37, TextBox_38, TextBox_39, TextBox_3A, TextBox_3B, TextBox_3C, TextBox_3D, TextBox_3E, TextBox_3F},

                new TextBox[]{TextBox_40, TextBox_41, TextBox_42, TextBox_43, TextBox_44, TextBox_45, TextBox_46, TextBox_47, TextBox_48, TextBox_49, TextBox_4A, TextBox_4B, TextBox_4C, TextBox_4D, TextBox_4E, TextBox_4F},
                new TextBox[]{TextBox_50, TextBox_51, TextBox_52, TextBox_53, TextBox_54, TextBox_55, TextBox_56, TextBox_57, TextBox_58, TextBox_59, TextBox_5A, TextBox_5B, TextBox_5C, TextBox_5D, TextBox_5E, TextBox_5F},
                new TextBox[]{TextBox_60, TextBox_61, TextBox_62, TextBox_63, TextBox_64, TextBox_65, TextBox_66, TextBox_67, TextBox_68, TextBox_69, TextBox_6A, TextBox_6B, TextBox_6C, TextBox_6D, TextBox_6E, TextBox_6F}, 
                new TextBox[]{TextBox_70, TextBox_71, TextBox_72, TextBox_73, TextBox_74, TextBox_75, TextBox_76, TextBox_77, TextBox_78, TextBox_79, TextBox_7A, TextBox_7B, TextBox_7C, TextBox_7D, TextBox_7E, TextBox_7F}, 

                new TextBox[]{TextBox_80, TextBox_81, TextBox_82, TextBox_83, TextBox_84, TextBox_85, TextBox_86, TextBox_87, TextBox_88, TextBox_89, TextBox_8A, TextBox_8B, TextBox_8C, TextBox_8D, TextBox_8E, TextBox_8F}, 
                new TextBox[]{TextBox_90, TextBox_91, TextBox_92, TextBox_93, TextBox_94, TextBox_95, TextBox_96, TextBox_97, TextBox_98, TextBox_99, TextBox_9A, TextBox_9B, TextBox_9C, TextBox_9D, TextBox_9E, TextBox_9F}, 
                new TextBox[]{TextBox_A0, TextBox_A1, TextBox_A2, TextBox_A3, TextBox_A4, TextBox_A5, TextBox_A6, TextBox_A7, TextBox_A8, TextBox_A9, TextBox_AA, TextBox_AB, TextBox_AC, TextBox_AD, TextBox_AE, TextBox_AF}, 
                new TextBox[]{TextBox_B0, TextBox_B1, TextBox_B2, TextBox_B3, TextBox_B4, TextBox_B5, TextBox_B6, TextBox_B7, TextBox_B8, TextBox_B9, TextBox_BA, TextBox_BB, TextBox_BC, TextBox_BD, TextBox_BE, TextBox_BF},
               
                new TextBox[]{TextBox_C0, TextBox_C1, TextBox_C2, TextBox_C3, TextBox_C4, TextBox_C5, TextBox_C6, TextBox_C7, TextBox_C8, TextBox_C9, TextBox_CA, TextBox_CB, TextBox_CC, TextBox_CD, TextBox_CE, TextBox_CF}, 
                new TextBox[]{TextBox_D0, TextBox_D1, TextBox_D2, TextBox_D3, TextBox_D4, TextBox_D5, TextBox_D6, TextBox_D7, TextBox_D8, TextBox_D9, TextBox_DA, TextBox_DB, TextBox_DC, TextBox_DD, TextBox_DE, TextBox_DF}, 
                new TextBox[]{TextBox_E0, TextBox_E1, TextBox_E2, TextBox_E3, TextBox_E4, TextBox_E5, TextBox_E6, TextBox_E7, TextBox_E8, TextBox_E9, TextBox_EA, TextBox_EB, TextBox_EC, TextBox_ED, TextBox_EE, TextBox_EF}, 
                new TextBox[]{TextBox_F0, TextBox_F1, TextBox_F2, TextBox_F3, TextBox_F4, TextBox_F5, TextBox_F6, TextBox_F7, TextBox_F8, TextBox_F9, TextBox_FA, TextBox_FB, TextBox_FC, TextBox_FD, TextBox_FE, TextBox_FF},
            };


            // Because of the skipped numbers, control numbers 8 to 80 sit at index n - 2 and 82 to
            // 109 at index n - 3. For example, InputTextBox82 is at index 79 and InputTextBox109
            // at index 106, the last slot of the 107.
            RWInputTextBox = new TextBox[] {InputTextBox1, InputTextBox2, InputTextBox3, InputTextBox4, InputTextBox5,
                                InputTextBox6, InputTextBox8, InputTextBox9, InputTextBox10, InputTextBox11,
                                InputTextBox12, InputTextBox13, InputTextBox14, InputTextBox15, InputTextBox16,
                                InputTextBox17, InputTextBox18, InputTextBox19, InputTextBox20, InputTextBox21,
                                InputTextBox22, InputTextBox23, InputTextBox24, InputTextBox25, InputTextBox26,
                                InputTextBox27, InputTextBox28, InputTextBox29, InputTextBox30, InputTextBox31,
                                InputTextBox32, InputTextBox33, InputTextBox34, InputTextBox35, InputTextBox36,
                                InputTextBox37, InputTextBox38, InputTextBox39, InputTextBox40, InputTextBox41,
                                InputTextBox42, InputTextBox43, InputTextBox44, InputTextBox45, InputTextBox46,
                                InputTextBox47, InputTextBox48, InputTextBox49, InputTextBox50, InputTextBox51,
                                InputTextBox52, InputTextBox53, InputTextBox54, InputTextBox55, InputTextBox56,
                                InputTextBox57, InputTextBox58, InputTextBox59, InputTextBox60, InputTextBox61,
                                InputTextBox62, InputTextBox63, InputTextBox64, InputTextBox65, InputTextBox66,
                                InputTextBox67, InputTextBox68, InputTextBox69, InputTextBox70, InputTextBox71,
                                InputTextBox72, InputTextBox73, InputTextBox74, InputTextBox75, InputTextBox76,
                                InputTextBox77, InputTextBox78, InputTextBox79, InputTextBox80, InputTextBox82,
                                InputTextBox83, InputTextBox84, InputTextBox85, InputTextBox86, InputTextBox87,
                                InputTextBox88, InputTextBox89, InputTextBox90, InputTextBox91, InputTextBox92,
                                InputTextBox93, InputTextBox94, InputTextBox95, InputTextBox96, InputTextBox97,
                                InputTextBox98, InputTextBox99, InputTextBox100, InputTextBox101, InputTextBox102,
                                InputTextBox103, InputTextBox104, InputTextBox105, InputTextBox106, InputTextBox107,
                                InputTextBox108, InputTextBox109};
            // The output boxes skip exactly the same numbers as the inputs. That keeps
            // RWOutputTextBox[i] on the same table row as RWInputTextBox[i], and a missing or
            // extra entry here would misalign every row after it.
            RWOutputTextBox = new TextBox[] {OutputTextBox1, OutputTextBox2, OutputTextBox3, OutputTextBox4, OutputTextBox5,
                                OutputTextBox6, OutputTextBox8, OutputTextBox9, OutputTextBox10, OutputTextBox11,
                                OutputTextBox12, OutputTextBox13, OutputTextBox14, OutputTextBox15, OutputTextBox16,
                                OutputTextBox17, OutputTextBox18, OutputTextBox19, OutputTextBox20, OutputTextBox21,
                                OutputTextBox22, OutputTextBox23, OutputTextBox24, OutputTextBox25, OutputTextBox26,
                                OutputTextBox27, OutputTextBox28, OutputTextBox29, OutputTextBox30, OutputTextBox31,
                                OutputTextBox32, OutputTextBox33, OutputTextBox34, OutputTextBox35, OutputTextBox36,
                                OutputTextBox37, OutputTextBox38, OutputTextBox39, OutputTextBox40, OutputTextBox41,
                                OutputTextBox42, OutputTextBox43, OutputTextBox44, OutputTextBox45, OutputTextBox46,
                                OutputTextBox47, OutputTextBox48, OutputTextBox49, OutputTextBox50, OutputTextBox51,
                                OutputTextBox52, OutputTextBox53, OutputTextBox54, OutputTextBox55, OutputTextBox56,
                                OutputTextBox57, OutputTextBox58, OutputTextBox59, OutputTextBox60, OutputTextBox61,
                                OutputTextBox62, OutputTextBox63, OutputTextBox64, OutputTextBox65, OutputTextBox66,
                                OutputTextBox67, OutputTextBox68, OutputTextBox69, OutputTextBox70, OutputTextBox71,
                                OutputTextBox72, OutputTextBox73, OutputTextBox74, OutputTextBox75, OutputTextBox76,
                                OutputTextBox77, OutputTextBox78, OutputTextBox79, OutputTextBox80, OutputTextBox82,
                                OutputTextBox83, OutputTextBox84, OutputTextBox85, OutputTextBox86, OutputTextBox87,
                                OutputTextBox88, OutputTextBox89, OutputTextBox90, OutputTextBox91, OutputTextBox92,
                                OutputTextBox93, OutputTextBox94, OutputTextBox95, OutputTextBox96, OutputTextBox97,
                                OutputTextBox98, OutputTextBox99, OutputTextBox100, OutputTextBox101, OutputTextBox102,
                                OutputTextBox103, OutputTextBox104, OutputTextBox105, OutputTextBox106, OutputTextBox107,
                                OutputTextBox108, OutputTextBox109};
            // The name column follows the same numbering and gaps. A routine that pairs a register
            // name with its input by index depends on this list matching the input list entry for
            // entry.
            RWNameTextBox = new TextBox[] {RWNameTextBox1, RWNameTextBox2, RWNameTextBox3, RWNameTextBox4, RWNameTextBox5,
                                RWNameTextBox6, RWNameTextBox8, RWNameTextBox9, RWNameTextBox10, RWNameTextBox11,
                                RWNameTextBox12, RWNameTextBox13, RWNameTextBox14, RWNameTextBox15, RWNameTextBox16,
                                RWNameTextBox17, RWNameTextBox18, RWNameTextBox19, RWNameTextBox20, RWNameTextBox21,
                                RWNameTextBox22, RWNameTextBox23, RWNameTextBox24, RWNameTextBox25, RWNameTextBox26,
                                RWNameTextBox27, RWNameTextBox28, RWNameTextBox29, RWNameTextBox30, RWNameTextBox31,
                                RWNameTextBox32, RWNameTextBox33, RWNameTextBox34, RWNameTextBox35, RWNameTextBox36,
                                RWNameTextBox37, RWNameTextBox38, RWNameTextBox39, RWNameTextBox40, RWNameTextBox41,
                                RWNameTextBox42, RWNameTextBox43, RWNameTextBox44, RWNameTextBox45, RWNameTextBox46,
                                RWNameTextBox47, RWNameTextBox48, RWNameTextBox49, RWNameTextBox50, RWNameTextBox51,
                                RWNameTextBox52, RWNameTextBox53, RWNameTextBox54, RWNameTextBox55, RWNameTextBox56,
                                RWNameTextBox57, RWNameTextBox58, RWNameTextBox59, RWNameTextBox60, RWNameTextBox61,
                                RWNameTextBox62, RWNameTextBox63, RWNameTextBox64, RWNameTextBox65, RWNameTextBox66,
                                RWNameTextBox67, RWNameTextBox68, RWNameTextBox69, RWNameTextBox70, RWNameTextBox71,
                                RWNameTextBox72, RWNameTextBox73, RWNameTextBox74, RWNameTextBox75, RWNameTextBox76,
                                RWNameTextBox77, RWNameTextBox78, RWNameTextBox79, RWNameTextBox80, RWNameTextBox82,
                                RWNameTextBox83, RWNameTextBox84, RWNameTextBox85, RWNameTextBox86, RWNameTextBox87,
                                RWNameTextBox88, RWNameTextBox89, RWNameTextBox90, RWNameTextBox91, RWNameTextBox92,
                                RWNameTextBox93, RWNameTextBox94, RWNameTextBox95, RWNameTextBox96, RWNameTextBox97,
                                RWNameTextBox98, RWNameTextBox99, RWNameTextBox100, RWNameTextBox101, RWNameTextBox102,
                                RWNameTextBox103, RWNameTextBox104, RWNameTextBox105, RWNameTextBox106, RWNameTextBox107,
                                RWNameTextBox108, RWNameTextBox109};
            // The data-type column follows the same order. The type shown at index i is the one
            // that belongs to the value in RWInputTextBox[i] and RWInputTextBoxValues[i].
            RWDataTypeTextBox = new TextBox[] {RWDataTypeTextBox1, RWDataTypeTextBox2, RWDataTypeTextBox3, RWDataTypeTextBox4, RWDataTypeTextBox5,
                                RWDataTypeTextBox6, RWDataTypeTextBox8, RWDataTypeTextBox9, RWDataTypeTextBox10, RWDataTypeTextBox11,
                                RWDataTypeTextBox12, RWDataTypeTextBox13, RWDataTypeTextBox14, RWDataTypeTextBox15, RWDataTypeTextBox16,
                                RWDataTypeTextBox17, RWDataTypeTextBox18, RWDataTypeTextBox19, RWDataTypeTextBox20, RWDataTypeTextBox21,
                                RWDataTypeTextBox22, RWDataTypeTextBox23, RWDataTypeTextBox24, RWDataTypeTextBox25, RWDataTypeTextBox26,
                                RWDataTypeTextBox27, RWDataTypeTextBox28, RWDataTypeTextBox29, RWDataTypeTextBox30, RWDataTypeTextBox31,
                                RWDataTypeTextBox32, RWDataTypeTextBox33, RWDataTypeTextBox34, RWDataTypeTextBox35, RWDataTypeTextBox36,
                                RWDataTypeTextBox37, RWDataTypeTextBox38, RWDataTypeTextBox39, RWDataTypeTextBox40, RWDataTypeTextBox41,
                                RWDataTypeTextBox42, RWDataTypeTextBox43, RWDataTypeTextBox44, RWDataTypeTextBox45, RWDataTypeTextBox46,
                                RWDataTypeTextBox47, RWDataTypeTextBox48, RWDataTypeTextBox49, RWDataTypeTextBox50, RWDataTypeTextBox51,
                                RWDataTypeTextBox52, RWDataTypeTextBox53, RWDataTypeTextBox54, RWDataTypeTextBox55, RWDataTypeTextBox56,
                                RWDataTypeTextBox57, RWDataTypeTextBox58, RWDataTypeTextBox59, RWDataTypeTextBox60, RWDataTypeTextBox61,
                                RWDataTypeTextBox62, RWDataTypeTextBox63, RWDataTypeTextBox64, RWDataTypeTextBox65, RWDataTypeTextBox66,
                                RWDataTypeTextBox67, RWDataTypeTextBox68, RWDataTypeTextBox69, RWDataTypeTextBox70, RWDataTypeTextBox71,
                                RWDataTypeTextBox72, RWDataTypeTextBox73, RWDataTypeTextBox74, RWDataTypeTextBox75, RWDataTypeTextBox76,
                                RWDataTypeTextBox77, RWDataTypeTextBox78, RWDataTypeTextBox79, RWDataTypeTextBox80, RWDataTypeTextBox82,
                                RWDataTypeTextBox83, RWDataTypeTextBox84, RWDataTypeTextBox85, RWDataTypeTextBox86, RWDataTypeTextBox87,
                                RWDataTypeTextBox88, RWDataTypeTextBox89, RWDataTypeTextBox90, RWDataTypeTextBox91, RWDataTypeTextBox92,
                                RWDataTypeTextBox93, RWDataTypeTextBox94, RWDataTypeTextBox95, RWDataTypeTextBox96, RWDataTypeTextBox97,
                                RWDataTypeTextBox98, RWDataTypeTextBox99, RWDataTypeTextBox100, RWDataTypeTextBox101, RWDataTypeTextBox102,
                                RWDataTypeTextBox103, RWDataTypeTextBox104, RWDataTypeTextBox105, RWDataTypeTextBox106, RWDataTypeTextBox107,
                                RWDataTypeTextBox108, RWDataTypeTextBox109};
            // The address column is the last of the five parallel RW arrays. Like the others it
            // ends with the control numbered 109 at index 106.
            RWAddrTextBox = new TextBox[] {RWAddrTextBox1, RWAddrTextBox2, RWAddrTextBox3, RWAddrTextBox4, RWAddrTextBox5,
                                RWAddrTextBox6, RWAddrTextBox8, RWAddrTextBox9, RWAddrTextBox10, RWAddrTextBox11,
                                RWAddrTextBox12, RWAddrTextBox13, RWAddrTextBox14, RWAddrTextBox15, RWAddrTextBox16,
                                RWAddrTextBox17, RWAddrTextBox18, RWAddrTextBox19, RWAddrTextBox20, RWAddrTextBox21,
                                RWAddrTextBox22, RWAddrTextBox23, RWAddrTextBox24, RWAddrTextBox25, RWAddrTextBox26,
                                RWAddrTextBox27, RWAddrTextBox28, RWAddrTextBox29, RWAddrTextBox30, RWAddrTextBox31,
                                RWAddrTextBox32, RWAddrTextBox33, RWAddrTextBox34, RWAddrTextBox35, RWAddrTextBox36,
                                RWAddrTextBox37, RWAddrTextBox38, RWAddrTextBox39, RWAddrTextBox40, RWAddrTextBox41,
                                RWAddrTextBox42, RWAddrTextBox43, RWAddrTextBox44, RWAddrTextBox45, RWAddrTextBox46,
                                RWAddrTextBox47, RWAddrTextBox48, RWAddrTextBox49, RWAddrTextBox50, RWAddrTextBox51,
                                RWAddrTextBox52, RWAddrTextBox53, RWAddrTextBox54, RWAddrTextBox55, RWAddrTextBox56,
                                RWAddrTextBox57, RWAddrTextBox58, RWAddrTextBox59, RWAddrTextBox60, RWAddrTextBox61,
                                RWAddrTextBox62, RWAddrTextBox63, RWAddrTextBox64, RWAddrTextBox65, RWAddrTextBox66,
                                RWAddrTextBox67, RWAddrTextBox68, RWAddrTextBox69, RWAddrTextBox70, RWAddrTextBox71,
                                RWAddrTextBox72, RWAddrTextBox73, RWAddrTextBox74, RWAddrTextBox75, RWAddrTextBox76,
                                RWAddrTextBox77, RWAddrTextBox78, RWAddrTextBox79, RWAddrTextBox80, RWAddrTextBox82,
                                RWAddrTextBox83, RWAddrTextBox84, RWAddrTextBox85, RWAddrTextBox86, RWAddrTextBox87,
                                RWAddrTextBox88, RWAddrTextBox89, RWAddrTextBox90, RWAddrTextBox91, RWAddrTextBox92,
                                RWAddrTextBox93, RWAddrTextBox94, RWAddrTextBox95, RWAddrTextBox96, RWAddrTextBox97,
                                RWAddrTextBox98, RWAddrTextBox99, RWAddrTextBox100, RWAddrTextBox101, RWAddrTextBox102,
                                RWAddrTextBox103, RWAddrTextBox104, RWAddrTextBox105, RWAddrTextBox106, RWAddrTextBox107,
                                RWAddrTextBox108, RWAddrTextBox109};

            // The value buffer has one entry per RW row, because the same index is used for the box
            // arrays and this buffer. The lists skip the controls numbered 7 and 81, so 109 names
            // give 107 entries, and index 6 holds the controls numbered 8. Adding or removing a
            // register row means changing all five RW arrays together.
            RWInputTextBoxValues = new double[RWInputTextBox.Length];

            // The read-only lists have no gaps: 43 names, 43 entries, in order. RONameTextBox1 is
            // at index 0 and RONameTextBox43 at index 42.
            RONameTextBox = new TextBox[] {RONameTextBox1, RONameTextBox2, RONameTextBox3, RONameTextBox4, RONameTextBox5,
                                RONameTextBox6, RONameTextBox7, RONameTextBox8, RONameTextBox9, RONameTextBox10,
                                RONameTextBox11, RONameTextBox12, RONameTextBox13, RONameTextBox14, RONameTextBox15,
                                RONameTextBox16, RONameTextBox17, RONameTextBox18, RONameTextBox19, RONameTextBox20,
                                RONameTextBox21, RONameTextBox22, RONameTextBox23, RONameTextBox24, RONameTextBox25,
                                RONameTextBox26, RONameTextBox27, RONameTextBox28, RONameTextBox29, RONameTextBox30,
                                RONameTextBox31, RONameTextBox32, RONameTextBox33, RONameTextBox34, RONameTextBox35,
                                RONameTextBox36, RONameTextBox37, RONameTextBox38, RONameTextBox39, RONameTextBox40,
                                RONameTextBox41, RONameTextBox42, RONameTextBox43};
            // The read-only data-type column is ordered 1 to 43, matching the name column index
            // for index.
            RODataTypeTextBox = new TextBox[] {RODataTypeTextBox1, RODataTypeTextBox2, RODataTypeTextBox3, RODataTypeTextBox4, RODataTypeTextBox5,
                                RODataTypeTextBox6, RODataTypeTextBox7, RODataTypeTextBox8, RODataTypeTextBox9, RODataTypeTextBox10,
                                RODataTypeTextBox11, RODataTypeTextBox12, RODataTypeTextBox13, RODataTypeTextBox14, RODataTypeTextBox15,
                                RODataTypeTextBox16, RODataTypeTextBox17, RODataTypeTextBox18, RODataTypeTextBox19, RODataTypeTextBox20,
                                RODataTypeTextBox21, RODataTypeTextBox22, RODataTypeTextBox23, RODataTypeTextBox24, RODataTypeTextBox25,
                                RODataTypeTextBox26, RODataTypeTextBox27, RODataTypeTextBox28, RODataTypeTextBox29, RODataTypeTextBox30,
                                RODataTypeTextBox31, RODataTypeTextBox32, RODataTypeTextBox33, RODataTypeTextBox34, RODataTypeTextBox35,
                                RODataTypeTextBox36, RODataTypeTextBox37, RODataTypeTextBox38, RODataTypeTextBox39, RODataTypeTextBox40,
                                RODataTypeTextBox41, RODataTypeTextBox42, RODataTypeTextBox43};
            // The read-only address column uses the same 1 to 43 order, so ROAddrTextBox[i] labels
            // the register named in RONameTextBox[i].
            ROAddrTextBox = new TextBox[] {ROAddrTextBox1, ROAddrTextBox2, ROAddrTextBox3, ROAddrTextBox4, ROAddrTextBox5,
                                ROAddrTextBox6, ROAddrTextBox7, ROAddrTextBox8, ROAddrTextBox9, ROAddrTextBox10,
                                ROAddrTextBox11, ROAddrTextBox12, ROAddrTextBox13, ROAddrTextBox14, ROAddrTextBox15,
                                ROAddrTextBox16, ROAddrTextBox17, ROAddrTextBox18, ROAddrTextBox19, ROAddrTextBox20,
                                ROAddrTextBox21, ROAddrTextBox22, ROAddrTextBox23, ROAddrTextBox24, ROAddrTextBox25,
                                ROAddrTextBox26, ROAddrTextBox27, ROAddrTextBox28, ROAddrTextBox29, ROAddrTextBox30,
                                ROAddrTextBox31, ROAddrTextBox32, ROAddrTextBox33, ROAddrTextBox34, ROAddrTextBox35,
                                ROAddrTextBox36, ROAddrTextBox37, ROAddrTextBox38, ROAddrTextBox39, ROAddrTextBox40,
                                ROAddrTextBox41, ROAddrTextBox42, ROAddrTextBox43};
            // These controls use a different naming pattern, ReadOnlyActualValue_N, but follow the
            // same 1 to 43 order. Index 0 is ReadOnlyActualValue_1TextBox, on the same row as
            // RONameTextBox1.
            ROActualValTextBox = new TextBox[] {ReadOnlyActualValue_1TextBox, ReadOnlyActualValue_2TextBox, ReadOnlyActualValue_3TextBox, ReadOnlyActualValue_4TextBox,
                                ReadOnlyActualValue_5TextBox, ReadOnlyActualValue_6TextBox, ReadOnlyActualValue_7TextBox, ReadOnlyActualValue_8TextBox,
                                ReadOnlyActualValue_9TextBox, ReadOnlyActualValue_10TextBox, ReadOnlyActualValue_11TextBox, ReadOnlyActualValue_12TextBox,
                                ReadOnlyActualValue_13TextBox, ReadOnlyActualValue_14TextBox, ReadOnlyActualValue_15TextBox, ReadOnlyActualValue_16TextBox,
                                ReadOnlyActualValue_17TextBox, ReadOnlyActualValue_18TextBox, ReadOnlyActualValue_19TextBox, ReadOnlyActualValue_20TextBox,
                                ReadOnlyActualValue_21TextBox, ReadOnlyActualValue_22TextBox, ReadOnlyActualValue_23TextBox, ReadOnlyActualValue_24TextBox,
                                ReadOnlyActualValue_25TextBox, ReadOnlyActualValue_26TextBox, ReadOnlyActualValue_27TextBox, ReadOnlyActualValue_28TextBox,
                                ReadOnlyActualValue_29TextBox, ReadOnlyActualValue_30TextBox, ReadOnlyActualValue_31TextBox, ReadOnlyActualValue_32TextBox,
                                ReadOnlyActualValue_33TextBox, ReadOnlyActualValue_34TextBox, ReadOnlyActualValue_35TextBox, ReadOnlyActualValue_36TextBox,
                                ReadOnlyActualValue_37TextBox, ReadOnlyActualValue_38TextBox, ReadOnlyActualValue_39TextBox, ReadOnlyActualValue_40TextBox,
                                ReadOnlyActualValue_41TextBox, ReadOnlyActualValue_42TextBox, ReadOnlyActualValue_43TextBox};
            // This column is paired with ROActualValTextBox by index, so for any i the two boxes
            // belong to the same read-only register. Both lists must keep 43 entries in the same
            // order.
            RODataInChipTextBox = new TextBox[] {ReadOnlyDataInChip_1TextBox, ReadOnlyDataInChip_2TextBox, ReadOnlyDataInChip_3TextBox, ReadOnlyDataInChip_4TextBox,
                                ReadOnlyDataInChip_5TextBox, ReadOnlyDataInChip_6TextBox, ReadOnlyDataInChip_7TextBox, ReadOnlyDataInChip_8TextBox,
                                ReadOnlyDataInChip_9TextBox, ReadOnlyDataInChip_10TextBox, ReadOnlyDataInChip_11TextBox, ReadOnlyDataInChip_12TextBox,
                                ReadOnlyDataInChip_13TextBox, ReadOnlyDataInChip_14TextBox, ReadOnlyDataInChip_15TextBox, ReadOnlyDataInChip_16TextBox,
                                ReadOnlyDataInChip_17TextBox, ReadOnlyDataInChip_18TextBox, ReadOnlyDataInChip_19TextBox, ReadOnlyDataInChip_20TextBox,
                                ReadOnlyDataInChip_21TextBox, ReadOnlyDataInChip_22TextBox, ReadOnlyDataInChip_23TextBox, ReadOnlyDataInChip_24TextBox,
                                ReadOnlyDataInChip_25TextBox, ReadOnlyDataInChip_26TextBox, ReadOnlyDataInChip_27TextBox, ReadOnlyDataInChip_28TextBox,
                                ReadOnlyDataInChip_29TextBox, ReadOnlyDataInChip_30TextBox, ReadOnlyDataInChip_31TextBox, ReadOnlyDataInChip_32TextBox,
                                ReadOnlyDataInChip_33TextBox, ReadOnlyDataInChip_34TextBox, ReadOnlyDataInChip_35TextBox, ReadOnlyDataInChip_36TextBox,
                                ReadOnlyDataInChip_37TextBox, ReadOnlyDataInChip_38TextBox, ReadOnlyDataInChip_39TextBox, ReadOnlyDataInChip_40TextBox,
                                ReadOnlyDataInChip_41TextBox, ReadOnlyDataInChip_42TextBox, ReadOnlyDataInChip_43TextBox};

            // Selects the nineteenth item. The combo box must already hold at least 19 items from
            // the designer, or the setter throws ArgumentOutOfRangeException. Setting it raises
            // SelectedIndexChanged, and if a handler is attached, it runs now, after all the
            // arrays above exist.
            TestLoopCountComboBox.SelectedIndex = 18;

            // Each chart's named series gets one point at (0, 0), so no series starts empty. The
            // names must match the series defined on each chart, because the string indexer of the
            // series collection throws when no series has that name.
            SpeedPlot.Series["speed"].Points.AddXY(0, 0);
            VqPlot.Series["vq"].Points.AddXY(0, 0);
            VdPlot.Series["vd"].Points.AddXY(0, 0);
            TargetIq2Plot.Series["targetIq2"].Points.AddXY(0, 0);
            TargetId2Plot.Series["targetId2"].Points.AddXY(0, 0);
            IqLpfPlot.Series["iqLpf"].Points.AddXY(0, 0);
            IdPlot.Series["id"].Points.AddXY(0, 0);

            // The same three settings are repeated for each of the seven charts, always on
            // ChartAreas[0]. Fixing Minimum and Maximum stops the X axis from rescaling as points
            // arrive, so points with X above 100 fall outside the visible range. An interval of 10
            // gives eleven marks, at 0, 10 and so on up to 100.
            SpeedPlot.ChartAreas[0].AxisX.Minimum = 0;
            SpeedPlot.ChartAreas[0].AxisX.Maximum = 100;
            SpeedPlot.ChartAreas[0].AxisX.Interval = 10;
            VqPlot.ChartAreas[0].AxisX.Minimum = 0;
            VqPlot.ChartAreas[0].AxisX.Maximum = 100;
            VqPlot.ChartAreas[0].AxisX.Interval = 10;
            VdPlot.ChartAreas[0].AxisX.Minimum = 0;
            VdPlot.ChartAreas[0].AxisX.Maximum = 100;
            VdPlot.ChartAreas[0].AxisX.Interval = 10;
            TargetIq2Plot.ChartAreas[0].AxisX.Minimum = 0;
            TargetIq2Plot.ChartAreas[0].AxisX.Maximum = 100;
            TargetIq2Plot.ChartAreas[0].AxisX.Interval = 10;
            TargetId2Plot.ChartAreas[0].AxisX.Minimum = 0;
            TargetId2Plot.ChartAreas[0].AxisX.Maximum = 100;
            TargetId2Plot.ChartAreas[0].AxisX.Interval = 10;
            IqLpfPlot.ChartAreas[0].AxisX.Minimum = 0;
            IqLpfPlot.ChartAreas[0].AxisX.Maximum = 100;
            IqLpfPlot.ChartAreas[0].AxisX.Interval = 10;
            // IdPlot is the last of the seven charts set up this way. A chart added to the form
            // needs its own seed point and its own three axis lines, because nothing loops over
            // the charts.
            IdPlot.ChartAreas[0].AxisX.Minimum = 0;
            IdPlot.ChartAreas[0].AxisX.Maximum = 100;
            IdPlot.ChartAreas[0].AxisX.Interval = 10;
        }
        #endregion
    }
}
