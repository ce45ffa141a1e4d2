namespace LMSOffice
{
    /// <summary>
    /// A top-level window by class name and title, as FindWindowByClassName looks for it.
    /// </summary>
    public class LMSOWindow
    {
        public string ClassName { get; set; }
        public string Title { get; set; }
    }
}
