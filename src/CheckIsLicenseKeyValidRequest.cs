/*
 * Carries one license key string to the CheckIsLicenseKeyValid service operation, wrapped in an
 * element of that name in the tempuri.org namespace.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[MessageContract(WrapperName = "CheckIsLicenseKeyValid", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0")]
public class CheckIsLicenseKeyValidRequest
{
	/// <summary>
	/// IsNullable makes a null key go out as an explicit nil element rather than being left out.
	/// </summary>
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public string licenseKey;

	public CheckIsLicenseKeyValidRequest()
	{
	}

	public CheckIsLicenseKeyValidRequest(string licenseKey)
	{
		this.licenseKey = licenseKey;
	}
}
