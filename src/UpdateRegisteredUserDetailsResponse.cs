using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
/// <summary>
/// Reply wrapper for the registration; the result is a status number that the caller compares
/// with the *No values of the string table.
/// </summary>
[GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName = "UpdateRegisteredUserDetailsResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), EditorBrowsable(EditorBrowsableState.Advanced)]
public class UpdateRegisteredUserDetailsResponse
{
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public int UpdateRegisteredUserDetailsResult;

	public UpdateRegisteredUserDetailsResponse()
	{
	}

	public UpdateRegisteredUserDetailsResponse(int UpdateRegisteredUserDetailsResult)
	{
		this.UpdateRegisteredUserDetailsResult = UpdateRegisteredUserDetailsResult;
	}
}
