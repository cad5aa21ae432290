using System.Collections.Generic;
using System.Drawing;
using Velvario.GlobalTemplate.Standard;

namespace Velvario.GalraLix.Controls.GridPanel
{
    /// <summary>Contains header information</summary>
    public class Header
    {
        /// <summary>The default level of the header</summary>
        public const int DEFAULT_HEIGHT = 19;
        /// <summary>The format of the text in the header.</summary>
        public StringFormat Format;
        /// <summary>The columns contained.</summary>
        public List<GridColumn> Columns;
        /// <summary>The height of the header</summary>
        public int Height;
        
        /// <summary>Initializes a new instance of the <see cref="Header" /> class.</summary>
        public Header() : this(DEFAULT_HEIGHT)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="Header" /> class with a specified height.</summary>
        /// <param name="mHeight">The desired height of the header.</param>
        public Header(int mHeight)
        {
            // Columns start empty and are added in display order.
            Columns = new List<GridColumn>();

            // Initialize StringFormat
            Format = new StringFormat
            {
                Alignment = StringAlignment.Near,
                LineAlignment = StringAlignment.Center,
                FormatFlags = StringFormatFlags.NoWrap,
                Trimming = StringTrimming.Character
            };

            // Set height of header
            Height = (int)System.Math.Ceiling(mHeight * Global.app.ScalingFactor);
        }

        /// <summary>Adds a new column to the header.</summary>
        /// <param name="mColumn">The column to be added to the header.</param>
        public void Add(GridColumn mColumn)
        {
            Columns.Add(mColumn);
        }

        /// <summary>Gets the width of header.</summary>
        public int Width
        {
            // Sum of the column widths, or 0 with no columns. The work-week grid gives 25 + 215 +
            // 119 + 108 = 467.
            get
            {
                var width = 0;
                foreach (var column in Columns)
                {
                    width += column.Width;
                }
                return width;
            }
        }
    }
}
