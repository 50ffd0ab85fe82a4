using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
/// <summary>
/// Asks for the encrypted activation code of a registered machine and licence key.
/// </summary>
[GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName = "GetActivationCode", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), EditorBrowsable(EditorBrowsableState.Advanced)]
public class GetActivationCodeRequest
{
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public string machineid;

	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
	public string licenseKey;

	public GetActivationCodeRequest()
	{
	}

	public GetActivationCodeRequest(string machineid, string licenseKey)
	{
		this.machineid = machineid;
		this.licenseKey = licenseKey;
	}
}
