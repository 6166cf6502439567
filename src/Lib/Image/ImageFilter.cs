using System.Collections.Generic;
using System.Drawing;

namespace IxvaRo.OpenImage.Lib.Image
{
    /// <summary>
    /// Represents which images a task keeps: the type extensions and the inclusive lower and upper
    /// limits of their size.
    /// </summary>
    public class ImageFilter
    {
        /// <summary>
        /// The types offered. The last entry stands for all types.
        /// </summary>
        public static readonly List<string> AllTypes = new List<string> { "jpg", "jpeg", "png", "gif", "bmp", "*" };

        /// <summary>
        /// Constructs the filter a new task is prefilled with.
        /// </summary>
        public ImageFilter()
            : this("jpg|jpeg|png|gif|bmp", new Size(100, 100), new Size(10000, 10000))
        {
        }

        /// <summary>
        /// Constructs a filter.
        /// </summary>
        /// <param name="types">The extensions joined by '|', such as "jpg|png".</param>
        /// <param name="minimumSize">The smallest size kept.</param>
        /// <param name="maximumSize">The largest size kept.</param>
        public ImageFilter(string types, Size minimumSize, Size maximumSize)
        {
            Types = types;
            MinimumSize = minimumSize;
            MaximumSize = maximumSize;
        }

        /// <summary>
        /// Gets the extensions joined by '|'.
        /// </summary>
        public string Types { get; private set; }

        /// <summary>
        /// Gets the smallest size kept.
        /// </summary>
        public Size MinimumSize { get; private set; }

        /// <summary>
        /// Gets the largest size kept.
        /// </summary>
        public Size MaximumSize { get; private set; }
    }
}
