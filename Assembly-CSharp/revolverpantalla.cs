/*
 * Shows the player's remaining rounds. Start fills rayjavaDisparo.disparo to 6, and each Update
 * sets the attached GUITexture to the one of numero0 to numero6 that matches the current count.
 */
using System;
using UnityEngine;

[System.Serializable]
public class revolverpantalla : MonoBehaviour
{
	public Texture2D numero0;
	public Texture2D numero1;
	public Texture2D numero2;
	public Texture2D numero3;
	public Texture2D numero4;
	public Texture2D numero5;
	public Texture2D numero6;
	public virtual void Start ()
	{
		rayjavaDisparo.disparo = 6;
	}
	public virtual void Update ()
	{
		// Exact float comparisons hold because disparo only moves in whole steps between 0 and 6;
		// any other value would leave the last texture in place.
		if (rayjavaDisparo.disparo == 6)
		{
			guiTexture.texture = numero6;
		}
		else
		{
			if (rayjavaDisparo.disparo == 5)
			{
				guiTexture.texture = numero5;
			}
			else
			{
				if (rayjavaDisparo.disparo == 4)
				{
					guiTexture.texture = numero4;
				}
				else
				{
					if (rayjavaDisparo.disparo == 3)
					{
						guiTexture.texture = numero3;
					}
					else
					{
						if (rayjavaDisparo.disparo == 2)
						{
							guiTexture.texture = numero2;
						}
						else
						{
							if (rayjavaDisparo.disparo == 1)
							{
								guiTexture.texture = numero1;
							}
							else
							{
								if (rayjavaDisparo.disparo == 0)
								{
									guiTexture.texture = numero0;
								}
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
