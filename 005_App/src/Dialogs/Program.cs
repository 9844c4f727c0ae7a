/*
 * Runs the application's startup sequence and then starts the main window. It sets up WinForms and
 * installs exception handlers. It tidies the install folder: it prunes a cache folder, forces the
 * database type in an XML file to Access and repairs config.db3. It then boots the shared
 * application state and writes a version file. If another copy is already running, it hands off to
 * that copy and exits. Otherwise it checks for a fixed list of files, makes sure a temp folder
 * exists, and runs the main form. Any exception that escapes these steps ends in an error box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Speeding.Util;
using System.Runtime.InteropServices;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;
using System.Xml;


namespace App.Dialogs
{
    static partial class Program
    {
        /// <summary>
        /// Win32 show command that restores a window to its normal size and position.
        /// </summary>
        private const int SW_SHOWNORMAL = 1;
        /// <summary>
        /// ShowWindowAsync posts the show-state change to the window's thread and does not wait for
        /// it.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "ShowWindowAsync")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);


        /// <summary>
        /// Brings the given window to the foreground and gives it input focus, if Windows allows
        /// the switch.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// WinForms needs a single-threaded apartment on the UI thread for COM-based features such
        /// as the clipboard and drag and drop.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            // Wraps the whole startup, so a failure in any step below ends in the error box at the
            // bottom instead of a crash.
            try
            {
                // SetCompatibleTextRenderingDefault must be called before the first window is
                // created, so these calls come first.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                //清理垃圾文件(100个以上)

                string dllCachePath = AppDomain.CurrentDomain.BaseDirectory + "System\\DllCache";
                // The folder is emptied only when it holds more than 100 files, and then every
                // file goes, not just the excess: 100 files are kept, while 101 files are all
                // deleted.
                if (Directory.Exists(dllCachePath))
                {
                    string[] cachedFiles = Directory.GetFiles(dllCachePath);
                    if (cachedFiles.Length > 100)
                    {
                        foreach (string cachedFile in cachedFiles)
                        {
                            // Each delete has its own try, so a locked file is skipped silently
                            // and does not stop the rest of the loop.
                            try
                            {
                                File.Delete(cachedFile);
                            }
                            catch
                            {

                            }
                        }
                    }
                }

                //替换数据库配置文件
                XmlDocument databaseDocument = new XmlDocument();
                // With no resolver, any external DTD or entity that Database.xml refers to is not
                // fetched while it loads.
                databaseDocument.XmlResolver = null;
                string databaseConfigPath = AppDomain.CurrentDomain.BaseDirectory + "Extensions\\CalleTec\\Database.xml";
                XmlNode databaseTypeNode;
                if (File.Exists(databaseConfigPath))
                {
                    databaseDocument.Load(databaseConfigPath);
                    // The path is relative to the root element, so only a direct DatabaseType
                    // child is found.
                    databaseTypeNode = databaseDocument.DocumentElement.SelectSingleNode("DatabaseType");
                    // The file is saved only when the value differs, and a missing node leaves the
                    // file untouched.
                    if (databaseTypeNode != null && databaseTypeNode.InnerText != "Access")
                    {
                        databaseTypeNode.InnerText = "Access";
                        databaseDocument.Save(databaseConfigPath);
                    }

                }

                // ThreadException receives exceptions raised on the UI thread.
                Application.ThreadException += OnThreadException;
                // CatchException sends those exceptions to the handler instead of the default
                // dialog. This mode must be set before any control is created.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);


                // Covers exceptions from other threads, which ThreadException does not see.
                AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
                // Stores a named value in the app domain's data slots, where GetData can read it
                // anywhere in the process.
                AppDomain.CurrentDomain.SetData("vrf", "free");

                string dataConfigPath = AppConfig.Paths.DataPath + "config.db3";
                string baseConfigPath = AppConfig.Paths.BasePath + "config.db3";
                // A zero-length config.db3 in the data folder counts as broken and is removed, so
                // the next step can restore it.
                if (File.Exists(dataConfigPath) && new FileInfo(dataConfigPath).Length == 0)
                {
                    File.Delete(dataConfigPath);
                }
                // The base copy is copied only when no data copy exists, so an existing data copy
                // is never overwritten.
                if (File.Exists(baseConfigPath) && !File.Exists(dataConfigPath))
                {
                    File.Copy(baseConfigPath, dataConfigPath);
                }

                // Runs after the config.db3 repair, so the data folder's copy is already in place
                // if a base copy existed.
                AppState.Bootstrap.Initialize();
                AppState.Bootstrap.Start();
                AppState.Configurator.Apply(true);
                
                //写入版本文件
                string versionFilePath =
                    AppConfig.Paths.BasePath + "PlatformVersion.txt";
                // The written text is the version number without its dots, a pipe, then the build
                // name; for example, version 2.0.1 with build Beta gives 201|Beta.
                Lv.IO.SaveFile(versionFilePath, Shell.ProductInfo.VersionNumber.Replace(".", "") + "|" + Shell.ProductInfo.BuildName);

                // This check comes after all the file work above, so a second launch still does
                // the cleanup, the rewrites and the version write before handing off.
                Process runningInstance = FindRunningInstance();

                if (runningInstance != null)
                {
                    ActivateInstance(runningInstance);

                    // Passes this process's name, code 1 and no payload on to the running copy.
                    // The return then ends Main without opening a window.
                    WinMessageUtil.SendMessage(Process.GetCurrentProcess().ProcessName, 1, null);
                    return;
                } 
                // Each entry is a path relative to the application's base directory.
                List<String> requiredFiles = new List<string>();
                requiredFiles.Add(@"Configuration\config.db3");
                requiredFiles.Add(@"System\SysData\DestinationHost.dat");
                requiredFiles.Add(@"System\SysData\complete.wav");
                requiredFiles.Add(@"System\AxInterop.SHDocVw.dll");
                requiredFiles.Add(@"System\chinese.dll");
                requiredFiles.Add(@"System\AppInterFace.dll");
                requiredFiles.Add(@"System\Client.dll");
                requiredFiles.Add(@"System\common.dll");
                requiredFiles.Add(@"System\csExWB.dll");
                requiredFiles.Add(@"System\csExWBDLMan.dll");
                requiredFiles.Add(@"System\database.dll");
                requiredFiles.Add(@"System\dockpanel.dll");
                requiredFiles.Add(@"System\editor.dll");
                requiredFiles.Add(@"System\HtmlAgilityPack.dll");
                requiredFiles.Add(@"System\imagewater.dll");

                requiredFiles.Add(@"System\Interop.CSEXWBDLMANLib.dll");
                requiredFiles.Add(@"System\Interop.SHDocVw.dll");
                requiredFiles.Add(@"System\leptonlibd.dll");

                requiredFiles.Add(@"System\liblept168.dll");
                requiredFiles.Add(@"System\LorlaLor.dll");
                requiredFiles.Add(@"System\Microsoft.mshtml.dll");

                requiredFiles.Add(@"System\Microsoft.Vbe.Interop.dll");
                requiredFiles.Add(@"System\MongoDB.dll");
                requiredFiles.Add(@"System\msoffice.dll"); requiredFiles.Add(@"System\mtapi.dll");
                requiredFiles.Add(@"System\mysql.data.dll"); requiredFiles.Add(@"System\Newtonsoft.Json.dll");
                requiredFiles.Add(@"System\Nox2.Net.dll");
                requiredFiles.Add(@"System\ocr.dll");
                requiredFiles.Add(@"System\OcrAndProxy.dll");
                requiredFiles.Add(@"System\office.dll");
                requiredFiles.Add(@"System\OtherModules.dll");
                requiredFiles.Add(@"System\Quartz.dll");
                requiredFiles.Add(@"System\super.dll");
                requiredFiles.Add(@"System\System.Data.SQLite.dll");
                requiredFiles.Add(@"System\tesseract.dll");
                requiredFiles.Add(@"System\treelist.dll");

                requiredFiles.Add(@"System\webbrowser.dll");
                requiredFiles.Add(@"System\WinHTMLEditorControl.dll"); requiredFiles.Add(@"System\zxing.dll");
                requiredFiles.Add(@"Configuration\HelpView.xml"); requiredFiles.Add(@"Configuration\httpserver.xml");
                requiredFiles.Add(@"Configuration\proxy.xml"); requiredFiles.Add(@"Configuration\WordSegConfig.xml");
                requiredFiles.Add(@"Configuration\Dict_Wildcard.txt"); requiredFiles.Add(@"Configuration\Dict_Stopwords.txt");
                requiredFiles.Add(@"Configuration\Dict_Synonym.txt"); requiredFiles.Add(@"Configuration\Dict_NotAllowed.txt");
                requiredFiles.Add(@"Configuration\Dict_User.txt");

                // At the first missing file, the warning is shown and Kill ends the process at
                // once, so only that one file is ever reported.
                foreach (String requiredFile in requiredFiles)
                {
                    if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + requiredFile))
                    {
                        MessageBox.Show("采集器程序不完整,将无法完成正常采集任务,请检查.\r\n缺少文件:" + AppDomain.CurrentDomain.BaseDirectory + requiredFile, "缺少文件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Process.GetCurrentProcess().Kill();
                    }
                }

                requiredFiles.Clear();

                try
                {
                    // Creates the configured temp folder if it is missing.
                    if (!Directory.Exists(AppConfig.Paths.TempPath))
                    {
                        Directory.CreateDirectory(AppConfig.Paths.TempPath);

                    }
                }
                catch
                {
                    // On failure, the user is warned and TempPath switches to RootPath plus Temp.
                    // If that folder also cannot be created, the exception reaches the outer
                    // catch.
                    MessageBox.Show("请确认权限，采集器无法创建临时文件目录:" + AppConfig.Paths.TempPath, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    AppConfig.Paths.TempPath = AppConfig.Paths.RootPath + "Temp";
                    if (!Directory.Exists(AppConfig.Paths.TempPath))
                    {
                        Directory.CreateDirectory(AppConfig.Paths.TempPath);
                    }
                }

                // The new form is kept in the static Instance, so other code can reach the main
                // window through it.
                Shell.MainForm.Instance = new Shell.MainForm(new StartPage());

                // If the constructor already disposed the form, Run is skipped and Main simply
                // returns.
                if (Shell.MainForm.Instance.IsDisposed == false)
                {
                    Application.Run(Shell.MainForm.Instance);
                }

            }

            catch (Exception ex)
            {
                // Shows the exception message and stack trace. Main then returns, which ends
                // startup.
                MessageBox.Show("出错" + ex.Message + "\r\n" + ex.StackTrace, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
