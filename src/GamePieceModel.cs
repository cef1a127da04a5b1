/*
 * Models one board piece by its integer type code. The code decides which two edges score and
 * which prefab is drawn while the piece is unconnected or connected. Status moves among covered,
 * unconnected and connected. Each assignment through Status raises the shared static
 * OnStatusChanged event with the type code, and a real change also sets Redraw so the view can
 * realign just that piece. ScoringEdges rebuilds its answer from the type code on every read, and
 * the prefab lookups return an empty string for codes they do not list.
 */
using UnityEngine;

public class GamePieceModel{
	private statuses status;
	public int PieceType;
	public delegate void StatusChanged(int pieceType);
	/// <summary>
	/// Static, so one subscriber hears every piece; the handler gets only the type code, not which
	/// piece changed.
	/// </summary>
	public static event StatusChanged OnStatusChanged;

	/// <summary>
	/// Only the Status setter sets this, and only to true; nothing in this class clears it.
	/// </summary>
	public bool Redraw{get;set;}	// lets us draw/realign the pieces without redrawing everything in the grid every update. we only realign when needed.

	public GamePieceModel(int pieceType)
	{
		PieceType = pieceType;
		// Written to the field rather than Status, so a new piece neither flags Redraw nor raises
		// OnStatusChanged.
		status = statuses.covered;
	}

	/// <summary>
	/// True for covered or connected and false only for unconnected; any assignment, true or false,
	/// goes through Status and sets connected.
	/// </summary>
	public bool IsValid
	{
		get 
		{
			if (Status == statuses.connected || Status == statuses.covered)
				return true;
			else
				return false;
		}
		set 
		{

			Status = statuses.connected;
		}
	}
	public enum statuses
	{
		covered,
		unconnected,
		connected
	};

	/// <summary>
	/// One array per piece; ScoringEdges hands back this same instance, so a caller's reference
	/// sees later rewrites.
	/// </summary>
	private ValidEdges[] scoringEdges = new ValidEdges[2];
	public enum ValidEdges
	{
		Top = 0, Left = 1, Bottom = 2, Right = 3,undefined = 4
	};

	/// <summary>
	/// Recomputes from PieceType before returning, so a changed PieceType shows up at once.
	/// </summary>
	public ValidEdges[] ScoringEdges
	{
		get{ defineValidEdges(); return this.scoringEdges; }
	}

	/// <summary>
	/// Unlisted codes leave the array as it was, which starts as Top, Top since Top is zero.
	/// Example: code 21 gives Left then Top, like its base code 1.
	/// </summary>
	public void defineValidEdges()
	{
		switch (this.PieceType)
		{
			case 21:
			case 1:
				this.scoringEdges[0] = ValidEdges.Left;
				this.scoringEdges[1] = ValidEdges.Top;
				break;
			case 20:
			case 0:
				this.scoringEdges[0] = ValidEdges.Right;
				this.scoringEdges[1] = ValidEdges.Top;
				break;
			case 23:
			case 3:
				this.scoringEdges[0] = ValidEdges.Bottom;
				this.scoringEdges[1] = ValidEdges.Left;
				break;
			case 22:
			case 2:
				this.scoringEdges[0] = ValidEdges.Bottom;
				this.scoringEdges[1] = ValidEdges.Right;
				break;
			case 25:
			case 5:
				this.scoringEdges[0] = ValidEdges.Left;
				this.scoringEdges[1] = ValidEdges.Right;
				break;
			// These codes score on Left and Right, the same as code 5.
			case 9:
			case 41:
			case 39:
			case 40:
			case 8:
			case 11:
			case 35:
			case 13:
			case 14:
			case 15:
			case 16:
				this.scoringEdges[0] = ValidEdges.Left;
				this.scoringEdges[1] = ValidEdges.Right;
				break;
			case 24:
			case 4:
				this.scoringEdges[0] = ValidEdges.Top;
				this.scoringEdges[1] = ValidEdges.Bottom;
				break;
			case 19:
			case 38:
				this.scoringEdges[0] = ValidEdges.Top;
				this.scoringEdges[1] = ValidEdges.Bottom;
				break;
			case 26:
				this.scoringEdges[0] = ValidEdges.Left;
				this.scoringEdges[1] = ValidEdges.Right;
				break;
			case 27:
				this.scoringEdges[0] = ValidEdges.Bottom;
				this.scoringEdges[1] = ValidEdges.Right;
				break;
			case 28:
				this.scoringEdges[0] = ValidEdges.Bottom;
				this.scoringEdges[1] = ValidEdges.Left;
				break;
			case 29:
				this.scoringEdges[0] = ValidEdges.Right;
				this.scoringEdges[1] = ValidEdges.Top;
				break;
			case 30:
				this.scoringEdges[0] = ValidEdges.Left;
				this.scoringEdges[1] = ValidEdges.Top;
				break;
			// These codes, whose prefabs are obstacles and plain roads, get undefined on both
			// edges.
			case 6:
			case 7:
			case 10:
			case 34:
			case 18:
			case 37:
			case 31:
			case 32:
			case 12:
			case 33:
			case 36:
			case 17:
				this.scoringEdges[0] = ValidEdges.undefined;
				this.scoringEdges[1] = ValidEdges.undefined;
				break;
		}
	}

	public statuses Status
	{
		get {return this.status;}
		set 
		{
			// Redraw is set only on a real change, but the event below fires on every assignment,
			// even of the same value.
			if (status != value) {
				Redraw = true;
			}

			this.status = value;

			// The event is null while nobody subscribes, so it is checked before invoking.
			if (OnStatusChanged != null)
				OnStatusChanged (this.PieceType);
		}
	}

	public string TilePrefabName
	{
		// Every piece uses the same back tile whatever its type.
		get { return "BackPiece"; }
	}

	public string UnconnectedPiecePrefabName
	{
		get
		{
			// Codes 27 to 30 reuse the unconnected prefabs of 2, 3, 0 and 1, and 14 reuses the
			// plain horizontal one of 5, so they look the same until connected.
			switch (this.PieceType)
			{
				case 2:
					return "track_BottomLeftUnconnected";
				case 3:
					return "track_BottomRightUnconnected";
				case 1:
					return "track_TopRightUnconnected";
				case 0:
					return "track_TopLeftUnconnected";
				case 5:
					return "track_StraightHorizontalUnconnected";
				case 4:
					return "track_StraightVerticalUnconnected";
				case 6:
					return "Obstacle";
				case 7:
					return "Obstacle2";
				case 31:
					return "ObstacleNight";
				case 32:
					return "Obstacle2Night";
				case 9:
					return "track_StraightHorizontalUnconnectedSlow";
				case 41:
					return "track_StraightHorizontalUnconnectedSlowNight";
				case 39:
					return "track_StraightHorizontalUnconnectedBrokenCloud";
				case 40:
					return "track_StraightNightHorizontalUnconnectedBrokenCloud";
				case 10:
					return "road_Vertical";
				case 34:
					return "roadNight_Vertical";
				case 11:
					return "roadCrossing_Vertical";
				case 35:
					return "roadCrossingNight_Vertical";
				case 12:
					return "road_VerticalTrafficGenerator";
				case 33:
					return "roadNight_VerticalTrafficGenerator";
				case 13:
					return "track_StraightHorizontalUnconnectedFast";
				case 14:
					return "track_StraightHorizontalUnconnected";
				case 15:
					return "track_StraightHorizontalBonus";
				case 16:
					return "track_StraightHorizontalRequired";
				case 19:
					return "roadCrossing_Horizontal";
				case 38:
					return "roadCrossingNight_Horizontal";
				case 17:
					return "road_HorizontalTrafficGenerator";
				case 36:
					return "roadNight_HorizontalTrafficGenerator";
				case 18:
					return "road_Horizontal";
				case 37:
					return "roadNight_Horizontal";
				case 22:
					return "track_BottomLeftUnconnectedNight";
				case 23:
					return "track_BottomRightUnconnectedNight";
				case 21:
					return "track_TopRightUnconnectedNight";
				case 20:
					return "track_TopLeftUnconnectedNight";
				case 25:
					return "track_StraightHorizontalUnconnectedNight";
				case 24:
					return "track_StraightVerticalUnconnectedNight";
				case 26:
					return "track_StraightHorizontalCheckPoint";
				case 27:
					return "track_BottomLeftUnconnected";
				case 28:
					return "track_BottomRightUnconnected";
				case 29:
					return "track_TopLeftUnconnected";
				case 30:
					return "track_TopRightUnconnected";
				default:
					return string.Empty;
			}
		}
	}

	public string ConnectedPiecePrefabName
	{
		get
		{
			// Obstacle and plain road codes such as 6, 10 and 18 have no entry here and get an
			// empty string.
			switch (this.PieceType)
			{
				case 2:
					return "track_BottomLeft";
				case 3:
					return "track_BottomRight";
				case 1:
					return "track_TopRight";
				case 0:
					return "track_TopLeft";
				case 5:
					return "track_StraightHorizontal";
				case 4:
					return "track_StraightVertical";
				case 9:
					return "track_StraightHorizontalSlow";
				case 41:
					return "track_StraightHorizontalSlowNight";
				case 39:
					return "track_StraightHorizontalBrokenCloud";
				case 40:
					return "track_StraightHorizontalBrokenCloudNight";
				case 11:
					return "roadCrossing_Vertical";
				case 35:
					return "roadCrossingNight_Vertical";
				case 13:
					return "track_StraightHorizontalFast";
				case 14:
					return "track_StraightHorizontalBroken";
				case 15:
					return "track_StraightHorizontalBonus";
				case 16:
					return "track_StraightHorizontalRequired";
				case 19:
					return "roadCrossing_Horizontal";
				case 38:
					return "roadCrossingNight_Horizontal";
				case 22:
					return "track_BottomLeftNight";
				case 23:
					return "track_BottomRightNight";
				case 21:
					return "track_TopRightNight";
				case 20:
					return "track_TopLeftNight";
				case 25:
					return "track_StraightHorizontalNight";
				case 24:
					return "track_StraightVerticalNight";
				case 26:
					return "track_StraightHorizontalCheckPoint";
				case 27:
					return "track_BottomLeftBroken";
				case 28:
					return "track_BottomRightBroken";
				case 29:
					return "track_TopLeftFast";
				case 30:
					return "track_TopRightFast";
				default:
					return string.Empty;
			}
		}
	}


}
