// Stand-in for the Unity engine (not Unity): the namespace of its UI system, which MatchManager imports and does not use.
namespace UnityEngine.UI
{
}
