// Stand-in for the Unity engine: only the types that the plugin and the game's stand-in use.
namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public struct Vector2
    {
        public float x, y;
    }
}
