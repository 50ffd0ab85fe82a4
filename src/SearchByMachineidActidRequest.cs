/*
 * Sends a machine id and an activation key to SearchByMachineidActid, in that body order, wrapped
 * in an element of that name in the tempuri.org namespace.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[MessageContract(WrapperName = "SearchByMachineidActid", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough]
public class SearchByMachineidActidRequest
{
	/// <summary>
	/// Machine id comes first here, at Order 0. Other contracts place the email or the key first,
	/// so each contract's order has to be read on its own.
	/// </summary>
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public string machineid;

	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
	public string activationkey;

	public SearchByMachineidActidRequest()
	{
	}

	/// <summary>
	/// Stores both values unchanged, and a null becomes a nil element.
	/// </summary>
	public SearchByMachineidActidRequest(string machineid, string activationkey)
	{
		this.machineid = machineid;
		this.activationkey = activationkey;
	}
}
