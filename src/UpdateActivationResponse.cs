using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName = "UpdateActivationResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough]
public class UpdateActivationResponse
{
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public bool UpdateActivationResult;

	public UpdateActivationResponse()
	{
	}

	public UpdateActivationResponse(bool UpdateActivationResult)
	{
		this.UpdateActivationResult = UpdateActivationResult;
	}
}
