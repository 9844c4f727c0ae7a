// Does the crawler engine's part for one content plug-in (DorvaVik.Api.IBBSEasy) and no more:
// loads the plug-in DLL, calls BeforeStart, then, in the engine's order, the hooks BeforeStart
// switched on and the two always called (ChangeStepHtml, ChangeContentHtml) on one page, printing
// what each returns.
// Usage: PluginHost.exe <plug-in dll> <page url> <html file>
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using DorvaVik.Api;
using Super.Parse;

namespace PluginHost
{
    static class Program
    {
        static void Main(string[] args)
        {
            // The first type in the DLL that can be assigned to IBBSEasy is used. If there is
            // none, type is null and Activator.CreateInstance throws. The type also needs a public
            // parameterless constructor.
            Type type = Array.Find(Assembly.LoadFrom(args[0]).GetTypes(), t => typeof(IBBSEasy).IsAssignableFrom(t));
            IBBSEasy plugin = (IBBSEasy)Activator.CreateInstance(type);
            string url = args[1];
            string html = File.ReadAllText(args[2]);
            string useragent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1)";
            // Each flag starts false, and only BeforeStart can turn one on, through its ref
            // arguments. The optional hooks below run only for the flags it set.
            bool useGetContentHtml = false, useDownLoadAttach = false, useMakeStartAddress = false, useGetContentPages = false, useAutoSpider = false, useBeforeSave = false;

            Print("BeforeStart", plugin.BeforeStart("1", ref useragent, new CookieCollection(), ref useGetContentHtml, ref useDownLoadAttach, ref useMakeStartAddress, ref useGetContentPages, ref useAutoSpider, ref useBeforeSave, null));
            if (useMakeStartAddress)
            {
                Print("MakeStartAddress", plugin.MakeStartAddress(url));
            }
            // The step hook's result replaces the page, so every later hook sees its edit rather
            // than the file as read.
            html = plugin.ChangeStepHtml(url, html);
            Print("ChangeStepHtml", html);
            if (useGetContentHtml)
            {
                string content = plugin.GetContentHtml(url);
                Print("GetContentHtml", content);
                // A null or empty result leaves the page from ChangeStepHtml in place for
                // ChangeContentHtml.
                if (!string.IsNullOrEmpty(content))
                {
                    html = content;
                }
            }
            html = plugin.ChangeContentHtml(url, html);
            Print("ChangeContentHtml", html);
            if (useGetContentPages)
            {
                Print("GetContentPages", plugin.GetContentPages(url, html));
            }
            if (useAutoSpider)
            {
                Print("AutoSpider", plugin.AutoSpider(url, "", "", "1", "", ""));
            }
            if (useBeforeSave)
            {
                // BeforeSave gets the final page as the only entry of the field map, plus an empty
                // file map.
                Print("BeforeSave", plugin.BeforeSave(new Dictionary<string, string> { { "内容", html } }, new Dictionary<string, List<SaveFileInfo>>()));
            }
            if (useDownLoadAttach)
            {
                Print("DownLoadAttach", plugin.DownLoadAttach(new SaveFileInfo(), html));
            }
        }

        private static void Print(string hook, object value)
        {
            Console.WriteLine(hook + ":");
            // A string is itself an IEnumerable of chars, so it is excluded here and printed
            // whole. Other collections print one item a line. Null matches neither test and prints
            // as (null).
            if (value is IEnumerable && !(value is string))
            {
                foreach (object item in (IEnumerable)value)
                {
                    Console.WriteLine("  " + item);
                }
            }
            else
            {
                Console.WriteLine("  " + (value ?? "(null)"));
            }
        }
    }
}
