/*
 * Empty wrapped message contract for GetUserDetails. The request body is just an empty
 * GetUserDetails element in the tempuri.org namespace, because the class declares no body members.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName = "GetUserDetails", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough]
public class GetUserDetailsRequest
{
	public GetUserDetailsRequest()
	{
	}
}
