using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName = "SearchResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class SearchResponse
{
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public DataTable SearchResult;

	public SearchResponse()
	{
	}

	public SearchResponse(DataTable SearchResult)
	{
		this.SearchResult = SearchResult;
	}
}
