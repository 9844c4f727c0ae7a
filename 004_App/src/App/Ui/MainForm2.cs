/*
 * Holds the main window's controls and the state behind them, including the page of the result
 * list that the form's paging handlers last asked for. Each paging handler reads PreviousPage,
 * NextPage or LastPage from pageSelector and, when its guard passes, hands that page to ShowPage
 * together with AppTitle and false. ShowPage stores the page in requestedPage, and ResetPage sets
 * it back to 0. BackgroundStart does nothing except call ResetPage. Most fields are Windows Forms
 * controls, and the rest hold lookup dictionaries, cookie data, spider and job objects, a worker
 * thread and two flags.
 */
namespace App.Ui
{
    using Lv.Http;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainForm2 : Form
    {
        /// <summary>
        /// Maps a string key to an int. Dictionary keys are unique, so a second Add with the same
        /// key throws, while assigning through the indexer replaces the old value instead.
        /// </summary>
        private Dictionary<string, int> indexByKey;
        /// <summary>
        /// Cookie data kept as one plain string, separate from the CookieCollection held in the
        /// next field.
        /// </summary>
        private string cookieText;
        /// <summary>
        /// A System.Net CookieCollection. An empty collection and a null field are different
        /// states, so code that reads it has to handle null unless the field has been assigned.
        /// </summary>
        private CookieCollection cookies;
        /// <summary>
        /// One entry per name. Each entry pairs an ICalleTec with its ISuperJob so both are found
        /// with a single lookup. Dictionary keys are unique, so adding the same name twice throws.
        /// </summary>
        private Dictionary<string, KeyValuePair<DorvaVik.Api.ICalleTec, DorvaVik.Api.ISuperJob>> loadedSpiders;
        /// <summary>
        /// Has the same type as the Value half of each pair in loadedSpiders, so it can hold a job
        /// taken from one of those entries.
        /// </summary>
        private DorvaVik.Api.ISuperJob currentJob;
        /// <summary>
        /// Has the same type as the Key half of each pair in loadedSpiders, so it can be set
        /// together with currentJob from a single lookup.
        /// </summary>
        private DorvaVik.Api.ICalleTec currentSpider;
        /// <summary>
        /// A plain string kept beside currentSpider and currentJob. Any code that changes one of
        /// these fields has to update the others itself, because nothing ties them together.
        /// </summary>
        private string currentName;
        private string currentCode;
        /// <summary>
        /// A CrawlJob instance held by the form. It is a different field from currentJob and has a
        /// different type.
        /// </summary>
        private CrawlJob crawlJob;
        /// <summary>
        /// Typed with the Super.Parse namespace. It is a different type from the
        /// DorvaVik.Api.ISuperJob stored in currentJob, even though the names are alike.
        /// </summary>
        private Super.Parse.SuperJob superJob;
        /// <summary>
        /// A FileWatcherTime instance, separate from the FileSystemWatcher control declared further
        /// down.
        /// </summary>
        private FileWatcherTime spiderWatcher;
        /// <summary>
        /// Public and static, so a single value is shared by every MainForm2 instance and by any
        /// other class. Setting it through one form changes what all the others see.
        /// </summary>
        public static bool initialized;
        /// <summary>
        /// Maps a string to a single string. It sits beside listMap, which maps to a list of
        /// strings, and beside nestedMap, which maps to a whole inner dictionary.
        /// </summary>
        private Dictionary<string, string> stringMap;
        /// <summary>
        /// Each key holds a List of strings. A missing key and a key with an empty list are
        /// different cases for code that reads this map.
        /// </summary>
        private Dictionary<string, List<string>> listMap;
        /// <summary>
        /// Maps strings to strings. It is kept apart from encodings, which holds actual Encoding
        /// objects.
        /// </summary>
        private Dictionary<string, string> encodingNames;
        /// <summary>
        /// A two-level map. A lookup needs both the outer key and the inner key, and the outer key
        /// has to be present before its inner dictionary can be read.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> nestedMap;
        /// <summary>
        /// An HttpProc instance held by the form.
        /// </summary>
        private HttpProc http;
        /// <summary>
        /// A list of strings. It keeps insertion order and allows duplicate entries, unlike the
        /// dictionary fields around it.
        /// </summary>
        private List<string> wordList;
        /// <summary>
        /// A plain bool with no lock or volatile marker. If workerThread writes it while the UI
        /// thread reads it, the C# language gives no ordering guarantee between them.
        /// </summary>
        private bool busyFlag;
        /// <summary>
        /// A System.Threading.Thread owned by the form. Windows Forms controls should only be
        /// touched on the thread that created them, so code running on this thread has to marshal
        /// any UI updates, for example through Invoke.
        /// </summary>
        private Thread workerThread;
        /// <summary>
        /// Maps a string to an Encoding object. Dictionary keys are unique, so adding the same name
        /// twice throws.
        /// </summary>
        private Dictionary<string, Encoding> encodings;
        /// <summary>
        /// A second bool flag, kept separately from busyFlag.
        /// </summary>
        private bool stateFlag;
        private IContainer components;
        private Button button1;
        private Button button2;
        /// <summary>
        /// Public rather than private like most controls here, so code outside the form can switch
        /// tabs or read the selected one.
        /// </summary>
        public TabControl mainTabs;
        private TabPage tabPage1;
        private Label label1;
        /// <summary>
        /// Public, so other classes can read or change the selected site entry directly.
        /// </summary>
        public ComboBox siteCombo;
        private TabPage tabPage2;
        private GroupBox groupBox1;
        private Button button3;
        private GroupBox groupBox2;
        private PictureBox pictureBox1;
        private Label label2;
        private Lv.UI.HightLight highLight1;
        private Label label3;
        private GroupBox groupBox3;
        private Button button4;
        private Button button5;
        private Button button6;
        private Button button7;
        private Button button8;
        /// <summary>
        /// Public, so other classes can add rows to this list or clear it without going through a
        /// method on the form.
        /// </summary>
        public ListView resultList;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Button button9;
        private Button button10;
        private Button button11;
        private Lv.UI.HightLight highLight2;
        private Lv.UI.HightLight highLight3;
        private TextBox textBox1;
        private Panel panel1;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private LinkLabel linkLabel1;
        private Label label4;
        private Label label5;
        private LinkLabel linkLabel2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private GroupBox groupBox4;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private TabPage tabPage3;
        private GroupBox groupBox5;
        private LinkLabel linkLabel3;
        private LinkLabel linkLabel4;
        private GroupBox groupBox6;
        private LinkLabel linkLabel5;
        private CheckBox checkBox1;
        private GroupBox groupBox7;
        private Button button12;
        private Button button13;
        private TextBox textBox2;
        private TextBox textBox3;
        private ComboBox comboBox1;
        private Label label6;
        private Label label7;
        private Label label8;
        private CheckBox checkBox2;
        private Label label9;
        private TextBox textBox4;
        private SplitContainer splitContainer1;
        private Splitter splitter1;
        private Panel panel2;
        private Panel panel3;
        private TabControl tabControl1;
        private TabPage tabPage4;
        private TabControl tabControl2;
        private TabPage tabPage5;
        private SplitContainer splitContainer2;
        private GroupBox groupBox8;
        private ListBox listBox1;
        private Button button14;
        private Button button15;
        private Button button16;
        private Button button17;
        private GroupBox groupBox9;
        private Button button18;
        private ListView listView1;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private Button button19;
        private Button button20;
        private TabPage tabPage6;
        private GroupBox groupBox10;
        private Lv.UI.HightLight highLight4;
        private Lv.UI.HightLight highLight5;
        private GroupBox groupBox11;
        private LinkLabel linkLabel6;
        private LinkLabel linkLabel7;
        private Label label10;
        private Lv.UI.HightLight highLight6;
        private Label label11;
        private LinkLabel linkLabel8;
        private LinkLabel linkLabel9;
        private Lv.UI.HightLight highLight7;
        private TabControl tabControl3;
        private TabPage tabPage7;
        private RadioButton radioButton7;
        private RadioButton radioButton8;
        private GroupBox groupBox12;
        private ListView listView2;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private Button button21;
        private Button button22;
        private LinkLabel linkLabel10;
        private Button button23;
        private TextBox textBox5;
        private Button button24;
        private Label label12;
        private TextBox textBox6;
        private Label label13;
        private Label label14;
        private LinkLabel linkLabel11;
        private Lv.UI.HightLight highLight8;
        private TabPage tabPage8;
        private RadioButton radioButton9;
        private RadioButton radioButton10;
        private TabControl tabControl4;
        private TabPage tabPage9;
        private Lv.UI.HightLight highLight9;
        private Label label15;
        private LinkLabel linkLabel12;
        private Lv.UI.HightLight highLight10;
        private Label label16;
        private LinkLabel linkLabel13;
        private LinkLabel linkLabel14;
        private LinkLabel linkLabel15;
        private TabPage tabPage10;
        private Label label17;
        private TextBox textBox7;
        private RadioButton radioButton11;
        private TabPage tabPage11;
        private Lv.UI.HightLight highLight11;
        private Lv.UI.HightLight highLight12;
        private CheckBox checkBox3;
        private GroupBox groupBox13;
        private TextBox textBox8;
        private LinkLabel linkLabel16;
        private Label label18;
        private TextBox textBox9;
        private Label label19;
        private LinkLabel linkLabel17;
        private Button button25;
        private TabPage tabPage12;
        private GroupBox groupBox14;
        private Lv.UI.HightLight highLight13;
        private Label label20;
        private Button button26;
        private GroupBox groupBox15;
        private Button button27;
        private PictureBox pictureBox2;
        private Label label21;
        private Button button28;
        private Button button29;
        private Button button30;
        private Button button31;
        private Button button32;
        private Button button33;
        private Button button34;
        private Button button35;
        private Button button36;
        private TreeView treeView1;
        private Label label22;
        private Button button37;
        private Button button38;
        private Button button39;
        private Lv.UI.HightLight highLight14;
        private Lv.UI.HightLight highLight15;
        private LinkLabel linkLabel18;
        private LinkLabel linkLabel19;
        private Label label23;
        private Label label24;
        private LinkLabel linkLabel20;
        private LinkLabel linkLabel21;
        private Label label25;
        private Label label26;
        private Label label27;
        private ColumnHeader columnHeader13;
        private TabControl tabControl5;
        private TabPage tabPage13;
        private TabPage tabPage14;
        private Lv.UI.HightLight highLight16;
        private Label label28;
        private Button button40;
        private Lv.UI.HightLight highLight17;
        private Label label29;
        private Label label30;
        private LinkLabel linkLabel22;
        private Label label31;
        private LinkLabel linkLabel23;
        private CheckedListBox checkedListBox1;
        private GroupBox groupBox16;
        private Lv.UI.HightLight highLight18;
        private Lv.UI.HightLight highLight19;
        private LinkLabel linkLabel24;
        private LinkLabel linkLabel25;
        private LinkLabel linkLabel26;
        private ComboBox comboBox2;
        private TabControl tabControl6;
        private TabPage tabPage15;
        private TabPage tabPage16;
        private Button button41;
        private GroupBox groupBox17;
        private GroupBox groupBox18;
        private TextBox textBox10;
        private Label label32;
        private Lv.UI.Close close1;
        private Lv.UI.Help help1;
        private Label label33;
        private Lv.UI.Help help2;
        private Lv.UI.Help help3;
        private Lv.UI.Help help4;
        private CheckBox checkBox4;
        private RadioButton radioButton12;
        private RadioButton radioButton13;
        private RadioButton radioButton14;
        private Button button42;
        private Button button43;
        private RadioButton radioButton15;
        private Button button44;
        private GroupBox groupBox19;
        private TextBox textBox11;
        private Label label34;
        private ColumnHeader columnHeader14;
        private NumericUpDown numericUpDown1;
        private Label label35;
        private GroupBox groupBox20;
        private Button button45;
        private TabPage tabPage17;
        private Label label36;
        private LinkLabel linkLabel27;
        private Lv.UI.HightLight highLight20;
        private Label label37;
        private LinkLabel linkLabel28;
        private Label label38;
        private LinkLabel linkLabel29;
        private Label label39;
        private LinkLabel linkLabel30;
        private LinkLabel linkLabel31;
        private LinkLabel linkLabel32;
        private Button button46;
        private RadioButton radioButton16;
        private TabControl tabControl7;
        private TabPage tabPage18;
        private TabPage tabPage19;
        private TabPage tabPage20;
        private TabPage tabPage21;
        private GroupBox groupBox21;
        private CheckedListBox checkedListBox2;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private NumericUpDown numericUpDown2;
        private Label label40;
        private ImageList imageList1;
        private CheckBox checkBox5;
        private Lv.UI.Help help5;
        private Lv.UI.Help help6;
        private ListView listView3;
        private Label label41;
        private Lv.UI.Close close2;
        private Label label42;
        private Lv.UI.Help help7;
        private Label label43;
        private TabPage tabPage22;
        /// <summary>
        /// Has the same Lv.UI.Select type as pageSelector. The paging handlers read PreviousPage,
        /// NextPage and LastPage only from pageSelector, never from this control.
        /// </summary>
        private Lv.UI.Select select1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private TextBox textBox12;
        private Label label44;
        private TextBox textBox13;
        private Label label45;
        private Label label46;
        private Label label47;
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown4;
        private Label label48;
        private GroupBox groupBox22;
        private TextBox textBox14;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private FileSystemWatcher fileSystemWatcher1;
        private Lv.UI.Help help8;
        private TabPage tabPage23;
        private Label label49;
        private ComboBox comboBox3;
        private Button button47;
        private Button button48;
        private TextBox textBox15;
        private Label label50;
        private RadioButton radioButton17;
        private RadioButton radioButton18;
        private Label label51;
        private LinkLabel linkLabel33;
        private LinkLabel linkLabel34;
        private GroupBox groupBox23;
        private TabControl tabControl8;
        private TabPage tabPage24;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox textBox18;
        private Label label52;
        private Label label53;
        private Label label54;
        private Label label55;
        private RadioButton radioButton19;
        private RadioButton radioButton20;
        private NumericUpDown numericUpDown5;
        private RadioButton radioButton21;
        private TabPage tabPage25;
        private TextBox textBox19;
        private TextBox textBox20;
        private TextBox textBox21;
        private Label label56;
        private Label label57;
        private Label label58;
        private CheckBox checkBox6;
        private ComboBox comboBox4;
        private Label label59;
        private Label label60;
        private Label label61;
        private ComboBox comboBox5;
        private GroupBox groupBox24;
        private CheckBox checkBox7;
        private TextBox textBox22;
        private Label label62;
        private RadioButton radioButton22;
        private RadioButton radioButton23;
        private TextBox textBox23;
        private Label label63;
        private CheckBox checkBox8;
        private TextBox textBox24;
        private TextBox textBox25;
        private TextBox textBox26;
        private NumericUpDown numericUpDown6;
        private Button button49;
        private Label label64;
        private CheckBox checkBox9;
        private Button button50;
        private Label label65;
        private Label label66;
        private Label label67;
        private Label label68;
        private CheckBox checkBox10;
        private GroupBox groupBox25;
        private Lv.UI.Help help9;
        private NumericUpDown numericUpDown7;
        private NumericUpDown numericUpDown8;
        private Label label69;
        private Label label70;
        private NumericUpDown numericUpDown9;
        private Label label71;
        private NumericUpDown numericUpDown10;
        private NumericUpDown numericUpDown11;
        private Label label72;
        private Label label73;
        private GroupBox groupBox26;
        private NumericUpDown numericUpDown12;
        private Label label74;
        private NumericUpDown numericUpDown13;
        private Label label75;
        private Lv.UI.Help help10;
        private Panel panel4;
        private RadioButton radioButton24;
        private RadioButton radioButton25;
        private Label label76;
        private TextBox textBox27;
        private Label label77;
        private Button button51;
        private TextBox textBox28;
        private Label label78;
        private Lv.UI.Help help11;
        private Lv.UI.Help help12;
        private CheckBox checkBox11;
        private LinkLabel linkLabel35;
        private Label label79;
        private GroupBox groupBox27;
        private GroupBox groupBox28;
        private CheckBox checkBox12;
        private Lv.UI.HightLight highLight21;
        /// <summary>
        /// Source of PreviousPage, NextPage and LastPage for all four paging handlers. For example,
        /// with PreviousPage at 0, OnSelectorPrevious skips ShowPage. With LastPage 5 and NextPage
        /// 6, OnSelectorNextLast requests page 6 and OnSelectorLast requests page 5.
        /// </summary>
        private Lv.UI.Select pageSelector;
        private ToolTip toolTip1;
        private ToolStripMenuItem toolStripMenuItem8;
        private ContextMenuStrip contextMenuStrip3;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private CheckBox checkBox13;
        private CheckBox checkBox14;
        private Label label80;
        private ComboBox comboBox6;
        private LinkLabel linkLabel36;
        private Lv.UI.Close close3;
        private CheckBox checkBox15;
        private TabPage tabPage26;
        private NumericUpDown numericUpDown14;
        private Label label81;
        private Label label82;
        private CheckBox checkBox16;
        private CheckBox checkBox17;
        private CheckBox checkBox18;
        private CheckBox checkBox19;
        private GroupBox groupBox29;
        private TextBox textBox29;
        private Label label83;
        private CheckBox checkBox20;
        private Label label84;
        private GroupBox groupBox30;
        private CheckBox checkBox21;
        private CheckBox checkBox22;
        private CheckBox checkBox23;
        private CheckBox checkBox24;
        private LinkLabel linkLabel37;
        private TextBox textBox30;
        private Label label85;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem12;
        private Label label86;
        private LinkLabel linkLabel38;
        private Button button52;
        private TextBox textBox31;
        private Label label87;
        private CheckBox checkBox25;
        private TabPage tabPage27;
        private Label label88;
        private TextBox textBox32;
        private LinkLabel linkLabel39;

        /// <summary>
        /// Takes a single object argument and only clears the requested page through ResetPage.
        /// After it runs, requestedPage stays 0 until one of the paging handlers calls ShowPage
        /// again.
        /// </summary>
        private void BackgroundStart(object state)
        {
            this.ResetPage();
        }

        /// <summary>
        /// The page of the result list the paging handlers asked for last.
        /// </summary>
        private int requestedPage;

        /// <summary>
        /// Stores page as the requested page. Each call overwrites the one before, so only the
        /// latest request is kept. For example, clicking Previous with PreviousPage 2 and then Next
        /// with NextPage 4 leaves requestedPage at 4. Every paging handler passes AppTitle as the
        /// title and false as append.
        /// </summary>
        private void ShowPage(string title, int page, bool append)
        {
            this.requestedPage = page;
        }

        /// <summary>
        /// Sets requestedPage back to 0. OnSelectorPrevious and OnSelectorNext only call ShowPage
        /// with a page above 0, so a 0 here cannot come from those two handlers. OnSelectorNextLast
        /// and OnSelectorLast guard on LastPage being below NextPage instead, so the page they pass
        /// is never compared with 0.
        /// </summary>
        private void ResetPage()
        {
            this.requestedPage = 0;
        }

        /// <summary>
        /// A read-only property with no backing field. Each read runs the getter again, and all
        /// four paging handlers pass its value to ShowPage as the title.
        /// </summary>
        public string AppTitle
        {
            get
            {
                // A constant literal, so every read returns the same string. Changing it changes
                // the title that every paging handler passes to ShowPage.
                return "63E18FC9E3E8134671F3317C9572011F0";
            }
        }
    }
}
