// Stand-in for iTweenPath (Pixelplacement): a named list of world-space nodes, registered while
// enabled, that iTween calls read through GetPath.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	static List<iTweenPath> paths = new List<iTweenPath>();

	void OnEnable()
	{
		if (!paths.Contains(this))
			paths.Add(this);
	}

	void OnDisable() { paths.Remove(this); }

	// A copy of the nodes of the enabled path of that name (any case), or null.
	public static Vector3[] GetPath(string requestedName)
	{
		foreach (iTweenPath p in paths)
			if (p != null && p.nodes != null && string.Equals(p.pathName, requestedName, System.StringComparison.OrdinalIgnoreCase))
				return p.nodes.ToArray();
		Debug.Log("iTweenPath: no enabled path named \"" + requestedName + "\"");
		return null;
	}
}
