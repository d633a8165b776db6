using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using AT.Workflow.WinForms;

namespace AT.Workflow
{
	/// <summary>
	/// MDI child of the pattern tool: shows a source image, lets the operator drag the pattern area
	/// and saves that area as a pattern .bmp. While saving, the host's buttons are switched off
	/// through EnableButton; RefineEnd hands the saved pattern path to the host.
	/// </summary>
	public class FormExtractPattern : FormBase
	{
		public event Action<bool> EnableButton;
		public event Action<string> RefineEnd;

		private readonly Panel panelImage;
		private readonly PictureBox picture;
		private readonly Button btnSave;
		private string sourcePath;
		private Point dragStart;
		private Rectangle selection;

		public FormExtractPattern(string sourcePath)
		{
			picture = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize, Location = Point.Empty };
			picture.MouseDown += (s, e) => { dragStart = e.Location; selection = Rectangle.Empty; };
			picture.MouseMove += (s, e) =>
			{
				if (e.Button == MouseButtons.Left)
				{
					SelectArea(Rectangle.FromLTRB(Math.Min(dragStart.X, e.X), Math.Min(dragStart.Y, e.Y), Math.Max(dragStart.X, e.X), Math.Max(dragStart.Y, e.Y)));
				}
			};
			picture.Paint += (s, e) =>
			{
				if (!selection.IsEmpty)
					e.Graphics.DrawRectangle(Pens.Red, selection);
			};
			panelImage = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
			panelImage.Controls.Add(picture);
			btnSave = new Button { Dock = DockStyle.Bottom, Text = ATX.Globalization.RX.GetString("AT.Workflow.Forms.SavePattern") };
			btnSave.Click += btnSave_Click;
			Controls.Add(panelImage);
			Controls.Add(btnSave);
			SwitchSourceImage(sourcePath);
		}

		/// <summary>
		/// Shows another source image; the file is copied, so it is not kept locked.
		/// </summary>
		public void SwitchSourceImage(string path)
		{
			using (Image image = Image.FromFile(path))
			{
				picture.Image = new Bitmap(image);
			}
			sourcePath = path;
			selection = Rectangle.Empty;
			Text = Path.GetFileName(path);
		}

		/// <summary>
		/// The pattern area in image pixels, cut to the image.
		/// </summary>
		public void SelectArea(Rectangle area)
		{
			selection = Rectangle.Intersect(area, new Rectangle(Point.Empty, picture.Image.Size));
			picture.Invalidate();
		}

		/// <summary>
		/// Saves the selected area (the whole image when none is selected) as a .bmp and raises
		/// RefineEnd with its path.
		/// </summary>
		public void SavePattern(string patternPath)
		{
			EnableButton?.Invoke(false);
			try
			{
				Rectangle area = selection.IsEmpty ? new Rectangle(Point.Empty, picture.Image.Size) : selection;
				using (Bitmap pattern = ((Bitmap)picture.Image).Clone(area, PixelFormat.Format24bppRgb))
				{
					pattern.Save(patternPath, ImageFormat.Bmp);
				}
				RefineEnd?.Invoke(patternPath);
			}
			finally
			{
				EnableButton?.Invoke(true);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			var saveFileDialogUI = new SaveFileDialog
			{
				Filter = ATX.Globalization.RX.GetString("AT.Misc.BmpFile") + "|*.bmp",
				FileName = Path.GetFileNameWithoutExtension(sourcePath) + "_pattern.bmp",
				InitialDirectory = Path.GetDirectoryName(sourcePath)
			};
			if (saveFileDialogUI.ShowDialog() == DialogResult.OK)
			{
				SavePattern(saveFileDialogUI.FileName);
			}
		}
	}
}
