/*
 * Holds one barcode element's settings and turns them into a drawable figure. Property setters
 * store each option and push it into the current symbology generator. PrepareDatas then asks that
 * generator for the caption text, a width pattern and a width. Draw, GetBound and the mouse
 * methods lay out the figure from those cached results. The generator, the pattern list and the
 * string format are rebuilt rather than serialized, so OnReload must run after loading and before
 * any drawing or measuring. Setting data or symbology only validates it; the cached width and
 * pattern change only when PrepareDatas runs, which IncreaseSN does after stepping the serial
 * between two '#' marks.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections;

namespace MyGraphics
{
	/// <summary>
	/// BarCode 的摘要说明。
	/// </summary>
	[Serializable()]			
	public class BarCode:GBase
	{
        #region BarCode属性

        // 条码的类型
        BarCodeSet.BarCodeSymbology _bcSymbology = BarCodeSet.BarCodeSymbology.Code39;

        // 画条码的类
        [NonSerialized]
        BarCodeSet.BarCodeGeneratorBase _bcGenerator = null;

        // 条码数据
        string _strCodeData = String.Empty;

        // 计算条码数据的校验和
        bool _bCalcCheckSum = true;

        // 宽窄比例
        float _fWideNarrowRatio = 3;

        // 模块 可用于放大条码
        float _fModule = 1;

        // 显示的文本
        string _strDisplayText = String.Empty;

        // 条码图形的宽度
        [NonSerialized]
        ArrayList _aBarCodeWidthPattern = new ArrayList();

        // 条码的宽度
        float _fWidth = 0;

        // 条码的高度 不包括文本的高度
        float _fHeight = 60;

        // 条码的对齐方式
        BarCodeSet.TextAlignment _textAlignment = BarCodeSet.TextAlignment.Justify;

        // 画条码的信息
        [NonSerialized]
        private StringFormat _stringFormat = StringFormat.GenericTypographic;

        // 是否显示文字信息
        bool _bShowText = true;

        // 是否有填充
        bool _bHasPadding = false;

        // 填充信息
        BarCodeSet.PaddingSetup _rtPaddingSetup = new BarCodeSet.PaddingSetup() ;

        // 是否有流水号
        bool _bHasSN = false;

        // 长度
        int _nLen = -1;

        // 起始符和终止符
        BarCodeSet.CodabarStartStopPair _startStopPair = BarCodeSet.CodabarStartStopPair.AT;

        // QRCode 条码的数据类型
        bool _bQRCodeType = false;

        // QRCode 条码的纠错级别
        BarCodeSet.QRCodeECLevel _ecQRCodeECLevel = BarCodeSet.QRCodeECLevel.L;

        // 是否删除条码图形的文字
        bool _bRemoveText = false;

        // 删除条码图形的文字
        string _strRemoveTextText = "";

        //PDF417 条码的纠错级别
        BarCodeSet.PDF417ECLevel _ecPDF417ECLevel = BarCodeSet.PDF417ECLevel.L0;

        // 是否紧凑型
        bool _bPDF417Compact = false;

        //PDF417 条码的尺寸
        BarCodeSet.PDF417Dimensions _pdPDF417Dimensions = new BarCodeSet.PDF417Dimensions( 1, 0, 3, 0);

        // 编码模式
        BarCodeSet.PDF417CompactionMode _cmPDF417Compaction = BarCodeSet.PDF417CompactionMode.Auto;

        #endregion
      
        /// <summary>
        /// Builds the default Code39 generator and the caption format, which replaces the
        /// typographic format from the field initializer. Justify is the default alignment and is
        /// drawn centred.
        /// </summary>
        public BarCode()
        {	
			_nID = ObjectIDs.BarCode;		
            // The generator must exist before any setter runs, since CalcCheckSum,
            // WideNarrowRatio, CodeData and GetBound all call it directly.
            _bcGenerator = GetBarCodeGenerator(_bcSymbology);
            _stringFormat = GetStringFormat(_textAlignment);
        }

        #region 属性
   
        /// <summary>
        /// 得到或设置条码类型
        /// </summary>
        public BarCodeSet.BarCodeSymbology Symbology
        {
            get{ return _bcSymbology; }
            // Switching symbology always swaps in a new generator built from the stored option
            // fields. If the new generator rejects the current data, that data is dropped along
            // with the cached width, caption and pattern, so nothing stale is drawn.
            set
            {
                _bcSymbology = value;
                _bcGenerator = GetBarCodeGenerator(_bcSymbology);
                if (_bcSymbology == BarCodeSet.BarCodeSymbology.Codabar)
                {
                    ((BarCodeSet.CodabarGenerator)_bcGenerator).StartStopPair = _startStopPair;
                }
                if (!_bcGenerator.IsValidText(_strCodeData.Replace("#",String.Empty)))
                {
                    _strCodeData = String.Empty;
                    _fWidth = 0;
                    _strDisplayText = String.Empty;
                    _aBarCodeWidthPattern.Clear();
                    _aBarCodeWidthPattern.TrimToSize();
                    System.GC.Collect();
                }
            }
        }

        /// <summary>
        /// 得到或设置条码数据
        /// </summary>
        public string CodeData
        {
            get { return _strCodeData; }
            set
            {
                // Validation ignores '#' so that serial markers can wrap part of the data, but the
                // stored text keeps them for PrepareDatas and GetSNString. Example: "AB#0129#" is
                // checked as "AB0129" and stored unchanged.
                string str = value.Replace("#",String.Empty);

                if (_bcGenerator.IsValidText(str))
                {
                    // Accepted data is only stored here; the width, pattern and caption stay as
                    // they were until PrepareDatas is called.
                    _strCodeData = value;
                }
                else
                {
                    // Rejected input clears the data and every cached result instead of keeping
                    // the previous code.
                    _strCodeData = String.Empty;
                    _fWidth = 0;
                    _strDisplayText = String.Empty;
                    _aBarCodeWidthPattern.Clear();
                    _aBarCodeWidthPattern.TrimToSize();
                    System.GC.Collect();
                }
            }
        }

        /// <summary>
        /// 得到或设置是否计算条码数据的校验和
        /// </summary>
        public bool CalcCheckSum
        {
            get { return _bCalcCheckSum; }
            set 
            {
                _bCalcCheckSum = value ;
                // The flag is mirrored into the live generator at once, and GetBarCodeGenerator
                // copies it again into any generator made later.
                _bcGenerator.CalcCheckSum = _bCalcCheckSum;
            }
        }

        /// <summary>
        /// 得到或设置宽窄比例
        /// </summary>
        public float WideNarrowRatio
        {
            get { return _fWideNarrowRatio; }
            set
            {
                // The generator receives the value first, and the field takes back whatever the
                // generator then holds. Any range the generator enforces is therefore what gets
                // stored, copied and compared.
                _bcGenerator.WideNarrowRatio = value;
                _fWideNarrowRatio = _bcGenerator.WideNarrowRatio;
            }    
            
        }

        /// <summary>
        /// 得到或设置放大倍数
        /// </summary>
        public float Module
        {
            get{ return _fModule; }
            set 
            { 
                _fModule = value;
                // QR and PDF417 scales are clamped to 1..4, so 6 becomes 4 and 0.5 becomes 1,
                // while linear codes accept any value. The clamp uses the symbology current at the
                // time of the call. Below 1, DrawBarCodeText switches to the smaller caption font.
                if (_bcSymbology == BarCodeSet.BarCodeSymbology.QRCode || 
                    _bcSymbology == BarCodeSet.BarCodeSymbology.PDF417)
                {
                    _fModule = Math.Min(4 , Math.Max(1 , value));
                }
            }
        }

        /// <summary>
        /// 得到条码名字
        /// </summary>
        public override string Name
        {
            // Delegates to the generator, so the name follows the current symbology.
            get{ return _bcGenerator.Name; }
        }

        /// <summary>
        /// 得到条码显示的文字信息
        /// </summary>
        public string DisplayText
        {
            get
            { 
                return _strDisplayText; 
            }
        }

        /// <summary>
        /// 得到宽度
        /// </summary>
        public float Width
        {
            get{ return _fWidth; }
        }

        /// <summary>
        /// 得到或设置高度
        /// </summary>
        public float Height
        {
            get
            {
                // A QR symbol is square, so its height is the computed width and _fHeight is
                // ignored for reading, although the setter still writes it.
                if (_bcSymbology == BarCodeSet.BarCodeSymbology.QRCode)
                {
                    return _fWidth;
                }
                else
                {
                    return _fHeight;
                }
            }
            set { _fHeight = value; }
        }

        /// <summary>
        /// 得到条码的大小 包括条码的边界大小
        /// </summary>
        public SizeF Size
        {
            get
            {
                // QR scales both sides from the width, PDF417 scales its generator-derived width
                // and height, and linear codes scale only the width. Example: a linear code with
                // width 100, module 2 and height 60 gives 200 by 60. Padding and spacing are not
                // included here; GetBound adds them.
                if (_bcSymbology == BarCodeSet.BarCodeSymbology.QRCode)
                {
                    return new SizeF(_fWidth * _fModule, _fWidth * _fModule);
                }
                else if (_bcSymbology == BarCodeSet.BarCodeSymbology.PDF417)
                {
                    return new SizeF(_fWidth * _fModule, _fHeight * _fModule);
                }
                else
                {
                    return new SizeF(_fWidth * _fModule, _fHeight);
                }
            }
            // Only the height is taken; the width always comes from the data through PrepareDatas.
            set { _fHeight = value.Height; }
        }

        /// <summary>
        /// 得到或设置文本的对齐方式
        /// </summary>
        public BarCodeSet.TextAlignment TextAlignment
        {
            get{ return _textAlignment; }
            set
            {
                _textAlignment = value;
                // The format is rebuilt on each change, so the caption uses the new alignment on
                // the next Draw.
                _stringFormat = GetStringFormat(_textAlignment);
            }
        }
       
        /// <summary>
        /// 得到或设置是否显示条码文本
        /// </summary>
        public bool ShowText
        {
            get { return _bShowText; }
            // Toggling this does not touch _fWidth. PrepareDatas subtracts the spacing width only
            // when text is off at the time of that call, so the width follows the setting only
            // after PrepareDatas runs again.
            set { _bShowText = value; }
        }

        /// <summary>
        /// 得到或设置是否有填充物
        /// </summary>
        public bool HasPadding
        {
            get { return _bHasPadding; }
            // When this is on, linear codes use PaddingSetup's sides, while QR and PDF417 use a
            // fixed margin instead (4 units per side in Draw, 8 in total in GetBound).
            set { _bHasPadding = value; }
        }

        /// <summary>
        /// 得到或设置填充信息
        /// </summary>
        public BarCodeSet.PaddingSetup PaddingSetup
        {
            get { return _rtPaddingSetup; }
            set { _rtPaddingSetup = value; }
        }
        
        /// <summary>
        /// 得到或设置是否有流水号
        /// </summary>
        public bool HasSN
        {
            get { return _bHasSN; }
            set { _bHasSN = value; }
        }

        /// <summary>
        /// 得到或设置长度（用于指定条码串的长度）
        /// </summary>
        public int Length
        {
            get { return _nLen; }
            set { _nLen = value; }
        }

        /// <summary>
        /// 得到和设置起始符和终止符
        /// </summary>
        public BarCodeSet.CodabarStartStopPair StartStopPair
        {
            get{ return _startStopPair; }
            set
            {
                // The value is always stored but reaches the generator only while the symbology is
                // Codabar. Copy and OnReload apply the stored pair to fresh Codabar generators.
                _startStopPair = value;
                if (_bcSymbology == BarCodeSet.BarCodeSymbology.Codabar)
                {
                    ((BarCodeSet.CodabarGenerator)_bcGenerator).StartStopPair = _startStopPair;
                }
            }
        }

        public override bool HasFillColor
        {
            // Reports no fill colour; DrawBackGround always paints the background white.
            get{ return false; }
        }

        public override PointF Center
        {
            get
            {
                // Middle of the unrotated bound, padding included, measured from the location.
                SizeF szf = this.GetBound().Size;
                return new PointF(_pfLocation.X + szf.Width / 2, _pfLocation.Y + szf.Height / 2);
            }
        }

        /// <summary>
        /// 得到或设置 QRCode 条码的数据类型
        /// </summary>
        public bool QRCodeType
        {
            get{ return _bQRCodeType; }
            set{ _bQRCodeType = value; }
        }

        /// <summary>
        /// 得到或设置 QRCode 条码的纠错级别
        /// </summary>
        public BarCodeSet.QRCodeECLevel QRCodeECLevel
        {
            get{ return _ecQRCodeECLevel; }
            set
            {
                // The level is stored for later generators and pushed into the current one only
                // when that generator is a QR generator, so setting it under another symbology has
                // no immediate effect.
                _ecQRCodeECLevel = value;
                if (_bcGenerator is BarCodeSet.QRCodeGenerator)
                {
                    ((BarCodeSet.QRCodeGenerator)_bcGenerator).ECLevel = _ecQRCodeECLevel;
                }
            } 
        }

        /// <summary>
        /// 得到或设置是否删除条码图形的文字
        /// </summary>
        public bool RemoveText
        {
            get{ return _bRemoveText; }
            // PrepareDatas honours this only for QR codes, where every character listed in
            // RemoveTextText is stripped from the encoded data.
            set{ _bRemoveText = value; }
        }

        public string RemoveTextText
        {
            get{ return _strRemoveTextText; }
            set{ _strRemoveTextText = value; }
        }

        /// <summary>
        /// 得到或设置条码的纠错级别
        /// </summary>
        public BarCodeSet.PDF417ECLevel PDF417ECLevel
        {
            get{ return _ecPDF417ECLevel; }
            set 
            {
                // Like the other PDF417 options below, this is stored for GetBarCodeGenerator,
                // Copy and OnReload, and is forwarded at once only when the live generator is a
                // PDF417 generator.
                _ecPDF417ECLevel = value;
                if (_bcGenerator is BarCodeSet.PDF417Generator)
                {
                    ((BarCodeSet.PDF417Generator)_bcGenerator).ECLevel = _ecPDF417ECLevel;
                }
            }
        }

        /// <summary>
        /// 得到或设置是否紧凑型
        /// </summary>
        public bool PDF417Compact
        {
            get{ return _bPDF417Compact; }
            set 
            {
                _bPDF417Compact = value;
                if (_bcGenerator is BarCodeSet.PDF417Generator)
                {
                    ((BarCodeSet.PDF417Generator)_bcGenerator).Compact = _bPDF417Compact;
                }
            }
        }

        /// <summary>
        /// 得到或设置条码的尺寸
        /// </summary>
        public BarCodeSet.PDF417Dimensions PDF417Dimensions
        {
            get{ return _pdPDF417Dimensions; }
            set 
            {
                _pdPDF417Dimensions = value;
                if (_bcGenerator is BarCodeSet.PDF417Generator)
                {
                    ((BarCodeSet.PDF417Generator)_bcGenerator).Dimensions = _pdPDF417Dimensions;
                }
            }
        }

        /// <summary>
        /// 得到或设置编码模式
        /// </summary>
        public BarCodeSet.PDF417CompactionMode PDF417Compaction
        {
            get{ return _cmPDF417Compaction; }
            set 
            {
                _cmPDF417Compaction = value;
                if (_bcGenerator is BarCodeSet.PDF417Generator)
                {
                    ((BarCodeSet.PDF417Generator)_bcGenerator).Compaction = _cmPDF417Compaction;
                }
            }
        }

        #endregion

        #region 功能函数

        //得到条码生成器
        private BarCodeSet.BarCodeGeneratorBase GetBarCodeGenerator(BarCodeSet.BarCodeSymbology symbology)
        {
            // Maps each symbology to a fresh generator. A symbology value without a case yields
            // null, which Draw checks for; the setters and GetBound do not.
            BarCodeSet.BarCodeGeneratorBase bcGenerator = null;
            switch (symbology)
            {
                case BarCodeSet.BarCodeSymbology.Code39:
                    bcGenerator = new BarCodeSet.Code39Generator();
                    break;
                case BarCodeSet.BarCodeSymbology.Industrial2of5:
                    bcGenerator = new BarCodeSet.Industrial2of5Generator();
                    break;
                case BarCodeSet.BarCodeSymbology.EAN13:
                    bcGenerator = new BarCodeSet.EAN13Generator();
                    break;
                case BarCodeSet.BarCodeSymbology.EAN8:
                    bcGenerator = new BarCodeSet.EAN8Generator();
                    break;
                case BarCodeSet.BarCodeSymbology.UPCA:
                    bcGenerator = new BarCodeSet.UPCAGenerator();
                    break;
                case BarCodeSet.BarCodeSymbology.UPCE0:
                    bcGenerator = new BarCodeSet.UPCE0Generator();
                    break;
                case BarCodeSet.BarCodeSymbology.UPCE1:
                    bcGenerator = new BarCodeSet.UPCE1Generator();
                    break;
                case BarCodeSet.BarCodeSymbology.Codabar:
                    bcGenerator = new BarCodeSet.CodabarGenerator();
                    break;
                case BarCodeSet.BarCodeSymbology.Code128:
                    bcGenerator = new BarCodeSet.Code128Generator();
                    break;
                case BarCodeSet.BarCodeSymbology.EAN128:
                    bcGenerator = new BarCodeSet.EAN128Generator();
                    break;
                case BarCodeSet.BarCodeSymbology.Code11:
                    bcGenerator = new BarCodeSet.Code11Generator();
                    break;
                case BarCodeSet.BarCodeSymbology.Code93:
                    bcGenerator = new BarCodeSet.Code93Generator();
                    break;
                case BarCodeSet.BarCodeSymbology.Code93Extended:
                    bcGenerator = new BarCodeSet.Code93ExtendedGenerator();
                    break;
                case BarCodeSet.BarCodeSymbology.PostNet:
                    bcGenerator = new BarCodeSet.PostNetGenerator();
                    break;
                case BarCodeSet.BarCodeSymbology.Matrix2of5:
                    bcGenerator = new BarCodeSet.Matrix2of5Generator();
                    break;
                case BarCodeSet.BarCodeSymbology.MSI:
                    bcGenerator = new BarCodeSet.CodeMSIGenerator();
                    break;
                case BarCodeSet.BarCodeSymbology.QRCode:
                    // QR and PDF417 generators receive their stored options here so that a
                    // symbology switch keeps them. The Codabar start/stop pair is not set here;
                    // Copy and OnReload apply it afterwards.
                    bcGenerator = new BarCodeSet.QRCodeGenerator();
                    ((BarCodeSet.QRCodeGenerator)bcGenerator).ECLevel = _ecQRCodeECLevel;
                    break;
                case BarCodeSet.BarCodeSymbology.PDF417:
                    bcGenerator = new BarCodeSet.PDF417Generator();

                    ((BarCodeSet.PDF417Generator)bcGenerator).ECLevel = _ecPDF417ECLevel;
                    ((BarCodeSet.PDF417Generator)bcGenerator).Compact = _bPDF417Compact;
                    ((BarCodeSet.PDF417Generator)bcGenerator).Compaction = _cmPDF417Compaction;
                    ((BarCodeSet.PDF417Generator)bcGenerator).Dimensions = _pdPDF417Dimensions;

                    break;
            }
            // Every generator gets the shared checksum flag and wide/narrow ratio.
            if (bcGenerator != null)
            {
                bcGenerator.CalcCheckSum = _bCalcCheckSum;
                bcGenerator.WideNarrowRatio = _fWideNarrowRatio;
            }

            return bcGenerator;
        }

        // 得到显示条码文本的格式
        private StringFormat GetStringFormat(BarCodeSet.TextAlignment alignment)
        {
            StringFormat stringFormat = new StringFormat();
            // NoWrap keeps the caption on one line even when it is wider than the bars.
            stringFormat.FormatFlags = StringFormatFlags.NoWrap;

            switch (alignment)
            {
                case BarCodeSet.TextAlignment.Left:
                    stringFormat.Alignment = StringAlignment.Near;
                    break;
                case BarCodeSet.TextAlignment.Center:
                    stringFormat.Alignment = StringAlignment.Center;
                    break;
                case BarCodeSet.TextAlignment.Right:
                    stringFormat.Alignment = StringAlignment.Far;
                    break;
                // Justify has no StringAlignment counterpart and is centred here. The
                // TextAlignment value itself is also passed to the generator's DrawBarCodeText.
                case BarCodeSet.TextAlignment.Justify:
                    stringFormat.Alignment = StringAlignment.Center;
                    break;
                default:
                    stringFormat.Alignment = StringAlignment.Near;
                    break;
            }

            return stringFormat;
        }

        /// <summary>
        /// 准备数据
        /// </summary>
        /// <returns></returns>
        public bool PrepareDatas()
        {
            // Empty data returns false and leaves the cached pattern, width and caption unchanged.
            if (_strCodeData == String.Empty)
            {
                return false;
            }
            string str = _strCodeData;
            // Serial markers are stripped only when numbering is on; otherwise '#' is passed to
            // the generator as ordinary data.
            if (_bHasSN)
            {
                str = str.Replace("#",String.Empty);
            }

            // Removal applies only to QR. Each character of RemoveTextText is removed wherever it
            // appears; for example, data "A-B-C" with "-" encodes "ABC".
            if (_bRemoveText && _bcSymbology == BarCodeSet.BarCodeSymbology.QRCode)
            {
                string s = _strRemoveTextText;
                foreach( char ch in s )
                {
                    str = str.Replace( ch.ToString() , "" );
                }
            }

            // Order matters here. The width is computed from the pattern just built, and a PDF417
            // code takes its height from that same pattern, overwriting any height set earlier by
            // Height, Size or EndSize.
            _strDisplayText =_bcGenerator.MakeDisplayText(str);
            // 条码图形
            _aBarCodeWidthPattern = _bcGenerator.MakeBarCodePattern(str);
            // 条码宽度
            _fWidth = _bcGenerator.CalcBarCodeWidth(_aBarCodeWidthPattern); 
            // PDF417 条码高度由条码本身确定
            if (_bcSymbology == BarCodeSet.BarCodeSymbology.PDF417)
            {
               BarCodeSet.PDF417Generator pdfGenerator = _bcGenerator as BarCodeSet.PDF417Generator;
               _fHeight = pdfGenerator.GetSize(_aBarCodeWidthPattern).Height;
            }

            // Failure is reported for an empty pattern or a non-positive width, but the caches
            // already hold the new results by this point.
            if (_aBarCodeWidthPattern.Count == 0 || _fWidth <= 0)
            {
                return false;
            }

            // Without a caption, the generator's spacing width is taken off the stored width. Each
            // call recomputes _fWidth from the data first, so repeated calls do not subtract it
            // twice.
            if (!_bShowText)
            {
                //减去间隔的空白
                _fWidth -= _bcGenerator.GetSpacingWidth();
            }

            return true;
        }

        // 得到当前图像矩阵
        private Matrix GetCurrentMatrix()
        {
            // For 90, 180 and 270 degrees, a shift by the bound's width and/or height is combined
            // with a rotation about the location. Other non-zero angles get the rotation alone,
            // and an angle of zero gives the identity matrix.
            Matrix mtx = new Matrix();
            if (this.Angle!=0.0f)
            {
                PointF pf = _pfLocation;
                SizeF szf = this.GetBound().Size;

                if (this.Angle==90.0f)
                {
                    mtx.Translate(szf.Width , 0 );
                }
                else if (this.Angle==180.0f)
                {
                    mtx.Translate(szf.Width , szf.Height);
                }
                else if (this.Angle==270.0f)
                {
                    mtx.Translate(0 , szf.Height);
                }
                mtx.RotateAt(this.Angle 
                    , _pfLocation);
            }

            return mtx;
        }
 
        #endregion

        #region 绘图操作
        public override void Draw(Rectangle Rect, Graphics g)
        {
            // After deserialization the generator is null until OnReload runs, and nothing is
            // drawn in that state.
            if (_bcGenerator == null)
            {
                return;
            }
            // The saved state is restored at the end, so this element's transform and smoothing
            // change do not carry over to later drawing on the same Graphics.
            GraphicsState gsaved = g.Save();
            g.Transform = this.GetMatrix(g.Transform);

            SmoothingMode oldmode = g.SmoothingMode;
            // Smoothing is turned off so that bars and modules keep hard edges.
            g.SmoothingMode = SmoothingMode.None;
            // 画背景
            DrawBackGround(g);

            // Linear codes start one unit inside the location, matching the extra 2 units that
            // DrawBackGround adds to the white area. QR and PDF417 start exactly at the location.
            PointF pf = new PointF(_pfLocation.X + 1 , _pfLocation.Y + 1);
            if (_bcSymbology == BarCodeSet.BarCodeSymbology.QRCode ||
                _bcSymbology == BarCodeSet.BarCodeSymbology.PDF417)
            {
                pf = _pfLocation;
            }
            // Padding moves linear codes by PaddingSetup.Left and Top. QR and PDF417 ignore
            // PaddingSetup here and move a fixed 4 units, half of the 8 that GetBound adds.
            if (_bHasPadding)
            {
                pf.X = _pfLocation.X + _rtPaddingSetup.Left;
                pf.Y = _pfLocation.Y + _rtPaddingSetup.Top;
                if (_bcSymbology == BarCodeSet.BarCodeSymbology.QRCode ||
                    _bcSymbology == BarCodeSet.BarCodeSymbology.PDF417)
                {
                    pf = new PointF(_pfLocation.X + 4 , _pfLocation.Y + 4);
                }
            }

            // 不显示文本
            if (!_bShowText)
            {
                // When no caption is shown, the full Size rectangle goes to the bars.
                _bcGenerator.DrawBarCode(g, 
                    new RectangleF(pf, this.Size) , _aBarCodeWidthPattern , 
                    _fModule, _bShowText);
                g.SmoothingMode = oldmode;
            }
                // 显示文本
            else
            {
                RectangleF rft = new RectangleF(pf, this.Size);
                // 11 units are kept under the bars for the caption, which DrawBarCodeText places
                // 10 units above the bottom of _fHeight.
                rft.Height -= 11;
                _bcGenerator.DrawBarCode(g,rft , _aBarCodeWidthPattern , _fModule, _bShowText);

                g.SmoothingMode = oldmode;
                //显示条码文本
                DrawBarCodeText(g);
            }
            g.SmoothingMode = oldmode;

            // 显示选择标记
            if (this.IsSelected)
            {
                // Handles are drawn under the element's transform, so they rotate with it.
                ShowSelectedPoint(g);
            }

            g.Restore(gsaved);
        }


        // 画条码文本
        private void DrawBarCodeText(Graphics g)
        {
            Font font = null;
            // 计算字体
            if (_fModule >= 1)
            {
                // The caption uses 8 points at a scale of 1 or more and 5 points below that; the
                // font face is fixed.
                font = new Font("黑体" , 8);
            }
            else
            {
                font = new Font("黑体" , 5);
            }
            
            // 绘图位置
            PointF pf = new PointF(_pfLocation.X + 1, _pfLocation.Y + 1);
            // The text origin matches the linear bar origin: one unit in, or offset by the Left
            // and Top padding.
            if (_bHasPadding)
            {
                pf.X = _pfLocation.X + _rtPaddingSetup.Left;
                pf.Y = _pfLocation.Y + _rtPaddingSetup.Top;
            }

            // The text box starts 10 units above the bar height, spans the unscaled width and is
            // one font height tall. Example: location (0,0), no padding and height 60 put it at y
            // 51. The generator receives _fModule and the alignment to place the text.
            RectangleF textRect = new RectangleF(pf.X, pf.Y + _fHeight - 10, _fWidth, font.Height);


            _bcGenerator.DrawBarCodeText(g , _strDisplayText , 
                font , textRect , _stringFormat , 
                _textAlignment, _fModule);
            font.Dispose();
    
        }


        // 画条码的背景
        private void DrawBackGround(Graphics g)
        {
            // The linear white area is the scaled width plus 2 by the height plus 2. With padding
            // it is the scaled width plus Left and Right, by the height plus Top and Bottom.
            float fWidth = _fWidth * _fModule + 2;
            if (_bHasPadding)
            {
                fWidth = _fWidth * _fModule + _rtPaddingSetup.Left + _rtPaddingSetup.Right;
            }
            float fHeight = _fHeight + 2;
            // QR simply fills its whole bound, padding included, and skips the rest.
            if (_bcSymbology == BarCodeSet.BarCodeSymbology.QRCode)
            {
               g.FillRectangle(Brushes.White , this.GetBound());
               return;
            }
            else if (_bcSymbology == BarCodeSet.BarCodeSymbology.PDF417)
            {
                // PDF417 scales both sides by _fModule and, with padding, adds 8 scaled units to
                // each.
                fWidth = _fWidth * _fModule;
                fHeight = _fHeight * _fModule;
                if (_bHasPadding)
                {
                    fWidth += 8 * _fModule;
                    fHeight += 8 * _fModule;
                }
            }
            else
            {
                if (_bHasPadding)
                {
                    fHeight = _fHeight + _rtPaddingSetup.Top + _rtPaddingSetup.Bottom;
                }
            }

            // With a caption and a scale above 1, the spacing is removed once per extra scale
            // step. Example: width 100, module 2 and spacing 10 give 202 - 10 = 192.
            if (_bShowText && _fModule > 1)
            {
                fWidth -= _bcGenerator.GetSpacingWidth()*(_fModule - 1);
            }

            RectangleF rft = new RectangleF(_pfLocation.X , _pfLocation.Y , 
                fWidth , fHeight);

            // The fill is drawn in the element's own coordinates before the bars, so the bars land
            // on white.
            g.FillRectangle(Brushes.White , rft);
        }

        #endregion

        #region 功能函数

        /// <summary>
        /// 判断数据是否匹配当前条码类型
        /// </summary>
        /// <param name="text">条码数据</param>
        /// <returns></returns>
        public bool IsValidText(string text)
        {
            // Checks the text exactly as given against the current generator; unlike CodeData, it
            // does not strip '#'.
            return _bcGenerator.IsValidText(text);
        }

        //得到流水号
        public string GetSNString()
        {
            return GetSNString(_strCodeData);
        }

        public string GetSNString(string str)
        {
            // Returns empty when numbering is off, when there is no '#', or when there is only one
            // '#', because the second search then returns -1. With two marks it returns the text
            // between them, so "AB#0129#X" gives "0129".
            if (!_bHasSN)
            {
                return String.Empty;
            }
            int fPos = str.IndexOf("#") + 1;
            int lPos = str.IndexOf("#" , fPos);
            if (lPos < fPos)
            {
                return String.Empty;
            }

            return str.Substring(fPos , lPos - fPos);
        }

        //得到"#"的位置
        private int GetSNPosition()
        {
            // Index just after the first '#', which is where the serial starts inside
            // _strCodeData; it is 0 when there is no '#'.
            return _strCodeData.IndexOf("#") + 1;
        }

        //增加流水号
        public void IncreaseSN()
        {
            // Does nothing unless numbering is on.
            if (!_bHasSN)
            {
                return;
            }

            // Code128 条码中的特殊字符表
            string specialitys = "0123456789ABCDEFGHIJKLMNOPQRSTUVWabcd";
            // pos is the serial's start in the full data, and len walks the serial from its last
            // character leftward. Edits go into temp at pos + len - 1, and str is re-read from
            // temp on each pass so that earlier carries are seen.
            int pos = GetSNPosition();
            string temp = _strCodeData;
            string str = GetSNString(_strCodeData);

            int len = str.Length;
            bool bInc = false;
            bool bDigitOrLetter = false;
            bool bCarry = false;
            // Example: for "AB#0129#", pos is 3. The last '9' becomes '0' with a carry, then '2'
            // becomes '3', and "AB#0130#" is stored.
            while (len > 0)
            {
                str = GetSNString(temp);
                if (_bcSymbology == BarCodeSet.BarCodeSymbology.Code128 ||
                    _bcSymbology == BarCodeSet.BarCodeSymbology.EAN128)
                {
                    // For Code128 and EAN128, a backslash followed by one of these characters
                    // counts as a two-character unit and is skipped without being incremented.
                    if (specialitys.IndexOf(str[len - 1]) != -1)
                    {
                        if (len >= 2)
                        {
                            if (str[len - 2] == '\\')
                            {
                                len -= 2;
                                continue;
                            }
                        }
                    }
                }

                // Digits 0 to 8 step up by one and finish the walk; 9 becomes 0 and carries into
                // the character to its left.
                if (Char.IsDigit(str[len - 1]))
                {
                    bDigitOrLetter = true;
                    int n = System.Convert.ToInt32(str[len - 1].ToString());
                    if (n <= 8)
                    {
                        ++n;
                        temp = temp.Remove(pos + len - 1 ,1) ;
                        temp = temp.Insert(pos + len - 1 , n.ToString());
                        bInc = true;
                    }
                    else
                    {
                        temp = temp.Remove(pos + len - 1 , 1);
                        temp = temp.Insert(pos + len - 1 , "0");
                        bCarry = true;
                    }
                }
                else if (Char.IsLetter(str[len - 1]))
                {
                    bDigitOrLetter = true;
                    char ch = str[len - 1];
                    // Letters up to 'Y' step to the next character code. Any letter above 'Y' in
                    // code order, such as 'Z' or any lowercase letter, becomes 'A' and carries.
                    if (ch <= 'Y')
                    {                    
                        ch = System.Convert.ToChar(System.Convert.ToInt32(ch) + 1);
                        temp = temp.Remove(pos + len - 1 , 1);
                        temp = temp.Insert(pos + len - 1 , ch.ToString());
                        bInc = true;
                    }
                    else
                    {
                        temp = temp.Remove(pos + len - 1 , 1);
                        temp = temp.Insert(pos + len - 1 , "A");
                        bCarry = true;
                    }
                }

                // A step without a carry ends the walk.
                if (bInc)
                {
                    _strCodeData = temp;
                    break;
                }
                // A carry out of the first serial character wraps the whole serial, so "99"
                // becomes "00", and the result is stored.
                if (bCarry && len == 1)
                {
                    _strCodeData = temp;
                    break;
                }
                else
                {
                    // Characters that are neither digits nor letters are passed over. If the walk
                    // moves past the start after seeing a digit or letter, it restarts from the
                    // last character. A serial with no digits or letters leaves the data
                    // unchanged.
                    --len;
                    if (len <= 0 && bDigitOrLetter)
                    {
                        len = str.Length;
                    }
                    else if (len <= 0)
                    {
                        break;
                    }
                }
            }

            // The cached pattern, width and caption are rebuilt from the new data.
            this.PrepareDatas();
        }

        // 复制
        public override GBase Copy()
        {   
            // The new element's constructor makes a Code39 generator, which is replaced below once
            // the symbology has been copied.
            BarCode barCode = new BarCode();
            barCode._aBarCodeWidthPattern = new ArrayList();
            barCode._bCalcCheckSum = _bCalcCheckSum;
            barCode._bcGenerator = null;
            barCode._bcSymbology = _bcSymbology;
            barCode._bHasSN = _bHasSN;
            barCode._bShowText = _bShowText;
            barCode._fHeight = _fHeight;
            barCode._fModule = _fModule;
            barCode._fWideNarrowRatio = _fWideNarrowRatio;
            barCode._nLen = _nLen;
            barCode._pfLocation = _pfLocation;
            barCode._fAngle = _fAngle;
            barCode._rftFlipType = _rftFlipType;
            barCode._strCodeData = _strCodeData;
            barCode._textAlignment = _textAlignment;
            barCode._bHasPadding = _bHasPadding;
            barCode._rtPaddingSetup = _rtPaddingSetup;
            barCode._startStopPair = _startStopPair;
            barCode._bQRCodeType = _bQRCodeType;
            barCode._ecQRCodeECLevel = _ecQRCodeECLevel;
            barCode._bRemoveText = _bRemoveText;
            barCode._strRemoveTextText = _strRemoveTextText;

            barCode._bPDF417Compact = _bPDF417Compact;
            barCode._ecPDF417ECLevel = _ecPDF417ECLevel;
            barCode._cmPDF417Compaction = _cmPDF417Compaction;
            barCode._pdPDF417Dimensions = _pdPDF417Dimensions;

            // The copy builds its own generator, so the generator reads the copy's own option
            // fields. The Codabar pair and the QR and PDF417 options are then set explicitly.
            barCode._bcGenerator = barCode.GetBarCodeGenerator(_bcSymbology);
            if (_bcSymbology == BarCodeSet.BarCodeSymbology.Codabar)
            {
                ((BarCodeSet.CodabarGenerator)barCode._bcGenerator).StartStopPair = _startStopPair;
            }
            else if (_bcSymbology == BarCodeSet.BarCodeSymbology.QRCode)
            {
                ((BarCodeSet.QRCodeGenerator)barCode._bcGenerator).ECLevel = _ecQRCodeECLevel;
            }
            else if (_bcSymbology == BarCodeSet.BarCodeSymbology.PDF417)
            {
                ((BarCodeSet.PDF417Generator)barCode._bcGenerator).ECLevel = _ecPDF417ECLevel;
                ((BarCodeSet.PDF417Generator)barCode._bcGenerator).Compact = _bPDF417Compact;
                ((BarCodeSet.PDF417Generator)barCode._bcGenerator).Compaction = _cmPDF417Compaction;
                ((BarCodeSet.PDF417Generator)barCode._bcGenerator).Dimensions = _pdPDF417Dimensions;
            }

            // The pattern, width and caption are recomputed for the copy rather than taken from
            // this element.
            barCode.PrepareDatas();

            // Each copy gets its own caption format for the copied alignment.
            barCode._stringFormat = barCode.GetStringFormat(_textAlignment);

            return barCode as GBase;
        }

        #endregion

        #region 比较函数
        public bool MyEquals(BarCode bc , BarCode bc_b)
        {
            // Only the two arguments are compared; this instance is not read. Height reads the
            // width for QR codes. Location, angle and the listed options take part, while the
            // cached pattern, width and selection state do not.
            if (bc.CalcCheckSum != bc_b.CalcCheckSum ||
                bc.Symbology != bc_b.Symbology ||
                bc.HasSN != bc_b.HasSN ||
                bc.ShowText != bc_b.ShowText ||
                bc.Height != bc_b.Height ||
                bc.Module != bc_b.Module ||
                bc.WideNarrowRatio != bc_b.WideNarrowRatio ||
                bc.Length != bc_b.Length ||
                bc.Location != bc_b.Location ||
                bc.Angle != bc_b.Angle ||
                bc.CodeData != bc_b.CodeData||
                bc.TextAlignment != bc_b.TextAlignment ||
                bc.PDF417Compaction != bc_b.PDF417Compaction ||
                bc.PDF417Dimensions != bc_b.PDF417Dimensions ||
                bc.HasPadding != bc_b.HasPadding ||
                bc.PDF417Compact != bc_b.PDF417Compact ||
                bc.PDF417ECLevel != bc_b.PDF417ECLevel ||
                bc.PaddingSetup != bc_b.PaddingSetup ||
                bc.RemoveText != bc_b.RemoveText ||
                bc.RemoveTextText != bc_b.RemoveTextText ||
                bc.StartStopPair != bc_b.StartStopPair ||
                bc.QRCodeType != bc_b.QRCodeType ||
                bc.QRCodeECLevel != bc_b.QRCodeECLevel )
            {
                return false;
            }

            return true;
        }
        #endregion

		#region 鼠标相关

        // 得到区域
        public override System.Drawing.Region GetRgn()
        {
            RectangleF rft = this.GetBound();
            // When the element is selected, the bound grows 10 units on every side. The handles,
            // which reach up to 7 units outside the bound, therefore fall inside the hit region.
            if (_bSelected)
            {
                rft.Inflate(10,10);
            }
            Region region = new Region(rft);
            // The region is moved by the element's matrix so that it matches the drawn, rotated
            // figure.
            region.Transform(this.GetMatrix());

            return region;
        }

        private void ShowSelectedPoint(Graphics g)
        {
            
            // Draws eight white circles with black outlines, each 6 units across and centred 4
            // units outside the bound's corners and edge midpoints. fZoom is fixed at 1, so handle
            // sizes do not change with _fZoom.
            SizeF szf = GetBound().Size;
            PointF pf = _pfLocation;

            float fZoom = 1;
            RectangleF tempRgn = RectangleF.Empty;
            Pen pen = new Pen(Brushes.Black , fZoom);


            //NW
            pf = _pfLocation;
            pf.X -= fZoom * 4;
            pf.Y -= fZoom * 4;
            tempRgn = new RectangleF(pf , new SizeF(0 , 0));
            tempRgn.Inflate(fZoom * 3 , fZoom * 3);

            g.FillEllipse(Brushes.White , tempRgn);
            g.DrawEllipse(pen , tempRgn);
            //N
            pf = _pfLocation;
            pf.X += szf.Width / 2;
            pf.Y -= fZoom * 4;
            tempRgn = new RectangleF(pf , new SizeF(0 , 0));
            tempRgn.Inflate(fZoom * 3 , fZoom * 3);
            g.FillEllipse(Brushes.White , tempRgn);
            g.DrawEllipse(pen , tempRgn);
            //NE
            pf = _pfLocation; 
            pf.X += szf.Width + fZoom * 4;
            pf.Y -= fZoom * 4;
            tempRgn = new RectangleF(pf, new SizeF(0 , 0));
            tempRgn.Inflate(fZoom * 3 , fZoom * 3);
            g.FillEllipse(Brushes.White , tempRgn);
            g.DrawEllipse(pen , tempRgn);
            //W
            pf = _pfLocation;
            pf.X -= fZoom * 4;
            pf.Y += szf.Height / 2;
            tempRgn = new RectangleF(pf , new SizeF(0 , 0));
            tempRgn.Inflate(fZoom * 3 , fZoom * 3);
            g.FillEllipse(Brushes.White , tempRgn);
            g.DrawEllipse(pen , tempRgn);
            //SW
            pf = _pfLocation;
            pf.X -= fZoom * 4;
            pf.Y += szf.Height + fZoom * 4;
            tempRgn = new RectangleF(pf , new SizeF(0 , 0));
            tempRgn.Inflate(fZoom * 3 , fZoom * 3);
            g.FillEllipse(Brushes.White , tempRgn);
            g.DrawEllipse(pen , tempRgn); 
            //S
            pf = _pfLocation;
            pf.X += szf.Width / 2;
            pf.Y += szf.Height + fZoom * 4;
            tempRgn = new RectangleF(pf , new SizeF(0 , 0));
            tempRgn.Inflate(fZoom * 3 , fZoom * 3);
            g.FillEllipse(Brushes.White , tempRgn);
            g.DrawEllipse(pen , tempRgn);
            //SE
            pf = _pfLocation;
            pf.X += szf.Width + fZoom * 4;
            pf.Y += szf.Height + fZoom * 4;
            tempRgn = new RectangleF(pf , new SizeF(0 , 0));
            tempRgn.Inflate(fZoom * 3 , fZoom * 3);
            g.FillEllipse(Brushes.White , tempRgn);
            g.DrawEllipse(pen , tempRgn);
            //E
            pf = _pfLocation;
            pf.X += szf.Width + fZoom * 4;
            pf.Y += szf.Height / 2;
            tempRgn = new RectangleF(pf , new SizeF(0 , 0));
            tempRgn.Inflate(fZoom * 3 , fZoom * 3);
            g.FillEllipse(Brushes.White , tempRgn);
            g.DrawEllipse(pen , tempRgn);
            pen.Dispose();
         
        }

        // 查找点所在区域
        public override int HitTest(PointF point)
        {
            // Returns -1 outside the region, 5 for the top-middle handle, 7 for the bottom-middle
            // handle and 0 anywhere else inside. These are the only handles tested, which matches
            // EndSize changing only the height.
            if (PointInRgn(GetRgn() , point))
            {
                 PointF pf = _pfLocation;
                 SizeF szf = GetBound().Size;

                 float fZoom = 1;
                 RectangleF tempRgn = RectangleF.Empty;
                 //N
                 pf = _pfLocation;
                 pf.X += szf.Width / 2;
                 pf.Y -= fZoom * 4;
                 // Each handle centre passes through TransformPointF so that it matches the
                 // rotated figure, and is tested as an 8-unit square, larger than the drawn 6-unit
                 // circle.
                 pf = TransformPointF(pf);
                 tempRgn = new RectangleF(pf , new SizeF(0,0));
                 tempRgn.Inflate(fZoom * 4 , fZoom * 4);
                 if (tempRgn.Contains(point))
                 {
                     return 5;
                 }
                 //S
                 pf = _pfLocation;
                 pf.X += szf.Width / 2;
                 pf.Y += szf.Height + fZoom * 4;
                 pf = TransformPointF(pf);
                 tempRgn = new RectangleF(pf , new SizeF(0,0));
                 tempRgn.Inflate(fZoom * 4 , fZoom * 4);
                 if (tempRgn.Contains(point))
                 {
                     return 7;
                 }

                return 0;
            }
            return -1;
        }

        // 查找点是否在指定的区域内
        public override bool PtInRgn(PointF point , int nFlags)
        {
            // nFlags is not used; this is the same region test that HitTest performs first.
            return PointInRgn(GetRgn() , point);
        }

        //拖动时的图像
        public override void DrawDragging(Graphics g , Point ptTopLeft , float cx , float cy)
        {
            RectangleF rectangle = this.GetBound();
            // The bound is moved by the view offset plus the drag distance, then scaled by _fZoom,
            // then turned into corner points for the current angle and flip.
            rectangle.Offset( ptTopLeft.X + cx , ptTopLeft.Y + cy );
            if (_fZoom != 1)
            {
                rectangle.X *= _fZoom;
                rectangle.Y *= _fZoom;
                rectangle.Width *= _fZoom;
                rectangle.Height *= _fZoom;
            }

            System.Drawing.PointF[] points = TransformRectangleF( rectangle , _fAngle, _rftFlipType );

            // R2_NOTXORPEN inverts pixels, so drawing the same outline again removes it. On the
            // first move the outline is drawn a second time and the flag is cleared; EndDrag sets
            // the flag again for the next drag.
            WndAPI.DrawPoints32(g , points , 2 , 1 , 
                Color.Black , WndAPI.DrawMode.R2_NOTXORPEN);
            if ( _bFirstMove )
            {
                WndAPI.DrawPoints32( g , points , 2 , 1 , Color.Black ,
                    WndAPI.DrawMode.R2_NOTXORPEN );
                _bFirstMove = false;
            }
        }

        // 拖放结束后所做的操作
        public override void EndDrag( float cx ,  float cy )
        {
            // Moves the location by the drag distance in element units.
            _pfLocation.X += cx;
            _pfLocation.Y += cy; 
            _bFirstMove = true;
        }

        //调整大小时拖动的图像
        public override void DrawSizing( Graphics g , Point ptTopLeft , float cx , float cy , int nHitTest )
        {
            //计算区域外包矩形
            RectangleF rectangle = this.GetBound();

            // The offset is applied before resizing by the hit handle, and zoom is applied to the
            // resulting points afterwards, whereas DrawDragging scales the rectangle itself.
            rectangle.Offset((float)ptTopLeft.X , (float)ptTopLeft.Y);
            System.Drawing.PointF[] points = SizeRectangleF(
                GetRectanglePoints(rectangle) ,
                nHitTest , cx , cy , 
                _fAngle , _rftFlipType );
            for (int i = 0 ; i < points.Length; ++i)
            {
                points[i].X *= _fZoom;
                points[i].Y *= _fZoom;
            }
            

            // Same XOR outline and first-move pairing as DrawDragging; EndSize sets the flag
            // again.
            WndAPI.DrawPoints32(g , points , 2 , 1 , Color.Black ,
                WndAPI.DrawMode.R2_NOTXORPEN);
            if ( _bFirstMove )
            {
                WndAPI.DrawPoints32( g , points , 2 , 1 , Color.Black ,
                    WndAPI.DrawMode.R2_NOTXORPEN );
                _bFirstMove = false;
            }
        }

        // 调整大小结束后的操作
        public override void EndSize( float cx , float cy , int nHitTest , Keys key)
        {
            // A PDF417 code takes its height from the symbol in PrepareDatas, so resizing one only
            // resets the drag flag.
            if (_bcSymbology != BarCodeSet.BarCodeSymbology.PDF417)
            {
                //计算区域外包矩形
                RectangleF oldRct = GetBound();

                PointF[] points = SizeRectangleF(
                    GetRectanglePoints(oldRct) ,
                    nHitTest , cx , cy , 
                    _fAngle , _rftFlipType );

                // This equality test passes only when the key value is ShiftKey itself; the sized
                // points then go through MakeRectangle.
                if (key == Keys.ShiftKey)
                {
                    points = MakeRectangle(points , nHitTest , _fAngle);
                }
                
                _pfLocation = points[0];

                // The height is the distance from points[0] to points[3], but never below 40. If
                // that equals the old bound height, the distance from points[0] to points[1] is
                // used instead, with the same minimum of 40.
                _fHeight = Math.Max(40 , GetLen(points[0] , points[3]));
                if (oldRct.Height == _fHeight)
                {
                    _fHeight = Math.Max(40 , GetLen(points[0] , points[1]));
                }
            }

            _bFirstMove = true;
        }

     
        //得到实际位置图形外包矩形
        public override System.Drawing.RectangleF GetBound()
        {
            RectangleF rft = RectangleF.Empty;

            // The generator must exist here; after deserialization, OnReload has to run before any
            // bound is taken.
            float fSpace = _bcGenerator.GetSpacingWidth();
            float fWidth = _fWidth ;
            if (fSpace != 0)
            {
                fWidth -= fSpace;
            }

            // The spacing width stays unscaled while the rest of the width is scaled. Example:
            // width 110, spacing 10 and module 2 give (110 - 10) × 2 + 10 = 210.
            rft = new RectangleF(_pfLocation.X , _pfLocation.Y , fWidth * _fModule + fSpace, _fHeight);
            // Top and Bottom padding are added to the height, and Left and Right to the width,
            // only when HasPadding is set.
            if (_bHasPadding)
            {
                rft.Height += _rtPaddingSetup.Top + _rtPaddingSetup.Bottom;
                rft.Width += _rtPaddingSetup.Left + _rtPaddingSetup.Right;
            }
            // QR is a square of the scaled width, and PDF417 scales its height by _fModule and
            // adds the spacing. Both replace the rectangle above and take a fixed 8 extra on each
            // axis with padding instead of PaddingSetup.
            if (_bcSymbology == BarCodeSet.BarCodeSymbology.QRCode)
            {
                rft = new RectangleF(_pfLocation.X , _pfLocation.Y,
                    fWidth * _fModule + fSpace , fWidth * _fModule + fSpace);
                if (_bHasPadding)
                {
                    rft.Width += 8;
                    rft.Height += 8;
                }
            }
            else if (_bcSymbology == BarCodeSet.BarCodeSymbology.PDF417)
            {
                rft = new RectangleF(_pfLocation.X , _pfLocation.Y,
                    fWidth * _fModule + fSpace , _fHeight * _fModule + fSpace);
                if (_bHasPadding)
                {
                    rft.Width += 8;
                    rft.Height += 8;
                }
            }
            return rft;
        }

        // 重新装载条码
        public override void OnReload()
        {
            // Rebuilds everything that is not serialized: the generator with its
            // symbology-specific options, the caption format, and, through PrepareDatas, the
            // pattern, width and caption text.
            _bcGenerator = GetBarCodeGenerator(_bcSymbology);
            if (_bcSymbology == BarCodeSet.BarCodeSymbology.Codabar)
            {
                ((BarCodeSet.CodabarGenerator)_bcGenerator).StartStopPair = _startStopPair;
            }
            else if (_bcSymbology == BarCodeSet.BarCodeSymbology.QRCode)
            {
                ((BarCodeSet.QRCodeGenerator)_bcGenerator).ECLevel = _ecQRCodeECLevel;
            }
            else if (_bcSymbology == BarCodeSet.BarCodeSymbology.PDF417)
            {
                ((BarCodeSet.PDF417Generator)_bcGenerator).ECLevel = _ecPDF417ECLevel;
                ((BarCodeSet.PDF417Generator)_bcGenerator).Compact = _bPDF417Compact;
                ((BarCodeSet.PDF417Generator)_bcGenerator).Compaction = _cmPDF417Compaction;
                ((BarCodeSet.PDF417Generator)_bcGenerator).Dimensions = _pdPDF417Dimensions;
            }


            _stringFormat = GetStringFormat(_textAlignment);
            PrepareDatas();    
        }

        // 得到图形路径
        public override System.Drawing.Drawing2D.GraphicsPath GetGraphicsPath()
        {
            GraphicsPath path = new GraphicsPath();
            // The path holds the unrotated bound only; no transform is applied here.
            path.AddRectangle(this.GetBound());

            return path;
        }

        // 得到对象的所有颜色
        public override System.Drawing.Color[] GetColorAll()
        {
            // Always reports black and white, the only colours this element uses.
            Color[] cl = new Color[2]; 
            cl[0] = Color.Black;
            cl[1] = Color.White;

            return cl;
        }

        // 设置坐标
        public override void SetRect(RectangleF rf)
        {
            // Only the location is taken; width and height keep coming from the data and _fHeight.
            _pfLocation = rf.Location;
        }

        public override PointF GetLocation()
        {
            return new PointF(_pfLocation.X, _pfLocation.Y);
        }

        // The size is the bound's, as the data, module, height and padding make it.
        public override SizeF GetSize()
        {
            return GetBound().Size;
        }
		#endregion

    }
}
