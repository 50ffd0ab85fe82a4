/*
 * Holds the boolean answer of CheckIsLicenseKeyValid, read from a wrapper element named
 * CheckIsLicenseKeyValidResponse in the tempuri.org namespace.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[MessageContract(WrapperName = "CheckIsLicenseKeyValidResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough]
public class CheckIsLicenseKeyValidResponse
{
	/// <summary>
	/// A bool has no null form, so this member carries no IsNullable setting, unlike the string and
	/// table members elsewhere.
	/// </summary>
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public bool CheckIsLicenseKeyValidResult;

	public CheckIsLicenseKeyValidResponse()
	{
	}

	public CheckIsLicenseKeyValidResponse(bool CheckIsLicenseKeyValidResult)
	{
		this.CheckIsLicenseKeyValidResult = CheckIsLicenseKeyValidResult;
	}
}
