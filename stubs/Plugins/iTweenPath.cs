// Stand-in for iTweenPath (iTween's path component): a named list of world-space nodes.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
    public string pathName = "";
    public List<Vector3> nodes = new List<Vector3>();

    // The nodes of the active path with that name (case ignored), or null.
    public static Vector3[] GetPath(string requestedName)
    {
        foreach (iTweenPath p in FindObjectsOfType<iTweenPath>())
            if (p.enabled && string.Equals(p.pathName, requestedName, System.StringComparison.OrdinalIgnoreCase))
                return p.nodes.ToArray();
        Debug.Log("iTweenPath: no path named " + requestedName);
        return null;
    }
}
