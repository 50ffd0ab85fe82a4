/*
 * Holds the SearchByActid reply as a DataTable inside the SearchByActidResponse wrapper element in
 * the tempuri.org namespace.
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
[DebuggerStepThrough, MessageContract(WrapperName = "SearchByActidResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
public class SearchByActidResponse
{
	/// <summary>
	/// Can be null when the reply carries a nil element, which IsNullable permits, so check it
	/// before reading rows.
	/// </summary>
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public DataTable SearchByActidResult;

	public SearchByActidResponse()
	{
	}

	public SearchByActidResponse(DataTable SearchByActidResult)
	{
		this.SearchByActidResult = SearchByActidResult;
	}
}
