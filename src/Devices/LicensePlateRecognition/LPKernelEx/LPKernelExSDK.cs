using System.Runtime.InteropServices;

namespace GaltaTra.Devices.LicensePlateRecognition.LPKernelEx
{
    /// <summary>
    /// The imports load the library from SDKPATH on the first call to any of them. If the file
    /// cannot be found there, that call throws DllNotFoundException instead of returning false.
    /// </summary>
    internal class LPKernelExSDK
    {
        /// <summary>
        /// The backslash separators tie this relative path to Windows. It is resolved by the native
        /// loader, not by the config file location.
        /// </summary>
        private const string SDKPATH = "Devices\\Libraries\\LicenseRecognitions\\LPKernelEx.dll";

        /// <summary>
        /// 初始化车牌识别接口.必须首先调用此函数进行初始化后才可以使用车牌识别功能。
        /// </summary>
        /// <param name="reserved">保留参数，必须设置为1</param>
        /// <returns>初始化成功则返回true, 否则返回false。</returns>
        [DllImport(SDKPATH, EntryPoint = "LPR_InitEx")]
        public static extern bool LPR_InitEx(uint reserved);

        /// <summary>
        /// 设置车牌图像格式。
        /// 图像格式是指待识别的图像是如何摆放的，比如未压缩的常见的图像有Bitmap和Raw两种格式，
        /// Bitmap是自底向顶摆放的，并且按照B、G、R顺序来摆放像素；而Raw格式是自顶向下摆放的，并且按照R、G、Y顺序摆放像素。
        /// 和定义图像格式相关的函数是LPR_ImageFormat。
        /// LPR_ImageFormat必须是在此函数之后调用才可以生效，如果需要以不同的图像格式来识别同一幅图像，那么需要在调用一次此函数后再调用LPR_ImageFormat.
        /// </summary>
        /// <param name="bMovingImage">该图像是否活动图像，默认为false</param>
        /// <param name="bFlipVertical">要识别的图像上边缘在存储时是否在底端。默认为false</param>
        /// <param name="nColorOrder">要识别的图像颜色分量的顺序，1=BGR, 2=RBG, 3=GBR, 4=GRB, 5=BRG, 6=RGB</param>
        /// <param name="bVertCompress">该图像是否垂直方向压缩过。默认为false</param>
        /// <param name="nMinPlateWidth">允许的最小车牌宽度(注：必须是>=48的值)。</param>
        /// <param name="nMaxPlateWidth">允许的最大车牌宽度(注：必须是<400的值)。</param>
        /// <param name="bDwordAligned">该图像是否4字节对齐方式。默认为true</param>
        /// <param name="bInputHalfHeightImage">该图像是否半高扫描得来。注意：目前本参数无效。默认为false</param>
        /// <param name="OutputSingleFrame">识别视频时是否输出每一帧识别结果待定。</param>
        /// <param name="bCarLogo">是否识别车牌上的品牌标志。默认为false</param>
        /// <param name="bShadow">是否识别背光车牌。默认为false</param>
        /// <param name="nChannel">要设置的通道数量(识别图像)/通道索引(识别视频)。只要是1, 2, 4, 8, 16都可以，例如nChannel=4，则开辟4个通道用于识别图像或视频</param>
        /// <returns>如果设置成功则返回true, 否则返回false。</returns>
        [DllImport(SDKPATH, EntryPoint = "LPR_SetImageFormat")]
        public static extern bool LPR_SetImageFormat(
            bool bMovingImage = false,
            bool bFlipVertical = false,
            int nColorOrder = 1,
            bool bVertCompress = false,
            int nMinPlateWidth = 60,
            int nMaxPlateWidth = 399,
            bool bDwordAligned = true,
            bool bInputHalfHeightImage = false,
            bool OutputSingleFrame = true,
            bool bCarLogo = false,
            bool bShadow = false,
            int nChannel = 1);

        /// <summary>
        /// 识别待识别文件，支持bmp、png和jpg格式。
        /// </summary>
        /// <param name="lpszFileName">要识别的文件全路径(支持bmp，jpg和png等图片格式)。</param>
        /// <param name="lpszPlateFile">保存车牌文件全路径文件名。如果不为NULL则保存为bmp文件。</param>
        /// <param name="pResult">返回识别结果</param>
        /// <param name="RecogNum">识别数量</param>
        /// <param name="rcRange">识别车牌区域。</param>
        /// <param name="nChIndex">通道索引。可选择值为0~nChannel-1，其中nChannel是LPR_SetImageFormat设置的通道数量。</param>
        /// <returns></returns>
        [DllImport(SDKPATH, EntryPoint = "LPR_FileEx")]
        public static extern bool LPR_FileEx(string lpszFileName,
            char[] lpszPlateFile,
            [Out][In] TH_PlateResult[] pResult,
            ref int RecogNum,
            ref TH_RECT rcRange,
            int nChIndex);

        /// <summary>
        /// 释放车牌识别接口，停止识别
        /// </summary>
        /// <param name="reserved">保留参数，必须设置为1</param>
        [DllImport(SDKPATH, EntryPoint = "LPR_UninitEx")]
        public static extern void LPR_UninitEx(uint reserved);

        /// <summary>
        /// This must match the native structure field for field in order, type and SizeConst. A
        /// change to any one of them shifts every later field and corrupts the whole result. No
        /// CharSet is set, so the char arrays marshal under the default ANSI char set, one byte per
        /// element.
        /// </summary>
        public struct TH_PlateResult
        {
            /// <summary>
            /// 车牌号,如川AT1237，其中masklicense为车牌置信度
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] license;

            /// <summary>
            /// 车牌颜色:由输出车牌类型决定
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public char[] color;

            /// <summary>
            /// 车牌颜色代码。nColor=0白色，1黄色，2蓝色，3黑色，4绿色。
            /// </summary>
            public int nColor;

            /// <summary>
            /// 车牌类型。nType = 0未知车牌;1大型民用车;2摩托车;3教练车;4警车;5农用车;6港澳无牌;7领事馆车牌;8车牌未知;9港澳入出境;10经济开发区民用车
            /// </summary>
            public int nType;

            /// <summary>
            /// 置信度百分比，三个字节分别为车牌的整体置信度，颜色置信度和汉字置信度。
            /// </summary>
            public int nConfidence;

            /// <summary>
            /// 车牌亮度百分比，0～100。
            /// </summary>
            public int nBright;

            /// <summary>
            /// 车辆牌号方向。nDirection = 0未知; 1上; 2下; 3左; 4右
            /// </summary>
            public int nDirection;

            /// <summary>
            /// 车牌位置，保存车牌在图像中的位置。左上角坐标为：rcLocation.left，rcLocation.top；右下角坐标为：rcLocation.right, rcLocation.bottom。
            /// </summary>
            public TH_RECT rcLocation;

            /// <summary>
            /// 识别这个车牌所用的时间，单位是毫秒，该识别时间是3D识别算法的运行时间，不包含车牌获取图像和二值化的时间。只有该字段不为0时其它字段才有效，否则表示识别内部出现异常。
            /// </summary>
            public int nTime;

            /// <summary>
            /// 平均车身亮度
            /// </summary>
            public byte nCarBright;

            /// <summary>
            /// 车身颜色代号
            /// </summary>
            public byte nCarColor;

            /// <summary>
            /// 预留空间
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public char[] reserved;
        }

        /// <summary>
        /// The explicit offsets give four 4-byte ints, 16 bytes in all, the same layout a
        /// sequential struct would have. Keep the offsets in step if a field is added.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct TH_RECT
        {
            /// <summary>
            /// 矩形的左边坐标
            /// </summary>
            [FieldOffset(0)] public int left;

            /// <summary>
            /// 矩形的上边坐标
            /// </summary>
            [FieldOffset(4)] public int top;

            /// <summary>
            /// 矩形的右边坐标
            /// </summary>
            [FieldOffset(8)] public int right;

            /// <summary>
            /// 矩形的下边坐标
            /// </summary>
            [FieldOffset(12)] public int bottom;
        }
    }
}
