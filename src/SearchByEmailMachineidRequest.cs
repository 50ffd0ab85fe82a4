/*
 * Sends an email and a machine id to SearchByEmailMachineid, in that body order, wrapped in an
 * element of that name in the tempuri.org namespace.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName = "SearchByEmailMachineid", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class SearchByEmailMachineidRequest
{
	/// <summary>
	/// Order 0 and 1 on the two members fix email before machineid in the body.
	/// </summary>
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0), XmlElement(IsNullable = true)]
	public string email;

	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
	public string machineid;

	public SearchByEmailMachineidRequest()
	{
	}

	/// <summary>
	/// Arguments are copied into the fields as given, and a null is sent as a nil element.
	/// </summary>
	public SearchByEmailMachineidRequest(string email, string machineid)
	{
		this.email = email;
		this.machineid = machineid;
	}
}
