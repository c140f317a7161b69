/*
 * Runs the end-screen menu with two screen rectangles. Hovering over one moves a marker and plays
 * the select sound once. Clicking plays the click sound, then after one second reloads
 * CorpseGarden or quits.
 */
using System;
using UnityEngine;

[Serializable]
public class TheEnd : MonoBehaviour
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

	public virtual void Awake()
	{
		// Frees the pointer, which InteractionsScripts also unlocks before loading this scene, so
		// the buttons can be reached.
		Screen.lockCursor = false;
	}

	public virtual void Update()
	{
		mousePos = Input.mousePosition;
		// The hover checks below set audioSwitch, so the select sound starts one frame after the
		// pointer enters a button.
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
			loadCorpseGarden = false;
			Application.Quit();
		}
		if (Input.GetMouseButtonDown(0))
		{
			// Screen pixels from the bottom-left, covering x 30–150 and y 35–85.
			if (new Rect(30, 35, 120, 50).Contains(mousePos))
			{
				audio.clip = clic;
				audio.Play();
				waitASec = Time.time + 1;
				loadCorpseGarden = true;
			}
			if (new Rect(800, 35, 80, 50).Contains(mousePos))
			{
				audio.clip = clic;
				audio.Play();
				waitASec = Time.time + 1;
				exitGame = true;
			}
		}
		if (new Rect(30, 35, 120, 50).Contains(mousePos))
		{
			if (!soundPlayed)
			{
				cursor.transform.position = new Vector3(-1.1F, 0.2F, 0);
				audioSwitch = 1;
			}
		}
		else if (new Rect(800, 35, 80, 50).Contains(mousePos))
		{
			if (!soundPlayed)
			{
				cursor.transform.position = new Vector3(1.3F, 0.2F, 0);
				audioSwitch = 1;
			}
		}
		else
		{
			// Leaving both buttons re-arms the hover sound and moves the marker aside to x = 2.
			audioSwitch = 0;
			soundPlayed = false;
			cursor.transform.position = new Vector3(2, 0, 0);
		}
	}
}
