// Stand-in for the engine (UnityEngine): what draws an object; nothing is drawn, the material is kept.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public Material material = new Material();
    }
}
