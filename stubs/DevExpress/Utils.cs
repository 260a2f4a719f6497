// Stand-in for DevExpress: the helper types (DevExpress.Utils, DevExpress.LookAndFeel, DevExpress.Data) that
// FileConvertAR and GeoUtil2.0 use. Appearance and look-and-feel settings are kept; of them only a grid
// column's text alignment is shown.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, False }
    public enum HorzAlignment { Default, Center, Far }
    public enum Trimming { Default, None }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public Trimming Trimming { get; set; }
    }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    /// <summary>The images of an ImageCollection as stored in a resource: one strip of square images side by
    /// side (PNG or any format Bitmap reads), given as bytes.</summary>
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
        internal readonly Bitmap Strip;
        internal ImageCollectionStreamer(byte[] data) { Strip = new Bitmap(new MemoryStream(data)); }
    }

    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => sourceType == typeof(byte[]) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is byte[] b) return new ImageCollectionStreamer(b);
            return base.ConvertFrom(context, culture, value);
        }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        internal readonly ImageList List = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
        ImageCollectionStreamer stream;

        public ImageCollection(IContainer container) { container?.Add(this); }

        public ImageList.ImageCollection Images => List.Images;

        /// <summary>Cuts the strip into square images of its height; null leaves the collection empty.</summary>
        public ImageCollectionStreamer ImageStream
        {
            get => stream;
            set
            {
                stream = value;
                List.Images.Clear();
                if (value == null) return;
                int h = value.Strip.Height;
                List.ImageSize = new Size(h, h);
                for (int x = 0; x + h <= value.Strip.Width; x += h)
                    List.Images.Add(value.Strip.Clone(new Rectangle(x, 0, h, h), value.Strip.PixelFormat));
            }
        }

        internal Image Get(int index) => index >= 0 && index < List.Images.Count ? List.Images[index] : null;

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode { Default, Stretch }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public string SkinName { get; set; }
    }
}

namespace DevExpress.Data
{
    public class SelectionChangedEventArgs : EventArgs { }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
