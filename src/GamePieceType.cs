/// <summary>
/// Piece types that the drop rules and the save panel test for, numbered as GamePieceModel.PieceType.
/// Members with no board piece of their own take numbers past the last board piece.
/// </summary>
public enum GamePieceType
{
	Slow = 9,
	CircleSlow = 41,
	Cloud = 39,
	CloudCircle = 40,
	EndPiece = 8,
	Vertical = 10,
	Cross = 11,
	BrokenTrackPiece = 14,
	BonusTrackPiece = 15,
	RequiredTrackPiece = 16,
	Horizontal = 18,
	CheckpointTrackPiece = 26,
	Empty = 42,
	CircleEmpty,
	CircleEndPiece,
	Explode,
	ExplodedTile,
	ExplodedTrackPiece,
	ExplodedEmptyPiece,
	ExplodedEndPiece,
	ExplodedBackground,
	BrokenTile,
	BrokenBackground
}
