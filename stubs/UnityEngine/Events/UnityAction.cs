// Stand-in for Unity's UnityEngine.Events.UnityAction: Unity is the host engine and is not rebuilt here.
namespace UnityEngine.Events
{
	/// <summary>
	///     Callback with one argument
	/// </summary>
	public delegate void UnityAction<T0>(T0 arg0);
}
