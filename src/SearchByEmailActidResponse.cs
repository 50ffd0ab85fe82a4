/*
 * Holds the SearchByEmailActid reply as a DataTable, read from the SearchByEmailActidResponse
 * wrapper element in the tempuri.org namespace.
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
[MessageContract(WrapperName = "SearchByEmailActidResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced)]
public class SearchByEmailActidResponse
{
	/// <summary>
	/// IsNullable allows a nil element, so this table may be null and must be checked before use.
	/// </summary>
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public DataTable SearchByEmailActidResult;

	public SearchByEmailActidResponse()
	{
	}

	public SearchByEmailActidResponse(DataTable SearchByEmailActidResult)
	{
		this.SearchByEmailActidResult = SearchByEmailActidResult;
	}
}
