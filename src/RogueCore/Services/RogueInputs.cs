namespace RogueCore.Services
{
    /// <summary>
    /// Ids of the input buttons. Replays record these numbers, so the values must not change.
    /// </summary>
    public enum RogueInputs
    {
        Confirm = 0,
        Cancel = 1,
        North = 2,
        South = 3,
        East = 4,
        West = 5,
        NorthEast = 6,
        NorthWest = 7,
        SouthEast = 8,
        SouthWest = 9,
        UpLevel = 10,
        DownLevel = 11,
        Rest = 12,
        Pickup = 13,
        Drop = 14,
        Equip = 15,
        Inventory = 16,
        Help = 17,
        RangeAction = 18,
        RangeNext = 19,
        ZoomIn = 20,
        ZoomOut = 21,
        Everything = 22
    }
}
