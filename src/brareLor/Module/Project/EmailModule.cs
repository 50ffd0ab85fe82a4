/*
 * Tags Outlook mail with a category that says how the signed-in user was addressed: sole direct
 * recipient of a forward, sole direct recipient, one of several direct recipients, copied, or
 * blind-copied. ProcessIncommingItem and ClassifyMails take an item, count its direct recipients
 * with CountToRecipients, then walk the recipient list and stop at the first rule that fits,
 * saving the mail once. ProcessIncommingItem overwrites any categories the mail had, while
 * ClassifyMails skips sent mail and mail already tagged by this module, checked by
 * CheckiftZirrCategoryExist, and appends to the existing list. Category names and forward-subject
 * prefixes come from the context's resource manager, except the literal BCC. AutoFormat separately
 * rebuilds an autoformat rule in the active table view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Outlook = Microsoft.Office.Interop.Outlook;
using brareLor.Utility;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;
using brareLor.Common;
namespace brareLor.Module.Project
{
    /// <summary>
    /// Needs a Context whose addinModule.OutlookApp and GetCultureInfo resource manager are set,
    /// since each classification reads the current user and every category name through them.
    /// </summary>
    public class EmailModule : ModuleBase
    {
        private Outlook.NameSpace brareLorNameSpace;
        private Outlook.MAPIFolder defaultFolder;
        private Outlook.StorageItem folderStorageItem;

        private readonly Context m_Context;
        public EmailModule(Context context)
            : base(context)
        {
            m_Context = context;
        }

        /// <summary>
        /// Anything that is not a MailItem, such as a meeting request, becomes null in the as-cast
        /// and is ignored. The category written here replaces all categories the mail already had.
        /// </summary>
        public override void ProcessIncommingItem(object item)
        {
            Outlook.MailItem mail = item as Outlook.MailItem;// parameter
            try
            {
                if (mail != null)
                {
                    // Recipients are matched by an exact, case-insensitive comparison of Address
                    // strings, so a user who is reached only through a group listed as recipient
                    // gets no category.
                    string currentUser = m_Context.addinModule.OutlookApp.Session.CurrentUser.Address;// current user id useremail
                    // A null subject becomes empty so the Length guards below can run without a
                    // null check.
                    string mailSubject = mail.Subject != null ? mail.Subject : string.Empty;
                    Outlook.Recipients receipients = mail.Recipients;
                    int toRecipientCount = CountToRecipients(currentUser, receipients);

                    String outlookFwdSubject;
                    String othersFwdSubject;
                    foreach (Outlook.Recipient rec in mail.Recipients)
                    {
                        outlookFwdSubject = m_Context.GetCultureInfo.m_resourceManger.GetString("ForwardSubjectOutlook");
                        othersFwdSubject = m_Context.GetCultureInfo.m_resourceManger.GetString("ForwardSubjectOthers");
                        // A forward is recognised when the first three characters equal
                        // ForwardSubjectOutlook or the first four equal ForwardSubjectOthers,
                        // ignoring case. The Length guards keep Substring from throwing, so a
                        // subject such as "Hi" (length 2) fails both tests quietly. Each prefix
                        // can only match if its resource string is exactly three or four
                        // characters long.
                        if (((mailSubject.Length > 2 && mailSubject.Substring(0, 3).Equals(outlookFwdSubject, StringComparison.InvariantCultureIgnoreCase))
                            || (mailSubject.Length > 3 && mailSubject.Substring(0, 4).Equals(othersFwdSubject, StringComparison.InvariantCultureIgnoreCase))))
                        {
                            // These are the Category_ToOnly conditions plus the forward test, so
                            // this branch must run first or forwards would be tagged as plain
                            // sole-recipient mail.
                            if ((rec.Type == (int)Outlook.OlMailRecipientType.olTo) && rec.Address.Equals(currentUser, StringComparison.InvariantCultureIgnoreCase) && toRecipientCount == 1)
                            {
                                mail.Categories = m_Context.GetCultureInfo.m_resourceManger.GetString("Category_FwdTo");// curr user is the only one in TO 
                                mail.Save();
                                break;
                            }
                        }
                        // Checked before Category_To because it is a narrower case of that test;
                        // with two direct recipients the count is 2, this fails, and the next test
                        // tags the mail Category_To.
                        if (rec.Type == (int)Outlook.OlMailRecipientType.olTo && toRecipientCount == 1 && rec.Address.Equals(currentUser, StringComparison.InvariantCultureIgnoreCase))
                        {
                            mail.Categories = m_Context.GetCultureInfo.m_resourceManger.GetString("Category_ToOnly");// curr user is the only one in TO 
                            mail.Save();
                            break;
                        }
                        if (rec.Type == (int)Outlook.OlMailRecipientType.olTo && rec.Address.Equals(currentUser, StringComparison.InvariantCultureIgnoreCase))
                        {
                            mail.Categories = m_Context.GetCultureInfo.m_resourceManger.GetString("Category_To");// curr user in the TO list
                            mail.Save();
                            break;
                        }
                        if (rec.Type == (int)Outlook.OlMailRecipientType.olCC && rec.Address.Equals(currentUser, StringComparison.InvariantCultureIgnoreCase))
                        {
                            mail.Categories = m_Context.GetCultureInfo.m_resourceManger.GetString("Category_CC");
                            mail.Save();
                            break;
                        }
                        // BCC is a literal rather than a resource, so it is not localised;
                        // CheckiftZirrCategoryExist compares against the same literal.
                        if (rec.Type == (int)Outlook.OlMailRecipientType.olBCC && rec.Address.Equals(currentUser, StringComparison.InvariantCultureIgnoreCase))
                        {
                            mail.Categories = "BCC";
                            mail.Save();
                            break;
                        }
                    }
                    // 1: To
                    // 2: CC
                    // 3: BCC

                    if (receipients != null)
                    {
                        // Only the Recipients object fetched above and the mail are released here.
                        Marshal.ReleaseComObject(receipients);
                    }
                    // item and mail refer to the same runtime-callable wrapper, so releasing it
                    // here also affects the caller's reference; callers must not use item after
                    // this returns.
                    if (mail != null) { Marshal.ReleaseComObject(mail); };// close mailitem
                }
            }
            catch (System.Exception e)
            {
                // Failures are logged by message only and not rethrown, so the caller cannot tell
                // that the mail was left untagged.
                brareLor.Utility.XmlLog.WriteError("", e.Message);
            }
        }

        /// <summary>
        /// Returns the number of direct (To) recipients, so callers test for exactly 1 to mean the
        /// user is the only direct recipient. The Recipients object passed in stays the caller's to
        /// release.
        /// </summary>
        private int CountToRecipients(string currentUser, Outlook.Recipients receipients)
        {
            int toRecipientCount = 0;
            foreach (Outlook.Recipient rec in receipients)
            {
                // A group listed in To counts as one entry, so a group plus the user gives 2 and
                // rules out both sole-recipient categories.
                if (rec.Type == (int)Outlook.OlMailRecipientType.olTo)
                {
                    toRecipientCount++;
                }
            }
            return toRecipientCount;
        }

        /// <summary>
        /// Unlike ProcessIncommingItem, this keeps existing categories and leaves alone mail that
        /// already carries one of this module's categories, so running it twice on the same mail
        /// writes a category only once.
        /// </summary>
        public override void ClassifyMails(object item)
        {
            Outlook.MailItem mail = item as Outlook.MailItem;// parameter
            // IsSentItem receives the raw cast result, which is null when item is not a MailItem.
            bool isSentItem = brareLor.Utility.brareLorUtility.IsSentItem(mail);

            try
            {
                if (mail != null && !isSentItem)
                {
                    //Folder Name
                    Outlook.Folder folder = mail.Parent as Outlook.Folder;
                    string folderPath = folder.FolderPath;

                    string currentUser = m_Context.addinModule.OutlookApp.Session.CurrentUser.Address;// current user id useremail
                    string mailSubject = mail.Subject != null ? mail.Subject : string.Empty;
                    Outlook.Recipients receipients = mail.Recipients;
                    int toRecipientCount = CountToRecipients(currentUser, receipients);
                    bool isZirrCatExist = false;
                    // Outlook stores categories as one comma-separated string, so split entries
                    // after the first keep their leading space. CheckiftZirrCategoryExist trims it.
                    string[] mailCategories = mail.Categories != null ? mail.Categories.Split(',') : null;
                    if (mailCategories != null && mailCategories.Length > 0)
                    {
                        isZirrCatExist = CheckiftZirrCategoryExist(mailCategories);
                    }

                    // Mail that already has one of this module's categories is skipped; the COM
                    // objects are released on both paths.
                    if (!isZirrCatExist)
                    {
                        String outlookFwdSubject;
                        String othersFwdSubject;
                        // The existing list gets a trailing comma so the new name is appended as a
                        // separate entry: existing "Red" becomes "Red," and tagging CC yields
                        // "Red," followed by the Category_CC name. With no categories the prefix
                        // is empty and no leading comma appears.
                        string categories = string.IsNullOrEmpty(mail.Categories) ? string.Empty : mail.Categories + ",";
                        foreach (Outlook.Recipient rec in mail.Recipients)
                        {
                            outlookFwdSubject = m_Context.GetCultureInfo.m_resourceManger.GetString("ForwardSubjectOutlook");
                            othersFwdSubject = m_Context.GetCultureInfo.m_resourceManger.GetString("ForwardSubjectOthers");
                            // Same forward-prefix test as in ProcessIncommingItem, with the same
                            // three- and four-character length guards.
                            if (((mailSubject.Length > 2 && mailSubject.Substring(0, 3).Equals(outlookFwdSubject, StringComparison.InvariantCultureIgnoreCase))
                                || (mailSubject.Length > 3 && mailSubject.Substring(0, 4).Equals(othersFwdSubject, StringComparison.InvariantCultureIgnoreCase))))
                            {
                                // Must stay ahead of the Category_ToOnly test, whose conditions it
                                // repeats, or forwards would never get Category_FwdTo.
                                if ((rec.Type == (int)Outlook.OlMailRecipientType.olTo) && rec.Address.Equals(currentUser,StringComparison.InvariantCultureIgnoreCase) && toRecipientCount == 1)
                                {
                                    mail.Categories = categories + m_Context.GetCultureInfo.m_resourceManger.GetString("Category_FwdTo");// curr user is the only one in TO 
                                    mail.Save();
                                    break;
                                }
                            }
                            if (rec.Type == (int)Outlook.OlMailRecipientType.olTo && toRecipientCount == 1 && rec.Address.Equals(currentUser, StringComparison.InvariantCultureIgnoreCase))
                            {
                                mail.Categories = categories + m_Context.GetCultureInfo.m_resourceManger.GetString("Category_ToOnly");// curr user is the only one in TO 
                                mail.Save();
                                break;
                            }
                            if (rec.Type == (int)Outlook.OlMailRecipientType.olTo && rec.Address.Equals(currentUser, StringComparison.InvariantCultureIgnoreCase))
                            {
                                mail.Categories = categories + m_Context.GetCultureInfo.m_resourceManger.GetString("Category_To");// curr user in the TO list
                                mail.Save();
                                break;
                            }
                            if (rec.Type == (int)Outlook.OlMailRecipientType.olCC && rec.Address.Equals(currentUser, StringComparison.InvariantCultureIgnoreCase))
                            {
                                mail.Categories = categories + m_Context.GetCultureInfo.m_resourceManger.GetString("Category_CC");
                                mail.Save();
                                break;
                            }
                            if (rec.Type == (int)Outlook.OlMailRecipientType.olBCC && rec.Address.Equals(currentUser, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // The literal BCC must stay identical to the one
                                // CheckiftZirrCategoryExist looks for, or this mail would be
                                // tagged again on the next run.
                                mail.Categories = categories + "BCC";
                                mail.Save();
                                break;
                            }
                        }
                    }
                    // 1: To
                    // 2: CC
                    // 3: BCC

                    if (receipients != null)
                    {
                        Marshal.ReleaseComObject(receipients);
                    }
                    if (mail != null) { Marshal.ReleaseComObject(mail); };// close mailitem
                    // The folder came from mail.Parent and is released along with the Recipients
                    // and mail obtained in this method.
                    if (folder != null) { Marshal.ReleaseComObject(folder); };
                }

            }
            catch (System.Exception e)
            {
                // As in ProcessIncommingItem, only the message is logged and the exception is
                // swallowed.
                brareLor.Utility.XmlLog.WriteError("", e.Message);
            }
        }

        /// <summary>
        /// Matches whole category names, ignoring the space after each comma and the case, so a
        /// longer category name that contains one of these does not count.
        /// </summary>
        private bool CheckiftZirrCategoryExist(string[] mailCategories)
        {
            bool isZirrCatExist = false;
            // Resource strings are fetched again for each element, and an empty array returns
            // false. For "Red, X", where X is the Category_CC name, the second element " X" trims
            // to "X", matches, and ends the loop with true.
            for (int count = 0; count < mailCategories.Count(); count++)
            {
                if (mailCategories[count].Trim().Equals(m_Context.GetCultureInfo.m_resourceManger.GetString("Category_To"), StringComparison.InvariantCultureIgnoreCase) || mailCategories[count].Trim().Equals(m_Context.GetCultureInfo.m_resourceManger.GetString("Category_ToOnly"), StringComparison.InvariantCultureIgnoreCase) || mailCategories[count].Trim().Equals(m_Context.GetCultureInfo.m_resourceManger.GetString("Category_FwdTo"), StringComparison.InvariantCultureIgnoreCase) || mailCategories[count].Trim().Equals(m_Context.GetCultureInfo.m_resourceManger.GetString("Category_CC"), StringComparison.InvariantCultureIgnoreCase) || mailCategories[count].Trim().Equals("BCC", StringComparison.InvariantCultureIgnoreCase))
                {
                    isZirrCatExist = true;
                    break;
                }
            }
            return isZirrCatExist;
        }

        /// <summary>
        /// Shows modal message boxes at each stage, so the UI waits until each one is dismissed. It
        /// works only when the active explorer's current view is a TableView; otherwise tableView
        /// is null and the resulting exception is logged.
        /// </summary>
        private void AutoFormat()
        {
            try
            {
                Outlook.TableView tableView = this.Context.ProjectApplication.ActiveExplorer().CurrentView as Outlook.TableView;

                MessageBox.Show(tableView.AutoFormatRules.Count.ToString());
                Outlook.AutoFormatRule rule;
                // AutoFormatRules is indexed from 1, like other Outlook collections, so i starts
                // at 1 and runs up to Count inclusive.
                for (int i = 1; i <= tableView.AutoFormatRules.Count; i++)
                {
                    rule = tableView.AutoFormatRules[i];
                    if (rule.Name == "TestAFRule")
                    {
                        tableView.AutoFormatRules.Remove(i);
                        MessageBox.Show("Deleted" + rule.Name);
                    }
                }
                // The new rule gets only a red font and no condition here; Save stores the view
                // change and Apply shows it in the explorer.
                rule = tableView.AutoFormatRules.Add("TestAFRule");
                rule.Font.Color = Outlook.OlColor.olColorRed;
                rule.Enabled = true;
                tableView.Save();
                tableView.Apply();
                MessageBox.Show("Done");
            }
            catch (System.Exception e)
            {
                brareLor.Utility.XmlLog.WriteError("", e.Message);
            }
        }

        
    }
}
