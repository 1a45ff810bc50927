// Stands in for the Android native Google +1 button plug-in. No native view is made: the button
// keeps what it was given and whether it is shown.
using System.Collections.Generic;
using UnityEngine;

public class AN_PlusButton
{
	/// <summary>Every button made, oldest first.</summary>
	public static List<AN_PlusButton> made = new List<AN_PlusButton>();

	public readonly string url;
	public readonly AN_PlusBtnSize size;
	public readonly AN_PlusBtnAnnotation annotation;
	public TextAnchor gravity;
	public int x, y, refreshes;
	public bool shown;

	public AN_PlusButton(string url, AN_PlusBtnSize size, AN_PlusBtnAnnotation annotation)
	{
		this.url = url;
		this.size = size;
		this.annotation = annotation;
		made.Add(this);
	}

	public void SetGravity(TextAnchor gravity) { this.gravity = gravity; }
	public void SetPosition(int x, int y) { this.x = x; this.y = y; }
	public void Show() { shown = true; }
	public void Hide() { shown = false; }
	public void Refresh() { refreshes++; }
}
