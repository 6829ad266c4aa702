using System;
using System.Collections.Generic;

namespace zenvelin.sbr2
{
    /// <summary>
    /// The items a save game owns.
    /// </summary>
    [Serializable]
    public class Inventory
    {
        public List<Item> Items = new List<Item>();

        public void AddNewItem(Item item)
        {
            Items.Add(item);
        }
    }
}
