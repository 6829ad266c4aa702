using System;

namespace zenvelin.sbr2
{
    /// <summary>
    /// An amount of one resource: a reward, a price or what a save game owns.
    /// </summary>
    [Serializable]
    public class ResourceAmount
    {
        public Resource Resource;
        public int Amount;

        public ResourceAmount(Resource resource, int amount)
        {
            Resource = resource;
            Amount = amount;
        }
    }
}
