/*
 * Holds the SearchByEmailid reply as a DataTable, read from the SearchByEmailidResponse wrapper
 * element in the tempuri.org namespace.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[MessageContract(WrapperName = "SearchByEmailidResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0")]
public class SearchByEmailidResponse
{
	/// <summary>
	/// IsNullable permits a nil element, so this field can be null and must be checked before its
	/// rows are read.
	/// </summary>
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0), XmlElement(IsNullable = true)]
	public DataTable SearchByEmailidResult;

	public SearchByEmailidResponse()
	{
	}

	public SearchByEmailidResponse(DataTable SearchByEmailidResult)
	{
		this.SearchByEmailidResult = SearchByEmailidResult;
	}
}
