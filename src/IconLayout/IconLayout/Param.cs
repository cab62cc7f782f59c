#region history
/****************************history******************************
 * 20121216 added AbsorbIcon param
 * ****************************history******************************
 */

#endregion
namespace IconLayout
{
    #region AbsorbIcon
    // 取icon图标的几个点的阈值
    public class AbsorbIcon
    {
        /// <summary>
        /// Read-only threshold fixed at 10, with no setter.
        /// </summary>
        public static int AbsorbIconPixels
        {
            get
            {
                return _pixels;
            }
        }
        static int _pixels = 10;
    }
    #endregion

    // 所有的尺寸要乘以这些地倍数，一般是放大，方便画矢量线。
    public class LayoutTimes
    {
        /// <summary>
        /// The factor 2 is copied into static fields of IconInfo and IconInfoWrapper when those
        /// types initialize. A change made after they are first used would not reach them.
        /// </summary>
        public static int Times
        {
            get
            {
                return _times;
            }
        }
        static int _times = 2;
    }

    // 取点方法容差
    public class DrawLinePixels
    {
        /// <summary>
        /// Tolerance of 10 pixels, exposed read-only.
        /// </summary>
        public static int Pixel
        {
            get
            {
                return _pixel;
            }
        }
        static int _pixel = 10;
    }

    // 记录画线的两个点
    public class DrawLineTwoPoint
    {
        /// <summary>
        /// Both points stay at (0, 0) until assigned.
        /// </summary>
        System.Drawing.Point _startPoint;
        System.Drawing.Point _endPoint;
        public System.Drawing.Point StartPoint { get { return _startPoint; } set { _startPoint = value; } }
        public System.Drawing.Point EndPoint { get { return _endPoint; } set { _endPoint = value; } }
    }
}
