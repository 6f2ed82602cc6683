/*
 * Shows the remaining lives each frame by setting the attached GUITexture to the one of numero0 to
 * numero5 that matches contadorvidas.toques.
 */
using System;
using UnityEngine;

[System.Serializable]
public class vidaspantalla : MonoBehaviour
{
	public Texture2D numero0;
	public Texture2D numero1;
	public Texture2D numero2;
	public Texture2D numero3;
	public Texture2D numero4;
	public Texture2D numero5;
	public virtual void Update ()
	{
		// Values outside 0 to 5 leave the last texture in place. For example, at 1 the two
		// shooters that Enemigo enables together take toques to -1, so the 0 image stays shown.
		if (contadorvidas.toques == 5)
		{
			guiTexture.texture = numero5;
		}
		else
		{
			if (contadorvidas.toques == 4)
			{
				guiTexture.texture = numero4;
			}
			else
			{
				if (contadorvidas.toques == 3)
				{
					guiTexture.texture = numero3;
				}
				else
				{
					if (contadorvidas.toques == 2)
					{
						guiTexture.texture = numero2;
					}
					else
					{
						if (contadorvidas.toques == 1)
						{
							guiTexture.texture = numero1;
						}
						else
						{
							if (contadorvidas.toques == 0)
							{
								guiTexture.texture = numero0;
							}
						}
					}
				}
			}
		}
	}
	public virtual void Main ()
	{
	}
}
