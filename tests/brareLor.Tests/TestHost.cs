// Test helpers: one add-in started in the in-memory Outlook for the whole run (brareLorUtility
// binds to the first AddinModule), and an answerer for the message boxes the add-in shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using brareLor.Module;
using OutlookStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace brareLor.Tests
{
    public static class TestHost
    {
        private static AddinModule s_module;

        public static OutlookApplication Outlook { get; private set; }

        /// <summary>The types of the windows that the add-in's startup opened.</summary>
        public static List<Type> StartupWindows { get; } = new List<Type>();

        /// <summary>
        /// Starts the add-in once, as the host does; the licence check fails here, so startup
        /// opens the activation window, which is noted and closed.
        /// </summary>
        public static AddinModule Start()
        {
            if (s_module == null)
            {
                Outlook = Mailbox.CreateSample();
                s_module = new AddinModule { HostApplication = Outlook };
                s_module.RaiseStartupComplete();
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    StartupWindows.Add(form.GetType());
                    form.Close();
                }
            }
            return s_module;
        }

        /// <summary>
        /// Runs act, answering each message box it shows with answer; returns their texts.
        /// </summary>
        public static List<string> Answer(DialogResult answer, Action act)
        {
            var shown = new List<string>();
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                act();
            }
            return shown;
        }

        /// <summary>Calls a private handler or method of the add-in's own classes.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>Adds a folder under the Inbox holding one received mail with these attachments.</summary>
        public static string AddMailFolder(string name, params string[] attachmentFileNames)
        {
            OutlookFolder folder = Outlook.Session.Inbox.Folders.Add(name);
            OutlookMailItem mail = Mailbox.ReceivedMail("Files for " + name, "sender@example.com", DateTime.Now);
            foreach (string fileName in attachmentFileNames)
                mail.AddAttachment(fileName);
            folder.Items.Add(mail);
            return folder.EntryID;
        }
    }
}
