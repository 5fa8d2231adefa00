// Stand-in for two Unity namespaces that the game imports and does not use: one empty type each,
// so that the imports compile.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
    }
}
