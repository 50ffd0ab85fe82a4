/*
 * Gathers static helpers for an Outlook add-in: finding open forms, building unique name prefixes,
 * recreating five localized Outlook categories, tagging and untagging mail with the note category,
 * and reading and validating the activation key kept as XML in brareLor.ini beside the assembly.
 * To validate the key, CheckValidLicense and GetExpiryDate read the ActivationKey node and build a
 * machine id from WMI data (the first ready drive's volume serial and the first processor ID).
 * Decrypt turns that id into a TripleDES key through SecretKeyGeneration and MD5, decrypts the hex
 * key text, and the callers cut the plain text at fixed positions. The two static fields are
 * captured from AddinModule.CurrentInstance when the class is first used, so the add-in module
 * must exist before any member here is called.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.Data.SqlServerCe;
using System.IO;
using System.Text;
using System.Xml;
namespace brareLor.Utility
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Office.Interop.Outlook;
    using System.Security.Cryptography;
    using System.Runtime.InteropServices;
    public static class brareLorUtility
    {

        /// <summary>
        /// Static initializers run once, on first use of the class; if AddinModule.CurrentInstance
        /// is null then, type initialization fails, and these references never follow later changes
        /// to the instance.
        /// </summary>
        public static _Application OutlookApp = AddinModule.CurrentInstance.OutlookApp;
        public static Context s_Context = AddinModule.CurrentInstance.m_brareLorContext;

        /// <summary>
        /// Compares exact runtime types with ==, so a form of a derived type does not match;
        /// returns null when no such form is open.
        /// </summary>
        public static Form IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form OpenForm in System.Windows.Forms.Application.OpenForms)
            {
                if (OpenForm.GetType() == FormType)
                    return OpenForm;
            }
            return null;
        }

        public static string CurrentEmailId()
        {
            // Returns an empty string when Outlook has no session instead of touching CurrentUser.
            return AddinModule.CurrentInstance.OutlookApp.Session != null ? AddinModule.CurrentInstance.OutlookApp.Session.CurrentUser.Address : string.Empty;
        }

        public static string TimeStampPreFix()
        {
            // Gives "date-time-" plus the first five characters of a fresh GUID and a trailing
            // dash, so it can be put straight in front of a name; hh is the 12-hour hour, and the
            // GUID part keeps two prefixes made in the same tick apart.
            return string.Format("{0}-{1}-",
                                                System.DateTime.Now.ToString("yyyy-MM-dd-hh-mm-ss-ffff"),
                                                System.Guid.NewGuid().ToString().Substring(0, 5));
        }

        /// <summary>
        /// Check whether the Category exists
        /// </summary>
        static bool CategoryExists(string categoryName)
        {
            // Both a null lookup result and any COM exception count as "not there", so callers get
            // false in either case.
            try
            {
                Microsoft.Office.Interop.Outlook.Category category = brareLorUtility.OutlookApp.GetNamespace("MAPI").Categories[categoryName];
                if (category != null)
                    return true;
                    return false;
            }
            catch
            {
                return false;
            }
        }

        public static void CreateCategories()
        {
            // RemoveCategories runs first and releases its own collection, so each name is
            // normally gone before the checks below, and the add branch runs; the else branch
            // removes and adds again, so either way every category is recreated with the colour
            // currently held in brareLorValue.Default.
            RemoveCategories();
            Categories categories = brareLorUtility.OutlookApp.GetNamespace("MAPI").Categories;
            try
            {
                string categoryName = string.Empty;
                Category objCategory = null;

                // Names come from the culture's resources, and SetCategory, RemoveNoteCategory and
                // CheckifESievCategoryExist match mail categories against the same lookups.
                categoryName = s_Context.GetCultureInfo.m_resourceManger.GetString("Category_FwdTo");
                if (!CategoryExists(categoryName))
                {
                    objCategory = categories.Add(categoryName, brareLorValue.Default.Fwd_To, OlCategoryShortcutKey.olCategoryShortcutKeyNone);
                }
                else
                {
                    categories.Remove(categoryName);
                    objCategory = categories.Add(categoryName, brareLorValue.Default.Fwd_To, OlCategoryShortcutKey.olCategoryShortcutKeyNone);
                }

                categoryName = s_Context.GetCultureInfo.m_resourceManger.GetString("Category_To");
                objCategory = null;
                if (!CategoryExists(categoryName))
                {
                    objCategory = categories.Add(categoryName, brareLorValue.Default.To, OlCategoryShortcutKey.olCategoryShortcutKeyNone);
                }
                else
                {
                    categories.Remove(categoryName);
                    objCategory = categories.Add(categoryName, brareLorValue.Default.To, OlCategoryShortcutKey.olCategoryShortcutKeyNone);
                }

                objCategory = null;
                categoryName = s_Context.GetCultureInfo.m_resourceManger.GetString("Category_CC");
                if (!CategoryExists(categoryName))
                {
                    objCategory = categories.Add(categoryName, brareLorValue.Default.CC, OlCategoryShortcutKey.olCategoryShortcutKeyNone);
                }
                else
                {
                    categories.Remove(categoryName);
                    objCategory = categories.Add(categoryName, brareLorValue.Default.CC, OlCategoryShortcutKey.olCategoryShortcutKeyNone);
                }

                categoryName = s_Context.GetCultureInfo.m_resourceManger.GetString("Category_ToOnly");
                objCategory = null;
                if (!CategoryExists(categoryName))
                {
                    objCategory = categories.Add(categoryName, brareLorValue.Default.To_Only, OlCategoryShortcutKey.olCategoryShortcutKeyNone);
                }
                else
                {
                    categories.Remove(categoryName);
                    objCategory = categories.Add(categoryName, brareLorValue.Default.To_Only, OlCategoryShortcutKey.olCategoryShortcutKeyNone);
                }

                // The note category always gets yellow rather than a configured colour; it is the
                // one SetCategory puts on mail items.
                categoryName = s_Context.GetCultureInfo.m_resourceManger.GetString("Category_Note");
                objCategory = null;
                if (!CategoryExists(categoryName))
                {
                    objCategory = categories.Add(categoryName, OlCategoryColor.olCategoryColorYellow, OlCategoryShortcutKey.olCategoryShortcutKeyNone);
                }
                else
                {
                    categories.Remove(categoryName);
                    objCategory = categories.Add(categoryName, OlCategoryColor.olCategoryColorYellow, OlCategoryShortcutKey.olCategoryShortcutKeyNone);
                }

                if (null != objCategory)
                {
                    Marshal.ReleaseComObject(objCategory);
                }
            }
            catch (System.Exception exc)
            {
                // A failure part-way leaves the earlier categories created and the later ones
                // missing; the exception is only logged.
                XmlLog.WriteError("", exc.Message);
            }
            finally
            {
                // The collection is released in finally so it is freed whether or not an Add or
                // Remove threw.
                if (null != categories)
                {
                    Marshal.ReleaseComObject(categories);
                }
            }
        }

        private static void RemoveCategories()
        {
            // Removes the five categories by their current localized names; if any Remove throws,
            // the names after it are skipped and the error is only logged.
            Categories categories = brareLorUtility.OutlookApp.GetNamespace("MAPI").Categories;
            try
            {
                string categoryName = s_Context.GetCultureInfo.m_resourceManger.GetString("Category_FwdTo");
                categories.Remove(categoryName);

                categoryName = s_Context.GetCultureInfo.m_resourceManger.GetString("Category_To");
                categories.Remove(categoryName);

                categoryName = s_Context.GetCultureInfo.m_resourceManger.GetString("Category_CC");
                categories.Remove(categoryName);

                categoryName = s_Context.GetCultureInfo.m_resourceManger.GetString("Category_ToOnly");
                categories.Remove(categoryName);

                categoryName = s_Context.GetCultureInfo.m_resourceManger.GetString("Category_Note");
                categories.Remove(categoryName);

            }
            catch (System.Exception exc)
            {
                XmlLog.WriteError("", exc.Message);
            }
            finally
            {
                if (null != categories)
                {
                    Marshal.ReleaseComObject(categories);
                }
            }
        }

        /// <summary>
        /// Update the activation Key
        /// </summary>
        public static bool UpdateActivationInformation(string activationKey)
        {
            bool updated = false;
            // The .ini file is parsed as XML, so it must hold a root/brareLor/ActivationKey
            // element with a Value attribute.
            string appConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "brareLor.ini");

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(appConfig);
                XmlNode node = doc.SelectSingleNode("root/brareLor/" + "ActivationKey");
                // A missing node or attribute throws here, and the catch turns that into a false
                // result; the key is stored exactly as given, without validation.
                node.Attributes["Value"].Value = activationKey;
                doc.Save(appConfig);
                updated = true;
            }
            catch (System.Exception ex)
            {
                updated = false;
                XmlLog.WriteError("", ex.Message.ToString());
            }

            return updated;
        }

        /// <summary>
        /// Validate the Activation key
        /// </summary>
        internal static bool CheckValidLicense(string fileName)
        {
            // Returns true only when the key decrypts with this machine's id, the embedded id
            // matches, and the expiry has not passed; a missing file gives false without logging.
            bool valid = false;

            try
            {
                if (File.Exists(fileName))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(fileName);
                    XmlNode node = doc.SelectSingleNode("root/brareLor/" + "ActivationKey");
                    string machineid = brareLorUtility.getUniqueID(string.Empty);
                    // Decrypt returns null on any failure, which makes the Substring calls below
                    // throw into the catch, so a bad key ends as false.
                    string licenceInformation = Decrypt(node.Attributes["Value"].Value.ToString(), machineid);

                    // Plain text layout: characters 0–7 are the expiry as ddMMyyyy, 8–26 the
                    // licensed machine id (19 characters), and the rest follows from 27.
                    string uniqueinfo = licenceInformation.Substring(27);
                    string licensedmachineid = licenceInformation.Substring(8, 19);
                    DateTime dexp = System.DateTime.ParseExact(licenceInformation.Substring(0, 8), "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat);

                    // Pads the same way Decrypt does, so "ABC" becomes "ABC" followed by twelve
                    // Z's; the case-insensitive comparison below succeeds only when the padded id
                    // equals those 19 characters exactly.
                    if (machineid.Length < 15)
                    {
                        machineid = machineid.PadRight(15, 'Z');
                    }
                    if (licensedmachineid.Equals(machineid, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The subtraction counts days from the expiry to today, so the key stays
                        // valid through the expiry day itself: on that day the result is 0 and
                        // valid is true, and one day later it is 1.
                        if (System.DateTime.Now.Date.Subtract(dexp).Days <= 0)
                        {
                            valid = true;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                valid = false;
                XmlLog.WriteError("", ex.Message);
            }
            return valid;
        }

        /// <summary>
        /// Decrypts as CheckValidLicense does but only extracts the expiry, without comparing
        /// machine ids.
        /// </summary>
        internal static DateTime GetExpiryDate()
        {
            string expiryDate = string.Empty;
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "brareLor.ini");
            try
            {
                if (File.Exists(fileName))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(fileName);
                    XmlNode node = doc.SelectSingleNode("root/brareLor/" + "ActivationKey");
                    string machineid = brareLorUtility.getUniqueID(string.Empty);
                    string licenceInformation = Decrypt(node.Attributes["Value"].Value.ToString(), machineid);

                    string uniqueinfo = licenceInformation.Substring(27);
                    string licensedmachineid = licenceInformation.Substring(8, 19);
                    // The date goes through a long date string and is parsed back at the end with
                    // the current culture, so only the date part survives.
                    expiryDate = System.DateTime.ParseExact(licenceInformation.Substring(0, 8), "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat).ToLongDateString();
                    
                    if (machineid.Length < 15)
                    {
                        machineid = machineid.PadRight(15, 'Z');
                    }
                }
            }
            catch (System.Exception ex)
            {
                // On error the default DateTime is formatted and parsed back, which yields the
                // same value as the DateTime.MinValue returned for a missing file.
                DateTime dt = new DateTime();
                expiryDate = dt.ToLongDateString();
                XmlLog.WriteError("", ex.Message);
            }
            if (string.IsNullOrEmpty(expiryDate))
            {
                return DateTime.MinValue;
            }
            return DateTime.Parse(expiryDate);
        }

        /// <summary>
        /// Expects the key as hex text with two characters per byte; returns the full UTF-8 plain
        /// text, or null if padding, hex parsing, key derivation or decryption throws.
        /// </summary>
        public static String Decrypt(string licencekey, string machineid)
        {
            try
            {
                // Padding here gives the same key whether or not the caller already padded the id.
                if (machineid.Length < 15)
                {
                    machineid = machineid.PadRight(15, 'Z');
                }

                byte[] Results;
                string hexString = null;
                char[] array = licencekey.ToCharArray();
                // Puts a dash after every second character except the last, so "0A1B2C" becomes
                // "0A-1B-2C" and splits into the bytes 0x0A, 0x1B and 0x2C; an odd length leaves a
                // one-character last group.
                for (int i = 0; i <= array.Length - 1; i++)
                {
                    hexString = hexString + array[i];
                    if ((i % 2) != 0 && i != array.Length - 1)
                    {
                        hexString = hexString + "-";
                    }
                }

                string[] hexValuesSplit = hexString.Split('-');
                byte[] Input = new byte[hexValuesSplit.Length];
                for (int i = 0; i <= hexValuesSplit.Length - 1; i++)
                {
                    // A non-hex group throws FormatException, which the catch turns into null.
                    Input[i] = Convert.ToByte(hexValuesSplit[i], 16);
                }

                String key = brareLorUtility.SecretKeyGeneration(machineid);
                MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
                // MD5 yields 16 bytes, which TripleDES takes as a two-part key; keys must be
                // produced with this exact derivation, or decryption fails.
                Results = HashProvider.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
                HashProvider.Clear();

                TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();
                TDESAlgorithm.Key = Results;
                TDESAlgorithm.Mode = CipherMode.ECB;
                TDESAlgorithm.Padding = PaddingMode.PKCS7;
                ICryptoTransform Decryptor = TDESAlgorithm.CreateDecryptor();
                // With a wrong key the PKCS7 padding check usually fails here and throws, so a key
                // made for another machine returns null.
                byte[] res = Decryptor.TransformFinalBlock(Input, 0, Input.Length);
                TDESAlgorithm.Clear();
                string decryptValue = UTF8Encoding.UTF8.GetString(res);

                string dt = decryptValue.Substring(0, 8);

                string deviceID = decryptValue.Substring(8, 15);
                deviceID = deviceID.Replace('Z', ' ').TrimEnd();

                string mid = decryptValue.Substring(23);

                // The whole plain text is returned, and callers cut out the date and machine id by
                // position themselves.
                return UTF8Encoding.UTF8.GetString(res);
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Interleaves the id with its own reverse: for "ABC" the reverse is "CBA", and the loop
        /// builds "AC", "BB" and "CA", giving "ACBBCA", twice the input length.
        /// </summary>
        static string SecretKeyGeneration(string machineid)
        {
            try
            {
                int mlen = machineid.Length;
                char[] mcArray = machineid.ToCharArray();
                Array.Reverse(mcArray);
                string secretkey = null;
                char[] mid = machineid.ToCharArray();
                for (int i = 0; i < mlen; i++)
                {
                    if ((i < mid.Length) && (i < mcArray.Length))
                    {
                        secretkey = secretkey + mid[i].ToString() + mcArray[i].ToString();
                    }
                    else if (i >= mid.Length)
                    {
                        secretkey = secretkey + mcArray[i].ToString();

                    }
                    else if (i >= mcArray.Length)
                    {
                        secretkey = secretkey + mid[i].ToString();
                    }
                }

                return secretkey;
            }
            catch (System.Exception ex)
            {
                // A null id throws on Length, and the method returns null instead.
                return null;
            }
        }

        /// <summary>
        /// Builds the machine id from WMI data; an empty drive argument means the first ready drive
        /// is used.
        /// </summary>
        static string getUniqueID(string drive)
        {

            if (drive == string.Empty)
            {
                //  Find first drive
                foreach (DriveInfo compDrive in System.IO.DriveInfo.GetDrives())
                {
                    if (compDrive.IsReady)
                    {
                        drive = compDrive.RootDirectory.ToString();
                        break;
                    }
                }
            }
            // Turns a root such as "C:\" into "C", because getVolumeSerial appends the colon
            // itself.
            if (drive.EndsWith(":\\"))
            {
                //C:\ -> C
                drive = drive.Substring(0, drive.Length - 2);
            }
            {
                string volumeSerial = brareLorUtility.getVolumeSerial(drive);
                {
                    string cpuID = brareLorUtility.getCPUID();
                    // Concatenates the processor ID from index 13 to the end, its characters 1–4,
                    // the volume serial and its characters 4–7; a processor ID shorter than 13
                    // characters throws here, uncaught, so the caller's catch receives it.
                    string uniqueid = cpuID.Substring(13) + cpuID.Substring(1, 4) + volumeSerial + cpuID.Substring(4, 4);
                    return uniqueid;
                }
            }
        }

        public static string getVolumeSerial(string drive)
        {
            // Queries Win32_LogicalDisk with DeviceID "X:"; Get throws if no such disk exists, for
            // example when no ready drive was found and the id is just ":".
            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"" + drive + ":\"");
            disk.Get();
            string volumeSerial = disk["VolumeSerialNumber"].ToString();
            disk.Dispose();

            return volumeSerial;
        }

        public static string getCPUID()
        {
            string cpuInfo = "";
            ManagementClass mc = new ManagementClass("win32_processor");
            ManagementObjectCollection moc = mc.GetInstances();

            // Only the first processor instance is read, so on machines with several processors
            // the id comes from whichever WMI lists first; with no instances the result is an
            // empty string.
            foreach (ManagementObject mo in moc)
            {
                if (cpuInfo == "")
                {
                    cpuInfo = mo.Properties["processorID"].Value.ToString();
                    break;
                }
            }
            return cpuInfo;
        }

        public static void SetToolTip(string ToolTip, Control ctrl)
        {
            // Each call creates its own ToolTip component, which is tied to the control's Disposed
            // event so it is freed together with the control.
            System.Windows.Forms.ToolTip tp = new System.Windows.Forms.ToolTip();
            tp.SetToolTip(ctrl, ToolTip);
            ctrl.Disposed += (sender, e) => tp.Dispose();
        }

        /// <summary>
        /// Set the Category to the message item
        /// </summary>
        public static void SetCategory(String entryId)
        {
            // A null store id looks the entry up in the default store.
            Object objMailItem = OutlookApp.Session.GetItemFromID(entryId, null);
            string noteCategory = AddinModule.CurrentInstance.m_brareLorContext.GetCultureInfo.m_resourceManger.GetString("Category_Note");
            // Appends the note category when the mail has other categories but not that one, and
            // sets it alone when Categories is null; an empty Categories string splits into one
            // empty entry and takes the append branch.
            if (objMailItem is MailItem && objMailItem != null)
            {
                bool bIsESieveThere = false;
                MailItem _mail = objMailItem as MailItem;
                string[] cat = _mail.Categories != null ? _mail.Categories.Split(',') : null;
                if (cat != null && cat.Length > 0)
                {
                    bIsESieveThere = CheckifESievCategoryExist(cat);
                }

                if (cat != null && !bIsESieveThere && cat.Count() > 0)
                {
                    // Categories is a comma-separated string, and entries are trimmed before
                    // comparing, so "Red, Note" counts as already tagged.
                    _mail.Categories = _mail.Categories + "," + noteCategory;
                    _mail.Save();
                }
                else if (cat == null)
                {
                    _mail.Categories = noteCategory;
                    _mail.Save();
                }

                if (null != _mail)
                {
                    Marshal.ReleaseComObject(_mail);
                }
            }
            if (null != objMailItem)
            {
                Marshal.ReleaseComObject(objMailItem);
            }
        }

        /// <summary>
        /// Remove the brareLor Note Category from the message item
        /// </summary>
        public static void RemoveNoteCategory(String entryId)
        {
            // Removes every entry that matches the note category after trimming, ignoring case,
            // and saves only when a match was found.
            Object objMailItem = OutlookApp.Session.GetItemFromID(entryId, null);
            string noteCategory = AddinModule.CurrentInstance.m_brareLorContext.GetCultureInfo.m_resourceManger.GetString("Category_Note");
            if (objMailItem is MailItem && objMailItem != null)
            {
                bool bIsESieveThere = false;
                MailItem EmailMessage = objMailItem as MailItem;
                string[] cat = EmailMessage.Categories != null ? EmailMessage.Categories.Split(',') : null;
                if (cat != null && cat.Length > 0)
                {
                    for (int i = 0; i < cat.Count(); i++)
                    {
                        if (cat[i].Trim().Equals(noteCategory, StringComparison.InvariantCultureIgnoreCase))
                        {
                            bIsESieveThere = true;
                            break;
                        }
                    }
                }

                if (bIsESieveThere)
                {
                    // Non-matching entries keep their spaces, so "Red, Note, Blue" becomes "Red,
                    // Blue".
                    EmailMessage.Categories = string.Join(",", cat.Where(category => !category.Trim().Equals(noteCategory, StringComparison.InvariantCultureIgnoreCase)));
                    EmailMessage.Save();
                }

                if (null != EmailMessage)
                {
                    Marshal.ReleaseComObject(EmailMessage);
                }
            }
            if (null != objMailItem)
            {
                Marshal.ReleaseComObject(objMailItem);
            }
        }

        private static bool CheckifESievCategoryExist(string[] mailCategories)
        {
            string mailCat = string.Empty;
            bool isEsieveCategoryExist = false;
            for (int i = 0; i < mailCategories.Count(); i++)
            {
                // Uses the same trimmed, case-insensitive match as RemoveNoteCategory, and looks
                // up the localized name again on every pass.
                if (mailCategories[i].Trim().Equals(AddinModule.CurrentInstance.m_brareLorContext.GetCultureInfo.m_resourceManger.GetString("Category_Note"), StringComparison.InvariantCultureIgnoreCase))
                {
                    isEsieveCategoryExist = true;
                    break;
                }
            }
            return isEsieveCategoryExist;
        }

        /// <summary>
        /// Gets The SMTP Adress for a account with the EntryId Passed to the method
        /// </summary>
        /// <param name="entryId">Account ID</param>
        /// <returns>SMTP Address</returns>
        static string GetSMTPAddressByAccountID(string entryId)
        {
            Accounts accounts = AddinModule.CurrentInstance.OutlookApp.Session.Accounts;
            foreach (Object enumAccount in accounts)
            {
                Account objAccount = (Account)enumAccount;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns true for anything that is not a MailItem, for unsent mail, and for sent mail
        /// whose ReceivedByName is null or empty; it returns false only for sent mail with a
        /// non-empty ReceivedByName.
        /// </summary>
        public static bool IsSentItem(Object item)
        {
            bool boolSent = false;
            string ReceivedByName = string.Empty;
            if (item is Microsoft.Office.Interop.Outlook.MailItem)
            {
                MailItem mailitem = (MailItem)item;
                boolSent = mailitem.Sent;
                ReceivedByName = mailitem.ReceivedByName;
            }
            if (boolSent == false || (boolSent == true && ((ReceivedByName != null && ReceivedByName == string.Empty) || ReceivedByName == null)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the stored key text unchanged, without decrypting it; a missing file, node or
        /// attribute gives an empty string.
        /// </summary>
        internal static string GetActivationKey()
        {
            string activationKey = string.Empty;
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "brareLor.ini");
            try
            {
                if (File.Exists(fileName))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(fileName);
                    XmlNode node = doc.SelectSingleNode("root/brareLor/" + "ActivationKey");
                    activationKey = node.Attributes["Value"].Value.ToString();
                }
            }
            catch (System.Exception ex)
            {
                activationKey = string.Empty;
                XmlLog.WriteError("", ex.Message);
            }
            return activationKey;
        }
    }
}
