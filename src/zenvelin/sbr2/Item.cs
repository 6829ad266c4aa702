using System;

namespace zenvelin.sbr2
{
    /// <summary>
    /// An item the player owns: it improves one mechanic, the more the higher its quality.
    /// </summary>
    [Serializable]
    public class Item
    {
        public Mechanic Mechanic;
        public ItemQuality ItemQuality;

        public Item(Mechanic mechanic, ItemQuality itemQuality)
        {
            Mechanic = mechanic;
            ItemQuality = itemQuality;
        }
    }
}
