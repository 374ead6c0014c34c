using System;
using UnityEngine;

/// <summary>
/// GUI.BeginGroup for a using block: the group ends when the block is left.
/// </summary>
public class Group : IDisposable {

	public Group(Rect rect) {
		GUI.BeginGroup(rect);
	}

	public void Dispose() {
		GUI.EndGroup();
	}

}
