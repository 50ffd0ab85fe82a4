/*
 * Builds a ResourceManager over melsaTra.Resources in the executing assembly, then sets the
 * current thread's UI culture to match its formatting culture.
 */
using System.Resources;
using System.Reflection;
using System.Threading;
namespace melsaTra
{
	public class ResourceHandler
	{
		public ResourceManager m_resourceManger;

		public ResourceHandler()
		{
			m_resourceManger = new ResourceManager("melsaTra.Resources", Assembly.GetExecutingAssembly());
			Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
		}
	}
}
