/*
 * Keeps a text mesh showing the cloud piece count as count/maximum, redrawn whenever
 * SavedPiecePanelModel raises either of its static cloud events. Each handler takes one half from
 * the event and reads the other from GameStatisticsModel's saved piece model. Handlers are
 * attached in OnEnable and removed in OnDisable.
 */
using UnityEngine;

public class SavePanelCloudListener : MonoBehaviour
{
	void Start()
	{
		// Sorting order 5 draws this text above renderers with lower orders in the same sorting
		// layer.
		GetComponent<MeshRenderer>().sortingOrder = 5;
	}

	private void OnEnable()
	{
		SavedPiecePanelModel.OnCloudPieceCountChanged += new SavedPiecePanelModel.cloudPieceCountChanged(HandleOnCloudPieceCountChanged);
		SavedPiecePanelModel.OnCloudPieceMaximumCountChanged += new SavedPiecePanelModel.cloudPieceMaximunCountChanged(HandleOnCloudPieceMaximumCountChanged);

	}

	private void OnDisable()
	{
		SavedPiecePanelModel.OnCloudPieceCountChanged -= new SavedPiecePanelModel.cloudPieceCountChanged(HandleOnCloudPieceCountChanged);
		SavedPiecePanelModel.OnCloudPieceMaximumCountChanged -= new SavedPiecePanelModel.cloudPieceMaximunCountChanged(HandleOnCloudPieceMaximumCountChanged);

	}

	private void HandleOnCloudPieceCountChanged(int count)
	{
		TextMesh textMesh = gameObject.GetComponent<TextMesh>();
		textMesh.text = count.ToString() + "/" + GameStatisticsModel.Instance.savedPieceModel.CloudPieceMaximumCount;
	}

	private void HandleOnCloudPieceMaximumCountChanged(int count)
	{
		TextMesh textMesh = gameObject.GetComponent<TextMesh>();
		textMesh.text = GameStatisticsModel.Instance.savedPieceModel.CloudPieceCount.ToString() + "/" + count;
	}


 
}
