using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
/// <summary>
/// Reply wrapper for the machine id search; it must match the service's response element.
/// </summary>
[GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName = "SearchByMachineidResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), EditorBrowsable(EditorBrowsableState.Advanced)]
public class SearchByMachineidResponse
{
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public DataTable SearchByMachineidResult;

	public SearchByMachineidResponse()
	{
	}

	public SearchByMachineidResponse(DataTable SearchByMachineidResult)
	{
		this.SearchByMachineidResult = SearchByMachineidResult;
	}
}
