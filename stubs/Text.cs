// Stand-in for the Unity engine, which can't run here: a UI label.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
