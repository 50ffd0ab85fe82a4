/*
 * Shows a Windows Forms dialog that activates the add-in either online, by sending a GUID license
 * key and a hardware-derived machine ID to a WCF licence service, or offline, by decrypting a
 * pasted hex activation key on this machine. Both paths rely on Decrypt, which turns a hex string
 * into bytes and opens them with TripleDES under a key derived from the machine ID. Both expect
 * the plaintext to start with an eight-character ddMMyyyy expiry date followed by the machine ID.
 * The machine ID comes from getUniqueID, which mixes the first processor's ID with a drive's
 * volume serial read through WMI. On success either path stores the still-encrypted key through
 * brareLorUtility.UpdateActivationInformation and closes the form, and it may then open a
 * CategoryColor dialog. The constructor needs a Context whose resource manager supplies every
 * caption and message, and also the integer status codes that the online reply is compared with.
 */
namespace brareLor.Module
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using AddinExpress.MSO;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Management;
    using System.Security.Cryptography;
    using System.ServiceModel;
    using System.Text;
    using System.Text.RegularExpressions;

    using VerhoeffCheckDigitLibrary;
    using brareLor.Utility;

    /// <summary>
    /// ActivatetZirr Form
    /// </summary>
    public class ActivatetZirr : Form
    {
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label lblActivationHeaderMessage;
        private RadioButton rdbAutomaticActivation;
        private Label lblAutomaticActivationMessage;
        private Label lblManualActivationMessage;
        private RadioButton rdbManualActivation;
        private Button btnClose;
        private Button btnSubmit;
        private GroupBox grpActivationMethods;
        /// <summary>
        /// Holds the license key for online activation; ActivateOnlineByLicenseKey proceeds only
        /// when its trimmed text matches the GUID pattern in IsGUID.
        /// </summary>
        private TextBox txtLicenseKey;
        private Label lblLicenseKey;
        /// <summary>
        /// Holds the offline activation key as hex digit pairs; callers trim only its ends before
        /// passing it to Decrypt.
        /// </summary>
        private TextBox txtActivationKey;
        private Label lblActivationKey;
        /// <summary>
        /// Context
        /// </summary>
        private Context m_eSievContext;

        /// <summary>
        /// Information regarding the connection sucess.
        /// </summary>
        private bool isConnectionSucess;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose; base.Dispose runs in
            // both cases.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivatetZirr));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblManualActivationMessage = new System.Windows.Forms.Label();
            this.rdbManualActivation = new System.Windows.Forms.RadioButton();
            this.lblAutomaticActivationMessage = new System.Windows.Forms.Label();
            this.rdbAutomaticActivation = new System.Windows.Forms.RadioButton();
            this.grpActivationMethods = new System.Windows.Forms.GroupBox();
            this.txtActivationKey = new System.Windows.Forms.TextBox();
            this.lblActivationKey = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.txtLicenseKey = new System.Windows.Forms.TextBox();
            this.lblLicenseKey = new System.Windows.Forms.Label();
            this.lblActivationHeaderMessage = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.grpActivationMethods.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblManualActivationMessage);
            this.panel1.Controls.Add(this.rdbManualActivation);
            this.panel1.Controls.Add(this.lblAutomaticActivationMessage);
            this.panel1.Controls.Add(this.rdbAutomaticActivation);
            this.panel1.Controls.Add(this.grpActivationMethods);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(440, 320);
            this.panel1.TabIndex = 0;
            // 
            // lblManualActivationMessage
            // 
            this.lblManualActivationMessage.Location = new System.Drawing.Point(40, 188);
            this.lblManualActivationMessage.Name = "lblManualActivationMessage";
            this.lblManualActivationMessage.Size = new System.Drawing.Size(376, 38);
            this.lblManualActivationMessage.TabIndex = 4;
            this.lblManualActivationMessage.Text = "If you already have activation key use it activate eSiev. Internet is not required" +
    ".";
            // 
            // rdbManualActivation
            // 
            this.rdbManualActivation.AutoSize = true;
            this.rdbManualActivation.Location = new System.Drawing.Point(24, 166);
            this.rdbManualActivation.Name = "rdbManualActivation";
            this.rdbManualActivation.Size = new System.Drawing.Size(109, 17);
            this.rdbManualActivation.TabIndex = 3;
            this.rdbManualActivation.Text = "&Manual activation";
            this.rdbManualActivation.UseVisualStyleBackColor = true;
            this.rdbManualActivation.CheckedChanged += new System.EventHandler(this.rdnManualActivation_CheckedChanged);
            // 
            // lblAutomaticActivationMessage
            // 
            this.lblAutomaticActivationMessage.Location = new System.Drawing.Point(39, 60);
            this.lblAutomaticActivationMessage.Name = "lblAutomaticActivationMessage";
            this.lblAutomaticActivationMessage.Size = new System.Drawing.Size(377, 59);
            this.lblAutomaticActivationMessage.TabIndex = 2;
            this.lblAutomaticActivationMessage.Text = resources.GetString("lblAutomaticActivationMessage.Text");
            // 
            // rdbAutomaticActivation
            // 
            this.rdbAutomaticActivation.AutoSize = true;
            this.rdbAutomaticActivation.Checked = true;
            this.rdbAutomaticActivation.Location = new System.Drawing.Point(24, 39);
            this.rdbAutomaticActivation.Name = "rdbAutomaticActivation";
            this.rdbAutomaticActivation.Size = new System.Drawing.Size(121, 17);
            this.rdbAutomaticActivation.TabIndex = 1;
            this.rdbAutomaticActivation.TabStop = true;
            this.rdbAutomaticActivation.Text = "&Automatic activation";
            this.rdbAutomaticActivation.UseVisualStyleBackColor = true;
            this.rdbAutomaticActivation.CheckedChanged += new System.EventHandler(this.rdbAutomaticActivation_CheckedChanged);
            // 
            // grpActivationMethods
            // 
            this.grpActivationMethods.Controls.Add(this.txtActivationKey);
            this.grpActivationMethods.Controls.Add(this.lblActivationKey);
            this.grpActivationMethods.Controls.Add(this.btnClose);
            this.grpActivationMethods.Controls.Add(this.btnSubmit);
            this.grpActivationMethods.Controls.Add(this.txtLicenseKey);
            this.grpActivationMethods.Controls.Add(this.lblLicenseKey);
            this.grpActivationMethods.Controls.Add(this.lblActivationHeaderMessage);
            this.grpActivationMethods.Location = new System.Drawing.Point(0, 0);
            this.grpActivationMethods.Name = "grpActivationMethods";
            this.grpActivationMethods.Size = new System.Drawing.Size(440, 336);
            this.grpActivationMethods.TabIndex = 7;
            this.grpActivationMethods.TabStop = false;
            // 
            // txtActivationKey
            // 
            this.txtActivationKey.AcceptsReturn = true;
            this.txtActivationKey.Location = new System.Drawing.Point(43, 239);
            this.txtActivationKey.Multiline = true;
            this.txtActivationKey.Name = "txtActivationKey";
            this.txtActivationKey.Size = new System.Drawing.Size(375, 47);
            this.txtActivationKey.TabIndex = 15;
            // 
            // lblActivationKey
            // 
            this.lblActivationKey.AutoSize = true;
            this.lblActivationKey.Location = new System.Drawing.Point(41, 224);
            this.lblActivationKey.Name = "lblActivationKey";
            this.lblActivationKey.Size = new System.Drawing.Size(78, 13);
            this.lblActivationKey.TabIndex = 14;
            this.lblActivationKey.Text = "Activation Key:";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(344, 291);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(264, 291);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 5;
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.Location = new System.Drawing.Point(44, 134);
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Size = new System.Drawing.Size(372, 20);
            this.txtLicenseKey.TabIndex = 13;
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.AutoSize = true;
            this.lblLicenseKey.Location = new System.Drawing.Point(41, 118);
            this.lblLicenseKey.Name = "lblLicenseKey";
            this.lblLicenseKey.Size = new System.Drawing.Size(68, 13);
            this.lblLicenseKey.TabIndex = 12;
            this.lblLicenseKey.Text = "License Key:";
            // 
            // lblActivationHeaderMessage
            // 
            this.lblActivationHeaderMessage.AutoSize = true;
            this.lblActivationHeaderMessage.Location = new System.Drawing.Point(24, 16);
            this.lblActivationHeaderMessage.Name = "lblActivationHeaderMessage";
            this.lblActivationHeaderMessage.Size = new System.Drawing.Size(129, 13);
            this.lblActivationHeaderMessage.TabIndex = 0;
            this.lblActivationHeaderMessage.Text = "Select Activation Method:";
            // 
            // ActivatetZirr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(442, 321);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(458, 360);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(458, 349);
            this.Name = "ActivateeSiev";
            this.ShowIcon = false;
            this.Text = "ActivateeSiev";
            this.Load += new System.EventHandler(this.ActivateeSiev_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpActivationMethods.ResumeLayout(false);
            this.grpActivationMethods.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivatetZirr"/> class.
        /// </summary>
        /// <param name="m_Context"> Context of the Plugin Form </param>
        public ActivatetZirr(Context m_Context)
        {
            // The controls must exist before LoadUIControls replaces their designer captions with
            // localized text, so this call has to come first.
            this.InitializeComponent();
            // The context must be set before LoadUIControls, which reads every string through it.
            this.m_eSievContext = m_Context;
            this.LoadUIControls();
        }

        /// <summary>
        /// The load u is_ controls.
        /// </summary>
        private void LoadUIControls()
        {
            // Each caption is fetched by key from the context's resource manager and overwrites
            // the text set in InitializeComponent.
            this.Text = this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateLicenseKeyForm_Text");
            this.lblActivationKey.Text = 
                this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateLicenseKeyForm_lblActivationKeyMessage");
            this.lblActivationHeaderMessage.Text =
                this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateLicenseKeyForm_lblActivationHeaderMessage");
            this.rdbAutomaticActivation.Text =
                this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateLicenseKeyForm_rdbAutomaticActivationMessage");
            this.rdbManualActivation.Text = 
                this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateLicenseKeyForm_rdbManualActivationMessage");
            this.lblAutomaticActivationMessage.Text = 
                this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateLicenseKeyForm_lblAutomaticActivationMessage");
            this.lblManualActivationMessage.Text = 
                this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateLicenseKeyForm_lblManualActivationMessage");
            this.btnSubmit.Text = this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateLicenseKeyForm_btnSubmit");
            this.btnClose.Text = this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateLicenseKeyForm_btnClose");
        }

        /// <summary>
        /// The btn sub it_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Re-applies the enable state that the radio handlers also set, then dispatches on the
            // selected mode; the manual branch runs whenever automatic is not checked.
            if (this.rdbAutomaticActivation.Checked)
            {
                this.txtActivationKey.Enabled = false;
                this.txtLicenseKey.Enabled = true;
                ActivateOnlineByLicenseKey();
            }
            else
            {
                txtActivationKey.Enabled = true;
                txtLicenseKey.Enabled = false;
                ActivateOfflineByActivationKey();
            }
        }

        /// <summary>
        /// The activate online by license key.
        /// </summary>
        private void ActivateOnlineByLicenseKey()
        {
            // Surrounding whitespace is trimmed before validation, and the same trimmed text is
            // later sent to the service; a non-GUID key stops here with an error and makes no
            // network call.
            bool isLicenseKeyValid = IsGUID(this.txtLicenseKey.Text.Trim());

            if (isLicenseKeyValid)
            {
                BasicHttpBinding binding = new BasicHttpBinding();
                EndpointAddress endPoint = new EndpointAddress(brareLorValue.Default.LicenceServiceAddress);
                ItZirrServiceClient c = new ItZirrServiceClient(binding, endPoint);
                // Transport mode makes the basic HTTP binding use HTTPS, so LicenceServiceAddress
                // is expected to be an https address.
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
                try
                {
                    string activationCode = null;
                    int responseStatus = 0;

                    // catches service exceptions
                    if (c.State == CommunicationState.Faulted)
                    {
                        // A faulted client is closed before Open is attempted.
                        c.Close();
                    }

                    // services are opened accordingly
                    c.Open();

                    // An empty drive argument makes getUniqueID use the first ready drive; this
                    // one ID is both sent to the service and used as the decryption key source.
                    string machineId = this.getUniqueID(string.Empty);

                    // Twelve random digits plus one Verhoeff check digit give a 13-character value
                    // that is sent with the registration.
                    string randomdigit = ActivatetZirr.CalculateDigit(12);

                    // The integer reply is compared, in order, against status codes parsed from
                    // resource strings.
                    responseStatus = c.UpdateRegisteredUserDetails(machineId, this.txtLicenseKey.Text.Trim(), false, randomdigit);
                    // Each comparison calls int.Parse on its resource, so a missing or non-numeric
                    // code throws and is reported by the general catch. A reply that matches none
                    // of the codes shows nothing and leaves the form open.
                    if (responseStatus == int.Parse(m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateForm_SuccessMessageNo")))
                    {
                        // The service returns the code in encrypted form; it is decrypted locally
                        // with the same machine ID that was registered.
                        string encryptedActivationCode = c.GetActivationCode(machineId, this.txtLicenseKey.Text.Trim());
                        activationCode = Decrypt(encryptedActivationCode, machineId);
                        // The plaintext layout is eight date characters, a 19-character machine
                        // ID, then the rest; a null or short result throws here and ends in the
                        // general catch.
                        string ActivationKey = activationCode.Substring(27);
                        // ParseExact throws FormatException unless the first eight characters form
                        // a valid ddMMyyyy date, so a malformed code is rejected before anything
                        // is stored.
                        DateTime expiryDate = DateTime.ParseExact(activationCode.Substring(0, 8), "ddMMyyyy", CultureInfo.InvariantCulture.DateTimeFormat);

                        // The encrypted form is stored, not the decrypted text, which matches what
                        // offline activation stores from the key box.
                        brareLor.Utility.brareLorUtility.UpdateActivationInformation(encryptedActivationCode);
                        MessageBox.Show(this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateLicenseKeyForm_ActivateSuccess")
                            , this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The form closes before the category setup, which opens as a separate
                        // modal dialog only while IsClassificationSet is false.
                        Close();
                        if (!brareLorValue.Default.IsClassificationSet)
                        {
                            CategoryColor l = new CategoryColor(m_eSievContext);
                            l.ShowDialog();
                        }
                    }
                    else if (responseStatus == int.Parse(m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateForm_MachineIdExistsNo")))
                    {
                        // Machine-ID-conflict and already-registered replies close the form;
                        // quota, invalid-key and server-error replies leave it open so the user
                        // can retry or close it.
                        MessageBox.Show(this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateForm_MachineIdExists")
                            , this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Close();
                    }
                    else if (responseStatus == int.Parse(m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateForm_QuantityExhaustedNo")))
                    {
                        MessageBox.Show(this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateForm_QuantityExhausted")
                            , this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (responseStatus == int.Parse(m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateForm_InvalidLicenseKeyNo")))
                    {
                        MessageBox.Show(this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateForm_InvalidLicenseKey")
                            , this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (responseStatus == int.Parse(m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateForm_ServerErrorNo")))
                    {
                        MessageBox.Show(this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateForm_ServerError")
                            , this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (responseStatus == int.Parse(m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateForm_UserAlreadyRegisteredErrorNo")))
                    {
                        MessageBox.Show(this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateForm_UserAlreadyRegisteredError")
                            , this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                    }
                    // Reached after any handled status, including unmatched ones; the
                    // faulted-communication catch is the only path that leaves this flag
                    // unchanged.
                    isConnectionSucess = true;
                }
                catch (CommunicationObjectFaultedException)
                {
                    // A client that faulted during a call lands here and gets a
                    // server-communication message.
                    MessageBox.Show(
                        this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ServerCommnication_ErrorMessage"),
                        this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                catch (Exception)
                {
                    // Decryption, parsing, resource and other service errors end here with a
                    // generic activation error.
                    isConnectionSucess = true;
                    MessageBox.Show(
                        this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivationForm_ErrorMessage"),
                        this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                finally
                {
                    // The client is closed and the cursor reset on every path through the try
                    // block.
                    c.Close();
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }
            else
            {
                // Rejected before any network work, and the form stays open so the key can be
                // corrected.
                MessageBox.Show(this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivationForm_InvalidLicenseKey")
                    , this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The activate offline by activation key.
        /// </summary>
        private void ActivateOfflineByActivationKey()
        {
            // Whitespace-only input counts as empty and prompts for a key instead of trying to
            // decrypt it.
            if (String.IsNullOrEmpty(this.txtActivationKey.Text.Trim()))
            {
                MessageBox.Show(this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateLicenseKey_KeyPrompt")
                    , this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                try
                {
                    // Decrypt uses a key derived from this machine's ID; a null result from a
                    // failed decryption makes the Substring calls below throw, and the catch
                    // reports that.
                    string encryptedActivationCode = Decrypt(this.txtActivationKey.Text.Trim(), getUniqueID(string.Empty));
                    string ActivationKey = encryptedActivationCode.Substring(27);
                    // Characters 8 to 26 hold the embedded machine ID, which matches the
                    // 19-character shape that getUniqueID builds.
                    string machineId = encryptedActivationCode.Substring(8, 19);
                    DateTime expiryDate = DateTime.ParseExact(encryptedActivationCode.Substring(0, 8), "ddMMyyyy", CultureInfo.InvariantCulture.DateTimeFormat);

                    // The embedded ID is compared case-insensitively with a freshly computed one,
                    // so the key must match this machine twice: once for decryption and once for
                    // this check.
                    if (machineId.Equals(getUniqueID(string.Empty), StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The comparison is inclusive, so activation still succeeds on the expiry
                        // day itself; ParseExact yields midnight, the same time of day as Today.
                        if (DateTime.Today.Date <= expiryDate)
                        {
                            // The trimmed key text, still encrypted, is what gets stored.
                            brareLor.Utility.brareLorUtility.UpdateActivationInformation(this.txtActivationKey.Text.Trim());

                            MessageBox.Show(this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateLicenseKeyForm_ActivateSuccess")
                                , this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Unlike the online path, the category dialog opens after every
                            // successful offline activation, whatever the value of
                            // IsClassificationSet.
                            Close();
                            CategoryColor l = new CategoryColor(m_eSievContext);
                            l.ShowDialog();
                        }
                        else
                        {
                            MessageBox.Show(this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateLicenseKeyForm_PluginExpired")
                               , this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateLicenseKeyForm_InvalidKey")
                            , this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception)
                {
                    // Any exception, including a null or too-short decryption result or a date
                    // that cannot be parsed, is reported as an invalid key.
                    MessageBox.Show(this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("ActivateLicenseKeyForm_InvalidKey")
                        , this.m_eSievContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The decrypt.
        /// </summary>
        /// <param name="licencekey">The license key.</param>
        /// <param name="machineid">The machine id.</param>
        /// <returns>The decrypt.</returns>
        public string Decrypt(string licencekey, string machineid)
        {
            try
            {
                // Machine IDs shorter than 15 characters are padded with Z before key derivation;
                // longer ones are used unchanged.
                if (machineid.Length < 15)
                {
                    machineid = machineid.PadRight(15, 'Z');
                }

                byte[] k;
                string temp = null;
                char[] ch = licencekey.ToCharArray();
                // A dash goes after every second character except the last, so 0A1B2C becomes
                // 0A-1B-2C and each pair can be split off; an odd length leaves a one-digit last
                // piece, as 0A1 becomes 0A-1.
                for (int index = 0; index < ch.Length; index++)
                {
                    temp = temp + ch[index];
                    if (index % 2 != 0 && index != (ch.Length - 1))
                    {
                        temp = temp + "-";
                    }
                }

                // Empty input leaves temp null, so Split throws and the catch returns null.
                string[] byteArray = temp.Split('-');
                byte[] b = new byte[byteArray.Length];
                for (int index = 0; index < byteArray.Length; index++)
                {
                    // Each piece is parsed as base 16; any non-hex character throws
                    // FormatException, and the method returns null.
                    b[index] = Convert.ToByte(byteArray[index], 16);
                }

                // The key text is the padded machine ID interleaved with its own reverse, and it
                // is hashed below.
                string SecretKey = this.SecretKeyGeneration(machineid);

                MD5CryptoServiceProvider a = new MD5CryptoServiceProvider();
                // MD5 yields 16 bytes, which TripleDES takes as a two-part key, so a given machine
                // ID always gives the same key.
                k = a.ComputeHash(Encoding.UTF8.GetBytes(SecretKey));
                a.Clear();
                TripleDESCryptoServiceProvider b1 = new TripleDESCryptoServiceProvider();
                b1.Key = k;
                // ECB mode with PKCS7 padding; a CryptographicException from TransformFinalBlock,
                // such as bad padding, is caught and turned into null.
                b1.Mode = CipherMode.ECB;
                b1.Padding = PaddingMode.PKCS7;
                ICryptoTransform g = b1.CreateDecryptor();
                byte[] byteBuffer = g.TransformFinalBlock(b, 0, b.Length);
                b1.Clear();

                string sy = Encoding.UTF8.GetString(byteBuffer);
                string date = sy.Substring(0, 8);
                string machind = sy.Substring(8, 15);
                machind = machind.Replace('Z', ' ').TrimEnd();
                string sy1 = sy.Substring(23);
                // The whole decrypted text is returned, date and machine ID included, and callers
                // slice it themselves.
                return Encoding.UTF8.GetString(byteBuffer);
            }
            catch (Exception)
            {
                // Null is passed to callers, whose next Substring call then throws into their own
                // catch blocks.
                return null;
            }
        }

        /// <summary>
        /// The secret key generation.
        /// </summary>
        /// <param name="machineid">The machine id.</param>
        /// <returns>The secret key</returns>
        private string SecretKeyGeneration(string machineid)
        {
            try
            {
                int length = machineid.Length;
                char[] t = machineid.ToCharArray();
                // t is a reversed copy with the same length as s, so in the loop only the first
                // branch runs.
                Array.Reverse(t);
                string temp = null;
                char[] s = machineid.ToCharArray();

                for (int index = 0; index < length; index++)
                {
                    if (index < s.Length && index < t.Length)
                    {
                        // Pairs each character with its mirror: ABC gives A+C, B+B and C+A, so the
                        // result is ACBBCA, twice the input length.
                        temp = temp + s[index].ToString() + t[index].ToString();
                    }
                    else if (index >= s.Length)
                    {
                        temp = temp + t[index].ToString();
                    }
                    else if (index >= t.Length)
                    {
                        temp = temp + s[index].ToString();
                    }
                }

                return temp;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Function to get a unique identifying string for a machine.  
        /// Combines parts of the CPU ID with the volume serial number of the drive.
        /// </summary>
        /// <param name="drive">The drive should be "C"</param>
        /// <returns>A unique machine identifier</returns>
        private string getUniqueID(string drive)
        {
            // An empty drive means the root of the first ready drive is used; if no drive is
            // ready, drive stays empty.
            if (drive == string.Empty)
            {
                //use first ready drive
                foreach (DriveInfo compDrive in DriveInfo.GetDrives())
                {
                    if (compDrive.IsReady)
                    {
                        drive = compDrive.RootDirectory.ToString();
                        break;
                    }
                }
            }
            // A root such as C:\ is cut to C, because getVolumeSerial adds the colon itself.
            if (drive.EndsWith(":\\"))
            {
                //C:\ -> C
                drive = drive.Substring(0, drive.Length - 2);
            }
            string volumeSerial = this.getVolumeSerial(drive);
            string cpuID = this.getCPUID();
            // Example: processor ID 0123456789ABCDEF and volume serial ABCD1234 give DEF + 1234 +
            // ABCD1234 + 4567, a 19-character ID; a processor ID shorter than 13 characters makes
            // Substring throw.
            string uniqueValueMachineId = cpuID.Substring(13) + cpuID.Substring(1, 4) + volumeSerial + cpuID.Substring(4, 4);
            return uniqueValueMachineId;
        }

        /// <summary>
        /// The get volume serial.
        /// </summary>
        /// <param name="drive">The drive.</param>
        /// <returns>The volume number.</returns>
        private string getVolumeSerial(string drive)
        {
            // Queries WMI for the logical disk whose device ID is the drive letter plus a colon,
            // such as C:, and reads its volume serial as text.
            ManagementObject disk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + drive + @":""");
            disk.Get();
            string volumeSerial = disk["VolumeSerialNumber"].ToString();
            disk.Dispose();
            return volumeSerial;
        }

        /// <summary>
        /// The get cpuid.
        /// </summary>
        /// <returns>The cpuid.</returns>
        private string getCPUID()
        {
            // Only the first processor instance is read; with no instances the result stays empty,
            // and the Substring calls in getUniqueID then throw.
            string cpuInfo = "";
            ManagementClass mc = new ManagementClass("win32_processor");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                if (cpuInfo == "")
                {
                    //Get only the first CPU's ID
                    cpuInfo = mo.Properties["processorID"].Value.ToString();
                    break;
                }
            }
            return cpuInfo;
        }
        /// <summary>
        /// The isguid.
        /// </summary>
        /// <param name="expression">The input string.</param>
        /// <returns>The response value.</returns>
        public static bool IsGUID(string expression)
        {
            // Null is rejected without building the regex.
            if (expression != null)
            {
                // Accepts hex groups of 8-4-4-4-12 characters, where each brace is optional on its
                // own.
                Regex guidRegEx = new Regex(@"^(\{{0,1}([0-9a-fA-F]){8}-([0-9a-fA-F]){4}-([0-9a-fA-F]){4}-([0-9a-fA-F]){4}-([0-9a-fA-F]){12}\}{0,1})$");

                return guidRegEx.IsMatch(expression);
            }

            return false;
        }

        /// <summary>
        /// The rdb automatic activation_ checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void rdbAutomaticActivation_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the two text boxes mutually exclusive: the license key box for automatic mode,
            // the activation key box otherwise.
            if (this.rdbAutomaticActivation.Checked)
            {
                this.txtLicenseKey.Enabled = true;
                this.txtActivationKey.Enabled = false;
            }
            else
            {
                this.txtLicenseKey.Enabled = false;
                this.txtActivationKey.Enabled = true;
            }
        }

        /// <summary>
        /// The rdn manual activation_ checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void rdnManualActivation_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the automatic handler; both radios sit in the same panel, so switching fires
            // both handlers, and they agree on the final state.
            if (this.rdbManualActivation.Checked)
            {
                this.txtActivationKey.Enabled = true;
                this.txtLicenseKey.Enabled = false;
            }
            else
            {
                this.txtActivationKey.Enabled = false;
                this.txtLicenseKey.Enabled = true;
            }
        }

        /// <summary>
        /// The activate e siev_ load.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ActivateeSiev_Load(object sender, EventArgs e)
        {
            // The designer already checks the automatic option before its handler is attached, so
            // setting it again raises no CheckedChanged event, and the activation key box has to
            // be disabled explicitly.
            this.rdbAutomaticActivation.Checked = true;
            this.txtActivationKey.Enabled = false;
        }

        /// <summary>
        /// The btn close_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes without activating or storing anything.
            Close();
        }

        /// <summary>
        /// The calculate digit.
        /// </summary>
        /// <param name="length">The length.</param>
        /// <returns> Response of the calculated digit.</returns>
        public static string CalculateDigit(int length)
        {
            // Seeded from the tick count; it produces length random decimal digits and then one
            // Verhoeff check digit, so CalculateDigit(12) returns 13 characters.
            var rng = new Random(Environment.TickCount);
            var s =
                string.Concat(Enumerable.Select(Enumerable.Range(0, length), index => rng.Next(10).ToString()));
            return VerhoeffCheckDigit.AppendCheckDigit(s);
        }
    }
}
