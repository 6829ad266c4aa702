namespace zenvelin.sbr2
{
    /// <summary>
    /// The kinds of foliage the generator places, each with its own prefab list in FoliageSettings.
    /// </summary>
    public enum FoliageType
    {
        Tree,
        Rock,
        Grass,
        Bush,
        Stuff
    }
}
