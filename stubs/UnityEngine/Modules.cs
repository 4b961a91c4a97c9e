// A plain stand-in for the Unity engine: its UI, AI and SceneManagement parts that the scripts call.
namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Component
    {
        public Vector3 destination;
        public void SetDestination(Vector3 target) => destination = target;
    }
}

namespace UnityEngine.SceneManagement
{
    // The host builds the scene at the next frame.
    public static class SceneManager
    {
        public static void LoadScene(string name) => Engine.pending = name;
    }
}
