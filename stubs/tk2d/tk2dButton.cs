// Stand-in for 2D Toolkit (tk2d): a button that, clicked while enabled, sends messageName to
// targetObject. The engine calls OnMouseDown on the enabled behaviours of the clicked collider.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;
    public Camera viewCamera;

    void OnMouseDown()
    {
        if (targetObject != null && !string.IsNullOrEmpty(messageName))
            targetObject.SendMessage(messageName);
    }
}

namespace tk2dRuntime.TileMap
{
    // A namespace exists only through a type in it; this one lets `using tk2dRuntime.TileMap;`
    // in src/RestartLevel.cs compile.
    internal static class Placeholder { }
}
