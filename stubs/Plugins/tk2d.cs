// Stand-in for 2D Toolkit (tk2d): the text mesh holds its text; the button is only an enable-able component.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
    public string text = "";
}

public class tk2dButton : MonoBehaviour
{
}
