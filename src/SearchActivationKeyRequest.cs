using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName = "SearchActivationKey", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class SearchActivationKeyRequest
{
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public string emailId;

	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1), XmlElement(IsNullable = true)]
	public string activationKey;

	public SearchActivationKeyRequest()
	{
	}

	public SearchActivationKeyRequest(string emailId, string activationKey)
	{
		this.emailId = emailId;
		this.activationKey = activationKey;
	}
}
