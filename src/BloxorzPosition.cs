/// <summary>
/// A cell of the level grid, or of the 3*3 matrix of block states: x is the column, y the row.
/// </summary>
public class BloxorzPosition
{
    public int x, y;

    public BloxorzPosition(int x, int y)
    {
        ChangePosition(x, y);
    }

    public void ChangePosition(int x, int y)
    {
        this.x = x;
        this.y = y;
    }
}
