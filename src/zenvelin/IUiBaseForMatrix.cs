namespace zenvelin
{
    /// <summary>
    /// A screen of the UI that the InputMatrix can give input to.
    /// </summary>
    public interface IUiBaseForMatrix
    {
    }
}
