// Stand-in for Boo.Lang, the Boo language runtime, which no registry serves: its Hash, a Hashtable that
// the scripts fill with collection initializers, and the namespace Boo.Lang.Runtime that they import.
namespace Boo.Lang
{
	public class Hash : System.Collections.Hashtable
	{
	}
}

namespace Boo.Lang.Runtime
{
}
