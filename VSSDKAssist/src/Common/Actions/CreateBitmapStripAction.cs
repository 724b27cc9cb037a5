using System.Collections.Generic;
using System.Drawing;
using Microsoft.Practices.RecipeFramework;
using VSSDKAssist.Assets.Actions.Base;

namespace VSSDKAssist.Recipes.Common.Actions
{
    /// <summary>
    /// Draws the icons, 16x16 each and in list order, side by side into one bitmap.
    /// </summary>
    public class CreateBitmapStripAction : ActionBase
    {
        private const int Size = 16;

        /// <summary>
        /// Gets/Sets the paths of the icon files.
        /// </summary>
        [Input(Required = true)]
        public List<string> IconList { get; set; }

        /// <summary>
        /// Gets/Sets the bitmap strip.
        /// </summary>
        [Output]
        public Bitmap Bitmap { get; set; }

        protected override void OnExecute()
        {
            Bitmap bitmap = new Bitmap(Size * IconList.Count, Size);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                for (int i = 0; i < IconList.Count; i++)
                {
                    using (Icon icon = new Icon(IconList[i], Size, Size))
                    {
                        graphics.DrawIcon(icon, new Rectangle(i * Size, 0, Size, Size));
                    }
                }
            }
            Bitmap = bitmap;
        }
    }
}
