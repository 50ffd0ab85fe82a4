/*
 * Sends an email, an activation key and a machine id to the Search operation, in that body order,
 * inside a Search wrapper element in the tempuri.org namespace. It is the only search request here
 * that carries all three values.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[MessageContract(WrapperName = "Search", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced)]
public class SearchRequest
{
	/// <summary>
	/// The field names email, activationkey and machineid are used as element names, so their exact
	/// spelling and casing form part of the message.
	/// </summary>
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public string email;

	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
	public string activationkey;

	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2), XmlElement(IsNullable = true)]
	public string machineid;

	public SearchRequest()
	{
	}

	/// <summary>
	/// Stores all three strings unchanged, and any null is sent as a nil element.
	/// </summary>
	public SearchRequest(string email, string activationkey, string machineid)
	{
		this.email = email;
		this.activationkey = activationkey;
		this.machineid = machineid;
	}
}
