// Stand-in for 2D Toolkit (a Unity plug-in): a sprite with a colour and a sorting order, and a
// button that a scene gives a target and a message. Nothing is drawn.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public Color color = new Color(1f, 1f, 1f, 1f);
    public int SortingOrder;
}

/// <summary>On a click, sends its message to its target, only while the button is enabled.</summary>
public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;

    void OnMouseUp()
    {
        if (enabled) targetObject.SendMessage(messageName);
    }
}
