// Stand-in for ModTool, the mod loader of the game: the base class of every mod behaviour.
using UnityEngine;

namespace ModTool.Interface
{
    public class ModBehaviour : MonoBehaviour
    {
    }
}
