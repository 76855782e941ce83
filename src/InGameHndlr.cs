using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The in-game menu on the level's object: BloxorzAlgo invokes its handlers by name to show a panel.
/// </summary>
public class InGameHndlr : MonoBehaviour
{
    public GameObject DeadPanel; // Shown when the block falls
    public GameObject LevelDonePanel; // Shown when the block stands on the goal
    public GameObject SplitPanel; // Shown when the block splits, to tell that a tap chooses the cube

    private void PlayerDead()
    {
        DeadPanel.SetActive(true);
    }

    private void ShowLevelDone()
    {
        LevelDonePanel.SetActive(true);
        int level = PlayerPrefs.GetInt("Level", 1);
        if (level < 20) { PlayerPrefs.SetInt("Level", level + 1); } // Levels run to 20
    }

    private void BoxSplit()
    {
        SplitPanel.SetActive(true);
    }

    public void WatchAd() // Button for the rewarded ad: swipe movement once it is watched to the end
    {
        Advertisement.Show("rewardedVideo", new ShowOptions
        {
            resultCallback = result => { if (result == ShowResult.Finished) { SendMessage("SetGestureM"); } }
        });
    }
}
