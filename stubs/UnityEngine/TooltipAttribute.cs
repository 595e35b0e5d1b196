// Stand-in for the engine (UnityEngine): an editor hint on a field.
namespace UnityEngine
{
    public class TooltipAttribute : System.Attribute
    {
        public readonly string tooltip;

        public TooltipAttribute(string tooltip)
        {
            this.tooltip = tooltip;
        }
    }
}
