/*
 * A tree view that replaces native check boxes with painted three-state boxes. At handle creation
 * it builds an image list of unchecked, checked and indeterminate bitmaps by printing a hidden
 * CheckBox. Nodes drawn during a paint are queued in OnDrawNode, and after the base WM_PAINT
 * handling each queued node gets its box image painted to the left of its text. Clicks flip
 * TreeNodeEx states and, when SupportIndeterminate is set, propagate them through the tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ProjectHolidays
{
	public class TreeViewEx : TreeView
	{
		public const int CheckImageWidth = 16;
		public const int CheckImageHeight = 16;

		private Graphics _graphics;
		/// <summary>
		/// Holds the nodes drawn since the last WM_PAINT; it is filled in OnDrawNode and emptied
		/// after the overlays are painted.
		/// </summary>
		private readonly List<TreeNode> _drawnNodes = new List<TreeNode>();

		[DllImport("USER32.DLL", EntryPoint = "SendMessage")]
		private static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, int lParam);

		private const Int32 WM_PAINT = 0x000f;
		private const Int32 WM_PRINT = 0x317;

		private const Int32 PRF_CLIENT = 4;
		private const Int32 PRF_CHILDREN = 16;
		private const Int32 PRF_NON_CLIENT = 2;
		private const Int32 COMBINED_PRINTFLAGS = PRF_NON_CLIENT | PRF_CHILDREN | PRF_CLIENT;


		[DefaultValue(true)]
		public bool SupportIndeterminate { get; set; }

		public TreeViewEx()
		{
			this.SupportIndeterminate = true;
			// Owner drawing raises OnDrawNode, which queues each drawn node for its overlay.
			this.DrawMode = TreeViewDrawMode.OwnerDrawText;
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);

			// Before the handle exists there is no image list to rebuild. The bitmaps use
			// BackColor, so a colour change after creation needs new images.
			if (_graphics == null) { return; }
			// Update image list of check box images
			this.UpdateCheckImages();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);

			// The graphics object is kept for painting overlays and for rebuilding images on
			// colour change, and is disposed in Dispose; those of an earlier handle go first.
			if (_graphics != null) { _graphics.Dispose(); }
			_graphics = this.CreateGraphics();

			if (this.ImageList != null) { this.ImageList.Dispose(); }
			this.ImageList = new ImageList();
			this.UpdateCheckImages();

			// Disable checkboxes
			base.CheckBoxes = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _graphics != null) { _graphics.Dispose(); _graphics = null; }
			base.Dispose(disposing);
		}

		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseClick(e);

			TreeNodeEx node = e.Node as TreeNodeEx;
			if (node == null) { return; }

			// A click flips only between checked and unchecked; the native check boxes are off, so
			// the related nodes are updated here, as OnAfterCheck would.
			if (node.State == CheckState.Checked) { node.State = CheckState.Unchecked; }
			else 																	{ node.State = CheckState.Checked; }
			if (this.SupportIndeterminate) { node.UpdateRelatedNodes(); }
		}

		protected override void OnAfterCheck(TreeViewEventArgs e)
		{
			base.OnAfterCheck(e);

			if (!this.SupportIndeterminate) { return; }

			switch (e.Action)
			{
				// Only user-driven changes propagate. TreeNodeEx assigns Checked in code, which
				// raises AfterCheck with TreeViewAction.Unknown; that action is ignored here, so
				// propagation does not re-enter itself.
				case TreeViewAction.ByKeyboard:
				case TreeViewAction.ByMouse:
				{
					TreeNodeEx node = e.Node as TreeNodeEx;
					if(node != null) {
						node.Toggle();
					}
					break;
				}
			}
		}

		protected override void OnDrawNode(DrawTreeNodeEventArgs e)
		{
			e.DrawDefault = true;
			_drawnNodes.Add(e.Node);

			base.OnDrawNode(e);
		}

		protected override void WndProc(ref Message m)
		{
			// The base handler paints first, so the boxes drawn below sit on top of the finished
			// control.
			base.WndProc(ref m);

			if (m.Msg != WM_PAINT) { return; }

			foreach (TreeNode node in _drawnNodes)
			{
				int imageIndex;

				// A plain TreeNode falls back to its native Checked flag.
				if (node is TreeNodeEx)
				{
					// The indices follow the order in which UpdateCheckImages adds the bitmaps: 0
					// unchecked, 1 checked, 2 indeterminate.
					switch ((node as TreeNodeEx).State)
					{
						case CheckState.Unchecked: imageIndex = 0; break;
						case CheckState.Checked: imageIndex = 1; break;
						case CheckState.Indeterminate: imageIndex = 2; break;
						default: imageIndex = 0; break;
					}
				}
				else { imageIndex = node.Checked ? 1 : 0; }

				Rectangle r = this.GetCheckRect(node);
				// The area is blanked first, so an earlier mark does not show through the new
				// image.
				_graphics.FillRectangle(Brushes.White, r.X - 1, r.Y - 1, r.Width, r.Height);
				_graphics.DrawImage(this.ImageList.Images[imageIndex], r);
			}
			_drawnNodes.Clear();
		}

		private Rectangle GetCheckRect(TreeNode node)
		{
			Point p = node.Bounds.Location;
			// Once OnHandleCreated has set the image list, the box sits 2*16+3 = 35 pixels left of
			// the text bounds, then moves 3 pixels right. For example, bounds X 100 gives a box at
			// X 68, one pixel lower than the text.
			p.X -= ImageList == null ? CheckImageWidth : 2 * CheckImageWidth + 3;
			return new Rectangle(p.X + 3, p.Y + 1, CheckImageWidth, CheckImageHeight);
		}

		private void UpdateCheckImages()
		{
			this.ImageList.Images.Clear();
			this.ImageList.Images.Add(this.PaintBox(CheckState.Unchecked));
			this.ImageList.Images.Add(this.PaintBox(CheckState.Checked));
			this.ImageList.Images.Add(this.PaintBox(CheckState.Indeterminate));
		}

		public Bitmap PaintBox(CheckState state)
		{
			CheckBox check = new CheckBox()
			{
				FlatStyle = FlatStyle.Standard,
				Text = "",
				Width = CheckImageWidth,
				Height = CheckImageHeight,
				UseVisualStyleBackColor = false,
				BackColor = this.BackColor,
				CheckState = state
			};
			Bitmap bitmap = new Bitmap(check.Width, check.Height);
			Graphics g = Graphics.FromImage(bitmap);
			// Reading Handle creates the window of the unparented CheckBox so that it can receive
			// WM_PRINT.
			IntPtr checkHandle = check.Handle;
			IntPtr hdc = g.GetHdc();
			// WM_PRINT with the client, children and non-client flags renders the whole control
			// into the bitmap's device context, which is released before the Graphics is disposed.
			SendMessage(checkHandle, WM_PRINT, hdc, COMBINED_PRINTFLAGS);
			g.ReleaseHdc(hdc);
			g.Dispose();
			check.Dispose();
			return bitmap;
		}
	}
}
