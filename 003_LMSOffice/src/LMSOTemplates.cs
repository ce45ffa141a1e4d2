

namespace LMSOffice
{
    /// <summary>
    /// A template file, with a flag saying whether it opens automatically.
    /// </summary>
    public class LMSOTemplates
    {
        public string sTemplate { get; set; }
        public bool bAutoOpen { get; set; }

        public LMSOTemplates()
        { }
    }
}
