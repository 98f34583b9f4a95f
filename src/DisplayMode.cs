namespace Image_Viewer_Enhanced
{
    /// <summary>
    /// The order is the menu's and that of keys 1 to 5; Settings.SizeMode stores it as an Int32.
    /// </summary>
    public enum DisplayMode
    {
        Normal,
        Fill,
        Center,
        Stretch,
        Zoomable
    }
}
