/*
 * Sends a single activation key to SearchByActid, wrapped in an element of that name in the
 * tempuri.org namespace.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName = "SearchByActid", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), DebuggerStepThrough]
public class SearchByActidRequest
{
	/// <summary>
	/// The lowercase k in activationkey is the element name on the wire and differs from the
	/// activationKey fields of other contracts.
	/// </summary>
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0), XmlElement(IsNullable = true)]
	public string activationkey;

	public SearchByActidRequest()
	{
	}

	public SearchByActidRequest(string activationkey)
	{
		this.activationkey = activationkey;
	}
}
