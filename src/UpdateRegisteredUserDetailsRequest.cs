using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
/// <summary>
/// Registers this machine under a licence key; the wrapper name must match the service operation.
/// </summary>
[GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName = "UpdateRegisteredUserDetails", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), EditorBrowsable(EditorBrowsableState.Advanced)]
public class UpdateRegisteredUserDetailsRequest
{
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public string machineid;

	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
	public string licenseKey;

	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
	public bool status;

	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
	public string randomDigit;

	public UpdateRegisteredUserDetailsRequest()
	{
	}

	public UpdateRegisteredUserDetailsRequest(string machineid, string licenseKey, bool status, string randomDigit)
	{
		this.machineid = machineid;
		this.licenseKey = licenseKey;
		this.status = status;
		this.randomDigit = randomDigit;
	}
}
