// Part of the UI toolkit stand-in: the grid that lays out its children in rows and columns.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;

	/// <summary>
	/// Cells in a line before the next one starts (0: a single line).
	/// </summary>
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;

	/// <summary>
	/// Lay the children out in the order of their names.
	/// </summary>
	public bool sorted = false;

	protected void Start ()
	{
		Reposition();
	}

	/// <summary>
	/// Puts each active child in its cell: columns go right by cellWidth, rows go down by cellHeight.
	/// A child keeps its depth (z).
	/// </summary>
	public void Reposition ()
	{
		Transform myTrans = transform;
		List<Transform> list = new List<Transform>();
		Dictionary<Transform, int> order = new Dictionary<Transform, int>();

		for (int i = 0; i < myTrans.childCount; ++i)
		{
			Transform t = myTrans.GetChild(i);
			if (t != null && t.gameObject.activeSelf)
			{
				order[t] = list.Count;
				list.Add(t);
			}
		}

		// Children of the same name keep their order.
		if (sorted) list.Sort(delegate(Transform a, Transform b)
		{
			int c = string.CompareOrdinal(a.name, b.name);
			return (c != 0) ? c : order[a] - order[b];
		});

		int x = 0;
		int y = 0;

		foreach (Transform t in list)
		{
			float depth = t.localPosition.z;
			t.localPosition = (arrangement == Arrangement.Horizontal) ?
				new Vector3(cellWidth * x, -cellHeight * y, depth) :
				new Vector3(cellWidth * y, -cellHeight * x, depth);

			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				++y;
			}
		}
	}
}
