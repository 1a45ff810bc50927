using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Finds a GUI texture by its object's name and fits its pixel inset to the current screen.
/// </summary>
public class GUIItils
{
	/// <summary>
	/// The screen size the pixel insets were laid out for.
	/// </summary>
	public const float DesignWidth = 1280, DesignHeight = 800;

	static List<GUITexture> fitted = new List<GUITexture>();

	/// <summary>
	/// Scales the inset once per texture, so a texture looked up by two scripts is not scaled twice.
	/// A missing object throws.
	/// </summary>
	public static GUITexture FindAndFit(string name)
	{
		GUITexture gui = GameObject.Find(name).guiTexture;
		if (!fitted.Contains(gui))
		{
			fitted.Add(gui);
			float sx = Screen.width / DesignWidth, sy = Screen.height / DesignHeight;
			gui.pixelInset = new Rect(gui.pixelInset.x * sx, gui.pixelInset.y * sy, gui.pixelInset.width * sx, gui.pixelInset.height * sy);
		}
		return gui;
	}
}
