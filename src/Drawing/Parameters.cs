using System.Drawing;

namespace Tricotitricota.Drawing {
    //Parameters for the display area
    public class Parameters
    {
        public const int PADDING = 20;

        /// <summary>
        /// Scale stays in 0.25 to 2.00; values outside are ignored without error.
        /// </summary>
        private static double scale = 1;
        private static int padding = PADDING;

        private static Font font = new Font("Arial", 7);

        private static Pen pen = new Pen(Color.DarkGray, 1);
        private static Pen penBold = new Pen(Color.Black, 1);

        //The scale of the display area
        public static double Scale {
            get {
                return scale;
            }
            set {
                //Checks if we climb to much
                if ((value < 0.25) || (value > 2.00)) return;

                //Everything in here is multiplied by 20 as default scale
                scale = value;
                // Padding and font size follow the scale. Example: scale 1.5 gives padding 30 and
                // a 10.5 point font.
                padding = System.Convert.ToInt32(PADDING * value);
                font.Dispose();
                font = new Font("Arial", (float)(7 * value));
            }
        }

        //20 pixel padding from the page border on all sides
        public static int Padding {
            get {
                return padding;
            }
        }

        //How do you want your letters to look ?
        public static Font Font {
            get {
                return font;
            }
        }

        //Normal separation line
        public static Pen Pen {
            get {
                return pen;
            }
        }

        //Line when on bold mode
        public static Pen PenBold {
            get {
                return penBold;
            }
        }
    }
}
