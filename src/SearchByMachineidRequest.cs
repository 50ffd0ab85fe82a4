/*
 * Sends a single machine id to SearchByMachineid, wrapped in an element of that name in the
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
[DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName = "SearchByMachineid", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class SearchByMachineidRequest
{
	/// <summary>
	/// IsNullable sends a null id as an explicit nil element instead of leaving the element out.
	/// </summary>
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public string machineid;

	public SearchByMachineidRequest()
	{
	}

	public SearchByMachineidRequest(string machineid)
	{
		this.machineid = machineid;
	}
}
