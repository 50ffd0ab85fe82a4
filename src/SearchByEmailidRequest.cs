/*
 * Sends one email id to SearchByEmailid, wrapped in an element of that name in the tempuri.org
 * namespace.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName = "SearchByEmailid", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class SearchByEmailidRequest
{
	/// <summary>
	/// The lowercase emailid is the element name on the wire and differs from the emailId used by
	/// other contracts.
	/// </summary>
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public string emailid;

	public SearchByEmailidRequest()
	{
	}

	public SearchByEmailidRequest(string emailid)
	{
		this.emailid = emailid;
	}
}
