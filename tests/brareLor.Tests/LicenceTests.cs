// Licence activation: ActivatetZirr's automatic and manual activation, against the licence server
// stand-in (which always refuses), and the licence checks of brareLorUtility on brareLor.ini.
// The server's certificate comes from stubs/LicenceServer/setup-cert.sh.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using brareLor;
using brareLor.Module;
using brareLor.Utility;
using VerhoeffCheckDigitLibrary;
using Xunit;

namespace brareLor.Tests
{
    public class LicenceTests
    {
        /// <summary>
        /// brareLor.ini beside the test assemblies. Submit compares its text before and after, and
        /// StoredKeysAreRefused restores it.
        /// </summary>
        private static readonly string IniPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "brareLor.ini");

        private readonly Context context;

        public LicenceTests()
        {
            // The host must be started before the context is read, because the context comes from
            // AddinModule.CurrentInstance.
            TestHost.Start();
            this.context = AddinModule.CurrentInstance.m_brareLorContext;
        }

        /// <summary>
        /// Expected messages come from the same resource manager the form uses, so no message text
        /// is written into the tests.
        /// </summary>
        private string Text(string key) => this.context.GetCultureInfo.m_resourceManger.GetString(key);

        /// <summary>
        /// Reaches non-public members by reflection. The flags cover static and instance methods
        /// alike, and a null target serves for static ones.
        /// </summary>
        private static object Call(object target, Type type, string method, params object[] args) =>
            type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).Invoke(target, args);

        private static void Set(ActivatetZirr form, string textBox, string text) =>
            ((TextBox)typeof(ActivatetZirr).GetField(textBox, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = text;

        /// <summary>
        /// Submits the activation form, automatic (licence key) or manual (activation key), and
        /// returns the messages shown; brareLor.ini must stay as it was.
        /// </summary>
        private List<string> Submit(bool automatic, string key)
        {
            // The snapshot is taken before the form is built, so any write to the file by the form
            // or by the click is caught.
            string ini = File.ReadAllText(IniPath);
            using (var form = new ActivatetZirr(this.context))
            {
                Set(form, automatic ? "txtLicenseKey" : "txtActivationKey", key);
                ((RadioButton)typeof(ActivatetZirr).GetField(automatic ? "rdbAutomaticActivation" : "rdbManualActivation",
                    BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Checked = true;
                // The click runs under TestHost.Answer with OK as the reply. The texts that come
                // back are compared, in order, with the expected messages.
                List<string> shown = TestHost.Answer(DialogResult.OK, () => Call(form, typeof(ActivatetZirr), "btnSubmit_Click", form, EventArgs.Empty));
                Assert.Equal(ini, File.ReadAllText(IniPath));
                return shown;
            }
        }

        [Fact]
        public void AutomaticActivationRefusesAKeyThatIsNoGuid()
        {
            // A key that is not a GUID gives ActivationForm_InvalidLicenseKey.
            Assert.Equal(new[] { Text("ActivationForm_InvalidLicenseKey") }, this.Submit(true, "not-a-licence-key"));
        }

        [Fact]
        public void AutomaticActivationReportsTheServersRefusal()
        {
            using (var server = new LicenceServer.LicenceServer(0))
            {
                server.Start();
                brareLorValue.Default.LicenceServiceAddress = server.Address;
                // The server's refusal shows ActivateForm_InvalidLicenseKey, a different key from
                // the local GUID check's ActivationForm_InvalidLicenseKey.
                Assert.Equal(new[] { Text("ActivateForm_InvalidLicenseKey") }, this.Submit(true, Guid.NewGuid().ToString()));
            }
        }

        [Fact]
        public void AutomaticActivationReportsAnUnreachableServer()
        {
            string address;
            using (var server = new LicenceServer.LicenceServer(0))
            {
                server.Start();
                address = server.Address;
            }

            // The server was disposed before its address is used, so nothing answers there and the
            // form must show its general error. The braced GUID passes IsGUID, so the request is
            // sent.
            brareLorValue.Default.LicenceServiceAddress = address;
            Assert.Equal(new[] { Text("ActivationForm_ErrorMessage") }, this.Submit(true, "{" + Guid.NewGuid() + "}"));
        }

        [Fact]
        public void ManualActivationAsksForAKey()
        {
            // Whitespace alone counts as no key at all.
            Assert.Equal(new[] { Text("ActivateLicenseKey_KeyPrompt") }, this.Submit(false, "  "));
        }

        [Fact]
        public void ManualActivationRefusesAKeyThatDoesNotDecrypt()
        {
            // A well-formed hex string that is no valid activation key is refused with InvalidKey.
            Assert.Equal(new[] { Text("ActivateLicenseKeyForm_InvalidKey") }, this.Submit(false, "00112233445566778899AABBCCDDEEFF"));
        }

        [Fact]
        public void StoredKeysAreRefused()
        {
            string ini = File.ReadAllText(IniPath);
            string stored = brareLorUtility.GetActivationKey();
            try
            {
                // Both the key already stored and an arbitrary hex key are written, read back
                // unchanged, and then fail the licence check with DateTime.MinValue as the expiry.
                // The finally block restores the ini because UpdateActivationInformation rewrites
                // it.
                foreach (string key in new[] { stored, "00112233445566778899AABBCCDDEEFF" })
                {
                    Assert.True(brareLorUtility.UpdateActivationInformation(key));
                    Assert.Equal(key, brareLorUtility.GetActivationKey());
                    Assert.False(brareLorUtility.CheckValidLicense(IniPath));
                    Assert.Equal(DateTime.MinValue, brareLorUtility.GetExpiryDate());
                }

                // A missing ini fails the check instead of throwing.
                Assert.False(brareLorUtility.CheckValidLicense(IniPath + ".missing"));
            }
            finally
            {
                File.WriteAllText(IniPath, ini);
            }
        }

        [Fact]
        public void LicenceKeysMustBeGuids()
        {
            // Hyphenated GUIDs pass with or without braces and in either letter case. The bare
            // 32-digit form, a non-hex digit and null are refused.
            Assert.True(ActivatetZirr.IsGUID("0f8fad5b-d9cb-469f-a165-70867728950e"));
            Assert.True(ActivatetZirr.IsGUID("{0F8FAD5B-D9CB-469F-A165-70867728950E}"));
            Assert.False(ActivatetZirr.IsGUID("0f8fad5bd9cb469fa16570867728950e"));
            Assert.False(ActivatetZirr.IsGUID("0f8fad5b-d9cb-469f-a165-70867728950g"));
            Assert.False(ActivatetZirr.IsGUID(null));
        }

        [Fact]
        public void RandomDigitsCarryAVerhoeffCheckDigit()
        {
            // CalculateDigit(12) gives 12 digits plus one check digit. Recomputing the check digit
            // from the first 12 must give the same 13 characters.
            string digits = ActivatetZirr.CalculateDigit(12);
            Assert.Matches("^[0-9]{13}$", digits);
            Assert.Equal(digits, VerhoeffCheckDigit.AppendCheckDigit(digits.Substring(0, 12)));
        }

        [Fact]
        public void MachineIdStaysTheSame()
        {
            // The machine id must be 19 characters long and the same on every call. The form's own
            // getUniqueID must return the same value.
            string id = (string)Call(null, typeof(brareLorUtility), "getUniqueID", string.Empty);
            Assert.Equal(19, id.Length);
            Assert.Equal(id, Call(null, typeof(brareLorUtility), "getUniqueID", string.Empty));
            using (var form = new ActivatetZirr(this.context))
            {
                Assert.Equal(id, Call(form, typeof(ActivatetZirr), "getUniqueID", string.Empty));
            }
        }
    }
}
