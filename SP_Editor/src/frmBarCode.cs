/*
 * The barcode dialog. The caller sets PageSetup when it inserts a barcode, or BarCodeInput (a
 * copy of a placed barcode) when it edits one, shows the dialog and reads BarCodeOutput after OK.
 * Every control writes straight into the barcode being edited, and the preview draws it on the
 * valid area of one sub-page as it will land there. OK is refused while the data does not fit
 * the chosen symbology.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BarCodeSet;

namespace SP_Editor
{
	public partial class frmBarCode : Form
	{
		// 可选的条码类型（与下拉框的顺序相同）
		internal static readonly BarCodeSymbology[] Symbologies = {
			BarCodeSymbology.Code39, BarCodeSymbology.Code93, BarCodeSymbology.Code93Extended,
			BarCodeSymbology.Code128, BarCodeSymbology.EAN128, BarCodeSymbology.EAN13,
			BarCodeSymbology.EAN8, BarCodeSymbology.UPCA, BarCodeSymbology.UPCE0,
			BarCodeSymbology.UPCE1, BarCodeSymbology.Codabar, BarCodeSymbology.Code11,
			BarCodeSymbology.MSI, BarCodeSymbology.Industrial2of5, BarCodeSymbology.Matrix2of5,
			BarCodeSymbology.PostNet, BarCodeSymbology.QRCode, BarCodeSymbology.PDF417 };

		// 文本对齐方式（与下拉框的顺序相同）
		internal static readonly BarCodeSet.TextAlignment[] Alignments = {
			BarCodeSet.TextAlignment.Left, BarCodeSet.TextAlignment.Center,
			BarCodeSet.TextAlignment.Right, BarCodeSet.TextAlignment.Justify };

		private PageSetup.PGDatas _pgSetup;
		private MyGraphics.BarCode _barCode;

		/// <summary>
		/// Stays false while the controls are being filled, so their change events write nothing
		/// into the barcode.
		/// </summary>
		private bool _bNeedReflect;

		public PageSetup.PGDatas PageSetup
		{
			set { _pgSetup = value; }
		}

		public MyGraphics.BarCode BarCodeInput
		{
			set { _barCode = value; }
		}

		public MyGraphics.BarCode BarCodeOutput
		{
			get { return _barCode; }
		}

		public frmBarCode()
		{
			InitializeComponent();
		}

		private void frmBarCode_Load(object sender, EventArgs e)
		{
			btnOK.NotifyDefault(true);
			if (_barCode == null)
			{
				_barCode = new MyGraphics.BarCode();
				_barCode.Symbology = BarCodeSymbology.Code128;
			}
			_barCode.IsSelected = false;

			FillSymbologies(cmbSymbology);
			cmbSymbology.SelectedIndex = Math.Max(0, Array.IndexOf(Symbologies, _barCode.Symbology));
			cmbAlignment.SelectedIndex = Math.Max(0, Array.IndexOf(Alignments, _barCode.TextAlignment));
			txtData.Text = _barCode.CodeData;
			chkCheckSum.Checked = _barCode.CalcCheckSum;
			chkHasSN.Checked = _barCode.HasSN;
			chkShowText.Checked = _barCode.ShowText;
			nudRatio.Value = (decimal)_barCode.WideNarrowRatio;
			nudModule.Value = Math.Min(nudModule.Maximum, Math.Max(nudModule.Minimum, (decimal)_barCode.Module));
			nudHeight.Value = Math.Min(nudHeight.Maximum, Math.Max(nudHeight.Minimum, (decimal)_barCode.Height));
			FillOptions();
			_bNeedReflect = true;
			UpdateBarCode();
		}

		/// <summary>
		/// Fills the option box with what the symbology offers: QR and PDF417 error correction
		/// levels, or Codabar start/stop pairs; other symbologies have none.
		/// </summary>
		private void FillOptions()
		{
			cmbOption.Items.Clear();
			switch (_barCode.Symbology)
			{
				case BarCodeSymbology.QRCode:
					lblOption.Text = "纠错级别：";
					cmbOption.Items.AddRange(Enum.GetNames(typeof(QRCodeECLevel)));
					cmbOption.SelectedIndex = (int)_barCode.QRCodeECLevel;
					break;
				case BarCodeSymbology.PDF417:
					lblOption.Text = "纠错级别：";
					cmbOption.Items.AddRange(Enum.GetNames(typeof(PDF417ECLevel)));
					cmbOption.SelectedIndex = (int)_barCode.PDF417ECLevel;
					break;
				case BarCodeSymbology.Codabar:
					lblOption.Text = "起始/终止符：";
					cmbOption.Items.AddRange(new object[] { "A / T", "B / N", "C / *", "D / E" });
					cmbOption.SelectedIndex = (int)_barCode.StartStopPair;
					break;
				default:
					lblOption.Text = "选项：";
					break;
			}
			cmbOption.Enabled = cmbOption.Items.Count > 0;
		}

		/// <summary>
		/// Puts the data into the barcode and encodes it again; the data is kept in the box even
		/// when the symbology refuses it, and the message line says so.
		/// </summary>
		private void UpdateBarCode()
		{
			_barCode.CodeData = txtData.Text;
			_barCode.PrepareDatas();
			bool bValid = txtData.Text != String.Empty && _barCode.CodeData != String.Empty;
			lblMessage.Text = bValid ? "" : "数据与条码类型不符";
			pnlPreview.Invalidate();
		}

		private void cmbSymbology_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_bNeedReflect)
			{
				return;
			}
			_barCode.Symbology = Symbologies[cmbSymbology.SelectedIndex];
			// 二维码的放大倍数限制在 1 到 4 之间
			_barCode.Module = (float)nudModule.Value;
			_bNeedReflect = false;
			FillOptions();
			_bNeedReflect = true;
			UpdateBarCode();
		}

		private void cmbOption_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_bNeedReflect || cmbOption.SelectedIndex < 0)
			{
				return;
			}
			if (_barCode.Symbology == BarCodeSymbology.QRCode)
			{
				_barCode.QRCodeECLevel = (QRCodeECLevel)cmbOption.SelectedIndex;
			}
			else if (_barCode.Symbology == BarCodeSymbology.PDF417)
			{
				_barCode.PDF417ECLevel = (PDF417ECLevel)cmbOption.SelectedIndex;
			}
			else if (_barCode.Symbology == BarCodeSymbology.Codabar)
			{
				_barCode.StartStopPair = (CodabarStartStopPair)cmbOption.SelectedIndex;
			}
			UpdateBarCode();
		}

		private void Settings_Changed(object sender, EventArgs e)
		{
			if (!_bNeedReflect)
			{
				return;
			}
			_barCode.CalcCheckSum = chkCheckSum.Checked;
			_barCode.HasSN = chkHasSN.Checked;
			_barCode.ShowText = chkShowText.Checked;
			_barCode.TextAlignment = Alignments[Math.Max(0, cmbAlignment.SelectedIndex)];
			_barCode.WideNarrowRatio = (float)nudRatio.Value;
			_barCode.Module = (float)nudModule.Value;
			_barCode.Height = (float)nudHeight.Value;
			UpdateBarCode();
		}

		// 条码类型的名字
		internal static void FillSymbologies(ComboBox cmb)
		{
			MyGraphics.BarCode bc = new MyGraphics.BarCode();
			foreach (BarCodeSymbology symbology in Symbologies)
			{
				bc.Symbology = symbology;
				cmb.Items.Add(bc.Name);
			}
		}

		private void pnlPreview_Paint(object sender, PaintEventArgs e)
		{
			if (_barCode != null)
			{
				DrawPreview(e.Graphics, _barCode, pnlPreview.ClientSize,
					_pgSetup == null ? SizeF.Empty : _pgSetup.GetSubPageValidSize());
			}
		}

		/// <summary>
		/// Draws the valid area of one sub-page (where one is given) in white with a copy of the
		/// item at its top-left corner, shrunk to fit the panel when they are larger.
		/// </summary>
		internal static void DrawPreview(Graphics g, MyGraphics.GBase item, Size szPanel, SizeF szPage)
		{
			g.Clear(Color.Gray);
			MyGraphics.GBase copy = item.Copy();
			copy.IsSelected = false;
			copy.Location = new PointF(0, 0);
			SizeF szf = copy.GetBound().Size;
			szf = new SizeF(Math.Max(szf.Width, szPage.Width), Math.Max(szf.Height, szPage.Height));
			float fScale = Math.Min(1, Math.Min((szPanel.Width - 20) / Math.Max(1, szf.Width),
				(szPanel.Height - 20) / Math.Max(1, szf.Height)));
			g.TranslateTransform(10, 10);
			g.ScaleTransform(fScale, fScale);
			g.FillRectangle(Brushes.White, new RectangleF(PointF.Empty, szPage));
			copy.Draw(new Rectangle(Point.Empty, szPanel), g);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			UpdateBarCode();
			if (_barCode.CodeData == String.Empty)
			{
				MessageBox.Show(this, "数据与条码类型不符，请重新输入。", this.Text,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.DialogResult = DialogResult.None;
				txtData.Focus();
			}
		}
	}
}
