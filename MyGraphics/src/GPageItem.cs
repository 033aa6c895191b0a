/*
 * One page of a document: its drawable items in drawing order, the backgrounds of its sub-pages,
 * and its own undo and redo lists. It also keeps the page's thumbnail for the page strip: the part
 * of the page in SourceRect (page units) is drawn, scaled to fit, into DestRect (strip units).
 * Pages are stored with BinaryFormatter; what only the running editor needs is not stored and is
 * made again by OnReload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MyGraphics
{
	[Serializable]
	public class GPageItem
	{
		private ArrayList _gItems = new ArrayList();
		private List<GBackground> _lsBackground = new List<GBackground>();
		private Rectangle _rcSource = Rectangle.Empty;
		private Rectangle _rcDest = Rectangle.Empty;
		[NonSerialized]
		private List<DataRecord> _lsUndo = new List<DataRecord>();
		[NonSerialized]
		private List<DataRecord> _lsRedo = new List<DataRecord>();
		[NonSerialized]
		private Panel _parent = null;
		[NonSerialized]
		private float _fZoom = 1f;
		[NonSerialized]
		private bool _bFocused = false;
		/// <summary>
		/// The thumbnail, DestRect's size, made by RefreshPreview.
		/// </summary>
		[NonSerialized]
		private Bitmap _bmpPreview = null;

		public ArrayList GraphicsItems
		{
			get { return _gItems; }
		}
		public List<GBackground> Background
		{
			get { return _lsBackground; }
			set { _lsBackground = value; }
		}
		public List<DataRecord> UndoData
		{
			get
			{
				if (_lsUndo == null) _lsUndo = new List<DataRecord>();
				return _lsUndo;
			}
		}
		public List<DataRecord> RedoData
		{
			get
			{
				if (_lsRedo == null) _lsRedo = new List<DataRecord>();
				return _lsRedo;
			}
		}
		public Rectangle SourceRect
		{
			get { return _rcSource; }
			set { _rcSource = value; }
		}
		/// <summary>
		/// A new size makes a new thumbnail at the next draw.
		/// </summary>
		public Rectangle DestRect
		{
			get { return _rcDest; }
			set
			{
				if (value.Size != _rcDest.Size && _bmpPreview != null)
				{
					_bmpPreview.Dispose();
					_bmpPreview = null;
				}
				_rcDest = value;
			}
		}
		/// <summary>
		/// The canvas that the page's text and table items edit on.
		/// </summary>
		public Panel Parent
		{
			get { return _parent; }
			set { _parent = value; }
		}
		public float Zoom
		{
			get { return _fZoom; }
			set { _fZoom = value; }
		}
		public bool Focused
		{
			get { return _bFocused; }
			set { _bFocused = value; }
		}

		public void AddUndo(DataRecord dr)
		{
			UndoData.Add(dr);
		}

		public void AddRedo(DataRecord dr)
		{
			RedoData.Add(dr);
		}

		#region 缩略图
		/// <summary>
		/// Draws the page's backgrounds and items into a new thumbnail.
		/// </summary>
		public void RefreshPreview()
		{
			if (_rcDest.Width <= 0 || _rcDest.Height <= 0)
				return;
			if (_bmpPreview == null)
				_bmpPreview = new Bitmap(_rcDest.Width, _rcDest.Height);
			using (Graphics g = Graphics.FromImage(_bmpPreview))
			{
				g.Clear(Color.White);
				if (_rcSource.Width <= 0 || _rcSource.Height <= 0)
					return;
				g.SmoothingMode = SmoothingMode.AntiAlias;
				// The source area is scaled to fit and centred; its top-left corner lands on the
				// thumbnail's top-left corner of the fitted area.
				float fScale = Math.Min((float)_rcDest.Width / _rcSource.Width, (float)_rcDest.Height / _rcSource.Height);
				g.TranslateTransform((_rcDest.Width - _rcSource.Width * fScale) / 2f, (_rcDest.Height - _rcSource.Height * fScale) / 2f);
				g.ScaleTransform(fScale, fScale);
				g.TranslateTransform(-_rcSource.X, -_rcSource.Y);
				g.SetClip(_rcSource);
				foreach (GBackground bg in _lsBackground)
				{
					bg.Draw(g);
				}
				Rectangle rcAll = new Rectangle(_rcSource.X, _rcSource.Y, _rcSource.Width, _rcSource.Height);
				foreach (GBase gb in _gItems)
				{
					gb.Draw(rcAll, g);
				}
			}
		}

		/// <summary>
		/// Draws the thumbnail with its frame where it meets rcClip; a focused page gets a wider
		/// frame.
		/// </summary>
		public void DrawPreview(Rectangle rcClip, Graphics g)
		{
			if (!GetPreviewBounds().IntersectsWith(rcClip))
				return;
			if (_bmpPreview == null)
				RefreshPreview();
			if (_bmpPreview != null)
				g.DrawImage(_bmpPreview, _rcDest.Location);
			g.DrawRectangle(Pens.Gray, _rcDest);
			if (_bFocused)
			{
				Rectangle rc = _rcDest;
				rc.Inflate(2, 2);
				using (Pen pen = new Pen(SystemColors.Highlight, 3f))
				{
					g.DrawRectangle(pen, rc);
				}
			}
		}

		private Rectangle GetPreviewBounds()
		{
			Rectangle rc = _rcDest;
			rc.Inflate(4, 4);
			return rc;
		}

		public Region GetPreviewRgn()
		{
			return new Region(GetPreviewBounds());
		}

		public bool PtInPreviewRgn(Point pt)
		{
			return GetPreviewBounds().Contains(pt);
		}
		#endregion

		/// <summary>
		/// A page with copies of the items and backgrounds and the same rectangles; the undo and
		/// redo lists start empty.
		/// </summary>
		public GPageItem Copy()
		{
			GPageItem pg = new GPageItem();
			foreach (GBase gb in _gItems)
			{
				GBase gbNew = gb.Copy();
				pg._gItems.Add(gbNew ?? gb);
			}
			foreach (GBackground bg in _lsBackground)
			{
				pg._lsBackground.Add(bg.Copy());
			}
			pg._rcSource = _rcSource;
			pg._rcDest = _rcDest;
			pg._parent = _parent;
			pg._fZoom = _fZoom;
			return pg;
		}

		/// <summary>
		/// After loading: the items get the canvas, make again what they do not store and take the
		/// zoom, and the thumbnail is redrawn.
		/// </summary>
		public void OnReload()
		{
			// A loaded page has no zoom of its own until the editor gives it one.
			if (_fZoom == 0f)
				_fZoom = 1f;
			foreach (GBase gb in _gItems)
			{
				// Text and table items edit on the page's canvas.
				if (gb is GText)
					((GText)gb).Parent = _parent;
				else if (gb is GTable)
					((GTable)gb).Parent = _parent;
				gb.OnReload();
				gb.Zoom(_fZoom);
			}
			RefreshPreview();
		}

		/// <summary>
		/// Compares what belongs to the page itself; the items and backgrounds are compared one by
		/// one by the caller.
		/// </summary>
		public bool MyEquals(GPageItem a, GPageItem b)
		{
			return a._gItems.Count == b._gItems.Count && a._lsBackground.Count == b._lsBackground.Count
				&& a._rcSource == b._rcSource;
		}
	}
}
