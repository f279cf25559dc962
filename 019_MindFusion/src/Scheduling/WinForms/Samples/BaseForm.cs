/*
 * Provides a base window for sample forms: an HTML info header at the top, a main panel filling
 * the rest and a status bar. Text assigned to Info is loaded into the header browser, and once the
 * document has loaded it is restyled and its clicks are watched so that links starting with
 * "help:" open a topic in a compiled help file found by searching upward from the executable's
 * folder. On its first activation the form makes sure there is a menu strip with File and Help
 * menus and adds Exit and About items to them.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using System.Reflection;

using mshtml;

namespace MindFusion.Scheduling.WinForms.Samples {
    public partial class BaseForm : Form {

        public BaseForm() {
            _menuInitialized = false;
            InitializeComponent();

            // determine application path
            _appPath = Application.ExecutablePath;
            _appPath = Path.GetDirectoryName(_appPath);
            // The trailing backslash keeps the value a directory path that ResolveHelpPath can
            // start its upward search from.
            _appPath += @"\";

            _lbInfo.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(
                OnDocumentCompleted);
        }

        /// <summary>
        /// Runs after each document load, which includes every assignment to Info, so the click
        /// handler is attached to the newly loaded document and its body is restyled with inline
        /// styles through the MSHTML DOM.
        /// </summary>
        private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            if (_lbInfo.Document != null) {
                _lbInfo.Document.Click += new HtmlElementEventHandler(
                    Document_Click);
                
                HTMLDocument doc = _lbInfo.Document.DomDocument 
                    as HTMLDocument;
                if (doc != null) {
                    doc.body.style.fontFamily = 
                         "Verdana, Arial, Helvetica, sans-serif;";
                    doc.body.style.fontSize = "7.5pt";
                    doc.body.style.margin = "2pt";
                    doc.body.style.padding = "0pt";
                    doc.body.style.backgroundColor = "#ffffee";
                    doc.body.style.cursor = "default";
                }
            }
        }

        private void Document_Click(object sender, HtmlElementEventArgs e) {
            // Lets the browser's default click action proceed unless a help link is handled below.
            e.ReturnValue = true;

            HtmlElement elem = _lbInfo.Document.GetElementFromPoint(
                e.ClientMousePosition);
            if (elem == null)
                return;

            if (elem.TagName.ToLower() == "a") {
                HTMLAnchorElement a = elem.DomElement as HTMLAnchorElement;
                if (a != null && a.href.StartsWith("help:")) {
                    // Strips the five-character "help:" prefix, so "help:Overview.htm" becomes the
                    // topic "Overview.htm".
                    string link = a.href.Substring(5);

                    string helpPath = ResolveHelpPath(_appPath);
                    // If neither help file was found, the default click action is left to proceed.
                    if (File.Exists(helpPath)) {
                        Help.ShowHelp(this, helpPath,
                            HelpNavigator.Topic, link);

                        // html resource should not try to navigate
                        e.ReturnValue = false;
                    }
                }
            }
        }

        /// <summary>
        /// Walks from baseDir toward the root, trying each name in order within a folder before
        /// moving to the parent; for a start folder a\b it checks a\b with both names, then a with
        /// both, and returns an empty string once the root has been tried.
        /// </summary>
        private static string ResolveHelpPath(string baseDir) {
            // possible values:
            string[] names = {
                "MindFusion.Scheduling.chm",
                "MindFusion WinForms.chm"
            };

            DirectoryInfo di = new DirectoryInfo(baseDir);
            int index = 0;
            while (di != null) {
                string path = Path.Combine(di.FullName, names[index]);
                if (File.Exists(path))
                    return path;
                index++;
                // After the last name, index wraps to zero and the search moves up one level; it
                // ends when the root's Parent is null.
                if (index == names.Length) {
                    index = 0;
                    di = di.Parent;
                }
            }

            // not found
            return string.Empty;
        }

        /// <summary>
        /// The flag makes the menu setup run only once, on the first activation, rather than again
        /// each time the form regains focus.
        /// </summary>
        protected override void OnActivated(EventArgs e) {
            base.OnActivated(e);
            if (!_menuInitialized) {
                _menuInitialized = true;
                InitializeMenu();
            }
        }

        private void InitializeMenu() {
            // try find main menu
            MenuStrip mainMenu = null;
            // Only the form's top-level controls are searched for an existing menu strip.
            foreach (Control ctl in Controls)
                if (ctl is MenuStrip) {
                    mainMenu = ctl as MenuStrip;
                    break;
                }

            // if there is no main menu
            if (mainMenu == null) {
                // create one
                mainMenu = new MenuStrip();
                Controls.Add(mainMenu);
                // Sending the new strip to the back makes it dock first, so it sits above the
                // docked info header.
                mainMenu.SendToBack();
            }

            // add default menus:
            // File, Help

            // try find File menu and Help menu
            ToolStripMenuItem fileMenu = null;
            ToolStripMenuItem helpMenu = null;
            foreach (ToolStripMenuItem item in mainMenu.Items) {
                string key = item.Text;
                // Ignores the mnemonic ampersand, so "&File" matches "File"; if several items
                // match, the last one wins.
                key = key.Replace("&", "");
                if (key == "File")
                    fileMenu = item;
                if (key == "Help")
                    helpMenu = item;
            }

            // if no File menu
            if (fileMenu == null) {
                // create a new
                fileMenu = new ToolStripMenuItem();
                fileMenu.Text = "&File";
                // A created File menu goes first and a created Help menu is appended last.
                mainMenu.Items.Insert(0, fileMenu);
            }

            // if no Help menu
            if (helpMenu == null) {
                // create a new
                helpMenu = new ToolStripMenuItem();
                helpMenu.Text = "&Help";
                mainMenu.Items.Add(helpMenu);
            }

            // create new menu items and add them to File/Help menus
            ToolStripMenuItem exitItem = new ToolStripMenuItem();
            exitItem.Text = "E&xit";
            exitItem.Click += new EventHandler(OnExit);
            fileMenu.DropDownItems.Add(exitItem);

            ToolStripMenuItem aboutItem = new ToolStripMenuItem();
            aboutItem.Text = "&About";
            aboutItem.Click += new EventHandler(OnAbout);
            helpMenu.DropDownItems.Add(aboutItem);
        }

        private void OnAbout(object sender, EventArgs e) {
            // Looks up the About form by reflection in the assembly that defines Calendar and
            // returns quietly if that assembly or type can't be found.
            Assembly asm = Assembly.GetAssembly(typeof(MindFusion.Scheduling.Calendar));
            if (asm == null)
                return;

            Type about = asm.GetType("MindFusion.Scheduling.WinForms.AboutForm");
            if (about == null)
                return;

            ConstructorInfo ci = about.GetConstructor(Type.EmptyTypes);
            Form f = ci.Invoke(null) as Form;
            f.ShowDialog(this);
        }

        private void OnExit(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Exposed to the designer, which saves it in generated code; setting it triggers a new
        /// document load in the header.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue("")]
        [Description("The contents displayed in the info header.")]
        [Browsable(true)]
        public string Info {
            get { return _lbInfo.DocumentText; }
            set { _lbInfo.DocumentText = value; }
        }

        private bool _menuInitialized;
        private string _appPath;
        protected System.Windows.Forms.Panel _pnlInfo;
        protected System.Windows.Forms.Panel _pnlMain;
        protected System.Windows.Forms.Panel _pnlSeparator;
        protected System.Windows.Forms.WebBrowser _lbInfo;
        protected System.Windows.Forms.StatusStrip _statusBar;
    }
}
