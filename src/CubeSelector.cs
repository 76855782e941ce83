using UnityEngine;

/// <summary>
/// Sits on the split cube prefab: a tap on the cube makes it the one that moves.
/// </summary>
public class CubeSelector : MonoBehaviour
{
    private int cubeIndex; // Index of this cube in BloxorzAlgo.playerBlock

    public void SetCubeIndex(int index)
    {
        cubeIndex = index;
    }

    void OnMouseDown() // Player tapped this cube
    {
        FindObjectOfType<BloxorzAlgo>().ChangeCube(cubeIndex);
    }
}
