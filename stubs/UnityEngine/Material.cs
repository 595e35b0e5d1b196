// Stand-in for the engine (UnityEngine): the surface of a Renderer; only its color.
namespace UnityEngine
{
    public class Material
    {
        public Color color = Color.white;
    }
}
