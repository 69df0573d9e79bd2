/*
 * Subclasses the generated Android resource designer class in this namespace.
 */
using _Microsoft.Android.Resource.Designer;

namespace Alvatec.Innovacion.Movilidad.MAUI.Common
{
	public class Resource : _Microsoft.Android.Resource.Designer.Resource
	{
		public Resource()
		{
		}
	}
}
