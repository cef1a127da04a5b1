/*
 * Holds the Unity object references that draw a grid board. The main and backing grids are
 * boardWidth by boardHeight. The start and end grids have four columns, and there are edge buffer
 * rows and columns, two saved-piece slots and one train. ClearAll destroys all of these objects.
 * It reports any exception through the static OnError event instead of letting it propagate.
 */
using System;
using UnityEngine;

public class View
{
	/// <summary>
	/// Static, so every View instance shares the same subscribers; the payload is the exception
	/// message and stack trace joined by a space.
	/// </summary>
	public static event Error OnError;
	public delegate void Error(string stackTrace);

	public GameObject[,] MainBoardGameObjects;
	public GameObject[,] StartBoardGameObjects;
	public GameObject[,] EndBoardGameObjects;
	public GameObject[,] BackingGameObjects;
	public GameObject[] BufferBoardObjectsTop;
	public GameObject[] BufferBoardObjectsBottom;
	public GameObject[] BufferBoardObjectsLeft;
	public GameObject[] BufferBoardObjectsRight;
	public GameObject[] SavedPieceBoardObjects;
	public GameObject Train { get; set; }

	public View(int boardWidth, int boardHeight)
	{
		MainBoardGameObjects = new GameObject[boardWidth, boardHeight];
		BackingGameObjects = new GameObject[boardWidth, boardHeight];
		// Fixed at four columns whatever boardWidth is, with one entry per board row.
		StartBoardGameObjects = new GameObject[4, boardHeight];
		EndBoardGameObjects = new GameObject[4, boardHeight];
		// Top and bottom buffers hold one slot per column, left and right one per row; an 8×6
		// board gives 8 and 6 slots.
		BufferBoardObjectsTop = new GameObject[boardWidth];
		BufferBoardObjectsBottom = new GameObject[boardWidth];
		BufferBoardObjectsLeft = new GameObject[boardHeight];
		BufferBoardObjectsRight = new GameObject[boardHeight];
		SavedPieceBoardObjects = new GameObject[2];
	}

	public void ClearAll()
	{
		// An exception partway through skips every later destroy, including Train.
		try
		{
			foreach (var gameObject in MainBoardGameObjects)
			{
				GameObject.Destroy(gameObject);
			}

			foreach (var gameObject in StartBoardGameObjects)
			{
				GameObject.Destroy(gameObject);
			}

			foreach (var gameObject in EndBoardGameObjects)
			{
				GameObject.Destroy(gameObject);
			}

			foreach (var gameObject in BackingGameObjects)
			{
				GameObject.Destroy(gameObject);
			}

			foreach (var gameObject in BufferBoardObjectsBottom)
			{
				GameObject.Destroy(gameObject);
			}

			foreach (var gameObject in BufferBoardObjectsTop)
			{
				GameObject.Destroy(gameObject);
			}

			foreach (var gameObject in BufferBoardObjectsRight)
			{
				GameObject.Destroy(gameObject);
			}

			foreach (var gameObject in BufferBoardObjectsLeft)
			{
				GameObject.Destroy(gameObject);
			}

			foreach (var gameObject in SavedPieceBoardObjects)
			{
				if (gameObject != null)
				{
					GameObject.Destroy(gameObject);
				}
			}

			GameObject.Destroy(Train);
		}
		catch (Exception e)
		{
			if (OnError != null) OnError(e.Message + " " + e.StackTrace);
		}
	}
}
