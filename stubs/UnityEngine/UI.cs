// Stand-in for the Unity engine (not Unity's code): the UI namespace that a script imports and does not use.
namespace UnityEngine.UI
{
	internal static class Namespace { }
}
