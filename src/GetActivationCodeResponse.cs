using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
/// <summary>
/// Reply wrapper for the activation code; the code arrives encrypted for this machine id.
/// </summary>
[GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName = "GetActivationCodeResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), EditorBrowsable(EditorBrowsableState.Advanced)]
public class GetActivationCodeResponse
{
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public string GetActivationCodeResult;

	public GetActivationCodeResponse()
	{
	}

	public GetActivationCodeResponse(string GetActivationCodeResult)
	{
		this.GetActivationCodeResult = GetActivationCodeResult;
	}
}
