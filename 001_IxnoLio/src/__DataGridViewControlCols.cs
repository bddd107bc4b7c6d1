namespace IxnoLio
{
    /// <summary>
    /// Indexes of frmIssue's grid columns, in the order frmIssue.BuildGrid creates them. The form
    /// casts them to int to reach a cell, so a column added to BuildGrid needs its name here at
    /// the same place.
    /// </summary>
    internal enum __DataGridViewControlCols
    {
        Serial = 0,
        ItemID = 1,
        ItemName = 2,
        UnitID = 3,
        UnitName = 4,
        UnitQty = 5,
        UnitPrice = 6,
        DiscountPercent = 7,
        DiscountValue = 8,
        TotalValue = 9,
        TotalQty = 10
    }
}
