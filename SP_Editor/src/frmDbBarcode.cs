/*
 * The database barcode dialog. The caller sets Input to a copy of a GDbBarcode, shows the dialog
 * and reads Output after OK. The data comes from the current record and is only shown; the
 * symbology and the drawing settings are written straight into the barcode, and the preview
 * draws it with that record.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BarCodeSet;

namespace SP_Editor
{
	public partial class frmDbBarcode : Form
	{
		private MyGraphics.GDbBarcode _dbBarcode;

		/// <summary>
		/// Stays false while the controls are being filled, so their change events write nothing
		/// into the barcode.
		/// </summary>
		private bool _bNeedReflect;

		public MyGraphics.GDbBarcode Input
		{
			set { _dbBarcode = value; }
		}

		public MyGraphics.GDbBarcode Output
		{
			get { return _dbBarcode; }
		}

		public frmDbBarcode()
		{
			InitializeComponent();
		}

		private void frmDbBarcode_Load(object sender, EventArgs e)
		{
			btnOK.NotifyDefault(true);
			if (_dbBarcode == null)
			{
				_dbBarcode = new MyGraphics.GDbBarcode();
			}
			_dbBarcode.IsSelected = false;

			frmBarCode.FillSymbologies(cmbSymbology);
			cmbSymbology.SelectedIndex = Math.Max(0, Array.IndexOf(frmBarCode.Symbologies, _dbBarcode.Symbology));
			cmbAlignment.SelectedIndex = Math.Max(0, Array.IndexOf(frmBarCode.Alignments, _dbBarcode.TextAlignment));
			txtData.Text = _dbBarcode.Text;
			chkCheckSum.Checked = _dbBarcode.CalcCheckSum;
			chkShowText.Checked = _dbBarcode.ShowText;
			nudRatio.Value = (decimal)_dbBarcode.WideNarrowRatio;
			nudModule.Value = Math.Min(nudModule.Maximum, Math.Max(nudModule.Minimum, (decimal)_dbBarcode.Module));
			nudHeight.Value = Math.Min(nudHeight.Maximum, Math.Max(nudHeight.Minimum, (decimal)_dbBarcode.Height));
			_bNeedReflect = true;
			UpdateBarCode();
		}

		/// <summary>
		/// Encodes the record again and says so when the symbology refuses it; the barcode is
		/// kept, since another record may fit.
		/// </summary>
		private void UpdateBarCode()
		{
			_dbBarcode.PrepareDatas();
			bool bValid = new MyGraphics.BarCode { Symbology = _dbBarcode.Symbology }.IsValidText(_dbBarcode.Text);
			lblMessage.Text = bValid ? "" : "当前记录的数据与条码类型不符";
			pnlPreview.Invalidate();
		}

		private void Settings_Changed(object sender, EventArgs e)
		{
			if (!_bNeedReflect)
			{
				return;
			}
			// 先换条码类型，二维码的放大倍数才会限制在 1 到 4 之间
			_dbBarcode.Symbology = frmBarCode.Symbologies[cmbSymbology.SelectedIndex];
			_dbBarcode.CalcCheckSum = chkCheckSum.Checked;
			_dbBarcode.ShowText = chkShowText.Checked;
			_dbBarcode.TextAlignment = frmBarCode.Alignments[Math.Max(0, cmbAlignment.SelectedIndex)];
			_dbBarcode.WideNarrowRatio = (float)nudRatio.Value;
			_dbBarcode.Module = (float)nudModule.Value;
			_dbBarcode.Height = (float)nudHeight.Value;
			UpdateBarCode();
		}

		private void pnlPreview_Paint(object sender, PaintEventArgs e)
		{
			if (_dbBarcode != null)
			{
				frmBarCode.DrawPreview(e.Graphics, _dbBarcode, pnlPreview.ClientSize, SizeF.Empty);
			}
		}
	}
}
