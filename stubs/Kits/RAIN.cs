// Small working replacement for the AI kit (outside code, not to be had): an agent's rig with a
// real per-agent working memory, and the kit's namespaces that the scripts' usings name. The
// agent's behaviour tree is not rebuilt: the host sets its memory as the tree would.
using System.Collections.Generic;
using UnityEngine;

namespace RAIN.Core
{
	public class AIRig : MonoBehaviour
	{
		public AI AI { get; } = new AI ();
	}

	public class AI
	{
		public WorkingMemory WorkingMemory { get; } = new WorkingMemory ();
	}

	public class WorkingMemory
	{
		readonly Dictionary<string, object> items = new Dictionary<string, object> ();

		public T GetItem<T> (string name)
		{
			object value;
			return items.TryGetValue (name, out value) && value is T ? (T)value : default (T);
		}

		public void SetItem<T> (string name, T value)
		{
			items [name] = value;
		}
	}
}

// The scripts' usings name these namespaces and use nothing from them; a namespace is only seen
// in another assembly through a type, so each holds an empty one.
namespace RAIN.Action { class Namespace { } }
namespace RAIN.Entities { class Namespace { } }
namespace RAIN.Navigation.NavMesh { class Namespace { } }
namespace RAIN.Navigation.Graph { class Namespace { } }
