using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName = "CheckIsActivationKeyUsed", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), EditorBrowsable(EditorBrowsableState.Advanced)]
public class CheckIsActivationKeyUsedRequest
{
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public string emailId;

	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
	public string activationKey;

	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
	public string machineid;

	public CheckIsActivationKeyUsedRequest()
	{
	}

	public CheckIsActivationKeyUsedRequest(string emailId, string activationKey, string machineid)
	{
		this.emailId = emailId;
		this.activationKey = activationKey;
		this.machineid = machineid;
	}
}
