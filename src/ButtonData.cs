/// <summary>
/// What a button does when it is pressed. For a split button, ChangeTiles holds the two cells the
/// cubes land on, and the other fields are not used.
/// </summary>
public class ButtonData
{
    public BloxorzPosition[] ChangeTiles; // Cells the button shows or hides
    public bool[] ActivationData; // For each cell of ChangeTiles: shown (true) or hidden (false) after a press
    public bool BothFuncts; // If set, each press flips every cell instead, and ActivationData is not used

    public ButtonData(bool bothFuncts, bool[] activationData, params BloxorzPosition[] changeTiles)
    {
        BothFuncts = bothFuncts;
        ActivationData = activationData;
        ChangeTiles = changeTiles;
    }
}
