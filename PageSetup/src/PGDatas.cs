/*
 * The page setup of a document: the material, the size of one sub-page in millimetres, its
 * margins, the holes punched into it, the print direction and how many sub-pages the page holds.
 * Every drawing and printing call reads the page geometry from here, in millimetres or in points
 * (4 points a millimetre). PageDirection true lays the page across: the length runs along X, the
 * width along Y, and sub-pages are stacked downwards; false turns it upright, with sub-pages side
 * by side. A hole side widens that side's margin by HoleOrSpaceWidth ("real" margins). Stored with
 * BinaryFormatter in documents, PageSetup.Dat and the registry.
 */
using System;
using System.Drawing;

namespace PageSetup
{
	[Serializable]
	public class PGDatas
	{
		/// <summary>
		/// The named size of one sub-page, in millimetres.
		/// </summary>
		[Serializable]
		public class SizeDatas
		{
			public string Name = "默认";
			public float Width = 50f;
			public float Length = 80f;
		}

		/// <summary>
		/// The margins of one sub-page, in millimetres, by the side they lie on in the view.
		/// </summary>
		[Serializable]
		public class MarginDatas
		{
			public float fLeft = 2f;
			public float fRight = 2f;
			public float fTop = 2f;
			public float fBottom = 2f;
		}

		/// <summary>
		/// Points per millimetre of the page view.
		/// </summary>
		private const float POINTS_PER_MM = 4f;

		private MaterialTypes _materialType = MaterialTypes.ContinuumLabel;
		private SizeDatas _pageSize = new SizeDatas();
		private MarginDatas _pageMargin = new MarginDatas();
		private bool _bHasHoleOrSpace = false;
		private HoleStyles _holeStyle = HoleStyles.Single;
		private HoleLayouts _holeLayout = HoleLayouts.Left;
		private float _fHoleOrSpaceWidth = 0f;
		private bool _bIsButtonHole = false;
		private bool _bPageDirection = true;
		private int _nSubPageCount = 1;
		private bool _bUniteSubPages = false;
		private float _fUnitedWidth = 0f;
		private int _nPagesLayout = 0;
		private bool _bAutoLength = false;

		public MaterialTypes MaterialType
		{
			get { return _materialType; }
			set { _materialType = value; }
		}

		public SizeDatas PageSize
		{
			get { return _pageSize; }
		}

		public MarginDatas PageMargin
		{
			get { return _pageMargin; }
		}

		public bool HasHoleOrSpace
		{
			get { return _bHasHoleOrSpace; }
			set { _bHasHoleOrSpace = value; }
		}

		public HoleStyles HoleStyle
		{
			get { return _holeStyle; }
			set { _holeStyle = value; }
		}

		public HoleLayouts HoleLayout
		{
			get { return _holeLayout; }
			set { _holeLayout = value; }
		}

		/// <summary>
		/// How far the holes reach into the page from their side, in millimetres.
		/// </summary>
		public float HoleOrSpaceWidth
		{
			get { return _fHoleOrSpaceWidth; }
			set { _fHoleOrSpaceWidth = value; }
		}

		/// <summary>
		/// Two round (button) holes, one left and one right.
		/// </summary>
		public bool IsButtonHole
		{
			get { return _bIsButtonHole; }
			set { _bIsButtonHole = value; }
		}

		/// <summary>
		/// True: across (length along X); false: upright.
		/// </summary>
		public bool PageDirection
		{
			get { return _bPageDirection; }
			set { _bPageDirection = value; }
		}

		public int SubPageCount
		{
			get { return _nSubPageCount; }
			set { _nSubPageCount = value; }
		}

		/// <summary>
		/// Sub-pages joined into one, overlapping by UnitedWidth at each join.
		/// </summary>
		public bool UniteSubPages
		{
			get { return _bUniteSubPages; }
		}

		public float UnitedWidth
		{
			get { return _fUnitedWidth; }
		}

		public int PagesLayout
		{
			get { return _nPagesLayout; }
		}

		/// <summary>
		/// The length follows the items on the page.
		/// </summary>
		public bool AutoLength
		{
			get { return _bAutoLength; }
			set { _bAutoLength = value; }
		}

		public PGDatas Clone()
		{
			PGDatas pg = (PGDatas)MemberwiseClone();
			pg._pageSize = new SizeDatas();
			pg._pageSize.Name = _pageSize.Name;
			pg._pageSize.Width = _pageSize.Width;
			pg._pageSize.Length = _pageSize.Length;
			pg._pageMargin = new MarginDatas();
			pg._pageMargin.fLeft = _pageMargin.fLeft;
			pg._pageMargin.fRight = _pageMargin.fRight;
			pg._pageMargin.fTop = _pageMargin.fTop;
			pg._pageMargin.fBottom = _pageMargin.fBottom;
			return pg;
		}

		/// <summary>
		/// Back to the first settings, keeping the name.
		/// </summary>
		public void ReSet()
		{
			PGDatas pg = new PGDatas();
			pg._pageSize.Name = _pageSize.Name;
			_materialType = pg._materialType;
			_pageSize = pg._pageSize;
			_pageMargin = pg._pageMargin;
			_bHasHoleOrSpace = pg._bHasHoleOrSpace;
			_holeStyle = pg._holeStyle;
			_holeLayout = pg._holeLayout;
			_fHoleOrSpaceWidth = pg._fHoleOrSpaceWidth;
			_bIsButtonHole = pg._bIsButtonHole;
			_nSubPageCount = pg._nSubPageCount;
			_bAutoLength = pg._bAutoLength;
		}

		#region 孔与边距

		/// <summary>
		/// The width the holes take on one side: the side is in the layout and the page has holes.
		/// </summary>
		private float GetHoleWidth(HoleLayouts side, HoleLayouts both)
		{
			if (!_bHasHoleOrSpace)
			{
				return 0f;
			}
			if (_holeLayout == side || _holeLayout == both || _holeLayout == HoleLayouts.TBLR)
			{
				return _fHoleOrSpaceWidth;
			}
			return 0f;
		}

		public float GetRealLeftMarginInPoint()
		{
			return (_pageMargin.fLeft + GetHoleWidth(HoleLayouts.Left, HoleLayouts.LeftRight)) * POINTS_PER_MM;
		}

		public float GetRealRightMarginInPoint()
		{
			return (_pageMargin.fRight + GetHoleWidth(HoleLayouts.Right, HoleLayouts.LeftRight)) * POINTS_PER_MM;
		}

		public float GetRealTopMarginInPoint()
		{
			return (_pageMargin.fTop + GetHoleWidth(HoleLayouts.Top, HoleLayouts.TopBottom)) * POINTS_PER_MM;
		}

		public float GetRealBottomMarginInPoint()
		{
			return (_pageMargin.fBottom + GetHoleWidth(HoleLayouts.Bottom, HoleLayouts.TopBottom)) * POINTS_PER_MM;
		}

		/// <summary>
		/// Where the printable area of the first sub-page starts, from the page's corner.
		/// </summary>
		public PointF GetOffsetInPoint()
		{
			return new PointF(GetRealLeftMarginInPoint(), GetRealTopMarginInPoint());
		}

		#endregion

		#region 页面大小

		/// <summary>
		/// One sub-page, margins included.
		/// </summary>
		public SizeF GetSubPageSizeInPoint()
		{
			if (_bPageDirection)
			{
				return new SizeF(_pageSize.Length * POINTS_PER_MM, _pageSize.Width * POINTS_PER_MM);
			}
			return new SizeF(_pageSize.Width * POINTS_PER_MM, _pageSize.Length * POINTS_PER_MM);
		}

		/// <summary>
		/// The printable area of one sub-page: the sub-page less its real margins.
		/// </summary>
		public SizeF GetSubPageValidSize()
		{
			SizeF sz = GetSubPageSizeInPoint();
			sz.Width -= GetRealLeftMarginInPoint() + GetRealRightMarginInPoint();
			sz.Height -= GetRealTopMarginInPoint() + GetRealBottomMarginInPoint();
			return sz;
		}

		/// <summary>
		/// Where the printable area of sub-page nIndex starts, from the page's corner. Sub-pages
		/// follow each other downwards (across) or to the right (upright); united ones overlap.
		/// </summary>
		public PointF GetSubPageLocation(int nIndex)
		{
			PointF pt = GetOffsetInPoint();
			SizeF szStep = _bUniteSubPages ? GetSubPageValidSize() : GetSubPageSizeInPoint();
			float fOverlap = _bUniteSubPages ? _fUnitedWidth * POINTS_PER_MM : 0f;
			if (_bPageDirection)
			{
				pt.Y += nIndex * (szStep.Height - fOverlap);
			}
			else
			{
				pt.X += nIndex * (szStep.Width - fOverlap);
			}
			return pt;
		}

		/// <summary>
		/// The whole page, all its sub-pages.
		/// </summary>
		public SizeF GetPageSizeInMM()
		{
			if (_bPageDirection)
			{
				return new SizeF(_pageSize.Length, _pageSize.Width * _nSubPageCount);
			}
			return new SizeF(_pageSize.Width * _nSubPageCount, _pageSize.Length);
		}

		public SizeF GetPageSizeInPoint()
		{
			SizeF sz = GetPageSizeInMM();
			return new SizeF(sz.Width * POINTS_PER_MM, sz.Height * POINTS_PER_MM);
		}

		/// <summary>
		/// The printable part of the whole page: the page less the real margins of its outer sides.
		/// </summary>
		public SizeF GetRealPageSizeInMM()
		{
			SizeF sz = GetPageSizeInMM();
			sz.Width -= (GetRealLeftMarginInPoint() + GetRealRightMarginInPoint()) / POINTS_PER_MM;
			sz.Height -= (GetRealTopMarginInPoint() + GetRealBottomMarginInPoint()) / POINTS_PER_MM;
			return sz;
		}

		public Size GetRealPageSeizeInPoint()
		{
			SizeF sz = GetRealPageSizeInMM();
			return Size.Round(new SizeF(sz.Width * POINTS_PER_MM, sz.Height * POINTS_PER_MM));
		}

		#endregion
	}
}
