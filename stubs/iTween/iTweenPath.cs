// Small working replacement for the iTween path component (not its code): a named list of points
// placed in the scene, which iTween's path moves follow.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
    public string pathName = "";
    public List<Vector3> nodes = new List<Vector3>();

    /// <summary>The nodes of the active path of that name, or null when there is none.</summary>
    public static Vector3[] GetPath(string requestedName)
    {
        var path = Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<iTweenPath>())
            .FirstOrDefault(p => p != null && string.Equals(p.pathName, requestedName, System.StringComparison.OrdinalIgnoreCase));
        return path == null ? null : path.nodes.ToArray();
    }
}
