// Stand-in for 2D Toolkit (tk2d): a button that, clicked while enabled, sends messageName to
// targetObject, with messageValue when the scene gave one. The engine calls OnMouseDown on the
// enabled behaviours of the clicked collider.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;
    public object messageValue;
    public Camera viewCamera;

    void OnMouseDown()
    {
        if (targetObject == null || string.IsNullOrEmpty(messageName))
            return;
        if (messageValue != null)
            targetObject.SendMessage(messageName, messageValue);
        else
            targetObject.SendMessage(messageName);
    }
}

namespace tk2dRuntime.TileMap
{
    // A namespace exists only through a type in it; this one lets `using tk2dRuntime.TileMap;`
    // in src/RestartLevel.cs compile.
    internal static class Placeholder { }
}
