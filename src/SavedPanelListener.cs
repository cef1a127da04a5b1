/*
 * Shows the slow piece count as count/maximum on this object's text mesh, rewriting it when
 * SavedPiecePanelModel raises either static slow-piece event; each handler takes its half from the
 * event and reads the other half from GameStatisticsModel's saved piece model.
 */
using UnityEngine;

public class SavedPanelListener : MonoBehaviour
{
	void Start()
	{
        GetComponent<MeshRenderer>().sortingOrder = 5;
	}

	private void OnEnable()
	{
		SavedPiecePanelModel.OnSlowPieceCountChanged += new SavedPiecePanelModel.slowPieceCountChanged(HandleOnSlowPieceCountChanged);
        SavedPiecePanelModel.OnSlowPieceMaximumCountChanged += new SavedPiecePanelModel.slowPieceMaximunCountChanged(SavedPiecePanelModel_OnSlowPieceMaximumCountChanged);

    }

    private void SavedPiecePanelModel_OnSlowPieceMaximumCountChanged(int count)
    {
        TextMesh textMesh = gameObject.GetComponent<TextMesh>();
        textMesh.text = GameStatisticsModel.Instance.savedPieceModel.SlowPieceCount.ToString() + "/" + count;
    }

    private void OnDisable()
	{
		// Removing a new delegate built from the same method detaches the one added in OnEnable,
		// because delegates compare by target and method; without this the static events would
		// keep a reference to this component and keep calling it.
		SavedPiecePanelModel.OnSlowPieceCountChanged -= new SavedPiecePanelModel.slowPieceCountChanged(HandleOnSlowPieceCountChanged);
        SavedPiecePanelModel.OnSlowPieceMaximumCountChanged -= new SavedPiecePanelModel.slowPieceMaximunCountChanged(SavedPiecePanelModel_OnSlowPieceMaximumCountChanged);
    }
	  
	private void HandleOnSlowPieceCountChanged(int count)
	{
		TextMesh textMesh = gameObject.GetComponent<TextMesh>();
		textMesh.text = count.ToString() + "/" + GameStatisticsModel.Instance.savedPieceModel.SlowPieceMaximumCount;
	}
	 
 
}
