using System;

namespace ColourChimp
{
    #region Delegates

    /// <summary>
    /// Delegate to call back from bitmap operation processing
    /// </summary>
    /// <param name="bmp">The object we want to delegate</param>
    public delegate bool BitmapCallback(System.Drawing.Bitmap bmp);

    /// <summary>
    /// Delegate to call back from colour dialogue editing
    /// </summary>
    /// <param name="sender">Changed</param>
    /// <param name="args">Colour edited</param>
    public delegate void ColorEventHandler(object sender, ColorEventArgs args);

    /// <summary>
    /// Lambda callback for calling a method
    /// </summary>
    public delegate void LambdaCallback();

    #endregion


    #region Enums

    /// <summary>
    /// Enum for storing different modes the editor can be in
    /// </summary>
    public enum EMode
    {
        /// <summary>
        /// Adding colours to a palette
        /// </summary>
        Add,
        /// <summary>
        /// Deleting colours from a palette
        /// </summary>
        Delete,
        /// <summary>
        /// Taking colours from an existing palette for inspection/editing
        /// </summary>
        Pipette,
        /// <summary>
        /// Sorting a palette
        /// </summary>
        Sort,
        /// <summary>
        /// Filtering a palette
        /// </summary>
        Filter,
        /// <summary>
        /// Gathering colours from a region of interest
        /// </summary>
        ROIGather,
        /// <summary>
        /// Populating a palette with ready-made values
        /// </summary>
        Populate
    }


    /// <summary>
    /// Enum for describing the filter in which colors should be
    /// </summary>
    public enum EPopulationModes
    {
        /// <summary>
        /// Populate add with reds
        /// </summary>
        Reds,
        /// <summary>
        /// Populate add with greens
        /// </summary>
        Greens,
        /// <summary>
        /// Populate add with blues
        /// </summary>
        Blues,
        /// <summary>
        /// Populate add with cyans
        /// </summary>
        Cyans,
        /// <summary>
        /// Populate add with yellows
        /// </summary>
        Yellows,
        /// <summary>
        /// Populate add with magentas
        /// </summary>
        Magentas,
        /// <summary>
        /// Populate add with grayscale colours
        /// </summary>
        Grayscale,
        /// <summary>
        /// Populate add with common colours from .Presentation Framework
        /// </summary>
        PresentationFramework,
        /// <summary>
        /// Populate add with system colours
        /// </summary>
        SystemColors
    }


    /// <summary>
    /// Enum for describing the filters used in colour population, sorting etc
    /// </summary>
    public enum EChannelDominanceModes
    {
        /// <summary>
        /// Colour is not Red, Green or Blue
        /// </summary>
        NonDominantRGB,
        /// <summary>
        /// Colour is Red, Green or Blue
        /// </summary>
        DominantRGB,
        /// <summary>
        /// Colour is not a Cyan, Magenta or Yellow value
        /// </summary>
        NonDominantCMY,
        /// <summary>
        /// Colour is Cyan, Magenta or Yellow
        /// </summary>
        DominantCMY,
        /// <summary>
        /// Colour is a shade of gray
        /// </summary>
        Gray,
        /// <summary>
        /// Colour is not gray
        /// </summary>
        NonGray
    }


    /// <summary>
    /// Enum for identifying grid modes in application
    /// </summary>
    public enum EGridMode
    {
        /// <summary>
        /// Fit the items within the viewing control and maintain blend/resizing. This is the default option
        /// </summary>
        FitToArea,
        /// <summary>
        /// Maintain the size of the items, cropping and relying on scrolling as and when required
        /// </summary>
        MaintainSize
    }


    /// <summary>
    /// Enum for identifying colour space
    /// </summary>
    public enum EColorSpace
    {
        /// <summary>
        /// ARGB
        /// </summary>
        ARGB,
        /// <summary>
        /// CMYK
        /// </summary>
        CMYK,
        /// <summary>
        /// HSV
        /// </summary>
        HSV
    }
    #endregion
}
