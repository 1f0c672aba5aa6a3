// Stand-in for Unity's UnityEngine.UI and UnityEngine.EventSystems: src/ names them in `using` and
// calls nothing in them, so each holds one placeholder type.
namespace UnityEngine.UI {
	class Placeholder {
	}
}

namespace UnityEngine.EventSystems {
	class Placeholder {
	}
}
