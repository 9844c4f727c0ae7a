/*
 * Builds and holds the process-wide set of extension apps. ScanExtensions loads each
 * highest-version extension DLL listed by AppInfo and sorts the resulting IApp objects into loaded
 * and disabled maps, along with their AppInfo records. InitializeExtensions then publishes those
 * maps into the static fields under one lock. After that, EnableApp, DisableApp and ActivateApp
 * move apps between LoadedApps and DisabledApps, SaveAppInfo updates AppInfos, and the Find
 * methods look apps up by English name or job file extension. All state is static, so lookups see
 * only the empty starting maps until InitializeExtensions has run.
 */
using System;
using System.Collections.Generic;

using DorvaVik.Api;
using System.IO;

using Lv;
using LorlaLor.Table;
using AppManagement;
using AppCatalog;
using Remote;


namespace AppConfig
{
	public class ExtensionRegistry
	{
		/// <summary>
		/// Taken by InitializeExtensions, EnableApp, DisableApp and ActivateApp while they replace
		/// or change LoadedApps and DisabledApps, and (as infoLock) by SaveAppInfo.
		/// </summary>
		static private readonly object _lck_r = new object();

		/// <summary>
		/// Taken by SaveAppInfo around changes to AppInfos; the same lock as _lck_r, under which
		/// InitializeExtensions replaces AppInfos.
		/// </summary>
		static public object infoLock = _lck_r;
		/// <summary>
		/// Apps keyed by AppEnglish that were loaded but are not active: after InitializeExtensions
		/// it holds extensions whose OnlineVersion is not above zero or that have no database
		/// record; EnableApp and ActivateApp take entries out and DisableApp puts them in.
		/// </summary>
		static public Dictionary<string, IApp> DisabledApps = new Dictionary<string, IApp>();

        /// <summary>
        /// Active apps keyed by AppEnglish; InitializeExtensions replaces the whole dictionary, so
        /// code holding the old reference keeps seeing the old set.
        /// </summary>
        static public Dictionary<string, IApp> LoadedApps = new Dictionary<string, IApp>();
        /// <summary>
        /// AppInfo records keyed by AppEnglish as filled by ScanExtensions; SaveAppInfo may also
        /// add records keyed by VerDllName.
        /// </summary>
        static public Dictionary<string, AppInfo> AppInfos = new Dictionary<string, AppInfo>();
        /// <summary>
        /// Names mapped to an ItemState; AddHandle writes to it without taking any lock.
        /// </summary>
        static public Dictionary<string, ItemState> Handles = new Dictionary<string, ItemState>();

        /// <summary>
        /// Returns the same dictionary instance, so callers can change Handles through it.
        /// </summary>
        static public Dictionary<string, ItemState> HandleMap { get { return Handles; } }


        /// <summary>
        /// Keeps the first state registered for a name; later calls with the same name leave it
        /// unchanged instead of throwing.
        /// </summary>
        static public void AddHandle(string name, ItemState state)
        {
            if (!Handles.ContainsKey(name))
            {
                Handles.Add(name, state);
            }
        }


        /// <summary>
        /// Linear scan over all handles that returns an empty list when none match; for example,
        /// with a:X, b:Y and c:X, asking for X gives a and c.
        /// </summary>
        static public List<string> GetHandleNames(ItemState state)
        {
            List<string> names = new List<string>();
            foreach (KeyValuePair<string, ItemState> pair in Handles)
            {
                if (pair.Value == state)
                {
                    names.Add(pair.Key);
                }
            }

            return names;
        }


        /// <summary>
        /// Fills the caller-supplied dictionaries and problem list without clearing them first; any
        /// exception for one DLL, including a duplicate key in devExtAppDic or dbDic, is swallowed
        /// and scanning moves to the next entry.
        /// </summary>
        static public void ScanExtensions(Dictionary<string, IApp> maxVerExtAppDic, Dictionary<string, IApp> devExtAppDic, Dictionary<string, AppInfo> dbDic, List<string> extDllHasProblem)
        {
            // dbExtDic supplies the database record and version flags for each DLL key, while
            // maxVerDic decides which DLLs are loaded at all.
            Dictionary<string, AppInfo> dbExtDic = AppInfo.GetDbExtDic();
            Dictionary<string, AppInfo> maxVerDic = AppInfo.GetMayVerDicFromDbExtDic();
      
            foreach (KeyValuePair<string, AppInfo> pair in maxVerDic)
            {
                try
                {
                    // Each extension sits in a folder named after its key; for example, key X
                    // gives LsPubVarExtDllDir + "X\X.dll".
                    string originalExtDllFile = Paths.LsPubVarExtDllDir + pair.Key + "\\" + pair.Key + ".dll";
                    // The cache file is named from Crypt.MD5File of the original DLL, so when that
                    // value matches an earlier run, the existing cached copy is reused.
                    string extDllFile = Paths.MyPubVarExtCacheDir + Crypt.MD5File(originalExtDllFile) + ".dll";
                    if (!File.Exists(extDllFile))
                    {
                        // When the copy is made in this pass, the app is loaded from the cache
                        // copy; when the cache file already existed, originalExtDllFile still
                        // names the original DLL and that file is loaded.
                        File.Copy(originalExtDllFile, extDllFile, true);
                        originalExtDllFile = extDllFile;
                    }
                    // A null app is recorded as a problem DLL; if its database record has
                    // DevVersion above zero, RemoveExtActiveState is called for it with false
                    // first.
                    IApp app = RemoteDatabases.InvokeApp(originalExtDllFile);
                    if (app == null)
                    {
                        if (dbExtDic.ContainsKey(pair.Key) && dbExtDic[pair.Key].DevVersion > 0)
                        {
                            AppInfo.RemoveExtActiveState( pair.Key,false);
                        }
                        extDllHasProblem.Add(pair.Key);
                    }
                    else
                    {
                        string appKey = app.AppEnglish;
                      
                        // Apps whose English name is already in maxVerExtAppDic are skipped.
                        if (!maxVerExtAppDic.ContainsKey(appKey))
                        {
                            AppInfo ext;
                            if (dbExtDic.ContainsKey(pair.Key))
                            {
                                ext = dbExtDic[pair.Key];
                                // A record whose VerDllName differs from the DLL key leaves the
                                // app out of every dictionary.
                                if (ext.VerDllName == pair.Key)
                                {
                                    // OnlineVersion above zero makes the app a loaded one; zero or
                                    // less puts it in devExtAppDic, which becomes DisabledApps.
                                    if (ext.OnlineVersion > 0)
                                    {
                                        if (!maxVerExtAppDic.ContainsKey(appKey))
                                        {
                                            maxVerExtAppDic.Add(appKey, app);
                                        }

                                        // When several loaded apps have DevVersion above zero,
                                        // Globals._atcIEApp ends as the last one scanned.
                                        if (ext.DevVersion > 0)
                                        {
                                            Globals._atcIEApp = app;
                                        }
                                    }
                                    else
                                    {
                                        devExtAppDic.Add(appKey, app);
                                    }

                                    dbDic.Add(appKey, ext);
                                }
                            }
                            else
                            {
                                // A DLL with no database record gets a placeholder AppInfo with
                                // both versions at 0 and OperateType Add, and it always goes to
                                // devExtAppDic.
                                ext = new AppInfo();
                    
                                ext.OnlineVersion = 0;
                                ext.AppName = app.AppName;
                                ext.AppVersion = app.AppVersion;
                                ext.DevVersion = 0;
                                ext.Description = "用户手工拷贝或制作，非官方平台内直接下载的扩展";
                                ext.FileName = "";
                                ext.Thumb = "";
                                ext.AppCode = "未知";
                                ext.OperateType = AppItemOperateType.Add;

                                dbDic.Add(appKey, ext);
                                devExtAppDic.Add(appKey, app);
                            }
                        }

                    }
                }
                catch
                {
                }
            }
        }



        /// <summary>
        /// Scans first and throws if no loadable online app was found; this happens before any
        /// static map is replaced, so the previous state stays.
        /// </summary>
        static public void InitializeExtensions()
        {
            Dictionary<string, IApp> maxVerExtAppDic = new Dictionary<string, IApp>();
            Dictionary<string, IApp> devExtAppDic = new Dictionary<string, IApp>();
            
            Dictionary<string, AppInfo> dbDic = new Dictionary<string, AppInfo>();
            List<string> extDllHasProblem = new List<string>();
            ExtensionRegistry.ScanExtensions(maxVerExtAppDic, devExtAppDic, dbDic, extDllHasProblem);

            if (maxVerExtAppDic.Count == 0)
            {
                throw new Exception("No any extensions,找不到任何可用的扩展，可能是升级错误或是平台版本和扩展不匹配!");
            }

            // If scanning found no app with DevVersion above zero, the first entry of
            // maxVerExtAppDic in enumeration order is marked with DevVersion 1 and OnlineVersion
            // 1. RemoveExtActiveState is then called for its DLL with true, and that app becomes
            // Globals._atcIEApp.
            if (Globals._atcIEApp == null)
            {
                foreach (var pair in maxVerExtAppDic)
                {
                    dbDic[pair.Key].DevVersion = 1;
                    dbDic[pair.Key].OnlineVersion = 1;
                    AppInfo.RemoveExtActiveState(dbDic[pair.Key].VerDllName, true);
                    Globals._atcIEApp = pair.Value;
                    break;
                }
            }


            // The three references are swapped together, so any code that takes _lck_r sees either
            // the whole old set or the whole new one.
            lock (_lck_r)
            {
                LoadedApps = maxVerExtAppDic;
                AppInfos = dbDic;
                DisabledApps = devExtAppDic;
            }
        }

        /// <summary>
        /// Looks only in LoadedApps without taking the lock and returns null for unknown names; a
        /// null name throws ArgumentNullException from the dictionary.
        /// </summary>
        static public IApp FindLoadedApp(string appEnglish)
        {
            if (LoadedApps.ContainsKey(appEnglish))
            {
                return LoadedApps[appEnglish];
            }

            return null;
        }
         

        /// <summary>
        /// Falls back to DisabledApps, so a disabled app is still found; LoadedApps wins when a
        /// name is in both maps.
        /// </summary>
        static public IApp FindApp(string appEnglish)
        {
            if (LoadedApps.ContainsKey(appEnglish))
            {
                return LoadedApps[appEnglish];
            }
            else if (ExtensionRegistry.DisabledApps.ContainsKey(appEnglish))
            {
                return ExtensionRegistry.DisabledApps[appEnglish];
            }
            return null;
        }




        /// <summary>
        /// Returns true when either map changed, so an app that is already loaded and not disabled
        /// gives false; an existing LoadedApps entry is kept, unlike in ActivateApp.
        /// </summary>
        static public bool EnableApp(IApp extApp)
        {
            bool hasChange = false;
            if (extApp != null)
            {
                lock (_lck_r)
                {
                    if (ExtensionRegistry.DisabledApps.ContainsKey(extApp.AppEnglish))
                    {
                        ExtensionRegistry.DisabledApps.Remove(extApp.AppEnglish);
                        hasChange = true;
                    }

                    if (!ExtensionRegistry.LoadedApps.ContainsKey(extApp.AppEnglish))
                    {
                        ExtensionRegistry.LoadedApps.Add(extApp.AppEnglish, extApp);
                        hasChange = true;
                    }
                }
            }


            return hasChange;

        }


        /// <summary>
        /// Mirrors EnableApp, and also clears Globals._atcIEApp when it has the same English name,
        /// even if neither map changed.
        /// </summary>
        static public bool DisableApp(IApp extApp)
        {
            bool hasChange = false;
            if (extApp != null)
            {
                lock (_lck_r)
                {
                    if (ExtensionRegistry.LoadedApps.ContainsKey(extApp.AppEnglish))
                    {
                        ExtensionRegistry.LoadedApps.Remove(extApp.AppEnglish);
                        hasChange = true;
                    }

                    if (!ExtensionRegistry.DisabledApps.ContainsKey(extApp.AppEnglish))
                    {
                        ExtensionRegistry.DisabledApps.Add(extApp.AppEnglish, extApp);
                        hasChange = true;
                    }

                    if (Globals._atcIEApp != null && Globals._atcIEApp.AppEnglish == extApp.AppEnglish)
                    {
                        Globals._atcIEApp = null;
                    }
                }
            }

            return hasChange;

        }

        /// <summary>
        /// Replacing an existing LoadedApps entry with a new instance does not count as a change,
        /// so that case alone returns false.
        /// </summary>
        static public bool ActivateApp(IApp extApp)
        {
            bool hasChange = false;
            if (extApp != null)
            {
                lock (_lck_r)
                {
                    if (ExtensionRegistry.DisabledApps.ContainsKey(extApp.AppEnglish))
                    {
                        ExtensionRegistry.DisabledApps.Remove(extApp.AppEnglish);
                        hasChange = true;
                    }

                    if (!ExtensionRegistry.LoadedApps.ContainsKey(extApp.AppEnglish))
                    {
                        ExtensionRegistry.LoadedApps.Add(extApp.AppEnglish, extApp);
                        hasChange = true;
                    }
                    else
                    {
                        ExtensionRegistry.LoadedApps[extApp.AppEnglish] = extApp;
                    }
                }
            }

            return hasChange;

        }


        /// <summary>
        /// Overwrites the record with the same VerDllName under its key (the app's English name),
        /// or adds the record under info.VerDllName; null is ignored.
        /// </summary>
        static public void SaveAppInfo(AppInfo info)
        {
            if (info != null)
            {
                lock (infoLock)
                {
                    string key = info.VerDllName;
                    // When several records share the VerDllName, the key of the last one
                    // enumerated is used.
                    foreach (KeyValuePair<string, AppInfo> pair in ExtensionRegistry.AppInfos)
                    {
                        if (pair.Value.VerDllName == info.VerDllName)
                        {
                            key = pair.Key;
                        }
                    }
                    if (ExtensionRegistry.AppInfos.ContainsKey(key))
                    {
                        ExtensionRegistry.AppInfos[key] = info;
                    }
                    else
                    {
                        ExtensionRegistry.AppInfos.Add(key, info);
                    }
                }

            }
        }


        /// <summary>
        /// Returns the first loaded app whose JobFileExt matches, ignoring case. Path.GetExtension
        /// keeps the dot, so "a.JOB" gives ".JOB" and JobFileExt is compared in that dotted form; a
        /// file without an extension gives an empty string.
        /// </summary>
        static public IApp FindAppByFileExt(string jobFile)
        {
            var ext = Path.GetExtension(jobFile);
            foreach (KeyValuePair<string, IApp> pair in ExtensionRegistry.LoadedApps)
            {
                if (pair.Value.JobFileExt.Equals(ext,StringComparison.OrdinalIgnoreCase))
                {
                    return pair.Value;
                }
            }

            return null;
        }

	}
}
