// Stand-in for Unity's UI namespace, which the Chartboost script imports.
namespace UnityEngine.UI { }
