/*
 * Sends an email and an activation key to SearchByEmailActid, in that body order, inside a wrapper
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
[MessageContract(WrapperName = "SearchByEmailActid", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough]
public class SearchByEmailActidRequest
{
	/// <summary>
	/// This element is named email, not emailId, because the field name is used as the element
	/// name.
	/// </summary>
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public string email;

	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1), XmlElement(IsNullable = true)]
	public string activationkey;

	public SearchByEmailActidRequest()
	{
	}

	/// <summary>
	/// Stores both strings unchanged, and a null becomes a nil element.
	/// </summary>
	public SearchByEmailActidRequest(string email, string activationkey)
	{
		this.email = email;
		this.activationkey = activationkey;
	}
}
