using UnityEngine;

/// <summary>
/// Controls one level: builds the tile grid from WorldsData, tracks the block or the two split
/// cubes, and animates each roll frame by frame in Update.
/// </summary>
public class BloxorzAlgo : MonoBehaviour
{
    public GameObject Tile; // Prefab of tile
    public GameObject GoalTile; // Prefab of finish tile
    public GameObject LightButton; // Prefab of button light
    public GameObject HeavyButton; // Prefab of button heavy
    public GameObject FragileTile; // Prefab of 'Fragile' tile
    public GameObject SplitButton; // Prefab of spliting button

    public GameObject GoalEffect; // Prefab of the Goal achieved FX
    public GameObject TileAppear; // Prefab of FX when button appear
    public GameObject TileDisappear; // Prefab
    public GameObject FragileTileBreak; // Prefab of broken tile FX effect
    public GameObject SplitEffect; // Prefab of FX of split
    public GameObject UniteCubeFX; // Prefab of FX of uniting cubes
    public GameObject CurrPlEffect; // Prefab of FX showing which player is selected now
    public GameObject BlockDropEffect; // Prefab of FX of falling
    public GameObject HeavyBFX; // Prefab of FX when heavy button pressed
    public GameObject LightBFX; // Prefab of FX when light button pressed

    public Transform CenterPoint; // point to move and rotate arount it to center the camera correct

    public int currPlayerBlock; // controls which block is active now
    public GameObject[] playerBlock; // Prefab, instance of player
    public GameObject WholeBlock; // Prefab, player
    public GameObject SplitBlock; // Prefab, player if it splits

    private Quaternion BlockRotation; // Rotation of the player block

    // Next 6 variables is to control the rotation of block from which to which side it rotates
    private int FSideToSide, RSideToSide, UpToRSide, UpToFSide, FSideToUp, RSideToUp; 
    public float BlockRotSpeed = 9f; // How quick player rotating
    private bool fall; // To control, if the player will fall or not when he rotates, because we can't move while rotating
    private float currRotation; // Player can rotate only 90 degrees = 1 cell
    private Vector3 RotationEdge; // The edge how much block should rotate to on the x and z axis to be for 1/2 of it on the next cell and 1/2 on the previous

    /// <summary>
    /// A 1 marks a state where the active piece covers one cell, and a 2 marks a state where it
    /// lies across two cells. (0,0) is standing, (0,1) is lying along y and (1,0) is lying along x.
    /// Rows and columns 0 and 2 mirror each other, so the matrix wraps instead of running off an
    /// edge.
    /// </summary>
    private int[,] BlockMvmnt = new int[3, 3] // Array to control where the whole player block is on th 3*3 square 
    {                                         // Matrix visualisation of all possible block position:
        {1,2,1},                              // *** ooo   o*o                         o
        {2,2,2},                              // *** ooo   o*o   ooo   ooo   *ooo   oo*o    o   o*oo  oooo   oooo
        {1,2,1}                               // *** ooo   o*o   ooo   ooo   ooo     o    o    o     ***   ooo*
    };

    /// <summary>
    /// Every entry is 1, so a split cube always counts as covering one cell and every move goes
    /// through SetOnePos.
    /// </summary>
    private int[,] SquareMvmnt = new int[3, 3] // Matrix visualisation of splited player
    {                                          // *oo oooo ooo
        {1,1,1},                               // oooooooooooo
        {1,1,1},                               // ***oooo ooo*
        {1,1,1}
    };
    private int[,] currMvmntType; // Remembers which array to use

    /// <summary>
    /// Index 0 always holds the cube with the lower coordinate on the axis the two cubes share. The
    /// move methods choose the leading cube by that order. A value of -1 in playerPos[1].x means
    /// only one cell is occupied.
    /// </summary>
    private BloxorzPosition[] playerPos = new BloxorzPosition[2]; // Position of all possible player blocks at the 3*3 square array

    /// <summary>
    /// This is a cell of currMvmntType, not a world cell. It never rests on (1,1), because each
    /// move shifts it off the middle onto an edge.
    /// </summary>
    private BloxorzPosition BlockOccupation = new BloxorzPosition(0,0); // Remembers, in which part of playerPos the true position of block is

    private bool GoalAchieved; // To control, if player achieved finish tile

    private InGameHndlr myMenu; // To show in game menu, when finish or dead
    private AudioSource MoveSound; // Sound of moving block

    /// <summary>
    /// Indexed as [row, column], which is [y, x]. The cell at World[y, x] is drawn at world
    /// position (x, 0, y).
    /// </summary>
    private int[,] World; // World to store all the tiles [lenght, width]
    /* Types of tiles stored on int[x,y] of World:
        -1 - Nothing
        0 - Tile
        1 - Light Button
        2 - Heavy Button
        3 - Spliting Button
        4 - Fragile Tile
        5 - Goal Tile
    */

    private GameObject[,] AllTiles; // Array of all tiles to control if its on or off
    /// <summary>
    /// Shared with WorldsData and not cloned. It is only read here.
    /// </summary>
    private ButtonData[,] Buttons; // Array of buttons, to remember if button affects more than one tile and remember how buttons behave

    private Vector2 InputStartPos, InputEndPos; // To compare finger position to swipe direction
    private bool GestureM; // To control, if the block can be controlled by swipe gestures

    // Use this for initialization
    void Start()
    {
        // Always two slots: one for the whole block, or one for each cube after a split.
        playerBlock = new GameObject[2];
        playerBlock[currPlayerBlock] = Instantiate(WholeBlock);
        MoveSound = GetComponent<AudioSource>();
        myMenu = GetComponent<InGameHndlr>();
        // Only levels 1 to 20 have a case. Any other saved level leaves World null, and the grid
        // loops below then fail.
        switch(PlayerPrefs.GetInt("Level", 1)) // Depends on current Level, we get saved data about it
        {
            case 1:
            {
                // Cloned because ButtonBridge writes into World. Writing into the shared
                // WorldsData array would carry switched bridges over into the next load of the
                // level.
                World = (int[,])WorldsData.World1.Clone();
                Buttons = WorldsData.Buttons1;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W1PlayerPosition[i].x, WorldsData.W1PlayerPosition[i].y); }
                break;
            }
            case 2:
            {
                World = (int[,])WorldsData.World2.Clone();
                Buttons = WorldsData.Buttons2;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W2PlayerPosition[i].x, WorldsData.W2PlayerPosition[i].y); }
                break;
            }
            case 3:
            {
                World = (int[,])WorldsData.World3.Clone();
                Buttons = WorldsData.Buttons3;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W3PlayerPosition[i].x, WorldsData.W3PlayerPosition[i].y); }
                break;
            }
            case 4:
            {
                World = (int[,])WorldsData.World4.Clone();
                Buttons = WorldsData.Buttons4;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W4PlayerPosition[i].x, WorldsData.W4PlayerPosition[i].y); }
                break;
            }
            case 5:
            {
                World = (int[,])WorldsData.World5.Clone();
                Buttons = WorldsData.Buttons5;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W5PlayerPosition[i].x, WorldsData.W5PlayerPosition[i].y); }
                break;
            }
            case 6:
            {
                World = (int[,])WorldsData.World6.Clone();
                Buttons = WorldsData.Buttons6;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W6PlayerPosition[i].x, WorldsData.W6PlayerPosition[i].y); }
                break;
            }
            case 7:
            {
                World = (int[,])WorldsData.World7.Clone();
                Buttons = WorldsData.Buttons7;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W7PlayerPosition[i].x, WorldsData.W7PlayerPosition[i].y); }
                break;
            }
            case 8:
            {
                World = (int[,])WorldsData.World8.Clone();
                Buttons = WorldsData.Buttons8;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W8PlayerPosition[i].x, WorldsData.W8PlayerPosition[i].y); }
                break;
            }
            case 9:
            {
                World = (int[,])WorldsData.World9.Clone();
                Buttons = WorldsData.Buttons9;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W9PlayerPosition[i].x, WorldsData.W9PlayerPosition[i].y); }
                break;
            }
            case 10:
            {
                World = (int[,])WorldsData.World10.Clone();
                Buttons = WorldsData.Buttons10;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W10PlayerPosition[i].x, WorldsData.W10PlayerPosition[i].y); }
                break;
            }
            case 11:
            {
                World = (int[,])WorldsData.World11.Clone();
                Buttons = WorldsData.Buttons11;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W11PlayerPosition[i].x, WorldsData.W11PlayerPosition[i].y); }
                break;
            }
            case 12:
            {
                World = (int[,])WorldsData.World12.Clone();
                Buttons = WorldsData.Buttons12;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W12PlayerPosition[i].x, WorldsData.W12PlayerPosition[i].y); }
                break;
            }
            case 13:
            {
                World = (int[,])WorldsData.World13.Clone();
                Buttons = WorldsData.Buttons13;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W13PlayerPosition[i].x, WorldsData.W13PlayerPosition[i].y); }
                break;
            }
            case 14:
            {
                World = (int[,])WorldsData.World14.Clone();
                Buttons = WorldsData.Buttons14;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W14PlayerPosition[i].x, WorldsData.W14PlayerPosition[i].y); }
                break;
            }
            case 15:
            {
                World = (int[,])WorldsData.World15.Clone();
                Buttons = WorldsData.Buttons15;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W15PlayerPosition[i].x, WorldsData.W15PlayerPosition[i].y); }
                break;
            }
            case 16:
            {
                World = (int[,])WorldsData.World16.Clone();
                Buttons = WorldsData.Buttons16;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W16PlayerPosition[i].x, WorldsData.W16PlayerPosition[i].y); }
                break;
            }
            case 17:
            {
                World = (int[,])WorldsData.World17.Clone();
                Buttons = WorldsData.Buttons17;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W17PlayerPosition[i].x, WorldsData.W17PlayerPosition[i].y); }
                break;
            }
            case 18:
            {
                World = (int[,])WorldsData.World18.Clone();
                Buttons = WorldsData.Buttons18;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W18PlayerPosition[i].x, WorldsData.W18PlayerPosition[i].y); }
                break;
            }
            case 19:
            {
                World = (int[,])WorldsData.World19.Clone();
                Buttons = WorldsData.Buttons19;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W19PlayerPosition[i].x, WorldsData.W19PlayerPosition[i].y); }
                break;
            }
            case 20:
            {
                World = (int[,])WorldsData.World20.Clone();
                Buttons = WorldsData.Buttons20;
                for (int i = 0; i < playerPos.Length; i++) { playerPos[i] = new BloxorzPosition(WorldsData.W20PlayerPosition[i].x, WorldsData.W20PlayerPosition[i].y); }
                break;
            }
        }
        AllTiles = new GameObject[World.GetLength(0), World.GetLength(1)];
        currMvmntType = BlockMvmnt;
        // The outer loop runs over columns (x) and the inner loop over rows (y). Type -1 and any
        // unknown type leave a null slot, which ButtonBridge fills later if a switch targets it.
        for (int i = 0; i < World.GetLength(1); i++) { for (int j = 0; j < World.GetLength(0); j++) // Instantiate the world
            {
                switch (World[j, i])
                {
                    case 0:
                    {
                        AllTiles[j, i] = Instantiate(Tile, new Vector3(i, 0, j), Quaternion.identity);
                        break;
                    }
                    case 5:
                    {
                        AllTiles[j, i] = Instantiate(GoalTile, new Vector3(i, 0, j), Quaternion.identity);
                        break;
                    }
                    case 1:
                    {
                        AllTiles[j, i] = Instantiate(LightButton, new Vector3(i, 0, j), Quaternion.identity);
                        break;
                    }
                    case 2:
                    {
                        AllTiles[j, i] = Instantiate(HeavyButton, new Vector3(i, 0, j), Quaternion.identity);
                        break;
                    }
                    case 3:
                    {
                        AllTiles[j, i] = Instantiate(SplitButton, new Vector3(i, 0, j), Quaternion.identity);
                        break;
                    }
                    case 4:
                    {
                        AllTiles[j, i] = Instantiate(FragileTile, new Vector3(i, 0, j), Quaternion.identity);
                        break;
                    }
                }
            }
        }
        // Places the camera pivot by fixed fractions of the grid size. For example, 10 columns by
        // 10 rows gives (3, 0, 4).
        CenterPoint.position = new Vector3(World.GetLength(1) * 0.3f, 0, World.GetLength(0) * 0.4f); // Centers the world by moving 'point'
        // A start of -1 marks a level that begins with the block standing.
        if (playerPos[1].x == -1) // If player is only one cube
        {
            SetOnePos(playerPos[0].x, playerPos[0].y); // gets save data about blocks position
            // A standing block's centre sits one block-height above the tile, and it is turned
            // -90° on x to stand upright.
            playerBlock[currPlayerBlock].transform.position = new Vector3(playerPos[0].x, 1.05f, playerPos[0].y);
            playerBlock[currPlayerBlock].transform.rotation = Quaternion.Euler(new Vector3(-90f, 0, 0));
            BlockOccupation.ChangePosition(0, 0);
        }
        else // If player is consists of tow cubes
        {
            SetTwoPos(playerPos[0].x, playerPos[0].y, playerPos[1].x, playerPos[1].y);
            if (playerPos[0].x == playerPos[1].x) // Sets block rotation depending on x or y axis player cubes position
            {
                // A lying block's centre sits halfway between its two cells. Index 0 is assumed to
                // be the lower one, hence the +0.5.
                playerBlock[currPlayerBlock].transform.position = new Vector3(playerPos[0].x, 0.55f, playerPos[0].y + 0.5f);
                playerBlock[currPlayerBlock].transform.rotation = Quaternion.identity;
                BlockOccupation.ChangePosition(0, 1);
            }
            if (playerPos[0].y == playerPos[1].y)
            {
                playerBlock[currPlayerBlock].transform.position = new Vector3(playerPos[0].x + 0.5f, 0.55f, playerPos[0].y);
                playerBlock[currPlayerBlock].transform.rotation = Quaternion.Euler(new Vector3(0f, 90f, 0f));
                BlockOccupation.ChangePosition(1, 0);
            }
        }
    }

    /// <summary>
    /// Handles arrival on exactly one cell, either by the standing block or by the active split
    /// cube. The order of checks matters: falling off the grid is tested before World is indexed.
    /// </summary>
    private void SetOnePos(int x, int y) // If player is only one cube, sets its position, calls functions dependaing on position
    {
        playerPos[currPlayerBlock].ChangePosition(x, y);
        // The bounds checks must short-circuit before World[y, x], or an off-grid move would throw
        // instead of counting as a fall.
        if(x >= World.GetLength(1) || x < 0 || y >= World.GetLength(0) || y < 0 || World[y, x] == -1)
        {
            // Delayed by a second so the tumbling animation can play first.
            myMenu.Invoke("PlayerDead", 1f);
            // Makes the current roll keep going past 90° and sink, instead of stopping on the
            // tile.
            fall = true;
            Instantiate(BlockDropEffect, new Vector3(x, 0f, y), Quaternion.identity); // falling FX
        }
        else if (World[y, x] == 1)
        {
            Instantiate(LightBFX, new Vector3(x, 0.5f, y), Quaternion.identity);
            ButtonBridge(x, y);
        }
        else if (World[y, x] == 2)
        {
            // Heavy buttons react only to the whole standing block, never to a split cube.
            if(currMvmntType == BlockMvmnt)
            {
                Instantiate(HeavyBFX, new Vector3(x, 0.5f, y), Quaternion.identity);
                ButtonBridge(x, y);
            }
        }
        else if (World[y, x] == 3)
        {
            // Only the whole block can trigger a split. A split cube landing on this button does
            // nothing.
            if(currMvmntType == BlockMvmnt) { Split(x, y); }
        }
        else if (World[y, x] == 4)
        {
            // This fires for any single-cell contact, so a standing block and a split cube both
            // break the tile.
            myMenu.Invoke("PlayerDead", 1f);
            Instantiate(FragileTileBreak, new Vector3(x, 0.5f, y), Quaternion.identity);
            Destroy(AllTiles[y, x]);
            fall = true;
        }
        else if (World[y, x] == 5 && currMvmntType == BlockMvmnt)
        {
            Instantiate(GoalEffect, new Vector3(x, 0.5f, y), Quaternion.identity);
            GoalAchieved = true;
            myMenu.Invoke("ShowLevelDone", 1f);
        }
        // Marks that the whole block now occupies only one cell.
        if (currMvmntType == BlockMvmnt) // used to prevent invalid rotation of player block
        {
            playerPos[1].ChangePosition(-1, -1);
        }
        else if(playerPos[0].x == playerPos[1].x) // used to prevent invalid rotation of player block
        {
            // A difference of 0 or 1 means the cubes touch or overlap, so they merge into one
            // lying block.
            if (Mathf.Abs(playerPos[0].y - playerPos[1].y) < 2) // Unite 2 blocks if they are next to each other (x or y axis)
            {
                // Clears the roll that just started, because the cube it animated is about to be
                // destroyed.
                StopRotation();
                Instantiate(UniteCubeFX, new Vector3(x, 0.1f, y), Quaternion.identity);
                Destroy(playerBlock[0]);
                Destroy(playerBlock[1]);
                currPlayerBlock = 0;
                playerBlock[currPlayerBlock] = Instantiate(WholeBlock);
                // The new block is centred between the two cells from the lower cube. The swap
                // below restores the rule that index 0 is the lower cube.
                if (playerPos[0].y < playerPos[1].y)
                { playerBlock[currPlayerBlock].transform.position = new Vector3(playerPos[0].x, 0.55f, playerPos[0].y + 0.5f); }
                else
                {
                    playerBlock[currPlayerBlock].transform.position = new Vector3(playerPos[1].x, 0.55f, playerPos[1].y + 0.5f);
                    int swap = playerPos[1].x;
                    playerPos[1].x = playerPos[0].x;
                    playerPos[0].x = swap;
                    swap = playerPos[1].y;
                    playerPos[1].y = playerPos[0].y;
                    playerPos[0].y = swap;
                }
                playerBlock[currPlayerBlock].transform.rotation = Quaternion.identity;
                currMvmntType = BlockMvmnt;
                // The merged block lies along y when the cubes share an x value, and along x
                // otherwise.
                BlockOccupation.ChangePosition(0, 1);
            }
        }
        else if(playerPos[0].y == playerPos[1].y && Mathf.Abs(playerPos[0].x - playerPos[1].x) < 2)
        {
            StopRotation();
            Instantiate(UniteCubeFX, new Vector3(x, 0.1f, y), Quaternion.identity);
            Destroy(playerBlock[0]);
            Destroy(playerBlock[1]);
            currPlayerBlock = 0;
            playerBlock[currPlayerBlock] = Instantiate(WholeBlock);
            if (playerPos[0].x < playerPos[1].x)
            { playerBlock[currPlayerBlock].transform.position = new Vector3(playerPos[0].x + 0.5f, 0.55f, playerPos[0].y); }
            else
            {
                playerBlock[currPlayerBlock].transform.position = new Vector3(playerPos[1].x + 0.5f, 0.55f, playerPos[1].y);
                int swap = playerPos[1].x;
                playerPos[1].x = playerPos[0].x;
                playerPos[0].x = swap;
                swap = playerPos[1].y;
                playerPos[1].y = playerPos[0].y;
                playerPos[0].y = swap;
            }
            playerBlock[currPlayerBlock].transform.rotation = Quaternion.Euler(new Vector3(0f, 90f, 0f));
            currMvmntType = BlockMvmnt;
            BlockOccupation.ChangePosition(1, 0);
        }
    }

    /// <summary>
    /// Handles a lying block covering two cells. Only falling and light buttons are checked. Heavy
    /// buttons, split buttons, fragile tiles and the goal ignore a lying block. If both cells hold
    /// light buttons, only the first cell's button is pressed.
    /// </summary>
    private void SetTwoPos(int x1, int y1, int x2, int y2) // If player is two cubes, sets its position, calls functions dependaing on position
    {
        playerPos[0].x = x1;
        playerPos[0].y = y1;
        playerPos[1].x = x2;
        playerPos[1].y = y2;
        if(x1 >= World.GetLength(1) || x1 < 0 || y1 >= World.GetLength(0) || y1 < 0 || 
            x2 >= World.GetLength(1) || x2 < 0 || y2 >= World.GetLength(0) || y2 < 0 || World[y1, x1] == -1 || World[y2, x2] == -1)
        {
            myMenu.Invoke("PlayerDead", 1f);
            fall = true;
            Instantiate(BlockDropEffect, new Vector3(x1, 0f, y1), Quaternion.identity);
            Instantiate(BlockDropEffect, new Vector3(x2, 0f, y2), Quaternion.identity);
        }
        else if (World[y1, x1] == 1)
        {
            Instantiate(LightBFX, new Vector3(x1, 0.5f, y1), Quaternion.identity);
            ButtonBridge(x1, y1);
        }
        else if (World[y2, x2] == 1)
        {
            Instantiate(LightBFX, new Vector3(x2, 0.5f, y2), Quaternion.identity);
            ButtonBridge(x2, y2);
        }
    }

    /// <summary>
    /// Only records which cube is selected, and does not check the index. It must be 0 or 1, and
    /// index 1 means something only after a split.
    /// </summary>
    public void ChangeCube(int cubeInd) // Change current active player block to other (true or false now)
    {
        currPlayerBlock = cubeInd;
        Instantiate(CurrPlEffect, new Vector3(playerPos[currPlayerBlock].x, 0.5f, playerPos[currPlayerBlock].y), Quaternion.identity);
    }

    /// <summary>
    /// Zeroing every direction flag stops Update from rotating anything until the next move.
    /// </summary>
    private void StopRotation() // Used to intersupt the rotation possibility (when blocks unite)
    {
        FSideToSide = 0;
        RSideToSide = 0;
        UpToRSide = 0;
        UpToFSide = 0;
        FSideToUp = 0;
        RSideToUp = 0;
        currRotation = 0f;
    }

    private void SetGestureM() // Used when player watch times ads to activate swipe movement
    {
        GestureM = true;
    }

    /// <summary>
    /// The button's ChangeTiles are reused as the two cubes' landing cells, so this loop expects
    /// exactly two entries. More than two would overrun playerBlock.
    /// </summary>
    private void Split(int buttonX, int buttonY) // Called when player stands on spliting button
    {
        Instantiate(SplitEffect, new Vector3(buttonX, 0.5f, buttonY), Quaternion.identity);
        SendMessage("BoxSplit");
        // The whole block is destroyed before the loop below overwrites its slot. currPlayerBlock
        // is left unchanged, so the same index becomes the active cube.
        Destroy(playerBlock[currPlayerBlock]);
        StopRotation();
        // Switched before placing the cubes, so later moves treat each cube as a single cell.
        currMvmntType = SquareMvmnt;
        for(int i = 0; i < Buttons[buttonY, buttonX].ChangeTiles.Length; i++) // Instantiate and set splited blocks in Switch() array
        {
            playerBlock[i] = Instantiate(SplitBlock);
            playerBlock[i].GetComponent<CubeSelector>().SetCubeIndex(i);
            playerPos[i].ChangePosition(Buttons[buttonY, buttonX].ChangeTiles[i].x, Buttons[buttonY, buttonX].ChangeTiles[i].y);
            playerBlock[i].transform.position = new Vector3(Buttons[buttonY, buttonX].ChangeTiles[i].x, 0.55f, Buttons[buttonY, buttonX].ChangeTiles[i].y);
            playerBlock[i].transform.rotation = Quaternion.identity;
        }
        Instantiate(CurrPlEffect, new Vector3(playerPos[currPlayerBlock].x, 0.5f, playerPos[currPlayerBlock].y), Quaternion.identity);
    }

    /// <summary>
    /// Shows or hides every tile linked to the button and keeps World in step, so that fall checks
    /// agree with what is drawn.
    /// </summary>
    private void ButtonBridge(int buttonX, int buttonY) // Method to on and off tiles
    {
        GameObject currTile;
        for (int i = 0; i < Buttons[buttonY, buttonX].ChangeTiles.Length; i++)
        {
            currTile = AllTiles[Buttons[buttonY, buttonX].ChangeTiles[i].y, Buttons[buttonY, buttonX].ChangeTiles[i].x];
            // Uses Unity's null check, so a tile that has been destroyed (such as a broken fragile
            // tile) is rebuilt as a plain tile. It starts hidden so the toggle below turns it on.
            if(!currTile)
            {
                currTile = Instantiate(Tile, new Vector3(Buttons[buttonY, buttonX].ChangeTiles[i].x, 0, Buttons[buttonY, buttonX].ChangeTiles[i].y), 
                    Quaternion.identity);
                AllTiles[Buttons[buttonY, buttonX].ChangeTiles[i].y, Buttons[buttonY, buttonX].ChangeTiles[i].x] = currTile;
                currTile.SetActive(false);
            }
            // When BothFuncts is set, each press flips the tile. Otherwise the press forces the
            // tile to its value in ActivationData.
            currTile.SetActive(Buttons[buttonY, buttonX].BothFuncts ? !currTile.activeSelf : Buttons[buttonY, buttonX].ActivationData[i]);
            // A cell changed here always becomes a plain tile (0) or empty (-1), whatever its type
            // was before.
            World[Buttons[buttonY, buttonX].ChangeTiles[i].y, Buttons[buttonY, buttonX].ChangeTiles[i].x] = currTile.activeSelf ? 0 : -1;
            if(currTile.activeSelf) { Instantiate(TileAppear, new Vector3(currTile.transform.position.x, 0.5f, currTile.transform.position.z), Quaternion.identity); }
            else { Instantiate(TileDisappear, new Vector3(currTile.transform.position.x, 0.5f, currTile.transform.position.z), Quaternion.identity); }
        }
    }

    /// <summary>
    /// Only one kind of roll runs per frame, and swipe input is read only when no roll is active,
    /// so a move cannot begin in the middle of a roll.
    /// </summary>
    private void Update()
    { // All rotating
        if(FSideToSide != 0)
        {
            RotateFSide(FSideToSide);
        }
        else if(RSideToSide != 0)
        {
            RotateRSide(RSideToSide);
        }
        else if(UpToRSide != 0)
        {
            RotateUpR(UpToRSide);
        }
        else if(UpToFSide != 0)
        {
            RotateUpF(UpToFSide);
        }
        else if(FSideToUp != 0)
        {
            RotateFUp(FSideToUp);
        }
        else if(RSideToUp != 0)
        {
            RotateRUp(RSideToUp);
        }
        else if (GoalAchieved) // Called when player achieve finish
        {
            // Reached only after a roll has stopped. Because GoalAchieved stays true, the block
            // keeps rising every frame.
            Drop();
        }
        else if(GestureM) // Check if player is making swipe gestire to move block
        {
            GestureInput();
        }
    }

    /// <summary>
    /// The swipe is measured from press to release in screen pixels. It needs more than 200 px
    /// along the dominant axis. A diagonal with equal x and y moves nothing.
    /// </summary>
    private void GestureInput()
    {
        if (Input.GetMouseButtonDown(0)) // touched screen
        { InputStartPos = Input.mousePosition; }
        else if (Input.GetMouseButtonUp(0)) // lifted finger from screen
        {
            InputEndPos = Input.mousePosition;
            Vector2 swipe = InputEndPos - InputStartPos;
            if(Mathf.Abs(swipe.x) > Mathf.Abs(swipe.y)) // swipe gesture to x axis
            {
                if(swipe.x > 200f) // swipe gesture to positive x axis
                { MoveBlockX(1); }
                else if(swipe.x < -200f) // swipe gesture to negative x axis
                { MoveBlockX(-1); }
            }
            else if(Mathf.Abs(swipe.x) < Mathf.Abs(swipe.y)) // swipe gesture to y axis
            {
                // A screen-space upward swipe maps to MoveBlockY, which is world +z.
                if (swipe.y > 200f) // swipe gesture to positive y axis
                { MoveBlockY(1); }
                else if (swipe.y < -200f) // swipe gesture to negative y axis
                { MoveBlockY(-1); }
            }
        }
    }

    /// <summary>
    /// Moves the block 0.5 units per frame: up after a win, down after a fall.
    /// </summary>
    private void Drop() // Used when player falls from tile
    {
        if (GoalAchieved) 
        { playerBlock[currPlayerBlock].transform.position = playerBlock[currPlayerBlock].transform.position + Vector3.up * 0.5f; }
        else
        { playerBlock[currPlayerBlock].transform.position = playerBlock[currPlayerBlock].transform.position - Vector3.up * 0.5f; }
    }

    /// <summary>
    /// Each frame adds BlockRotSpeed degrees. At 9 a roll takes 10 frames. A speed that does not
    /// divide 90 overshoots, because the rotation is applied before the 90° check.
    /// </summary>
    private void RotateFSide(int dir) // Methods for the types of rotation
    {
        currRotation += BlockRotSpeed;
        playerBlock[currPlayerBlock].transform.RotateAround(RotationEdge, Vector3.right, BlockRotSpeed * dir);
        // After a fall, currRotation is never reset. The block keeps spinning every frame while
        // Drop sinks it.
        if (currRotation >= 90f)
        {
            if(fall)
            {
                Drop();
                // The pivot is moved down with the block so the spin continues around its own
                // lower edge instead of the tile's edge.
                RotationEdge = playerBlock[currPlayerBlock].transform.position - Vector3.up * 0.5f + 
                    Vector3.forward * 0.5f * dir;
            }
            else
            {
                currRotation = 0f;
                FSideToSide = 0;
            }
        }
    }

    private void RotateRSide(int dir)
    {
        currRotation += BlockRotSpeed;
        playerBlock[currPlayerBlock].transform.RotateAround(RotationEdge, -Vector3.forward, BlockRotSpeed * dir);
        if (currRotation >= 90f)
        {
            if(fall)
            {
                Drop();
                RotationEdge = playerBlock[currPlayerBlock].transform.position - Vector3.up * 0.5f + 
                    Vector3.right * dir * 0.5f;
            }
            else
            {
                currRotation = 0f;
                RSideToSide = 0;
            }
        }
    }

    private void RotateUpR(int dir)
    {
        currRotation += BlockRotSpeed;
        playerBlock[currPlayerBlock].transform.RotateAround(RotationEdge, -Vector3.forward, BlockRotSpeed * dir);
        if (currRotation >= 90f)
        {
            if (fall)
            {
                Drop();
                if(currMvmntType == BlockMvmnt)
                {
                    // A standing whole block is two units tall, so its bottom edge is 1 below its
                    // centre and 0.5 to the side.
                    RotationEdge = playerBlock[currPlayerBlock].transform.position - Vector3.up + Vector3.right * dir * 0.5f;
                }
                else { RotationEdge = playerBlock[currPlayerBlock].transform.position - Vector3.up * 0.5f + Vector3.right * dir * 0.5f; }
            }
            else
            {
                currRotation = 0f;
                UpToRSide = 0;
            }
        }
    }

    private void RotateUpF(int dir)
    {
        currRotation += BlockRotSpeed;
        playerBlock[currPlayerBlock].transform.RotateAround(RotationEdge, Vector3.right, BlockRotSpeed * dir);
        if (currRotation >= 90f)
        {
            if (fall)
            {
                Drop();
                if (currMvmntType == BlockMvmnt)
                {
                    RotationEdge = playerBlock[currPlayerBlock].transform.position - Vector3.up + Vector3.forward * dir * 0.5f;
                }
                else { RotationEdge = playerBlock[currPlayerBlock].transform.position - Vector3.up * 0.5f + Vector3.forward * dir * 0.5f; }
            }
            else
            {
                currRotation = 0f;
                UpToFSide = 0;
            }
        }
    }

    private void RotateFUp(int dir)
    {
        currRotation += BlockRotSpeed;
        playerBlock[currPlayerBlock].transform.RotateAround(RotationEdge, Vector3.right, BlockRotSpeed * dir);
        if (currRotation >= 90f)
        {
            if (fall)
            {
                Drop();
                if (currMvmntType == BlockMvmnt)
                {
                    // A lying whole block is two units long, so the edge it tips over is 1 unit
                    // ahead of its centre and 0.5 below.
                    RotationEdge = playerBlock[currPlayerBlock].transform.position + Vector3.forward * dir - Vector3.up * 0.5f;
                }
                else
                {
                    RotationEdge = playerBlock[currPlayerBlock].transform.position + Vector3.forward * 0.5f * dir - Vector3.up * 0.5f;
                }
            }
            else
            {
                currRotation = 0f;
                FSideToUp = 0;
            }
        }
    }

    private void RotateRUp(int dir)
    {
        currRotation += BlockRotSpeed;
        playerBlock[currPlayerBlock].transform.RotateAround(RotationEdge, -Vector3.forward, BlockRotSpeed * dir);
        if (currRotation >= 90f)
        {
            if (fall)
            {
                Drop();
                if (currMvmntType == BlockMvmnt)
                {
                    RotationEdge = playerBlock[currPlayerBlock].transform.position + Vector3.right * dir - Vector3.up * 0.5f;
                }
                else
                {
                    RotationEdge = playerBlock[currPlayerBlock].transform.position + Vector3.right * 0.5f * dir - Vector3.up * 0.5f;
                }
            }
            else
            {
                currRotation = 0f;
                RSideToUp = 0;
            }
        }
    }

    /// <summary>
    /// The ordering of steps matters. The leading cell is taken from the old occupation state, the
    /// matrix cell is then advanced, and the type of roll is chosen by comparing the new cell with
    /// the old one.
    /// </summary>
    public void MoveBlockX(int x) // Move blocks in X axis 
    {
        MoveSound.Play();
        // Any input is reduced to ±1. Mathf.Sign(0) returns 1, so 0 moves in the positive
        // direction.
        x = (int)Mathf.Sign(x);
        BloxorzPosition leadPos = new BloxorzPosition(-1,-1); // The cell the move starts from: the single cell, or the leading cube
        if (currMvmntType[BlockOccupation.x, BlockOccupation.y] == 1) // depending on where the true position of player located on the 3*3 matrix
        { 
            leadPos.ChangePosition(playerPos[currPlayerBlock].x, playerPos[currPlayerBlock].y);
        }
        else
        {
            // The expression maps -1 to cube 0 and +1 to cube 1. This picks the cube on the
            // leading side, and it relies on index 0 being the lower cube.
            leadPos.ChangePosition(playerPos[(int)(0.5f + 0.5f * x)].x, playerPos[(int)(0.5f + 0.5f * x)].y);
        }
        BloxorzPosition currOcc = new BloxorzPosition(BlockOccupation.x, BlockOccupation.y);
        // At an edge the step is reflected, using the mirror symmetry of the matrix. For example,
        // 0 with -1 becomes 1.
        if(BlockOccupation.x == 0 && x < 0|| BlockOccupation.x == 2 && x > 0 ) { BlockOccupation.x -= x; }
        else { BlockOccupation.x += x; }
        // The new state covers one cell, so the block tips from lying to standing and lands one
        // cell past the leading cube.
        if(currMvmntType[BlockOccupation.x, BlockOccupation.y] == 1) // depending on where the new position is on matrix set rotation
        {                                                            // call various functions
            if(currMvmntType == BlockMvmnt) 
            {
                RotationEdge = playerBlock[currPlayerBlock].transform.position + Vector3.right * x - Vector3.up * 0.5f;
            }
            else
            { RotationEdge = playerBlock[currPlayerBlock].transform.position + Vector3.right * 0.5f * x - Vector3.up * 0.5f; }
            RSideToUp = x;
            SetOnePos(leadPos.x + x, leadPos.y);
        }
        else if (currMvmntType[currOcc.x, currOcc.y] == 1)
        {
            if(currMvmntType == BlockMvmnt)
            {
                RotationEdge = playerBlock[currPlayerBlock].transform.position - Vector3.up + Vector3.right * x * 0.5f;
            }
            else { RotationEdge = playerBlock[currPlayerBlock].transform.position - Vector3.up * 0.5f + Vector3.right * x * 0.5f; }
           
            UpToRSide = x;
            // The cube with the lower x goes first, which preserves the index order. For example,
            // from x=3 moving -1, the block covers 1 and 2.
            if (x > 0) { SetTwoPos(leadPos.x + x, leadPos.y, leadPos.x + x + x, leadPos.y); } // the cube with the lower coordinate goes first
            else { SetTwoPos(leadPos.x + x + x, leadPos.y, leadPos.x + x, leadPos.y); }
        }
        else
        {
            // A lying block rolls sideways. Both cells shift by one and the row values stay as
            // they were.
            RotationEdge = playerBlock[currPlayerBlock].transform.position - Vector3.up * 0.5f + Vector3.right * x * 0.5f;
            RSideToSide = x;
            SetTwoPos(leadPos.x + x, playerPos[0].y, leadPos.x + x, playerPos[1].y);
        }
        // The middle cell is never kept. It is pushed one further, so that (1,1) becomes (2,1) or
        // (0,1), the lying-along-y state after a sideways roll.
        if(BlockOccupation.x == 1 && BlockOccupation.y == 1) // Check if the block is in middle of matrix to change for true position which will be showen for player
        {
            BlockOccupation.x += x;
        }
    }

    public void MoveBlockY(int y) // Move blocks in Y axis, using same logic as above method
    {
        // ***Check above method for more comments
        MoveSound.Play();
        y = (int)Mathf.Sign(y);
        BloxorzPosition leadPos = new BloxorzPosition(-1, -1);
        if (currMvmntType[BlockOccupation.x, BlockOccupation.y] == 1) 
        {
            leadPos.x = playerPos[currPlayerBlock].x;
            leadPos.y = playerPos[currPlayerBlock].y;
        }
        else
        {
            leadPos.x = playerPos[(int)(0.5f + 0.5f * y)].x;
            leadPos.y = playerPos[(int)(0.5f + 0.5f * y)].y;
        }
        int currOccX = BlockOccupation.x, currOccY = BlockOccupation.y;
        if (BlockOccupation.y == 0 && y < 0 || BlockOccupation.y == 2 && y > 0)
        { BlockOccupation.y -= y; }
        else { BlockOccupation.y += y; }
        if (currMvmntType[BlockOccupation.x, BlockOccupation.y] == 1)
        {
            if(currMvmntType == BlockMvmnt)
            { RotationEdge = playerBlock[currPlayerBlock].transform.position + Vector3.forward * y - Vector3.up * 0.5f; }
            else { RotationEdge = playerBlock[currPlayerBlock].transform.position + Vector3.forward * 0.5f * y - Vector3.up * 0.5f; }
            FSideToUp = y;
            SetOnePos(leadPos.x, leadPos.y + y);
        }
        else if (currMvmntType[currOccX, currOccY] == 1)
        {
            if (currMvmntType == BlockMvmnt)
            {RotationEdge = playerBlock[currPlayerBlock].transform.position - Vector3.up + Vector3.forward * y*0.5f;}
            else { RotationEdge = playerBlock[currPlayerBlock].transform.position - Vector3.up * 0.5f + Vector3.forward * y * 0.5f; }
            UpToFSide = y;
            if (y > 0) { SetTwoPos(leadPos.x, leadPos.y + y, leadPos.x, leadPos.y + y + y); }
            else { SetTwoPos(leadPos.x, leadPos.y + y + y, leadPos.x, leadPos.y + y); }
        }
        else 
        {
            RotationEdge = playerBlock[currPlayerBlock].transform.position - Vector3.up * 0.5f + Vector3.forward * 0.5f * y;
            FSideToSide = y; 
            SetTwoPos(playerPos[0].x, leadPos.y + y, playerPos[1].x, leadPos.y + y);
        }
        if (BlockOccupation.x == 1 && BlockOccupation.y == 1)
        {
            BlockOccupation.y += y;
        }
    }
}
