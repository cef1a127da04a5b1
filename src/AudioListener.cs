/*
 * Plays sound effects when gameplay types raise their static events. OnEnable subscribes one
 * handler per event and OnDisable removes the same set, so sounds play only while this component
 * is enabled. Every handler calls PlayClipAtPoint at the main camera's position, so each clip is
 * heard at the listener's location. Handlers are shared: obstacle creation, fast-track creation
 * and failure all play obstacleClip, while both bonus events and checkpoints play bonusClip.
 */
using UnityEngine;

/*
 * script for handling all the audio within the game.
 */
public class AudioListener : MonoBehaviour {

    public AudioClip validPieceClip;
    public AudioClip trackBreakClip;
    public AudioClip bonusClip;
    public AudioClip crossingClip;
    public AudioClip obstacleClip;
    public AudioClip drumsClip;
    public AudioClip beepClip;

    /// <summary>
    /// Subscribing here and removing in OnDisable keeps the static events from holding a reference
    /// to this component once it is disabled or destroyed.
    /// </summary>
    private void OnEnable()
    {
        //subscribe the audio handler methods to the following events.
        GameBoardModel.OnValidPiece += HandleOnValidPiece;
        BrokenTrackPiece.OnBreak += HandleOnBreak;
        BonusTrackPiece.OnBonus += HandleOnBonus;
        CrossingPiece.OnCrossingClose += HandleOnCrossingClose;
        CheckpointTrackPiece.OnCheckPoint += HandleOnCheckPoint;
        ObstacleTrackPiece.OnInstatiate += HandleOnInstatiate;
        ViewRenderer.OnBonus += HandleOnBonus;
        // Failure reuses the obstacle handler, so a failed run sounds like an obstacle appearing.
        GameController.OnFailure += HandleOnInstatiate;
        GameController.OnSuccess += GameController_OnSuccess;
        FastTrackPiece.OnInstatiate += HandleOnInstatiate;
        Countdown.OnCountDown += Countdown_OnCountDown;
    }

    private void Countdown_OnCountDown()
    {
        //at countdown play the beep sound.
        AudioSource.PlayClipAtPoint(beepClip, Camera.main.transform.position);
    }

    private void GameController_OnSuccess()
    {
        //success, play drumsound.
        AudioSource.PlayClipAtPoint(drumsClip, Camera.main.transform.position);
    }


    /// <summary>
    /// Attached to three events, so it plays obstacleClip whichever one fired.
    /// </summary>
    void HandleOnInstatiate()
    {
        AudioSource.PlayClipAtPoint(obstacleClip, Camera.main.transform.position);
    }

    void HandleOnCheckPoint()
    {
        //everytime the player reaches a point we play a different sound to tell the player.
        AudioSource.PlayClipAtPoint(bonusClip, Camera.main.transform.position);
    }

    void HandleOnCrossingClose()
    {
        AudioSource.PlayClipAtPoint(crossingClip, Camera.main.transform.position);
    }

    /// <summary>
    /// The bonus value is ignored; the int parameter exists only so this method matches both bonus
    /// events.
    /// </summary>
    void HandleOnBonus(int bonus)
    {
        AudioSource.PlayClipAtPoint(bonusClip, Camera.main.transform.position);
    }

    void HandleOnBreak()
    {
        AudioSource.PlayClipAtPoint(trackBreakClip, Camera.main.transform.position);
    }

    void HandleOnValidPiece()
    {
        AudioSource.PlayClipAtPoint(validPieceClip, Camera.main.transform.position);
    }

    /// <summary>
    /// Each removal mirrors a line in OnEnable, so any new subscription needs its matching removal
    /// here.
    /// </summary>
    private void OnDisable()
    {
        //If this gameobject is destroyed we need to unsubscribe to all the events.
        GameBoardModel.OnValidPiece -= HandleOnValidPiece;
        BrokenTrackPiece.OnBreak -= HandleOnBreak;
        BonusTrackPiece.OnBonus -= HandleOnBonus;
        CrossingPiece.OnCrossingClose -= HandleOnCrossingClose;
        CheckpointTrackPiece.OnCheckPoint -= HandleOnCheckPoint;
        ObstacleTrackPiece.OnInstatiate -= HandleOnInstatiate;
        ViewRenderer.OnBonus -= HandleOnBonus;
        GameController.OnFailure -= HandleOnInstatiate;
        GameController.OnSuccess -= GameController_OnSuccess;
        FastTrackPiece.OnInstatiate -= HandleOnInstatiate;
        Countdown.OnCountDown -= Countdown_OnCountDown;
    }


}
