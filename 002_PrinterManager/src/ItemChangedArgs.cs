using System;

/// <summary>
/// Raised by a page when its sidebar item is to be enabled or disabled.
/// </summary>
public sealed class ItemChangedArgs : EventArgs
{
    private int itemIndex;

    private bool itemState;

    public ItemChangedArgs(int itemIndex, bool itemState)
    {
        this.itemIndex = itemIndex;
        this.itemState = itemState;
    }

    public int GetItemIndex()
    {
        return this.itemIndex;
    }

    public bool GetItemState()
    {
        return this.itemState;
    }
}
