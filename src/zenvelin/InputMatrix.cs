using System.Collections.Generic;

namespace zenvelin
{
    /// <summary>
    /// Keeps the open screens in the order they were opened; only the most recently opened one
    /// receives input, and closing it hands input back to the one opened before.
    /// </summary>
    public class InputMatrix
    {
        protected List<IUiBaseForMatrix> openScreens = new List<IUiBaseForMatrix>();

        public void Open(IUiBaseForMatrix screen)
        {
            openScreens.Remove(screen);
            openScreens.Add(screen);
        }

        public void Close(IUiBaseForMatrix screen)
        {
            openScreens.Remove(screen);
        }

        public bool IsReceivingInput(IUiBaseForMatrix screen)
        {
            return openScreens.Count > 0 && openScreens[openScreens.Count - 1] == screen;
        }
    }
}
