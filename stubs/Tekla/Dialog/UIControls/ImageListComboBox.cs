// Stands in for the host's dialog library: ImageListComboBox, a drop-down list whose items are
// the images of its ImageList (item i = image i; the value is the SelectedIndex).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog.UIControls
{
    public class ImageListComboBox : ComboBox
    {
        private ImageList imageList;

        public event EventHandler ImageListComboBoxSelectedIndexChanged;

        public ImageListComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public ImageList ImageList
        {
            get { return imageList; }
            set
            {
                imageList = value;
                Items.Clear();
                if (imageList != null)
                {
                    ItemHeight = imageList.ImageSize.Height;
                    for (int i = 0; i < imageList.Images.Count; i++)
                    {
                        Items.Add(i);
                    }
                }
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && imageList != null && e.Index < imageList.Images.Count)
            {
                e.Graphics.DrawImage(imageList.Images[e.Index], e.Bounds.Left, e.Bounds.Top);
                TextRenderer.DrawText(e.Graphics, e.Index.ToString(), Font,
                    new System.Drawing.Point(e.Bounds.Left + imageList.ImageSize.Width + 2, e.Bounds.Top), ForeColor);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            ImageListComboBoxSelectedIndexChanged?.Invoke(this, e);
        }
    }
}
