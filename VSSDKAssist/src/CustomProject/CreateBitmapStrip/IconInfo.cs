using System.Configuration;

namespace VSSDKAssist.Recipes.CustomProject.CreateBitmapStrip
{
    /// <summary>
    /// One icon of a bitmap strip.
    /// </summary>
    public class IconInfo
    {
        /// <summary>
        /// Gets/Sets the path of the icon file; it is required.
        /// </summary>
        [StringValidator(MinLength = 1)]
        public string FileName { get; set; }
    }
}
