// Stands in for the engine's UnityEngine.UI module: VipState.cs and MatchView.cs import it and use none of its types.
namespace UnityEngine.UI
{
}
