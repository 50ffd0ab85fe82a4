using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
/// <summary>
/// Request wrapper of the GetDetailsForSelectedUser operation; nothing calls it, so it carries no body members.
/// </summary>
[GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName = "GetDetailsForSelectedUser", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), EditorBrowsable(EditorBrowsableState.Advanced)]
public class GetDetailsForSelectedUserRequest
{
	public GetDetailsForSelectedUserRequest()
	{
	}
}
