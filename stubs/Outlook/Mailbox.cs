// Stand-in for Outlook (in-memory): builds a small mailbox for the host program and for tests, in
// place of a user's Outlook profile.
using System;
using Microsoft.Office.Interop.Outlook;

namespace OutlookStandIn
{
    public static class Mailbox
    {
        public const string UserAddress = "user@example.com";

        public const string UserName = "Sample User";

        /// <summary>A mail as it is once received by the sample user (Sent true, ReceivedByName set).</summary>
        public static OutlookMailItem ReceivedMail(string subject, string from, DateTime received)
        {
            return new OutlookMailItem { Subject = subject, SenderEmailAddress = from, ReceivedTime = received, Sent = true, ReceivedByName = UserName };
        }

        /// <summary>
        /// The sample user's mailbox: the Inbox with four mails (one with a .pdf, a .docx and a .xyz
        /// attachment), a meeting request and a task request; Inbox\Projects with a mail carrying a
        /// .pdf; Sent Items with a sent mail. The explorer shows the Inbox.
        /// </summary>
        public static OutlookApplication CreateSample()
        {
            var application = new OutlookApplication(UserAddress, UserName);
            OutlookSession session = application.Session;
            OutlookFolder inbox = session.Inbox;
            DateTime now = DateTime.Now;

            inbox.Items.Add(ReceivedMail("Quarterly report", "alice@example.org", now.AddDays(-3))
                .AddRecipient(UserAddress, OlMailRecipientType.olTo)
                .AddAttachment("Report.pdf").AddAttachment("Notes.docx").AddAttachment("data.xyz"));
            inbox.Items.Add(ReceivedMail("Team lunch", "bob@example.org", now.AddDays(-2))
                .AddRecipient(UserAddress, OlMailRecipientType.olTo)
                .AddRecipient("carol@example.org", OlMailRecipientType.olTo));
            inbox.Items.Add(ReceivedMail("FW: Budget", "carol@example.org", now.AddDays(-1))
                .AddRecipient(UserAddress, OlMailRecipientType.olTo));
            inbox.Items.Add(ReceivedMail("Newsletter", "news@example.org", now.AddHours(-5))
                .AddRecipient("team@example.org", OlMailRecipientType.olTo)
                .AddRecipient(UserAddress, OlMailRecipientType.olCC));
            inbox.Items.Add(new OutlookMeetingItem { Subject = "Planning meeting", ReceivedTime = now.AddHours(-4) });
            inbox.Items.Add(new OutlookTaskRequestItem { Subject = "Review the draft", ReceivedTime = now.AddHours(-3) });

            OutlookFolder projects = inbox.Folders.Add("Projects");
            projects.Items.Add(ReceivedMail("Project plan", "dave@example.org", now.AddDays(-4))
                .AddRecipient(UserAddress, OlMailRecipientType.olTo)
                .AddAttachment("Plan.pdf"));

            session.SentItems.Items.Add(new OutlookMailItem { Subject = "Re: Quarterly report", SenderEmailAddress = UserAddress, ReceivedTime = now.AddDays(-2), Sent = true, ReceivedByName = string.Empty }
                .AddRecipient("alice@example.org", OlMailRecipientType.olTo));
            return application;
        }
    }
}
