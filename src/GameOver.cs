/*
 * Runs a two-button menu using fixed screen rectangles. Hovering over a button moves a cursor
 * marker and plays the select sound once. Clicking plays the click sound, then one second later
 * loads the CorpseGarden scene or quits.
 */
using System;
using UnityEngine;

[Serializable]
public class GameOver : MonoBehaviour
{
	public Transform cursor;

	public AudioClip select;

	public AudioClip clic;

	private Vector3 mousePos;

	private int audioSwitch;

	private bool soundPlayed;

	private float waitASec;

	private bool loadCorpseGarden;

	private bool exitGame;

	public virtual void Update()
	{
		mousePos = Input.mousePosition;
		// audioSwitch is set by the hover checks below, so the select sound starts on the frame
		// after the pointer enters a button.
		if (audioSwitch == 1 && !soundPlayed)
		{
			audio.clip = select;
			audio.Play();
			soundPlayed = true;
		}
		// The one-second wait lets the click sound play before the scene changes.
		if (loadCorpseGarden == true && !(Time.time <= waitASec))
		{
			loadCorpseGarden = false;
			Application.LoadLevel("CorpseGarden");
		}
		if (exitGame == true && !(Time.time <= waitASec))
		{
			exitGame = false;
			Application.Quit();
		}
		if (Input.GetMouseButtonDown(0))
		{
			// Rect measures from the bottom-left in the same pixels as Input.mousePosition, so
			// this covers x 300–440 and y 275–335.
			if (new Rect(300, 275, 140, 60).Contains(mousePos))
			{
				audio.clip = clic;
				audio.Play();
				waitASec = Time.time + 1;
				loadCorpseGarden = true;
			}
			if (new Rect(305, 180, 140, 60).Contains(mousePos))
			{
				audio.clip = clic;
				audio.Play();
				waitASec = Time.time + 1;
				exitGame = true;
			}
		}
		if (new Rect(300, 275, 140, 60).Contains(mousePos))
		{
			if (!soundPlayed)
			{
				cursor.transform.position = new Vector3(-0.1F, 1.05F, 0.7F);
				audioSwitch = 1;
			}
		}
		else if (new Rect(305, 180, 140, 60).Contains(mousePos))
		{
			if (!soundPlayed)
			{
				cursor.transform.position = new Vector3(-0.15F, 0.7F, 0.7F);
				audioSwitch = 1;
			}
		}
		else
		{
			// Leaving both rectangles re-arms the hover sound and parks the marker aside at x = 2.
			audioSwitch = 0;
			soundPlayed = false;
			cursor.transform.position = new Vector3(2, 0, 0);
		}
	}
}
