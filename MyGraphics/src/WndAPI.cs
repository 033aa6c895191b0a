/*
 * Lets Windows Forms Graphics objects draw with raw GDI pens, raster modes and world transforms,
 * and declares the native functions, structures and constants this needs. Each drawing helper
 * follows one sequence: it takes an HDC from the Graphics, creates a pen (and sometimes a hollow
 * brush), saves and sets the raster and background modes, and selects its objects. It then draws,
 * restores the old modes and objects, releases the HDC and deletes what it created. Text
 * measurement selects a font handle into either the Graphics HDC or the screen DC and has DrawText
 * compute a bounding rectangle instead of drawing. Matrix values are copied into an XFORM in
 * advanced graphics mode, and RestoreTransform puts back the identity transform and the saved
 * mode. The NOTXOR previews of a drag (Rectangle32, Ellipse32, DrawPoints32) take no HDC: they
 * invert the outline on screen through ControlPaint, in the client coordinates of the control that
 * holds the mouse, or else of the one under the pointer, so drawing the same outline twice still
 * erases it.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace MyGraphics
{
	/// <summary>
	/// 定义一个包含Windows API函数的类WndAPI
	/// </summary>
	[Serializable()]
	public class WndAPI
	{
		#region Api函数声明

		#region User32.dll函数
		/// <summary>
		/// GetTextSize and GetDeviceCaps(int) call this with IntPtr.Zero to get a DC for the whole
		/// screen, and each such DC is returned through ReleaseDC with the same window handle.
		/// </summary>
		[DllImport("User32.dll")]
		public static extern IntPtr GetDC(IntPtr hWnd); 
		[DllImport("User32.dll")]
		public static extern Int32 ReleaseDC(IntPtr hWnd, IntPtr hDC); 
		/// <summary>
		/// With DT_CALCRECT in uFormat, DrawText draws nothing and only updates lpRect to the text
		/// bounds; an nCount of -1 makes it measure up to the string's terminator.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int DrawText(IntPtr hDC, string text, int nCount, ref RECT lpRect, int uFormat);
		[DllImport("user32.dll")]
		public static extern IntPtr LoadImage(IntPtr hinst, string lpszName, int uType, int cxDesired, int cyDesired, int fuLoad);
		[DllImport("user32")]
		public static extern short GetKeyState(int nVirtKey);
		[DllImport("user32")]
		public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr IParam);
		[DllImport("user32")]
		public static extern bool ReleaseCapture();
		[DllImport("user32")]
		public static extern int GetWindowRect(IntPtr hWnd, ref RECT lpRect);

		#endregion

		#region kernel32.dll函数
		/// <summary>
		/// Computes nNumber * nNumerator / nDenominator with a 64-bit intermediate and rounds the
		/// result; it returns -1 on overflow or when nDenominator is zero.
		/// </summary>
		[DllImport("Kernel32")]
		public static extern Int32 MulDiv(Int32 nNumber, Int32 nNumerator, Int32 nDenominator);
		[DllImport("kernel32")]
		public static extern uint GetLastError();
		[DllImport("kernel32")]
		public static extern int FormatMessage(int dwFlags, IntPtr lpSource, int dwMessageId, int dwLanguageId, ref string lpBuffer, int nSize, int Arguments);
		[DllImport("kernel32")]
		public static extern bool CloseHandle(IntPtr hObject);
		#endregion

		#region gdi32.dll函数
		[DllImport("gdi32.dll")]
		public static extern bool Ellipse(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);
		/// <summary>
		/// Returns the previous raster mode, which every drawing helper keeps so it can put it back
		/// before releasing the HDC.
		/// </summary>
		[DllImport("gdi32.dll")]
		unsafe public static extern int SetROP2(IntPtr hdc, int fnDrawMode);
		[DllImport("gdi32.dll")]
		public static extern bool RoundRect(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidth, int nHeight);
		[DllImport("gdi32.dll")]
		unsafe public static extern int SetBkMode(IntPtr hdc, int iBkMode);
		[DllImport("gdi32.dll")]
		unsafe public static extern int SetBkColor(IntPtr hdc, int crColor);
		[DllImport("gdi32.dll")]
		unsafe public static extern int SetPixel(IntPtr hdc, int X, int Y, int crColor);
		[DllImport("gdi32.dll")]
		unsafe public static extern bool Rectangle(IntPtr hdc, int ulCornerX, int ulCornerY, int lrCornerX, int lrCornerY);
		[DllImport("gdi32.dll")]
		unsafe public static extern bool MoveToEx(IntPtr hdc, int X, int Y, int n);
		[DllImport("gdi32.dll")]
		unsafe public static extern bool LineTo(IntPtr hdc, int X, int Y);
		/// <summary>
		/// lppt points at an array of POINT, and cCount must be a multiple of three: two control
		/// points and one end point per curve, starting from the current position.
		/// </summary>
		[DllImport("gdi32.dll")]
		unsafe public static extern bool PolyBezierTo(IntPtr hdc, POINT* lppt, uint cCount);
		[DllImport("gdi32.dll")]
		unsafe public static extern IntPtr CreatePen(int fnPenStyle, int nWidth, int crColor);
		/// <summary>
		/// This overload builds geometric or user-styled pens from a LOGBRUSH; lpStyle is read only
		/// for PS_USERSTYLE, with nStyleCount entries.
		/// </summary>
		[DllImport("gdi32.dll")]
		unsafe public static extern IntPtr CreatePen(int fnPenStyle, int nWidth, ref LOGBRUSH pLogBrush, int nStyleCount, [In] uint* lpStyle);
		[DllImport("gdi32.dll")]
		unsafe public static extern IntPtr CreateBrushIndirect(ref LOGBRUSH lplb);
		/// <summary>
		/// Returns the object of the same kind that was selected before. Callers keep it and
		/// reselect it before deleting their own pen or brush, because GDI will not delete an
		/// object that is still selected into a DC.
		/// </summary>
		[DllImport("gdi32.dll", CharSet=CharSet.Auto)]
		unsafe public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
		[DllImport("gdi32.dll", CharSet=CharSet.Auto)]
		unsafe public static extern bool SetMiterLimit(IntPtr hdc, ref float eNewLimit, ref float peOldLimit);
		[DllImport("gdi32.dll")]
		unsafe public static extern bool DeleteObject(IntPtr hObject);
		[DllImport("gdi32.dll")]
		unsafe public static extern uint GetKerningPairs(IntPtr hdc, uint nNumPairs, ref KERNINGPAIR lpkrnpair);
		[DllImport("gdi32.dll")]
		unsafe public static extern int GetPath(IntPtr hdc, POINT* lpPoints, byte* lpTypes, int nSize);
		[DllImport("gdi32.dll")]
		unsafe public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
		[DllImport("gdi32.dll")]
		unsafe public static extern int GetMapMode(IntPtr hdc);
		[DllImport("gdi32.dll")]
		unsafe public static extern int SetMapMode(IntPtr hdc, int fnMapMode);
		[DllImport("gdi32.dll")]
		unsafe public static extern bool SetWindowExtEx(IntPtr hdc, int nXExtent, int nYExtent, ref SIZE lpSize);
		[DllImport("gdi32.dll")]
		unsafe public static extern bool SetViewportExtEx(IntPtr hdc, int nXExtent, int nYExtent, ref SIZE lpSize);
		[DllImport("gdi32.dll")]
		unsafe public static extern bool SetWindowOrgEx(IntPtr hdc, int X, int Y, ref POINT lpPoint);
		[DllImport("gdi32.dll")]
		unsafe public static extern POINT GetWindowOrgEx(IntPtr hdc, ref POINT lpPoint);
		/// <summary>
		/// Takes effect only while the DC is in GM_ADVANCED; the Matrix overload further down
		/// switches the mode before calling this.
		/// </summary>
		[DllImport("gdi32", CharSet=CharSet.Auto)]
		unsafe public static extern bool SetWorldTransform(IntPtr hdc, ref XFORM lpXform);
		[DllImport("gdi32", CharSet=CharSet.Auto)]
		unsafe public static extern bool GetWorldTransform(IntPtr hdc, ref XFORM lpXform);
		[DllImport("gdi32", CharSet=CharSet.Auto)]
		unsafe public static extern int SetGraphicsMode(IntPtr hdc, int iMode);
		[DllImport("gdi32.dll")]
		unsafe public static extern int SetTextColor(IntPtr hdc, int crColor);

		[DllImport("gdi32.dll")]
		unsafe public static extern bool BeginPath(IntPtr hdc);
		[DllImport("gdi32.dll")]
		unsafe public static extern bool EndPath(IntPtr hdc);
		[DllImport("gdi32.dll")]
		unsafe public static extern int StrokePath(IntPtr hdc);
		[DllImport("gdi32.dll")]
		unsafe public static extern int StrokeAndFillPath(IntPtr hdc);
		[DllImport("gdi32.dll")]
		unsafe public static extern int FillPath(IntPtr hdc);
		[DllImport("gdi32.dll")]
		unsafe public static extern int SelectClipPath(IntPtr hdc, int nMode);
		[DllImport("gdi32.dll")]
		unsafe public static extern int FlattenPath(IntPtr hdc);
		[DllImport("gdi32.dll")]
		unsafe public static extern bool WidenPath(IntPtr hdc);
		[DllImport("gdi32.dll")]
		unsafe public static extern bool CloseFigure(IntPtr hdc);
		[DllImport("gdi32.dll")]
		public static extern IntPtr ExtCreateRegion(IntPtr lpXform, Int32 nCount, IntPtr lpRgnData);
		#endregion

		#endregion

		#region 结构体定义

		
		#region POINT
		/// <summary>
		/// Matches the native POINT layout of two 32-bit ints, so arrays of it can be passed by
		/// pointer to PolyBezierTo and GetPath.
		/// </summary>
		unsafe public struct POINT
		{
			public int x;
			public int y;
			/// <summary>
			/// Converts to System.Drawing.Point so path points can be used with managed drawing
			/// code.
			/// </summary>
			public Point ToPoint()
			{
				return new Point(x,y);
			}
		}
		#endregion

		#region LOGBRUSH
		/// <summary>
		/// lbStyle takes a BrushStyles value, lbColor a COLORREF built by RGB, and lbHatch a
		/// HatchStyles value when the style is BS_HATCHED.
		/// </summary>
		unsafe public struct LOGBRUSH
		{
			public int lbStyle;
			public int lbColor;
			public int lbHatch;
		};
		#endregion

		#region KERNINGPAIR
		unsafe public struct KERNINGPAIR
		{
			public uint wFirst;
			public uint wSecond;
			public int iKernAmount;
		}
		#endregion

		#region SIZE
		/// <summary>
		/// Receives the previous extents from SetWindowExtEx and SetViewportExtEx.
		/// </summary>
		unsafe public struct SIZE
		{
			public int cx;
			public int cy;
		}
		#endregion

		#region COMPOSITIONFORM
		public struct COMPOSITIONFORM
		{
			/// <summary>
			/// dwStyle takes the CFS_ constants declared further down.
			/// </summary>
			public uint dwStyle;
			public POINT ptCurrentPos;
			public RECT rcArea;
		}
		#endregion

		#region RECT
		/// <summary>
		/// RECT 结构体
		/// </summary>
		[Serializable()]
		public struct RECT 
		{
			/// <summary>
			/// GDI treats right and bottom as exclusive edges, so width is right - left and height
			/// is bottom - top, as GetTextSize computes them.
			/// </summary>
			public int left; 
			public int top; 
			public int right; 
			public int bottom; 
		}
		#endregion

		#region XFORM
		/// <summary>
		/// GDI32 API 常量与结构体定义。C#编程，调用API函数。
		/// </summary>
		[Serializable()]
		unsafe public struct XFORM 
		{
			/// <summary>
			/// Maps a point as x' = x*eM11 + y*eM21 + eDx and y' = x*eM12 + y*eM22 + eDy, the same
			/// element order as Matrix.Elements.
			/// </summary>
			public float eM11;
			public float eM12;
			public float eM21;
			public float eM22;
			public float eDx;
			public float eDy;
		}
		#endregion
		
		#endregion

		#region 定义值常量和枚举类型

		#region enum BrushStyles
		public enum BrushStyles:int
		{
			BS_SOLID = 0,
			BS_NULL = 1,
			/// <summary>
			/// An alias of BS_NULL, so both have the value 1 and produce a brush that paints
			/// nothing.
			/// </summary>
			BS_HOLLOW =    BS_NULL,
			BS_HATCHED = 2,
			BS_PATTERN = 3,
			BS_INDEXED = 4,
			BS_DIBPATTERN = 5,
			BS_DIBPATTERNPT = 6,
			BS_PATTERN8X8 = 7,
			BS_DIBPATTERN8X8 = 8,
			BS_MONOPATTERN = 9,
		}
		#endregion

		#region enum HatchStyles
		public enum HatchStyles:int
		{
			HS_HORIZONTAL		= 0,       /* ----- */
			HS_VERTICAL		= 1,       /* ||||| */
			HS_FDIAGONAL		= 2,       /* \\\\\ */
			HS_BDIAGONAL		= 3,       /* ///// */
			HS_CROSS			= 4,       /* +++++ */
			HS_DIAGCROSS		= 5,   /* xxxxx */
			// The same styles under the names of System.Drawing.Drawing2D.HatchStyle, with its
			// numbers.
			Horizontal			= HS_HORIZONTAL,
			Vertical			= HS_VERTICAL,
			ForwardDiagonal		= HS_FDIAGONAL,
			BackwardDiagonal	= HS_BDIAGONAL,
			Cross				= HS_CROSS,
			DiagonalCross		= HS_DIAGCROSS,
			DarkDownwardDiagonal	= 20
		}
		#endregion

		#region PenStyle
		/// <summary>
		/// Values are combined with OR: one line style in the low nibble, plus an end cap, a join
		/// and a pen type, each isolated by its mask. For example PS_GEOMETRIC | PS_JOIN_MITER |
		/// PS_ENDCAP_FLAT | PS_DASH is 0x12201.
		/// </summary>
		public class PenStyle
		{
			public const int PS_SOLID	= 0;
			public const int PS_DASH	= 1;       /* -------  */
			public const int PS_DOT	= 2;       /* .......  */
			public const int PS_DASHDOT  = 3;       /* _._._._  */
			public const int PS_DASHDOTDOT = 4;     /* _.._.._  */
			public const int PS_NULL	= 5;
			public const int PS_INSIDEFRAME = 6;
			public const int PS_USERSTYLE = 7;
			public const int PS_ALTERNATE = 8;
			public const int PS_STYLE_MASK= 0x0000000F;

			public const int PS_ENDCAP_ROUND    = 0x00000000;
			public const int PS_ENDCAP_SQUARE   = 0x00000100;
			public const int PS_ENDCAP_FLAT     = 0x00000200;
			public const int PS_ENDCAP_MASK     = 0x00000F00;

			public const int PS_JOIN_ROUND      = 0x00000000;
			public const int PS_JOIN_BEVEL      = 0x00001000;
			public const int PS_JOIN_MITER      = 0x00002000;
			public const int PS_JOIN_MASK       = 0x0000F000;

			public const int PS_COSMETIC		= 0x00000000;
			public const int PS_GEOMETRIC		= 0x00010000;
			public const int PS_TYPE_MASK		= 0x000F0000;
		}
		#endregion
		
		#region enum DrawMode
		public enum DrawMode:int
		{
			R2_BLACK =        1,   /*  0       */
			R2_NOTMERGEPEN =  2,   /* DPon     */
			R2_MASKNOTPEN =   3,   /* DPna     */
			R2_NOTCOPYPEN =   4,   /* PN       */
			R2_MASKPENNOT =   5,   /* PDna     */
			R2_NOT =          6,   /* Dn       */
			R2_XORPEN =       7,   /* DPx      */
			R2_NOTMASKPEN =   8,   /* DPan     */
			R2_MASKPEN =      9,   /* DPa      */
			/// <summary>
			/// Each pixel becomes NOT(destination XOR pen). With the black pen the helpers use, a
			/// first draw inverts the pixels and a second identical draw restores them.
			/// </summary>
			R2_NOTXORPEN =    10,  /* DPxn     */
			R2_NOP =          11,  /* D        */
			R2_MERGENOTPEN =  12,  /* DPno     */
			/// <summary>
			/// The pen color simply replaces the destination pixel, so a second draw does not erase
			/// the first.
			/// </summary>
			R2_COPYPEN =      13,  /* P        */
			R2_MERGEPENNOT =  14,  /* PDno     */
			R2_MERGEPEN =     15,  /* DPo      */
			R2_WHITE =        16,  /* 1        */
			R2_LAST =         16
		}
		#endregion

		#region enum DrawTextFormatFlags
		/// <summary>
		/// drawTextFormat枚举值常量（常见）
		/// </summary>
		public enum DrawTextFormatFlags:int
		{
			/// <summary>
			/// DT_TOP and DT_LEFT are zero and act as the defaults, so a test for them with AND
			/// always fails.
			/// </summary>
			DT_TOP							=  0x00000000,
			DT_LEFT							=  0x00000000,
			DT_CENTER						=  0x00000001,
			DT_RIGHT						=  0x00000002,
			DT_VCENTER						=  0x00000004,
			DT_BOTTOM						=  0x00000008,
			DT_WORDBREAK					=  0x00000010,
			DT_SINGLELINE					=  0x00000020,
			DT_EXPANDTABS					=  0x00000040,
			DT_TABSTOP						=  0x00000080,
			DT_NOCLIP						=  0x00000100,
			DT_EXTERNALLEADING				=  0x00000200,
			DT_CALCRECT						=  0x00000400,
			DT_NOPREFIX						=  0x00000800,
			DT_INTERNAL						=  0x00001000,
	
			DT_EDITCONTROL					=  0x00002000,
			DT_PATH_ELLIPSIS				=  0x00004000,
			DT_END_ELLIPSIS					=  0x00008000,
			DT_MODIFYSTRING					=  0x00010000,
			DT_RTLREADING					=  0x00020000,
			DT_WORD_ELLIPSIS				=  0x00040000,

		}
		#endregion

		#region enum FormatMessageFlags
		public enum FormatMessageFlags:int
		{
			/// <summary>
			/// ALLOCATE_BUFFER makes the call allocate the output buffer itself, and MAX_WIDTH_MASK
			/// holds a line-width limit in its low byte rather than a flag.
			/// </summary>
			FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x00000100,
			FORMAT_MESSAGE_IGNORE_INSERTS  = 0x00000200,
			FORMAT_MESSAGE_FROM_STRING     = 0x00000400,
			FORMAT_MESSAGE_FROM_HMODULE    = 0x00000800,
			FORMAT_MESSAGE_FROM_SYSTEM     = 0x00001000,
			FORMAT_MESSAGE_ARGUMENT_ARRAY  = 0x00002000,
			FORMAT_MESSAGE_MAX_WIDTH_MASK  = 0x000000FF,
		}
		#endregion

		#region enum GraphicsModes
		/// <summary>
		/// World transforms work only in GM_ADVANCED; GM_COMPATIBLE ignores SetWorldTransform.
		/// </summary>
		public enum GraphicsModes:int
		{
			GM_COMPATIBLE = 1,
			GM_ADVANCED = 2,
			GM_LAST = 2,
		}
		#endregion

		#region enum MappingModes
		/// <summary>
		/// Only MM_ISOTROPIC and MM_ANISOTROPIC use the extents set by SetWindowExtEx and
		/// SetViewportExtEx; the other modes have fixed scales.
		/// </summary>
		public enum MappingModes:int
		{
		MM_TEXT = 1,
		MM_LOMETRIC = 2,
		MM_HIMETRIC = 3,
		MM_LOENGLISH = 4,
		MM_HIENGLISH = 5,
		MM_TWIPS = 6,
		MM_ISOTROPIC = 7,
		MM_ANISOTROPIC = 8,
		MM_MIN = MM_TEXT,
		MM_MAX = MM_ANISOTROPIC,
		MM_MAX_FIXEDSCALE = MM_TWIPS,
		}
		#endregion

		//常量
		#region winuser.h
		public const int VK_LBUTTON = 0x01;//Left mouse button
		/// <summary>
		/// Virtual-key codes for GetKeyState, where a negative result means the key is down and,
		/// for NumLock and CapsLock, the low bit gives the toggle state.
		/// </summary>
		public const int VK_NUMLOCK = 144;
		public const int VK_CAPITAL = 20;
		public const int VK_SHIFT = 16;
		public const int VK_LSHIFT = 0xA0;
		public const int VK_RSHIFT = 0xA1;
		/// <summary>
		/// IMAGE_ values select the uType for LoadImage, and the LR_ flags are OR'd into its fuLoad
		/// argument.
		/// </summary>
		public const int IMAGE_BITMAP = 0;
		public const int IMAGE_ICON = 1;
		public const int IMAGE_CURSOR = 2;
		public const int LR_DEFAULTCOLOR = 0x00000000;
		public const int LR_MONOCHROME = 0x00000001;
		public const int LR_COLOR = 0x00000002;
		public const int LR_COPYRETURNORG = 0x00000004;
		public const int LR_COPYDELETEORG = 0x00000008;
		public const int LR_LOADFROMFILE = 0x00000010;
		public const int LR_LOADTRANSPARENT = 0x00000020;
		public const int LR_DEFAULTSIZE = 0x00000040;
		public const int LR_VGACOLOR = 0x00000080;
		public const int LR_LOADMAP3DCOLORS = 0x00001000;
		public const int LR_CREATEDIBSECTION = 0x00002000;
		public const int LR_COPYFROMRESOURCE = 0x00004000;
		public const int LR_SHARED = 0x00008000;
		#endregion

		#region IMM.H
		/// <summary>
		/// Style values for COMPOSITIONFORM.dwStyle, which tell the IME whether ptCurrentPos or
		/// rcArea is meaningful.
		/// </summary>
		public const int CFS_DEFAULT = 0;
		public const int CFS_RECT = 1;
		public const int CFS_POINT = 2;
		public const int CFS_FORCE_POSITION = 0x20;
		public const int CFS_CANDIDATEPOS = 0x40;
		public const int CFS_EXCLUDE = 0x0080;
		#endregion

		#region にぽょぅϔ竦颮.h
		/// <summary>
		/// Window message ids for IME composition; the IMN_ codes arrive in wParam of
		/// WM_IME_NOTIFY.
		/// </summary>
		public const int WM_IME_STARTCOMPOSITION = 0x010D;
		public const int WM_IME_ENDCOMPOSITION = 0x010E;
		public const int WM_IME_COMPOSITION = 0x010F;
		public const int WM_IME_KEYLAST = 0x010F;
		public const int WM_IME_NOTIFY = 0x0282;
		public const int IMN_CLOSESTATUSWINDOW = 0x0001;
		public const int IMN_OPENSTATUSWINDOW = 0x0002;
		public const int IMN_CHANGECANDIDATE = 0x0003;
		public const int IMN_CLOSECANDIDATE = 0x0004;
		public const int IMN_OPENCANDIDATE = 0x0005;
		public const int IMN_SETCONVERSIONMODE = 0x0006;
		public const int IMN_SETSENTENCEMODE = 0x0007;
		public const int IMN_SETOPENSTATUS = 0x0008;
		public const int IMN_SETCANDIDATEPOS = 0x0009;
		public const int IMN_SETCOMPOSITIONFONT = 0x000A;
		public const int IMN_SETCOMPOSITIONWINDOW = 0x000B;
		public const int IMN_SETSTATUSWINDOWPOS = 0x000C;
		public const int IMN_GUIDELINE = 0x000D;
		public const int IMN_PRIVATE = 0x000E;
		#endregion



		public const int WM_NOTIFY = 0x4E;
		public const int WM_INPUTLANGCHANGEREQUEST = 0x0050;
		public const int WM_INPUTLANGCHANGE = 0x0051;




		#region winUser.h
		public const int WM_SYSCOMMAND = 0x0112;

		/// <summary>
		/// HTCAPTION and HTCLIENT are hit-test results that a WM_NCHITTEST handler returns.
		/// </summary>
		public const int HTCAPTION = 2;
		public const int WM_NCHITTEST = 0x84;
		public const int HTCLIENT = 1;

		public const int SC_MAXIMIZE = 0xF030;
		public const int SC_MINIMIZE = 0xF020;
		public const int SC_MOVE = 0xF010;
		#endregion

		#region winerror.h
		/// <summary>
		/// The handle value that failing handle-returning calls give, compared against an IntPtr
		/// holding -1.
		/// </summary>
		public const int INVALID_HANDLE_VALUE = -1;
		#endregion

		#region GDIplus
		/// <summary>
		/// These combine through MAKELANGID into the language id passed to FormatMessage: (0x01
		/// &lt;&lt; 10) | 0x00 = 0x400.
		/// </summary>
		public const int LANG_NEUTRAL = 0x00;
		public const int SUBLANG_DEFAULT = 0x01;
		#endregion

		#region PT flags constants
		/// <summary>
		/// Point type codes written into GetPath's byte array; PT_CLOSEFIGURE is OR'd onto the last
		/// LINETO or BEZIERTO of a closed figure.
		/// </summary>
		public const int PT_CLOSEFIGURE  = 0x01;
		public const int PT_LINETO       = 0x02;
		public const int PT_BEZIERTO     = 0x04;
		public const int PT_MOVETO       = 0x06;
		#endregion

		#region RGN constants
		/// <summary>
		/// Region combine modes, also accepted as the nMode of SelectClipPath.
		/// </summary>
		public const int RGN_AND   =    1;
		public const int RGN_OR    =    2;
		public const int RGN_XOR   =    3;
		public const int RGN_DIFF  =    4;
		public const int RGN_COPY  =    5;
		public const int RGN_MIN   =    RGN_AND;
		public const int RGN_MAX   =    RGN_COPY;
		#endregion

		#region BkMode flags constants
		/// <summary>
		/// With TRANSPARENT, the gaps in dashed and dotted pens leave the background untouched;
		/// with OPAQUE they are filled with the background color.
		/// </summary>
		public const int TRANSPARENT = 1;
		public const int OPAQUE      = 2;
		#endregion

		#region DeviceCaps indices constants
		/// <summary>
		/// Device capability indices giving pixels per logical inch horizontally and vertically.
		/// </summary>
		public const int LOGPIXELSX = 88;
		public const int LOGPIXELSY = 90;
		#endregion

		#endregion
		/// <summary>
		/// Shifts the sublanguage left by 10 bits and ORs in the primary language, e.g. p = 0, s =
		/// 1 gives 0x400.
		/// </summary>
		unsafe public static int MAKELANGID(ushort p, ushort s)
		{
			return (int)(s << 10) | p;
		}
		/// <summary>
		/// Asks the system for the message text of an error code, such as one from GetLastError,
		/// with inserts ignored and in the neutral default language; the system allocates the
		/// buffer that strMsg receives.
		/// </summary>
		unsafe public static string FormatMessage(uint dwMessageId)  
		{
			string strMsg = "";																
			FormatMessage((int)WndAPI.FormatMessageFlags.FORMAT_MESSAGE_FROM_SYSTEM|
				(int)WndAPI.FormatMessageFlags.FORMAT_MESSAGE_IGNORE_INSERTS|
				(int)WndAPI.FormatMessageFlags.FORMAT_MESSAGE_ALLOCATE_BUFFER,
				IntPtr.Zero,
				(int)dwMessageId,
				MAKELANGID(LANG_NEUTRAL,SUBLANG_DEFAULT),ref strMsg,0,0);
			return strMsg;
		}
		/// <summary>
		/// 得到携带负值的矩形
		/// </summary>
		/// <param name="pt1"></param>
		/// <param name="pt2"></param>
		/// <returns></returns>
		unsafe public static System.Drawing.RectangleF RectAny(PointF pt1,PointF pt2)
		{
			// Normalizes two corners into a rectangle with non-negative size. For pt1 (10,20) and
			// pt2 (4,30), width -6 moves the start X to 4 and becomes 6, and the result is
			// (4,20,6,10); zero sizes pass through unchanged.
			float width = pt2.X - pt1.X;
			float height= pt2.Y - pt1.Y;
			PointF startpoint = pt1;
			PointF endpoint=pt2;
			if(width>0 && height>0){}
			else
			{
				if(width<0)
				{
					startpoint.X = endpoint.X;
					width = Math.Abs(width);
				}
				if(height<0)
				{
					startpoint.Y = endpoint.Y;
					height = Math.Abs(height);
				}
			}

			return new RectangleF(startpoint,new SizeF(width,height));
		}
		/// <summary>
		/// Draws a one-pixel black outline in XOR style, so calling it twice with the same points
		/// removes the rectangle again.
		/// </summary>
		unsafe public static void Rectangle32(Graphics g,PointF pt1 ,PointF pt2 , int fnPenStyle)
		{
			// Inverts the frame on screen (ControlPaint), dashed unless fnPenStyle is PS_SOLID;
			// the float coordinates are truncated toward zero, e.g. 3.7 becomes 3.
			Control canvas = GetCanvas();
			if (canvas == null) return;
			Point p1 = canvas.PointToScreen(new Point((int)pt1.X, (int)pt1.Y));
			Point p2 = canvas.PointToScreen(new Point((int)pt2.X, (int)pt2.Y));
			System.Drawing.Rectangle rect = System.Drawing.Rectangle.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
			ControlPaint.DrawReversibleFrame(rect, canvas.BackColor, fnPenStyle == PenStyle.PS_SOLID ? FrameStyle.Thick : FrameStyle.Dashed);
		}
		unsafe public static void Rectangle32(Graphics g,PointF pt1 ,PointF pt2 , float fLineWidth , HatchStyle hs)
		{
		}
		/// <summary>
		/// Draws an XOR ellipse like Rectangle32, but through the world transform m, so the
		/// bounding box pt1 to pt2 is given in the matrix's coordinate space.
		/// </summary>
		unsafe public static void Ellipse32(Graphics g , Point pt1 , Point pt2 ,int fnPenStyle,Matrix m)
		{
			// The ellipse is mapped through m and flattened, then each figure is inverted as a
			// closed polyline.
			GraphicsPath gph = new GraphicsPath();
			gph.AddEllipse(System.Drawing.Rectangle.FromLTRB(pt1.X, pt1.Y, pt2.X, pt2.Y));
			gph.Transform(m);
			gph.Flatten(new Matrix(), 1.0f);
			if (gph.PointCount < 2) return;
			DrawReversibleLines(gph.PathPoints, true);
		}
		/// <summary>
		/// The control that holds the mouse: the canvas a move, size or rubber band is dragged on,
		/// whose client coordinates the preview helpers receive. With no button held (between a
		/// polygon's clicks) nothing holds it, and the canvas is the control under the pointer.
		/// </summary>
		private static Control GetCanvas()
		{
			foreach (Form f in Application.OpenForms)
			{
				Control c = GetCanvas(f);
				if (c != null) return c;
			}
			Point pointer = Control.MousePosition;
			Control under = null;
			foreach (Form f in Application.OpenForms)
				if (f.Visible && f.Bounds.Contains(pointer))
					for (Control c = f; c != null; c = c.GetChildAtPoint(c.PointToClient(pointer), GetChildAtPointSkip.Invisible))
						under = c;
			return under;
		}
		private static Control GetCanvas(Control parent)
		{
			if (parent.Capture) return parent;
			foreach (Control child in parent.Controls)
			{
				Control c = GetCanvas(child);
				if (c != null) return c;
			}
			return null;
		}
		/// <summary>
		/// Inverts the polyline through pfPoints on screen with ControlPaint, as the NOTXOR pen did
		/// on the canvas, so drawing the same points again restores the screen. Closing only with
		/// more than two points: two points form one segment, and retracing it would erase it.
		/// </summary>
		private static void DrawReversibleLines(PointF[] pfPoints, bool bColsed)
		{
			Control canvas = GetCanvas();
			if (canvas == null) return;
			int nCount = pfPoints.Length;
			if (!(nCount > 2 && bColsed)) nCount--;
			for (int i = 0; i < nCount; i++)
			{
				Point p1 = canvas.PointToScreen(Point.Round(pfPoints[i]));
				Point p2 = canvas.PointToScreen(Point.Round(pfPoints[(i + 1) % pfPoints.Length]));
				ControlPaint.DrawReversibleLine(p1, p2, canvas.BackColor);
			}
		}
		/// <summary>
		/// Packs a COLORREF as 0x00BBGGRR, e.g. RGB(255,128,0) = 255 + 128*256 = 0x0080FF;
		/// components outside 0..255 spill into the neighboring bytes.
		/// </summary>
		unsafe public static int RGB(int r , int g , int b)
		{
			return r + (g * (1<<8)) + (b * (1<<16));
		}
		
		/// <summary>
		/// 斜率
		/// </summary>
		/// <param name="pt1"></param>
		/// <param name="pt2"></param>
		/// <returns></returns>
		unsafe public static float GetSlope(PointF pt1 ,PointF pt2)
		{
			// Returns the horizontal change per unit of vertical change, w / h, e.g. (0,0) to
			// (6,3) gives 2. A horizontal segment gives 0 through the h == 0 branch, and a
			// vertical one gives 0 because w is 0.
			float slope=0;
			float h = pt2.Y-pt1.Y;
			float w = pt2.X -pt1.X;
			if(h ==0)
			{
				slope =0;
			}
			else
			{
				slope = w/h;
			}
			return slope;
				
			

		}
		unsafe public static float GetDistance(PointF pt1 , PointF pt2)
		{
			// Euclidean distance computed in double and narrowed to float, e.g. (0,0) and (3,4)
			// give 5.
			float distance = (float)(Math.Sqrt((pt1.X - pt2.X)*(pt1.X - pt2.X) +(pt1.Y - pt2.Y)*(pt1.Y - pt2.Y)));
				
			return distance;
				
		}

		unsafe public static System.Drawing.Size GetTextSize(System.Drawing.Graphics graphics, string text, System.Drawing.Font font, System.Drawing.Rectangle rc, WndAPI.DrawTextFormatFlags drawFlags)
		{
			IntPtr hdc = IntPtr.Zero;
			// A given Graphics lends its HDC so the measurement matches that device. If GetHdc
			// throws, the screen DC is used instead and graphics is set to null, so the release
			// below goes to ReleaseDC.
			if (graphics!=null)
			{
				try
				{
					hdc = graphics.GetHdc();
				}
				catch(Exception ex)
				{
					Console.WriteLine(ex.Message);
					hdc = WndAPI.GetDC (IntPtr.Zero);
					graphics=null;
				}
			}
			else 
				hdc = WndAPI.GetDC (IntPtr.Zero);

			// ToHfont creates a new GDI font that this method owns; it is selected for the
			// measurement, deselected and then deleted.
			IntPtr hf = font.ToHfont();
			IntPtr hfOld = WndAPI.SelectObject(hdc,hf);


			WndAPI.RECT rt = new WndAPI.RECT();
			rt.left= rc.Left;
			rt.right = rc.Right;
			rt.top = rc.Top;
			rt.bottom = rc.Bottom;
			// -1 makes DrawText find the string length itself.
			int ncount = -1;

			// DT_CALCRECT is always added, so only rt changes. A single line extends rt.right to
			// fit, while several lines keep the width and extend rt.bottom.
			WndAPI.DrawText(hdc,text,ncount,ref rt,(int)drawFlags|(int)WndAPI.DrawTextFormatFlags.DT_CALCRECT);

			WndAPI.SelectObject(hdc,hfOld);
			WndAPI.DeleteObject(hf);

			// The DC goes back the same way it was obtained; the catch above keeps graphics and
			// hdc consistent for this choice.
			if(graphics!=null)
				graphics.ReleaseHdc(hdc);
			else 
				WndAPI.ReleaseDC(IntPtr.Zero, hdc);

			// With rc empty at the origin and single-line text 42 pixels wide and 16 high, the
			// result is Size(42,16).
			return new System.Drawing.Size (rt.right-rt.left,rt.bottom-rt.top);

		}
		unsafe public static System.Drawing.Size GetTextSize(string text, System.Drawing.Font font, System.Drawing.Rectangle rc, WndAPI.DrawTextFormatFlags drawFlags)
		{
			// Passes null so the measurement always uses the screen DC.
			return GetTextSize(null, text, font, rc,  drawFlags);
		}
		unsafe public static System.Drawing.Size GetTextSize(System.Drawing.Graphics graphics, string text, System.Drawing.Font font)
		{
			// A single line with tabs expanded and '&' shown literally; DT_CALCRECT is OR'd in
			// again below, which changes nothing.
			WndAPI.DrawTextFormatFlags drawFlags = WndAPI.DrawTextFormatFlags.DT_SINGLELINE 
				|WndAPI.DrawTextFormatFlags.DT_EXPANDTABS|WndAPI.DrawTextFormatFlags.DT_CALCRECT|WndAPI.DrawTextFormatFlags.DT_NOPREFIX ;
			// An empty rectangle at (0,0) makes rt start at the origin, so the returned size is
			// the text extent alone.
			System.Drawing.Rectangle rc = System.Drawing.Rectangle.Empty;
			return GetTextSize(graphics, text, font,rc, drawFlags);
		}

		unsafe public static System.Drawing.Size GetTextSize(string text, System.Drawing.Font font)
		{
			return GetTextSize(null , text ,font);
		}

		#region 得到设备性能
		/// <summary>
		/// Borrows the Graphics HDC only for the query, e.g. LOGPIXELSX returns the device's
		/// horizontal pixels per inch.
		/// </summary>
		unsafe public static int GetDeviceCaps(System.Drawing.Graphics graphics, int nIndex)
		{
			int nResult = 0;
			IntPtr hdc = graphics.GetHdc();			

			nResult = WndAPI.GetDeviceCaps(hdc, nIndex);

			graphics.ReleaseHdc(hdc);	

			return nResult;
		}
		/// <summary>
		/// Queries the screen DC, so the result describes the display rather than any printer or
		/// bitmap Graphics.
		/// </summary>
		unsafe public static int GetDeviceCaps(int nIndex)
		{
			int nResult = 0;
			IntPtr hdc = WndAPI.GetDC (IntPtr.Zero);			

			nResult = WndAPI.GetDeviceCaps(hdc, nIndex);

			WndAPI.ReleaseDC(IntPtr.Zero, hdc);	

			return nResult;
		}
		#endregion


		/// <summary>
		/// 使用RoundRect绘制圆角矩形
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="rect"></param>
		/// <param name="point"></param>
		/// <param name="nWidth"></param>
		/// <remarks>使用System.Drawing方式可通过AddRoundRect函数实现</remarks>
		public static void DrawRoundRectangle(Graphics graphics, Rectangle rect, System.Drawing.Point point, int nWidth)
		{
			// Uses a solid pen; nWidth is the pen width, and point gives the corner ellipse size.
			DrawRoundRectangle(graphics, rect, point, (int)WndAPI.PenStyle.PS_SOLID, nWidth);
		}
		unsafe public static void DrawRoundRectangle(Graphics graphics, Rectangle rect, System.Drawing.Point point, int nPenStyle, int nWidth)
		{
			// PageScale and Transform are read before GetHdc, because a Graphics rejects calls
			// while its HDC is out.
			float PageScale = graphics.PageScale;
			Matrix mtx = graphics.Transform;
			
			IntPtr hdc = graphics.GetHdc();
			if(hdc == IntPtr.Zero)
				return;

			WndAPI.POINT ptOrg = new WndAPI.POINT();
			// Only the translation part of the matrix is carried over: an OffsetX of 50 sets the
			// origin to -50, so logical x 10 lands at device x 60. The old origin goes into ptOrg.
			SetWindowOrgEx(hdc, -(int)mtx.OffsetX, -(int)mtx.OffsetY, ref ptOrg); 


			// Pen width is scaled and rounded half up, e.g. nWidth 3 at scale 1.5 gives (int)(4.5
			// + 0.5) = 5.
			IntPtr hpen = CreatePen(nPenStyle, (int)(nWidth *PageScale + 0.5f), RGB(0,0, 0));
			IntPtr hbrush = IntPtr.Zero;
			IntPtr hOldpen = IntPtr.Zero;
			IntPtr hOldbrush = IntPtr.Zero;
				
			// A BS_NULL brush makes RoundRect leave the interior unfilled, so only the outline is
			// drawn.
			WndAPI.LOGBRUSH logBrush = new LOGBRUSH();
			logBrush.lbStyle = (int)BrushStyles.BS_NULL;
			logBrush.lbColor = RGB(0,0, 0);
			logBrush.lbHatch = 0;
			hbrush = CreateBrushIndirect(ref logBrush);


			// Copy mode paints the outline over the background, unlike the XOR helpers, so drawing
			// again does not erase it.
			int n = SetROP2(hdc, (int)DrawMode.R2_COPYPEN);
			int k = SetBkMode(hdc, TRANSPARENT );
			hOldpen = SelectObject(hdc, hpen);//关键点！
			hOldbrush = SelectObject(hdc,hbrush);//关键点！

			// Rectangle and corner sizes are scaled by PageScale and truncated, e.g. X = 7 at
			// scale 1.5 becomes 10.
			rect.X = (int)(rect.X*PageScale);
			rect.Y = (int)(rect.Y*PageScale);
			rect.Width = (int)(rect.Width*PageScale);
			rect.Height = (int)(rect.Height*PageScale);
			point.X = (int)(point.X*PageScale);
			point.Y = (int)(point.Y*PageScale);

			// The whole rectangle is shifted one pixel right and down; point.X and point.Y are the
			// width and height of the ellipse that rounds each corner.
			RoundRect(hdc, rect.Left + 1 ,  rect.Top +  1, rect.Right + 1, rect.Bottom + 1, point.X  , point.Y );

			SetROP2(hdc, n);
			SetBkMode(hdc,k );
			SelectObject(hdc, hOldpen);//使画笔返回

			SelectObject(hdc, hOldbrush);
			
			// Puts back the origin saved in ptOrg; the same variable receives the origin being
			// replaced.
			SetWindowOrgEx(hdc, ptOrg.x,ptOrg.y, ref ptOrg); 
			graphics.ReleaseHdc(hdc);

			// The pen and brush are deleted after the HDC is released and after their predecessors
			// were reselected.
			DeleteObject(hpen);
			DeleteObject(hbrush);
			GC.Collect();
		}
		unsafe public static void DrawRoundRectangle(Graphics graphics, Rectangle rect, System.Drawing.Point point, int nWidth , System.Drawing.Color c)
		{
			float PageScale = graphics.PageScale;
			Matrix mtx = graphics.Transform;

			System.Drawing.Drawing2D.GraphicsState gstate=graphics.Save();
			
			IntPtr hdc = graphics.GetHdc();
			if(mtx.Elements[0] != 1f)//如果不是默认的比例
			{
				float fAngle = mtx.Elements[0];
				WndAPI.SIZE size;
				size = new WndAPI.SIZE();
				size.cx = rect.Right ;
				size.cy = rect.Bottom;
				int Mode = WndAPI.SetMapMode(hdc,(int) WndAPI.MappingModes.MM_ANISOTROPIC);
				bool boolResult = WndAPI.SetWindowExtEx(hdc, size.cx, size.cy, ref size);
				size.cx = (int)(rect.Right *fAngle);
				size.cy = (int)(rect.Bottom *fAngle);
				boolResult = WndAPI.SetViewportExtEx(hdc, size.cx, size.cy, ref size);

				
			}
			
			if(hdc == IntPtr.Zero)
				return;

			WndAPI.POINT ptOrg = new WndAPI.POINT();
			SetWindowOrgEx(hdc, -(int)mtx.OffsetX, -(int)mtx.OffsetY, ref ptOrg); 


			// The pen takes only c's red, green and blue; alpha is dropped because a COLORREF has
			// no alpha.
			IntPtr hpen = CreatePen((int)WndAPI.PenStyle.PS_SOLID, (int)(nWidth *PageScale + 0.5f), RGB(c.R,c.G, c.B));
			IntPtr hbrush = IntPtr.Zero;
			IntPtr hOldpen = IntPtr.Zero;
			IntPtr hOldbrush = IntPtr.Zero;
				
			WndAPI.LOGBRUSH logBrush = new LOGBRUSH();
			logBrush.lbStyle = (int)BrushStyles.BS_NULL;
			logBrush.lbColor = RGB(0,0, 0);
			logBrush.lbHatch = 0;
			hbrush = CreateBrushIndirect(ref logBrush);


			// Same selection and restore sequence as the solid-pen overload above.
			int n = SetROP2(hdc, (int)DrawMode.R2_COPYPEN);
			int k = SetBkMode(hdc, TRANSPARENT );
			hOldpen = SelectObject(hdc, hpen);//关键点！
			hOldbrush = SelectObject(hdc,hbrush);//关键点！

			rect.X = (int)(rect.X*PageScale);
			rect.Y = (int)(rect.Y*PageScale);
			rect.Width = (int)(rect.Width*PageScale);
			rect.Height = (int)(rect.Height*PageScale);
			point.X = (int)(point.X*PageScale);
			point.Y = (int)(point.Y*PageScale);

			RoundRect(hdc, rect.Left + 1 ,  rect.Top +  1, rect.Right + 1, rect.Bottom + 1, point.X  , point.Y );

			SetROP2(hdc, n);
			SetBkMode(hdc,k );
			SelectObject(hdc, hOldpen);//使画笔返回

			SelectObject(hdc, hOldbrush);
			
			SetWindowOrgEx(hdc, ptOrg.x,ptOrg.y, ref ptOrg); //重置回原来的原点


			graphics.ReleaseHdc(hdc);

			DeleteObject(hpen);
			DeleteObject(hbrush);
			GC.Collect();
		}

		unsafe public static void DrawPoints32(Graphics g,PointF[] pfPoints,int fnPenStyle,int nWidth,System.Drawing.Color c,WndAPI.DrawMode mode)
		{
			// Always closes the outline back to the first point.
			DrawPoints32(g,pfPoints,fnPenStyle,nWidth,c,mode,true);
		}
		unsafe public static void DrawPoints32(Graphics g,PointF[] pfPoints,int fnPenStyle,int nWidth,System.Drawing.Color c,WndAPI.DrawMode mode , bool bColsed)
		{
			// Fewer than two points draws nothing. The outline is inverted on screen (every
			// caller asks for R2_NOTXORPEN), so drawing the same point list twice restores it.
			if(g==null || pfPoints==null || pfPoints.Length<2) return;
			DrawReversibleLines(pfPoints, bColsed);
		}

		/// <summary>
		/// Sets world transformation parameters to values necessary to restore world
		/// transform to unit transform (i.e identity matrix).
		/// </summary>
		/// <param name="hdc">HDC of a device whose transformation is restored to the unit transfrm.</param>
		/// <param name="nGraphicsMode">The Graphics Mode value that was returned by SetWorldTransform.</param>
		/// <returns></returns>
		unsafe public static int RestoreTransform(IntPtr hdc, int nGraphicsMode)
		{
			// Identity is set before the mode is restored because GDI refuses to leave GM_ADVANCED
			// while the world transform is not identity. The return value is always 1.
			WndAPI.XFORM XForm;
			XForm.eM11=1f;
			XForm.eM12=0f;
			XForm.eM21=0f;
			XForm.eM22=1f;
			XForm.eDx=0f;
			XForm.eDy=0f;
			SetWorldTransform(hdc, ref XForm);
			SetGraphicsMode(hdc, nGraphicsMode);

			return 1;
		}
		/// <summary>
		/// Sets world transformation parameters to values stored in Matrix class.
		/// </summary>
		/// <param name="hdc">hdc HDC of a device whose transformation is set to values</param>
		/// <param name="m">Matrix class's instance (.Net Drawing2D class)</param>
		/// <returns>GraphicsMode value before the transformation</returns>
		unsafe public static int SetWorldTransform(IntPtr hdc, Matrix m)
		{
			// Matrix.Elements is ordered m11, m12, m21, m22, dx, dy, the same order as the XFORM
			// fields, e.g. a 90-degree rotation gives 0, 1, -1, 0, 0, 0.
			WndAPI.XFORM XForm;
			XForm.eM11=m.Elements[0];
			XForm.eM12=m.Elements[1];
			XForm.eM21=m.Elements[2];
			XForm.eM22=m.Elements[3];
			XForm.eDx=m.Elements[4];
			XForm.eDy=m.Elements[5];
			// Advanced mode is set first because SetWorldTransform has no effect in compatible
			// mode; the previous mode is returned for RestoreTransform.
			int gs=WndAPI.SetGraphicsMode(hdc,(int)WndAPI.GraphicsModes.GM_ADVANCED);
			SetWorldTransform(hdc, ref XForm);

			return gs;
		}
	}
}
