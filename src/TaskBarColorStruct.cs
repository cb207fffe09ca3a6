using System.Drawing;
namespace largetrayclock
{
    #region struct TaskBarColorStruct
    /// <summary>The taskbar's colour as read, the same colour opaque, and whether it is dark.</summary>
    public struct TaskBarColorStruct
    {
        public Color OriginalColor;
        public Color A255Color;
        public bool  IsDark;
    }
    #endregion
}
